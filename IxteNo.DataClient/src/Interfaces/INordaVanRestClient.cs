/*
 * Declares the service calls for system credentials, user creation, document and liveness
 * validation, IRN state checks, and mobile number and TAN code validation. Synchronous methods and
 * Task-returning ones are mixed. CheckIRNState here is synchronous, whereas
 * MobileApplicationRestClient has an asynchronous, polling method of that name outside any
 * interface.
 */
using IxteNo.Model.NordaVanService.CheckIRNStateService;
using IxteNo.Model.NordaVanService.CreateUserService;
using IxteNo.Model.NordaVanService.LivenessValidationService;
using IxteNo.Model.NordaVanService.SystemCredentialsService;
using IxteNo.Model.NordaVanService.ValidateDocumentService;
using IxteNo.Model.NordaVanService.ValidateMobileNumberService;
using IxteNo.Model.Service;
using System;
using System.Threading.Tasks;

namespace IxteNo.DataClient.Interfaces
{
    public interface INordaVanRestClient
    {
        /// <summary>
        /// Takes no request, and its handler receives a string rather than a Result.
        /// </summary>
        SystemCredentialsResponse GetPolygonSystemCredentials(Action<string> errorHandler = null);
        /// <summary>
        /// The request itself is optional and defaults to null.
        /// </summary>
        CreateUserResponse CreateUser(CreateUserRequest createUserRequest = null, Action<Result> errorHandler = null);
        Task<ValidateDocumentResponse> ValidateDocument(ValidateDocumentRequest validateDocumentRequest, Action<Result> errorHandler = null);
        LivenessValidationResponse LivenessValidation(LivenessValidationRequest livenessValidationRequest, Action<Result> errorHandler = null);
        MobileAPIRestResponse CheckIRNState(CheckIRNStateRequest checkIRNStateRequest, Action<Result> errorHandler = null);
        Task<ValidateMobileResponse> ValidateMobileNumber(ValidateMobileNumberRequest validateMobileNumberRequest, Action<Result> errorHandler = null);
        Task<ValidateMobileResponse> ValidateTanCode(ValidateTanCodeRequest validateTanCodeRequest, Action<Result> errorHandler = null);
    }
}
