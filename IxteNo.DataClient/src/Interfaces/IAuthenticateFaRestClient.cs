/*
 * Declares the asynchronous authentication calls: signing in, validating an OTP, changing a
 * temporary PIN and confirming that change. Failures reach the optional handler as a string rather
 * than a Result.
 */
using IxteNo.Model.AuthenticationService;
using System;
using System.Threading.Tasks;

namespace IxteNo.DataClient.Interfaces
{
    public interface IAuthenticateFaRestClient
    {
        Task<AuthenticateResponse> AuthenticateFa(AuthenticateFaRequest appAuthentication, Action<string> errorHandler = null);
        Task<ValidateOtpResponse> ValidateOtpFa(ValidateOtpRequest validateOtpRequest, Action<string> errorHandler = null);
        Task<ChangePinResponse> ChangeTemporaryPin(ChangePinRequest changePinRequest, Action<string> errorHandler = null);
        Task<ValidateOtpResponse> ChangePinConfirmation(ChangePinRequest changePinRequest, Action<string> errorHandler = null);
    }
}
