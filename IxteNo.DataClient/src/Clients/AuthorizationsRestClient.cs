/*
 * Client for the authorization system frontend, covering listing authorizations by owner or
 * request number, replying to pending ones, validating TOTP codes, marking as read and cancelling.
 * Every method creates a new ApiClient carrying the caller's JSON web token, posts its request
 * model and returns the deserialized service result. List, lookup and mark-as-read run
 * synchronously, while reply, validation and cancel return tasks. Failures go to an optional
 * handler taking a Result.
 */
using System.Threading.Tasks;
using IxteNo.DataClient.Core;
using IxteNo.Model.AuthorizationService;
using IxteNo.Model.Service;
using System;

namespace IxteNo.DataClient.Clients
{
  public class AuthorizationsRestClient
  {


    /// <summary>
    /// This is shorter than the 30000 used by the other clients, and it applies to every call made
    /// here.
    /// </summary>
    private const int _timeOut = 10000;

    public AuthorizationsRestClient()
    {

    }

    public AuthorizationService GetList(string jsonWebToken, AuthorizationRequestModel authorizationRequest, Action<Result> errorHandler = null)
    {
      var apiClient = CreateApiClient(jsonWebToken);
      // Unlike the other clients, each method here passes a full address that starts with the same
      // base given to ApiClientConfig, rather than a bare operation name.
      return apiClient.Post<AuthorizationService, AuthorizationRequestModel>("https://authorizations.example/AuthorizationSystemFrontend/authorizationsystem/frontend/list/authorizations/byowner",
        authorizationRequest, errorHandler);
    }

    public GetByRequestNumberService GetByRequestNumber(string jsonWebToken, GetByRequestNumberRequest getByRequestNumberRequest, Action<Result> errorHandler = null)
    {
      var apiClient = CreateApiClient(jsonWebToken);
      return apiClient.Post<GetByRequestNumberService, GetByRequestNumberRequest>("https://authorizations.example/AuthorizationSystemFrontend/authorizationsystem/frontend/list/authorization/byrequestnumber",
        getByRequestNumberRequest, errorHandler);
    }

    public async Task<ManagePendingAuthorizationsService> Manage(string jsonWebToken, ManagePendingAuthorizationRequestModel manageAuthorizationRequest, Action<Result> errorHandler = null)
    {
      var apiClient = CreateApiClient(jsonWebToken);
      return await apiClient.PostAsync<ManagePendingAuthorizationsService, ManagePendingAuthorizationRequestModel>("https://authorizations.example/AuthorizationSystemFrontend/authorizationsystem/frontend//notification/reply",
        manageAuthorizationRequest, errorHandler);
    }

    public async Task<ValidateTotpService> ValidateTotp(string jsonWebToken, ValidateTotpRequest validateTotpRequest, Action<Result> errorHandler = null)
    {
      var apiClient = CreateApiClient(jsonWebToken);
      return await apiClient.PostAsync<ValidateTotpService, ValidateTotpRequest>("https://authorizations.example/AuthorizationSystemFrontend/authorizationsystem/frontend/validate/otp",
        validateTotpRequest, errorHandler);
    }

    public MarkAsReadAuthorizationService MarkAsRead(string jsonWebToken, MarkAsReadAuthorizationRequest markAsReadAuthorizationRequest, Action<Result> errorHandler = null)
    {
      var apiClient = CreateApiClient(jsonWebToken);
      return apiClient.Post<MarkAsReadAuthorizationService, MarkAsReadAuthorizationRequest>("https://authorizations.example/AuthorizationSystemFrontend/authorizationsystem/frontend/update/markasread",
        markAsReadAuthorizationRequest, errorHandler);
    }

    /// <summary>
    /// Cancel returns PostAsync's task directly instead of awaiting it, so no async state machine
    /// is built. Any exception PostAsync throws before producing a task reaches the caller
    /// immediately.
    /// </summary>
    public Task<CancelAuthorizationService> Cancel(string jsonWebToken, CancelAuthorizationRequestModel cancelRequest, Action<Result> errorHandler = null)
    {
      var apiClient = CreateApiClient(jsonWebToken);
      return apiClient.PostAsync<CancelAuthorizationService, CancelAuthorizationRequestModel>("https://authorizations.example/AuthorizationSystemFrontend/authorizationsystem/frontend//cancel",
        cancelRequest, errorHandler);
    }

    /// <summary>
    /// A fresh client is built per call, so nothing but the timeout and base address is shared
    /// between requests.
    /// </summary>
    private ApiClient CreateApiClient(string jsonWebToken = null)
    {
      return new ApiClient(
        new ApiClientConfig(this, "https://authorizations.example/AuthorizationSystemFrontend/authorizationsystem/frontend/"), _timeOut, jsonWebToken);
    }
  }
}
