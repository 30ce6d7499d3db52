/*
 * Calls the authentication service's PIN and one-time-password operations asynchronously. Each
 * method makes a new ApiClient with no token and awaits a POST of its request to the named
 * operation. Failures are reported through a string error handler rather than a Result.
 */
using System.Threading.Tasks;
using IxteNo.DataClient.Core;
using IxteNo.DataClient.Interfaces;
using IxteNo.Model.AuthenticationService;
using System;

namespace IxteNo.DataClient.Clients
{
  public class AuthenticateFaRestClient : IAuthenticateFaRestClient
  {
    private const int _timeOut = 30000;
    public async Task<AuthenticateResponse> AuthenticateFa(AuthenticateFaRequest appAuthentication, Action<string> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      return await apiClient.PostAsync<AuthenticateResponse, AuthenticateFaRequest>("authenticateFA", appAuthentication, errorHandler);

    }

    /// <summary>
    /// ChangeTemporaryPin and ChangePinConfirmation post the same ChangePinRequest type but to
    /// different operations. The confirmation yields a ValidateOtpResponse rather than a
    /// ChangePinResponse.
    /// </summary>
    public async Task<ChangePinResponse> ChangeTemporaryPin(ChangePinRequest changePinRequest, Action<string> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      return await apiClient.PostAsync<ChangePinResponse, ChangePinRequest>("ChangeTemporaryPin", changePinRequest, errorHandler);
    }

    public async Task<ValidateOtpResponse> ChangePinConfirmation(ChangePinRequest changePinRequest, Action<string> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      return await apiClient.PostAsync<ValidateOtpResponse, ChangePinRequest>("ChangePinConfirmation", changePinRequest, errorHandler);
    }

    public async Task<ValidateOtpResponse> ValidateOtpFa(ValidateOtpRequest validateOtpRequest, Action<string> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      return await apiClient.PostAsync<ValidateOtpResponse, ValidateOtpRequest>("validateOTPFA", validateOtpRequest, errorHandler);
    }

    /// <summary>
    /// The token parameter is never supplied by any caller here, so every client from this class is
    /// built with a null token.
    /// </summary>
    private ApiClient CreateApiClient(string jsonWebToken = null)
    {
      return new ApiClient(new ApiClientConfig(this, "https://auth.example/OAuth/Service/AuthenticationJWT.svc/"), _timeOut, jsonWebToken);
    }


  }
}
