/*
 * Prepares requests for the NordaVan REST client from the stored NordaVan record and passes each
 * one on with the caller's error handler. Most calls first check the repository for that record.
 * When none exists, they return null or a completed task holding null and do not contact the
 * service. The record's process, user, NordaVan and liveness ids are copied into the requests, and
 * CreateUser gives the record a reference id on first use. ValidateMobileNumber instead takes the
 * device fingerprint from the keychain through AppFingerprintBc.
 */
using IxteNo.Business.Interfaces;
using IxteNo.Data.Components.Repository;
using IxteNo.Model.NordaVanEntity;
using IxteNo.Model.NordaVanService.CheckCMDStatusService;
using IxteNo.Model.NordaVanService.CheckDuplicateCMD;
using IxteNo.Model.NordaVanService.CheckIRNStateService;
using IxteNo.Model.NordaVanService.CreateUserService;
using IxteNo.Model.NordaVanService.LivenessValidationService;
using IxteNo.Model.NordaVanService.SelfieCompare;
using IxteNo.Model.NordaVanService.SystemCredentialsService;
using IxteNo.Model.NordaVanService.ValidateDocumentService;
using IxteNo.Model.NordaVanService.ValidateMobileNumberService;
using IxteNo.Model.Entity;
using IxteNo.Model.Enum;
using IxteNo.Model.Service;
using System.Threading.Tasks;
using System;

namespace IxteNo.Business.Management
{
    public class NordaVanBc : INordaVanBc
    {
        /// <summary>
        /// The repository supplies the record whose ids are copied into each request, and the REST
        /// client makes the calls.
        /// </summary>
        private readonly NordaVanRepository _nordaVanRepository = new NordaVanRepository();

        private readonly DataClient.Clients.NordaVanRestClient _nordaVanRestClient    
            = new DataClient.Clients.NordaVanRestClient();


        /// <summary>
        /// Get credentials
        /// </summary>
        public SystemCredentialsResponse GetPolygonSystemCredentials(
           Action<string> errorHandler = null)
        {
            // Forwarded without touching the repository; this is the only call here whose error
            // handler takes a string instead of a Result.
            return _nordaVanRestClient.GetPolygonSystemCredentials(errorHandler);
        }

        /// <summary>
        /// Create User
        /// </summary>
        public CreateUserResponse CreateUser(string macAddress, Action<Result> errorHandler = null)
        {

            // Without a stored record no request is sent and null is returned, so callers must
            // handle a null response.
            if (_nordaVanRepository.HasAny())
            {
                NordaVan nordaVan = _nordaVanRepository.Get();

                //get reference id from the db and use it

                string referenceId = nordaVan.ReferenceId;

                // Only a null ReferenceId gets a new Guid, which is saved back to the repository
                // before the request so later calls reuse the same id. An empty string is kept and
                // sent as is.
                if (nordaVan.ReferenceId == null)
                {
                    referenceId = Guid.NewGuid().ToString();
                    nordaVan.ReferenceId = referenceId;

                    _nordaVanRepository.Update(nordaVan); ;
                }

                // AppToken is sent as null; the MAC address comes from the caller and the process
                // id from the record.
                var createUserRequest = new CreateUserRequest
                {
                    AppToken = null,
                    MacAddress = macAddress,
                    ReferenceId = referenceId,
                    ProcessId = nordaVan.ProcessId
                };
                return _nordaVanRestClient.CreateUser(createUserRequest, errorHandler);
            }
            else return null;
        }

        /// <summary>
        /// validate ID
        /// </summary>
        ///<param name="errorHandler"><see cref="Action{Result}"/></param>
        ///<returns><see cref="ValidateDocumentResponse"/></returns>
        public async Task<ValidateDocumentResponse> ValidateDocument(object Front, object Back, Action<Result> errorHandler = null)
        {
            if (_nordaVanRepository.HasAny())
            {
                var nordaVan = _nordaVanRepository.Get();

                // DocType is fixed to idcard. The front and back images are passed as the objects
                // given, and the ids come from the stored record.
                var validateDocumentRequest = new ValidateDocumentRequest
                {
                    DocType = "idcard",

                    Front = Front,
                    Back = Back,
                    UserId = nordaVan.UserId,
                    ProcessId = nordaVan.ProcessId,
                    NordaVan = nordaVan.NordaVan
                };
                return await _nordaVanRestClient.ValidateDocument(validateDocumentRequest, errorHandler);
            }
            return null;

        }

        /// <summary>
        /// Get ValidateDocument Pooling Response
        /// </summary>
        ///<param name="isLastRequest"><see cref="bool"/></param>
        ///<param name="errorHandler"><see cref="Action{Result}"/></param>
        ///<returns><see cref="GetValidatedocumentResponsePoolingResponse"/></returns>
        public async Task<GetValidatedocumentResponsePoolingResponse> GetValidateDocumentPoolingResponse(bool isLastRequest, Action<Result> errorHandler = null)
        {
            if (_nordaVanRepository.HasAny())
            {
                var nordaVan = _nordaVanRepository.Get();

                // BiometricId takes the record's NordaVan value, the same value that
                // ValidateDocument sends as NordaVan; isLastRequest is forwarded unchanged.
                var poolingRequest = new GetValidateDocumentResponsePoolingRequest
                {
                    UserId = nordaVan.UserId,
                    ProcessId = nordaVan.ProcessId,
                    IsLastRequest = isLastRequest,
                    BiometricId = nordaVan.NordaVan
                    
                };

                return await _nordaVanRestClient.GetValidateDocumentPoolingResponse(poolingRequest, errorHandler);
            }
            return null;

        }

        /// <summary>
        /// Compare if the selfie is the same as the id photo
        /// </summary>
        ///<param name="selfieCompareType"><see cref="EnumSelfieCompareType"/></param>
        ///<param name="errorHandler"><see cref="Action{Result}"/></param>
        ///<returns><see cref="SelfieCompareResponse"/></returns>
        public Task<SelfieCompareResponse> SelfieCompare(EnumSelfieCompareType selfieCompareType, Action<Result> errorHandler = null)
        {
            // Without a record, a completed task holding null is returned, so callers that await
            // it get null instead of a null task.
            if (_nordaVanRepository.HasAny())
            {
                var nordaVan = _nordaVanRepository.Get();

                // The compare type is sent as its integer value, and the record's liveness id is
                // included.
                var selfieCompareRequest = new SelfieCompareRequest
                {
                    SelfieCompareType = (int)selfieCompareType,
                    UserId = nordaVan.UserId,
                    ProcessId = nordaVan.ProcessId,
                    NordaVan = nordaVan.NordaVan,
                    LivenessId = nordaVan.LivenessId

                };

                return _nordaVanRestClient.SelfieCompare(selfieCompareRequest, errorHandler);
            }
            else return Task.FromResult<SelfieCompareResponse>(null);
        }

        /// <summary>
        /// Check if the selfie picture is from a real face
        /// </summary>
        ///<param name="livenessValidationRequest"><see cref="LivenessValidationRequest"/></param>
        ///<param name="errorHandler"><see cref="Action{Result}"/></param>
        ///<returns><see cref="LivenessValidationResponse"/></returns>
        public LivenessValidationResponse LivenessValidation(LivenessValidationRequest livenessValidationRequest ,Action<Result> errorHandler = null)
        {
            // The caller builds the whole request, and no repository data is added.
            return _nordaVanRestClient.LivenessValidation(livenessValidationRequest, errorHandler);
        }

        /// <summary>
        /// Check if identity has a CMD active on IRN
        /// </summary>
        ///<param name="checkIRNStateRequest"><see cref="CheckIRNStateRequest"/></param>
        ///<param name="errorHandler"><see cref="Action{Result}"/></param>
        ///<returns><see cref="MobileAPIRestResponse"/></returns>
        public MobileAPIRestResponse CheckIRNState(CheckIRNStateRequest checkIRNStateRequest ,Action<Result> errorHandler = null)
        {
            // The caller builds the whole request, and no repository data is added.
            return _nordaVanRestClient.CheckIRNState(checkIRNStateRequest ,errorHandler);
        }

        /// <summary>
        /// Check if identity has a CMD active
        /// </summary>
        ///<param name="nic"><see cref="string"/></param>
        ///<param name="errorHandler"><see cref="Action{Result}"/></param>
        ///<returns><see cref="CheckCMDStatusResponse"/></returns>
        public async Task<CheckCMDStatusResponse> CheckCmdStatus(string nic, bool debug = false ,Action<Result> errorHandler = null)
        {
            // With debug set, the repository is skipped and every id is the literal a, so only the
            // NIC comes from the caller. Otherwise the ids come from the stored record, and null
            // is returned when there is none.
            if (debug)
            {
                CheckCMDStatusRequest checkCmdStatusRequest = new CheckCMDStatusRequest
                {
                    UserID = "a",
                    ProcessID = "a",
                    BiometricID = "a",
                    LivenessID = "a",
                    Nic = nic
                };

                return await _nordaVanRestClient.CheckCMDStatus(checkCmdStatusRequest, errorHandler);
            }


            if(_nordaVanRepository.HasAny())
            {
                var nordaVan = _nordaVanRepository.Get();

                CheckCMDStatusRequest checkCmdStatusRequest = new CheckCMDStatusRequest
                {
                    UserID = nordaVan.UserId,
                    ProcessID = nordaVan.ProcessId,
                    BiometricID = nordaVan.NordaVan,
                    LivenessID = nordaVan.LivenessId,
                    Nic = nic
                };

               return await _nordaVanRestClient.CheckCMDStatus(checkCmdStatusRequest, errorHandler);
            }

            return null;
        }

        public Task<ValidateMobileResponse> ValidateMobileNumber(string countryCode, string mobileNumber, string macAddress, Action<Result> errorHandler = null)
        {

            AppFingerprint appFingerprint = null;

            // Only InvalidOperationException, which GetFingerprintFromKeyChain throws when no
            // fingerprint is saved, becomes a completed null task. Other exceptions, such as a
            // stored Guid that fails to parse, reach the caller.
            try
            {
                appFingerprint = AppFingerprintBc.GetFingerprintFromKeyChain();

            }
            catch (InvalidOperationException)
            {
                return Task.FromResult<ValidateMobileResponse>(null);
            }

            // FacialRecognition and TermsAndConditions are set to true for every request, and this
            // call needs no stored NordaVan record.
            ValidateMobileNumberRequest validateMobileNumberRequest = new ValidateMobileNumberRequest
            {
                Prefix = countryCode,
                Number = mobileNumber,
                AppFingerprint = appFingerprint,
                FacialRecognition = true,
                TermsAndConditions = true,
                MacAddress = macAddress
            };

            return _nordaVanRestClient.ValidateMobileNumber(validateMobileNumberRequest, errorHandler);
        }

        public Task<ValidateMobileResponse> ValidateTanCode(string code, Action<Result> errorHandler = null)
        {
            // Only the code and the record's process id are sent; without a record the result is a
            // completed task holding null.
            if (_nordaVanRepository.HasAny())
            {
                var nordaVan = _nordaVanRepository.Get();

                var validateTanCodeRequest = new ValidateTanCodeRequest
                {
                    Code = code,
                    ProcessId = nordaVan.ProcessId,
                };

                return _nordaVanRestClient.ValidateTanCode(validateTanCodeRequest, errorHandler);
            }
            return Task.FromResult<ValidateMobileResponse>(null);


        }
    }

}
