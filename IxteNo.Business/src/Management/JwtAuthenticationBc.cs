/*
 * Builds the requests for the CMD-provider login, the two-step temporary PIN change and OTP
 * validation, and sends them through AuthenticateFaRestClient. AuthenticateFa starts from username
 * and password alone. The other three methods read the authentication process id already stored in
 * JwtAuthenticationRepository, so a record must exist there before they are called. Error
 * reporting is delegated by passing each caller's string handler straight to the client.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxteNo.Model.AuthenticationService;
using IxteNo.Business.Interfaces;
using IxteNo.Data.Components.Credentials;
using IxteNo.DataClient.Clients;
using IxteNo.Data.Components.Repository;

namespace IxteNo.Business.Management
{
    public class JwtAuthenticationBc : IJwtAuthenticationBc
    {
        /// <summary>
        /// Client id sent with the login request and with both PIN change requests.
        /// </summary>
        private const string AuthenticateFaClientId = "0000000000000";
        private const string AuthenticateFaAuthenticationProvider = "cmd";

        private readonly SessionBc _sessionBc = new SessionBc();
        private readonly FcmTokenBc _fcmTokenBc = new FcmTokenBc();
        private readonly FcmTokenRepository _fcmTokenRepository = new FcmTokenRepository();
        private readonly JwtAuthenticationRepository _jwtAuthenticationRepository = new JwtAuthenticationRepository();
        private readonly CredentialServiceData _credentialServiceData = new CredentialServiceData();
        private readonly AuthenticateFaRestClient _authenticateFaRestClient = new AuthenticateFaRestClient();
        /// <summary>
        /// Asks for four citizen attributes through the scope list and always sends forceSms as
        /// true; username and password are passed on without validation.
        /// </summary>
        public async Task<AuthenticateResponse> AuthenticateFa(string username, string password, System.Action<string> errorHandler = null)
        {
            var appAuthentication = new AuthenticateFaRequest
            {
                username = username,
                password = password,
                clientId = AuthenticateFaClientId,
                scope = new List<string>
                {
                    "http://interop.gov.pt/MDC/Cidadao/NIC",
                    "http://interop.gov.pt/MDC/Cidadao/DocType",
                    "http://interop.gov.pt/MDC/Cidadao/DocNumber",
                    "http://interop.gov.pt/MDC/Cidadao/DocNationality"
                },
                authenticationProvider = AuthenticateFaAuthenticationProvider,
                forceSms = true,
            };


            return await _authenticateFaRestClient.AuthenticateFa(appAuthentication, errorHandler);
        }

        /// <summary>
        /// First step of the PIN change: sends the temporary PIN as oldPin together with the new
        /// PIN, with no code yet, tied to the stored authentication process id.
        /// </summary>
        public async Task<ChangePinResponse> ChangeTemporaryPin(string username, string temporaryPin, string definitivePin, System.Action<string> errorHandler)
        {
            var authProcessId = _jwtAuthenticationRepository.Get().ProcessId;
            
            var changePinrequest = new ChangePinRequest
            {
                username = username,
                clientId = AuthenticateFaClientId,
                oldPin = temporaryPin,
                newPin = definitivePin,
                authProcessId = authProcessId,
                code = null
            };


            return await _authenticateFaRestClient.ChangeTemporaryPin(changePinrequest, errorHandler);

        }

        /// <summary>
        /// Second step: sends the new PIN again with the caller's change process id and security
        /// code, but no oldPin, under the same stored authentication process id.
        /// </summary>
        public async Task<ValidateOtpResponse> ChangePinConfirmation(string username, string definitivePin, string changeProcessId, string securityCode, System.Action<string> errorHandler)
        {
            var authProcessId = _jwtAuthenticationRepository.Get().ProcessId;
            
            var changePinrequest = new ChangePinRequest
            {
                username = username,
                newPin = definitivePin,
                clientId = AuthenticateFaClientId,
                authProcessId = authProcessId,
                changeProcessId = changeProcessId,
                code = securityCode
            };


            return await _authenticateFaRestClient.ChangePinConfirmation(changePinrequest, errorHandler);

        }

        /// <summary>
        /// Only the code and the stored process id are sent; no username or client id.
        /// </summary>
        public async Task<ValidateOtpResponse> ValidateOtpFa(string code, System.Action<string> errorHandler = null)
        {
            var processId = _jwtAuthenticationRepository.Get().ProcessId;
            var validateOtpRequest = new ValidateOtpRequest
            {
                code = code,
                processId = processId
            };

            return await _authenticateFaRestClient.ValidateOtpFa(validateOtpRequest, errorHandler);
        }
    }
}
