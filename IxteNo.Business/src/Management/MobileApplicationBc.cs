/*
 * Produces the one-time codes for the app and sends a few requests that depend on stored session
 * or NordaVan data. GenerateTotp computes a code offline from the session secret and the current
 * minute. GetOtpOnline asks the server through MobileApplicationRestClient, sending the session's
 * mobile number, serial key and JSON web token with the device fingerprint from the keychain. It
 * then maps the returned status code onto a response and may clear the stored session and
 * credentials. ValidateBiometricOtpAuth uses the session token, while CheckIRNState and
 * ValidatePostalCode use the stored NordaVan record and return null when there is none.
 */
using System;
using System.Threading.Tasks;
using IxteNo.Model.Service;
using IxteNo.DataClient.Clients;
using IxteNo.Data.Components.Repository;
using Plugin.DeviceInfo;
using IxteNo.Model.AuthenticationService;
using IxteNo.Common.Generator;
using IxteNo.Model.Entity;
using IxteNo.Data.Components.Credentials;

namespace IxteNo.Business.Management
{
    public class MobileApplicationBc
    {
        private readonly SessionBc _sessionBc = new SessionBc();
        private readonly NordaVanRepository _nordaVanRepository = new NordaVanRepository();
        private readonly MobileApplicationRestClient _mobileApplicationRestClient = new MobileApplicationRestClient();
        /// <summary>
        /// Set by GetOtpOnline to the session read at the start of that call.
        /// </summary>
        private Session session;

        /// <summary>
        /// Assigned only on the path where the OTP service returned null; other paths return their
        /// response without storing it.
        /// </summary>
        public GetOtpResponse getOtpResponse { get; set; }

        public string GenerateTotp()
        {
            var session = _sessionBc.Get();

            var now = CurrentTimeMillis();
            var beginHexTimestamp = now.ToString("X16");

            // The counter is the minute count written as 16 upper-case hex digits, so the value
            // changes every 60 seconds; for example, 120,000 ms since the epoch gives 2 and
            // "0000000000000002". The number 6 is passed as the last argument.
            var toReturn = TOTP.GenerateTOTP(session.SecretKey, beginHexTimestamp, 6);

            return toReturn;
        }

        public async Task<GetOtpResponse> GetOtpOnline(Action<Result> errorHandler)
        { 
            session = _sessionBc.Get();
            AppFingerprint _fingerprint = null;
            try
            {
                // A failed keychain read (InvalidOperationException) wipes the session,
                // credentials and device info, then returns the failure text with
                // HasAuthenticationProcess true, without calling the server.
                _fingerprint = AppFingerprintBc.GetFingerprintFromKeyChain();
            }
            catch(InvalidOperationException)
            {
                _sessionBc.DeleteAll();
                CredentialServiceBc.DeleteCredentials();
                new DeviceInfoBc().DeleteAll();
                return new GetOtpResponse
                {
                    Otp = "Não foi possível obter o código de segurança",
                    HasAuthenticationProcess = true
                };
            }

            var request = new GetOtpRequest
            {
                MobileNumber = session.MobileNumber,
                MobileApplicationSerialKey = session.SerialKey,
                AppFingerprint = new FingerprintData
                {
                    Brand = _fingerprint.Brand,
                    Guid = _fingerprint.Guid,
                    Model = _fingerprint.Model,
                    OperatingSystem = _fingerprint.OperatingSystem,
                    OperatingSystemVersion = _fingerprint.OperatingSystemVersion
                }
            };

            // Default result: the failure text and no authentication process. Status codes not
            // matched below, including 307, leave it as is.
            GetOtpResponse response = new GetOtpResponse
            {
                Otp = "Não foi possível obter o código de segurança",
                HasAuthenticationProcess = false
            };

            GetOtpResponse serviceResult = await _mobileApplicationRestClient.GetOtp(session.JsonWebToken, request, errorHandler);

            if (serviceResult != null)
            {
                    // 306 and 200 both count as success: the server's OTP, EIDAS flag and provider
                    // name (an empty string instead of null) are copied.
                    if (serviceResult.statusCode == "306" || serviceResult.statusCode == "200")
                    {
                        response.Otp = serviceResult.Otp;
                        response.ServiceProvider = string.IsNullOrEmpty(serviceResult.ServiceProvider) ? string.Empty : serviceResult.ServiceProvider;
                        response.HasAuthenticationProcess = false;
                        response.isEIDASAuthentication = serviceResult.isEIDASAuthentication;
                    }
                    else if (serviceResult.statusCode == "307")
                    {
                    }
                    else if (serviceResult.statusCode == "308")
                    {
                        // For 308 the secret key is regenerated; if that call reports error code
                        // 401, the stored credentials (when present) and the session are deleted.
                        // HasAuthenticationProcess is set true whatever the result.
                        var generateSecretKeySuccessfully = _sessionBc.GenerateSecretKey(
                            new Action<Result>(error =>
                            {
                                if (error.Code == "401")
                                {
                                    if (CredentialServiceBc.DoCredentialsExist())
                                    {
                                        CredentialServiceBc.DeleteCredentials();
                                    }
                                    new SessionBc().DeleteAll();
                                }
                            }));

                        response.HasAuthenticationProcess = true;
                    }
                    else if (serviceResult.statusCode == "11" ||
                             serviceResult.statusCode == "4" ||
                             serviceResult.statusCode == "305" )
                    {
                        // Codes 11, 4 and 305 delete the session and credentials and also set
                        // HasAuthenticationProcess true; 14 and 700 set it without deleting
                        // anything.
                        _sessionBc.DeleteAll();
                        CredentialServiceBc.DeleteCredentials();
                        response.HasAuthenticationProcess = true;
                    }
                    else if (serviceResult.statusCode == "14" || serviceResult.statusCode == "700")
                    {
                        response.HasAuthenticationProcess = true;
                    }
                    else if (serviceResult.statusCode == "1" || serviceResult.statusCode == "900")
                    {
                        response.HasAuthenticationProcess = false;
                    }                    
           
                return response;
            }

            getOtpResponse = response;
            return response;
        }

        public async Task<ValidateBiometricAuthOTPResult_> ValidateBiometricOtpAuth(string otp, string mobileNumber, string samlProcesRef, System.Action<string> errorHandler = null)
        {
             var biometricAuthRequest = new ValidateBiometricOtpAuthRequest
             {
                 Otp = otp,
                 MobileNumber = mobileNumber,                
                 SamlProcessRef = samlProcesRef,                
             };

            
             // Sends the token of the current session along with the OTP, mobile number and
             // process reference.
             return await _mobileApplicationRestClient.ValidateBiometricAuthFa(_sessionBc.Get().JsonWebToken, biometricAuthRequest, errorHandler);
        }

        public async Task<Model.NordaVanService.CheckIRNStateService.MobileAPIRestResponse> CheckIRNState(string inputOperations, System.Action<Result> errorHandler = null)
        {
            // Without a stored NordaVan record, no request is made and null is returned.
            var hasNordaVanData = _nordaVanRepository.HasAny();

            if (hasNordaVanData)
            {
                var nordaVan = _nordaVanRepository.Get();
                // The NordaVan value is sent as biometricId, and livenessId is sent as null.
                var checkIRNStateRequest = new Model.NordaVanService.CheckIRNStateService.CheckIRNStateRequest
                {
                    userId = nordaVan.UserId,
                    processId = nordaVan.ProcessId,
                    biometricId = nordaVan.NordaVan,
                    livenessId = null,
                    inputOperation = inputOperations,
                };

                return await _mobileApplicationRestClient.CheckIRNState(checkIRNStateRequest, errorHandler);
            }
            return null;
        }

        public async Task<Model.NordaVanService.CheckIRNStateService.MobileAPIRestResponse> ValidatePostalCode(string postalCode, string suffix, System.Action<Result> errorHandler = null)
        {
            var hasNordaVanData = _nordaVanRepository.HasAny();

            if (hasNordaVanData)
            {
                var nordaVan = _nordaVanRepository.Get();
                var validatePostalCodeRequest = new Model.NordaVanService.PostalCodeService.ValidatePostalCodeRequest
                {
                    postalCode = postalCode,
                    suffix = suffix,
                    userId = nordaVan.UserId,
                    processId = nordaVan.ProcessId,
                    biometricId = nordaVan.NordaVan,
                };

                return await _mobileApplicationRestClient.ValidatePostalCode(validatePostalCodeRequest, errorHandler);
            }

            return null;
        }

        /// <summary>
        /// Despite the name, the division by 60000 returns whole minutes since the Unix epoch in
        /// UTC; for example, 119,999 ms gives 1.
        /// </summary>
        private static long CurrentTimeMillis()
        {
            DateTime d1 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            var diff = (long)((DateTime.UtcNow - d1).TotalMilliseconds);
            return diff / 60000;
        }
    }
}
