/*
 * Exposes only GetOtp; MobileApplicationRestClient's other public calls, including the polling
 * CheckIRNState, are reachable only through the concrete type.
 */
using IxteNo.Model.Service;
using System;
using System.Threading.Tasks;

namespace IxteNo.DataClient.Interfaces
{
    public interface IMobileApplicationRestClient
    {
        Task<GetOtpResponse> GetOtp(string jsonWebToken, GetOtpRequest getOtpRequest, Action<Result> errorHandler = null);
    }
}
