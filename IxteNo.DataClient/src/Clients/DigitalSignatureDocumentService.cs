/*
 * Posts document-signing requests to the signature service, covering single and multiple signing,
 * certificate retrieval and OTP validation. Every call builds a new ApiClient authenticated with
 * the Cmd basic-authentication choice instead of a JSON web token. It then awaits the POST and
 * reports errors through a string handler.
 */
using System.Threading.Tasks;
using IxteNo.DataClient.Core;
using IxteNo.DataClient.Interfaces;
using IxteNo.Model.DigitalSignatureDocuments;
using IxteNo.Model.Enum;
using System;

namespace IxteNo.DataClient.Clients
{
  public class DigitalSignatureDocumentService : IDigitalSignatureDocumentService
  {
    private const int _timeOut = 30000;

    public async Task<SignStatus> SCMDSign(SignRequest signRequest, Action<string> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      return await apiClient.PostAsync<SignStatus, SignRequest>("SCMDSign", signRequest, errorHandler);

    }

    public async Task<SignStatus> SCMDMultipleSign(SCMDMultipleSignRequest sCMDMultipleSignRequest, Action<string> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      return await apiClient.PostAsync<SignStatus, SCMDMultipleSignRequest>("SCMDMultipleSign", sCMDMultipleSignRequest, errorHandler);

    }

    public async Task<string> GetCertificate(GetCertificateRequest getCertificateRequest, Action<string> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      // The certificate comes back as a plain string response type rather than a model object.
      return await apiClient.PostAsync<string, GetCertificateRequest>("GetCertificate", getCertificateRequest, errorHandler);
    }

    public async Task<SignResponse> ValidateOtp(ValidateOtpRequest validateOtpRequest, Action<string> errorHandler = null)
    {

      var apiClient = CreateApiClient();
      return await apiClient.PostAsync<SignResponse, ValidateOtpRequest>("ValidateOtp", validateOtpRequest, errorHandler);
    }

    private ApiClient CreateApiClient()
    {
      // This factory takes no token parameter, so the identity for every request comes from
      // EnumBasicAuthentication.Cmd, with the 30000 timeout.
      return new ApiClient(new ApiClientConfig(this, "https://signature.example/Authentication.Frontend/AppSCMDService.svc/"), _timeOut, EnumBasicAuthentication.Cmd);
    }
  }
}
