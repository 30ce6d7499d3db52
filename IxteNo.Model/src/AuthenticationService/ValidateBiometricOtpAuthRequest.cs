/*
 * Carries an OTP, a mobile number and a SAML process reference for validating a biometric
 * authentication.
 */
using IxteNo.Model.Service;

namespace IxteNo.Model.AuthenticationService
{
    public class ValidateBiometricOtpAuthRequest
    {
        public string Otp { get; set; }

        public string MobileNumber { get; set; }

        public string SamlProcessRef { get; set; }
    }
}
