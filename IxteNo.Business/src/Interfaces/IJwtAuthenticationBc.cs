/*
 * Contract for asynchronous credential checks and PIN changes, each returning a response object.
 * The two-factor calls default their error callback to null, while the PIN-change calls declare no
 * default.
 */
using IxteNo.Model.AuthenticationService;
using System;
using System.Threading.Tasks;

namespace IxteNo.Business.Interfaces
{
    public interface IJwtAuthenticationBc
    {
        Task<AuthenticateResponse> AuthenticateFa(string username, string password, Action<string> errorHandler = null);
        Task<ValidateOtpResponse> ValidateOtpFa(string code, Action<string> errorHandler = null);

        /// <summary>
        /// Callers must pass errorHandler positionally here, unlike the methods above, though null
        /// still compiles.
        /// </summary>
        Task<ChangePinResponse> ChangeTemporaryPin(string username, string temporaryPin, string definitivePin, Action<string> errorHandler);
        Task<ValidateOtpResponse> ChangePinConfirmation(string username, string newPin, string processId, string otp, Action<string> errorHandler);
    }
}
