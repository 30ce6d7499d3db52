/*
 * Result of an OTP validation, plus the JSON Web Token string returned with it.
 */
using IxteNo.Model.Service;

namespace IxteNo.Model.AuthenticationService
{
    public class ValidateOtpResponse
    {
        public Result Result { get; set; }
        public string JsonWebToken { get; set; }
    }
}
