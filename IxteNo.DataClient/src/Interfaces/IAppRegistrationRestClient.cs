/*
 * Declares the app registration calls: creating a registration, generating a secret key and
 * registering for FCM. Each is sent with the caller's web token and reports failures through an
 * optional Result handler.
 */
using IxteNo.Model.Service;
using System;

namespace IxteNo.DataClient.Interfaces
{
    public interface IAppRegistrationRestClient
    {
        CreateAppRegistrationResponse CreateAppRegistration(string jsonWebToken, AppRegistrationRequest appRegistrationRequest, Action<Result> errorHandler = null);
        CreateAppRegistrationResponse GenerateSecretKey(string jsonWebToken, GeneralRequest generateSecretKeyRequest, Action<Result> errorHandler = null);
        Result FcmRegistration(string jsonWebToken, FcmRegistrationRequest fcmRegistrationRequest, Action<Result> errorHandler = null);
    }
}
