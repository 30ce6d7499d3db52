/*
 * Declares the asynchronous calls for creating a CMD account and validating its OTP. Both return a
 * CreateCmdAccountResponse and report failures through an optional Result handler.
 */
using IxteNo.Model.JoinToCMDService;
using IxteNo.Model.Service;
using System;
using System.Threading.Tasks;

namespace IxteNo.DataClient.Interfaces
{
    public interface IJoinToCMDRestClient
    {
        Task<CreateCmdAccountResponse> CreateCmdAccount(CreateCmdAccountRequest createCmdAccountRequest, Action<Result> errorHandler = null);
        Task<CreateCmdAccountResponse> ValidateOtp(ValidateOtpRequest validateOtpRequest, Action<Result> errorHandler = null);
    }
}
