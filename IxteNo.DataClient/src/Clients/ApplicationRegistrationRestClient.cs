/*
 * Wraps the mobile application registry's registration operations. Each public method builds a
 * fresh ApiClient carrying the caller's JSON web token and posts to a named operation under one
 * fixed base address, then hands back the deserialized response. Methods share no state beyond the
 * constant timeout, so calls can come in any order.
 */
using IxteNo.DataClient.Core;
using IxteNo.DataClient.Interfaces;

using IxteNo.Model.Service;

using Newtonsoft.Json;
using System;

namespace IxteNo.DataClient.Clients
{
  public class ApplicationRegistrationRestClient : IAppRegistrationRestClient
  {
    private const int _timeOut = 30000;
    public CreateAppRegistrationResponse CreateAppRegistration(string jsonWebToken, AppRegistrationRequest createAppRegistrationWithJwtRequest, Action<Result> errorHandler = null)
    {
      var apiClient = CreateApiClient(jsonWebToken);
      return apiClient.Post<CreateAppRegistrationResponse, AppRegistrationRequest>("CreateAppRegistrationWithJwtV2", createAppRegistrationWithJwtRequest, errorHandler);
    }

    public CreateAppRegistrationResponse GenerateSecretKey(string jsonWebToken, GeneralRequest generateSecretKeyRequest, Action<Result> errorHandler = null)
    {
      var apiClient = CreateApiClient(jsonWebToken);
      // Only the serial key string is sent as the body, not the whole request object, and a null
      // request throws before any call is made.
      return apiClient.Post<CreateAppRegistrationResponse, string>("GenerateKeyWithJwt", generateSecretKeyRequest.MobileApplicationSerialKey, errorHandler);

    }

    public Result FcmRegistration(string jsonWebToken, FcmRegistrationRequest fcmRegistrationRequest, Action<Result> errorHandler = null)
    {
      var apiClient = CreateApiClient(jsonWebToken);
      return apiClient.Post<Result, FcmRegistrationRequest>("FcmRegistrationWithJwt", fcmRegistrationRequest, errorHandler);
    }
    
    private ApiClient CreateApiClient(string jsonWebToken = null)
    {
      return new ApiClient(new ApiClientConfig(this, "https://registry.example/Registry.Frontend/Rest/MobileApplicationRestApi.svc/"), _timeOut, jsonWebToken);
    }
  }
}
