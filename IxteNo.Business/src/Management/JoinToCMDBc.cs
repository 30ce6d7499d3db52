/*
 * Drives the three calls of the CMD account enrolment against JoinToCMDRestClient.
 * CreateCmdAccount reads the stored join data (email and Nic), creates a fresh request id and
 * saves it back before sending the account request. ValidateTan and ValidateOtp later reread that
 * stored request id and Nic, so their calls refer to the same enrolment. Every request also
 * carries the user, process, liveness and NordaVan values from the stored NordaVan record, plus
 * the shared ApplicationGuid constant. Call CreateCmdAccount first, since the validation methods
 * expect both stored records to exist.
 */
using IxteNo.Business.Interfaces;
using IxteNo.Data.Components.Repository;
using IxteNo.DataClient.Clients;
using IxteNo.Model.Entity;
using IxteNo.Model.Enum;
using IxteNo.Model.JoinToCMDEntity;
using IxteNo.Model.JoinToCMDService;
using IxteNo.Model.Service;
using System;
using System.Threading.Tasks;

namespace IxteNo.Business.Management
{
    public class JoinToCMDBc : IJoinToCMDBc
    {
        /// <summary>
        /// Sent unchanged as the application identifier in every request of this class.
        /// </summary>
        private const string ApplicationGuid = "00000000-0000-0000-0000-000000000000";

        private readonly JoinToCMDRestClient _joinToCMDRestClient = new JoinToCMDRestClient();
        private readonly NordaVanRepository _nordaVanRepository = new NordaVanRepository();
        private readonly JoinToCMDDataRepository _joinToCMDDataRepository = new JoinToCMDDataRepository();

        public async Task<CreateCmdAccountResponse> CreateCmdAccount(string digitalAuthenticationPin,
                                                                     string digitalSignaturePin,
                                                                     bool isDigitalSignature,
                                                                     Action<Result> errorHandler)
        {
            // HasAny guards Get, so a missing record yields null and the method returns an empty
            // response without calling the service.
            var joinToCMDData = _joinToCMDDataRepository.HasAny() ? _joinToCMDDataRepository.Get() : null;

            if (joinToCMDData != null)
            {
                // The citizen is identified by one document: the identification card type name
                // paired with the stored Nic.
                var documents = new CitizenDocument[] {
                    new CitizenDocument()
                    {
                        type = CitizenDocumentType.CitizenIdentificationCard.ToString(),
                        value = joinToCMDData.Nic
                    }
                };

                var requestId = Guid.NewGuid();

                // The request id is persisted before the remote call, so ValidateTan and
                // ValidateOtp can send the same id afterwards, even if this call fails.
                joinToCMDData.RequestId = requestId.ToString();

                _joinToCMDDataRepository.Update(joinToCMDData);

                var nordaVan = _nordaVanRepository.Get();

                CmdRegistrationData cmdRegistrationData = new CmdRegistrationData
                {
                    email = joinToCMDData.Email,
                    isDigitalSignature = isDigitalSignature,
                    attributes = null,
                    documents = documents
                };


                var createCMDAccountRequest = new CreateCmdAccountRequest
                {
                    pin = digitalAuthenticationPin,
                    signaturePin = digitalSignaturePin,
                    applicationGuid = ApplicationGuid,
                    requestId = requestId.ToString(),
                    userId = nordaVan.UserId,
                    processId = nordaVan.ProcessId,
                    livenessId = nordaVan.LivenessId,
                    nordaVan = nordaVan.NordaVan,
                    citizen = cmdRegistrationData,
                    citizenInfo = null
                };

                // Both PINs go to the service as given; isDigitalSignature is copied into the
                // citizen data, while attributes and citizenInfo stay null.
                return await _joinToCMDRestClient.CreateCmdAccount(createCMDAccountRequest, errorHandler);
            }

            return new CreateCmdAccountResponse();
        }

        public async Task<CreateCmdAccountResponse> ValidateTan(string tan, Action<Result> errorHandler)
        {
            // Unlike CreateCmdAccount there is no fallback here: joinToCMDData is dereferenced
            // directly, so stored join data with a RequestId must already exist.
            var joinToCMDData = _joinToCMDDataRepository.HasAny() ? _joinToCMDDataRepository.Get() : null;
            var nordaVan = _nordaVanRepository.Get();

            var validatTanRequest = new ValidateTanRequest
            {
                applicationGuid = ApplicationGuid,
                requestId = joinToCMDData.RequestId,
                citizenId = joinToCMDData.Nic,
                tan = tan,
                userId = nordaVan.UserId,
                processId = nordaVan.ProcessId,
                nordaVan = nordaVan.NordaVan,
                livenessId = nordaVan.LivenessId
            };

            return await _joinToCMDRestClient.ValidateTan(validatTanRequest, errorHandler);
        }

        public async Task<CreateCmdAccountResponse> ValidateOtp(string code, Action<Result> errorHandler)
        {
            var joinToCMDData = _joinToCMDDataRepository.HasAny() ? _joinToCMDDataRepository.Get() : null;
            var nordaVan = _nordaVanRepository.Get();

            // The same constant is sent as applicationId rather than applicationGuid, together
            // with the stored Nic, the stored request id and the caller's code; signatureAction is
            // fixed at 1.
            var validatOtpRequest = new ValidateOtpRequest
            {
                applicationId = ApplicationGuid,
                code = code,
                nic = joinToCMDData.Nic,
                requestId = joinToCMDData.RequestId,
                citizenInfo = null,
                signatureAction = 1,
                userId = nordaVan.UserId,
                processId = nordaVan.ProcessId,
                nordaVan = nordaVan.NordaVan,
                livenessId = nordaVan.LivenessId
            };

            return await _joinToCMDRestClient.ValidateOtp(validatOtpRequest, errorHandler);
        }
    }
}
