/*
 * Contract for asynchronous document-signing calls keyed by mobile number, PIN, user id or process
 * id; every method returns a Task and takes an optional callback that receives error text.
 */
using IxteNo.Model.AuthenticationService;
using IxteNo.Model.DigitalSignatureDocuments;
using System;
using System.Threading.Tasks;

namespace IxteNo.Business.Interfaces
{
    public interface IDigitalSignatureDocumentBc
    {
        Task<SignStatus> SCMDSign(byte[] hash, string mobileNumber, string pin, string docName, Action<string> errorHandler = null);
        Task<string> GetCertificate(string userId, Action<string> errorHandler = null);
        Task<SignResponse> ValidateOtp(string securityCode, string processId, Action<string> errorHandler = null);
    }
}
