/*
 * Drives account creation for the CMD join flow against the registry's mobile application
 * operations service. CreateCmdAccount builds its ApiClient from the PIN and signature PIN inside
 * the request itself, while TAN and OTP validation use a client with no token. All three post
 * asynchronously, return CreateCmdAccountResponse and report errors as Result.
 */
using System.Threading.Tasks;
using IxteNo.Model.JoinToCMDService;
using IxteNo.DataClient.Interfaces;
using IxteNo.DataClient.Core;
using System;

namespace IxteNo.DataClient.Clients
{
  public class JoinToCMDRestClient : IJoinToCMDRestClient
  {
    private const int _timeOut = 30000;

    public async Task<CreateCmdAccountResponse> CreateCmdAccount(CreateCmdAccountRequest createCmdAccountRequest, Action<Model.Service.Result> errorHandler = null)
    {
      // The request is read before any call, so a null request throws NullReferenceException here.
      var apiClient = CreateApiClientForCreateCmdAccount(createCmdAccountRequest.pin, createCmdAccountRequest.signaturePin);
      return await apiClient.PostAsync<CreateCmdAccountResponse, CreateCmdAccountRequest>("CreateCmdAccount", createCmdAccountRequest, errorHandler);      
    }

    public async Task<CreateCmdAccountResponse> ValidateTan(ValidateTanRequest validateTanRequest, Action<Model.Service.Result> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      return await apiClient.PostAsync<CreateCmdAccountResponse, ValidateTanRequest>("ValidateTan", validateTanRequest, errorHandler);
    }

    public async Task<CreateCmdAccountResponse> ValidateOtp(ValidateOtpRequest validateOtpRequest, Action<Model.Service.Result> errorHandler = null)
    {
      var apiClient = CreateApiClient();
      return await apiClient.PostAsync<CreateCmdAccountResponse, ValidateOtpRequest>("ValidateOtp", validateOtpRequest, errorHandler);
    }
    
    /// <summary>
    /// This shares the base address with CreateApiClient but uses the ApiClient constructor that
    /// takes two PIN strings instead of a token.
    /// </summary>
    private ApiClient CreateApiClientForCreateCmdAccount(string pin, string signaturePin = null)
    {
      return new ApiClient(
        new ApiClientConfig(this, "https://registry.example/Registry.Frontend/Rest/App/MobileApplicationOperations.svc/"),
        _timeOut, pin, signaturePin);
    }

    private ApiClient CreateApiClient(string jsonWebToken = null)
    {
      return new ApiClient(
        new ApiClientConfig(this, "https://registry.example/Registry.Frontend/Rest/App/MobileApplicationOperations.svc/"),
        _timeOut, jsonWebToken);
    }
  }
}
