/*
 * Calls the registry's NordaVan operations for onboarding checks: system credentials, user
 * creation, document validation with a pooling result call, selfie comparison, liveness, IRN and
 * CMD status, and mobile number and TAN validation. Every method makes a new ApiClient using
 * Polygon basic authentication and the 40000 timeout, then GETs or POSTs to a named operation.
 * Some methods are synchronous, some await, and some hand back PostAsync's task unawaited. Only
 * GetPolygonSystemCredentials takes a string error handler; the rest take a Result.
 */
using System.Threading.Tasks;
using IxteNo.DataClient.Core;
using IxteNo.DataClient.Interfaces;
using IxteNo.Model.NordaVanService.CheckCMDStatusService;
using IxteNo.Model.NordaVanService.CheckDuplicateCMD;
using IxteNo.Model.NordaVanService.CheckIRNStateService;
using IxteNo.Model.NordaVanService.CreateUserService;
using IxteNo.Model.NordaVanService.LivenessValidationService;
using IxteNo.Model.NordaVanService.SelfieCompare;
using IxteNo.Model.NordaVanService.SystemCredentialsService;
using IxteNo.Model.NordaVanService.ValidateDocumentService;
using IxteNo.Model.NordaVanService.ValidateMobileNumberService;
using IxteNo.Model.Enum;
using IxteNo.Model.Service;
using System;

namespace IxteNo.DataClient.Clients
{
  public class NordaVanRestClient : INordaVanRestClient
  {
    /// <summary>
    /// This is the longest timeout among these clients, and it applies to every operation here.
    /// </summary>
    private const int _timeOut = 40000;
    public SystemCredentialsResponse GetPolygonSystemCredentials(Action<string> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      // This is the one GET in this class, so no request object is passed.
      return apiClient.Get<SystemCredentialsResponse>("GetPolygonSystemCredentials", errorHandler);
    }

    /// <summary>
    /// The default allows a null request, which is handed to Post as given.
    /// </summary>
    public CreateUserResponse CreateUser(CreateUserRequest createUserRequest = null, Action<Result> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      return apiClient.Post<CreateUserResponse, CreateUserRequest>("CreateUser", createUserRequest, errorHandler);
    }

    public async Task<ValidateDocumentResponse> ValidateDocument(ValidateDocumentRequest validateDocumentRequest, Action<Result> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      // This PostAsync overload names only the request type, and the awaited result is returned as
      // ValidateDocumentResponse.
      return await apiClient.PostAsync<ValidateDocumentRequest>("ValidateDocument", validateDocumentRequest, errorHandler);
    }

    public async Task<GetValidatedocumentResponsePoolingResponse> GetValidateDocumentPoolingResponse(GetValidateDocumentResponsePoolingRequest request, Action<Result> errorHandler = null)
    { 
      var apiClient = CreateApiClient();
      // This uses the separate PostAsyncPooling call, names only the request type, and posts to
      // GetValidateDocumentResultPooling.
      return await apiClient.PostAsyncPooling<GetValidateDocumentResponsePoolingRequest>("GetValidateDocumentResultPooling", request, errorHandler);
    }
    public Task<SelfieCompareResponse> SelfieCompare(SelfieCompareRequest selfieCompareRequest, Action<Result> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      return apiClient.PostAsync<SelfieCompareResponse, SelfieCompareRequest>("SelfieCompare", selfieCompareRequest, errorHandler);
    }

    public LivenessValidationResponse LivenessValidation(LivenessValidationRequest livenessValidationRequest, Action<Result> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      return apiClient.Post<LivenessValidationResponse, LivenessValidationRequest>("LivenessValidation", livenessValidationRequest, errorHandler);
    }

    public MobileAPIRestResponse CheckIRNState(CheckIRNStateRequest checkIRNStateRequest, Action<Result> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      // The operation name differs from the method name: CheckIRNState posts to
      // CheckIRNResponseStatus.
      return apiClient.Post<MobileAPIRestResponse, CheckIRNStateRequest>("CheckIRNResponseStatus", checkIRNStateRequest, errorHandler);
    }

    public Task<CheckCMDStatusResponse> CheckCMDStatus(CheckCMDStatusRequest checkCmdStatusRequest, Action<Result> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      return apiClient.PostAsync<CheckCMDStatusResponse, CheckCMDStatusRequest>("CheckCMDStatus", checkCmdStatusRequest, errorHandler);
    }

    public Task<ValidateMobileResponse> ValidateMobileNumber(ValidateMobileNumberRequest validateMobileNumberRequest, Action<Result> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      return apiClient.PostAsync<ValidateMobileResponse, ValidateMobileNumberRequest>("ValidateMobileNumber", validateMobileNumberRequest, errorHandler);
    }

    public Task<ValidateMobileResponse> ValidateTanCode(ValidateTanCodeRequest validateTanCodeRequest, Action<Result> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      // ValidateTanCode shares ValidateMobileResponse with ValidateMobileNumber and, like it,
      // returns the task without awaiting.
      return apiClient.PostAsync<ValidateMobileResponse, ValidateTanCodeRequest>("ValidateTanCode", validateTanCodeRequest, errorHandler);
    }

    private ApiClient CreateApiClient()
    {
      // No token is passed, so every request here authenticates through
      // EnumBasicAuthentication.Polygon.
      return new ApiClient(new ApiClientConfig(this, "https://registry.example/Registry.Frontend/Rest/Polygon/NordaVanOperations.svc/"), _timeOut, EnumBasicAuthentication.Polygon);
    }  
  }
}
