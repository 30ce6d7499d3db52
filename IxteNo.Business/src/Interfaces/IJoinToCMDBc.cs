/*
 * Contract for three asynchronous account calls (creation from two PINs and a flag, TAN validation
 * and OTP validation), each yielding CreateCmdAccountResponse and taking an Action<Result> error
 * handler.
 */
using IxteNo.Model.JoinToCMDService;
using IxteNo.Model.Service;
using System;
using System.Threading.Tasks;

namespace IxteNo.Business.Interfaces
{
    public interface IJoinToCMDBc
    {
        Task<CreateCmdAccountResponse> CreateCmdAccount(string digitalAuthenticationPin, string digitalSignaturePin, bool isDigitalSignature, Action<Result> errorHandler);
        Task<CreateCmdAccountResponse> ValidateTan(string tan, Action<Result> errorHandler);
        Task<CreateCmdAccountResponse> ValidateOtp(string code, Action<Result> errorHandler);
    }
}
