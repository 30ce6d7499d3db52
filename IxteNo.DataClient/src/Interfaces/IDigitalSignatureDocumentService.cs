/*
 * Declares asynchronous digital-signing calls: SCMDSign, SCMDMultipleSign, fetching a certificate
 * as a string, and ValidateOtp. Each call takes a request model and an optional string error
 * callback, which is null by default.
 */
using IxteNo.Model.DigitalSignatureDocuments;
using System;
using System.Threading.Tasks;

namespace IxteNo.DataClient.Interfaces
{
    public interface IDigitalSignatureDocumentService
    {
        Task<SignStatus> SCMDSign(SignRequest signRequest, Action<string> errorHandler = null);
        Task<SignStatus> SCMDMultipleSign(SCMDMultipleSignRequest sCMDMultipleSignRequest, Action<string> errorHandler = null);
        Task<string> GetCertificate(GetCertificateRequest getCertificateRequest, Action<string> errorHandler = null);
        Task<SignResponse> ValidateOtp(ValidateOtpRequest validateOtpRequest, Action<string> errorHandler = null);
    }
}
