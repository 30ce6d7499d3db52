/*
 * Builds request models for the authorization service and sends them through a single
 * AuthorizationsRestClient. The owner is identified either by NIC or by foreign-document data. For
 * the logged-in user those values come from CredentialServiceBc, and for an existing authorization
 * they come from its Owner.Citizen. The consumer is identified by citizen NIC or by entity code,
 * depending on SubjectType. IsPendingAuthorization needs no network call and decides from status
 * codes alone whether an authorization counts as pending.
 */
using IxteNo.Model.AuthorizationEntity;
using IxteNo.Model.AuthorizationService;
using IxteNo.DataClient.Clients;
using IxteNo.Model.Service;
using IxteNo.Model.Entity;
using System;
using System.Threading.Tasks;

namespace IxteNo.Business.Management
{
    public class AuthorizationServiceBc
    {
        /// <summary>
        /// Each instance creates its own session wrapper and REST client. GetAuthorizationsList,
        /// CancelAuthorization, ManagePendingAuthorization and ValidateTotp take the JSON web token
        /// from this session, while the other two calls receive it as a parameter.
        /// </summary>
        private readonly SessionBc _sessionBc = new SessionBc();
        private readonly AuthorizationsRestClient _authorizationsRestClient = new AuthorizationsRestClient();

        /// <summary>
        /// Gets the list of authorizations for the logged in user
        /// </summary>
        /// <param name="errorHandler">Any errors that may result</param>
        public AuthorizationService GetAuthorizationsList(Action<Result> errorHandler = null)
        {
            ForeignCitizenId fullForeignCitizenId = null;

            var session = _sessionBc.Get();
            string nifResponsavel = CredentialServiceBc.Nic;
          

            // When no NIC is stored, the owner is sent as a foreign citizen id built from the
            // stored document type, nationality and number; otherwise foreignOwner stays null.
            if (string.IsNullOrEmpty(nifResponsavel))
            {
                fullForeignCitizenId = new ForeignCitizenId()
                { documentType = CredentialServiceBc.DocTypeKey, countryCode = CredentialServiceBc.DocNationality, documentId = CredentialServiceBc.DocNumber };
            }

            // onlyValid is fixed to false and informationTypes to null for every list request
            // built here.
            var request = new AuthorizationRequestModel
            {
                ownerNic = nifResponsavel,
                foreignOwner = fullForeignCitizenId,
                onlyValid = false,
                informationTypes = null
            };

            return _authorizationsRestClient.GetList(session.JsonWebToken, request, errorHandler);
        }


        /// <summary>
        /// Get the authorizations by its request number
        /// </summary>
        /// <param name="jsonWebToken">json web token</param>
        /// <param name="requestNumber">Request number of the authorization</param>
        /// <param name="errorHandler">Any errors that may result</param>
        public GetByRequestNumberService GetAuthorizationByRequestNumber(string jsonWebToken, string requestNumber,
            Action<Result> errorHandler = null)
        {
            // Unlike the list call, the token comes from the caller rather than from the session.
            var request = new GetByRequestNumberRequest
            {
                requestNumber = requestNumber
            };

            return _authorizationsRestClient.GetByRequestNumber(jsonWebToken, request, errorHandler);
        }

        /// <summary>
        /// Sends the cancellation of an authorization
        /// </summary>
        /// <param name="authorization">Authorization to cancel</param>
        /// <param name="errorHandler">Any errors that may result</param>
        public Task<CancelAuthorizationService> CancelAuthorization(Authorization authorization, Action<Result> errorHandler = null)
        {
            string nic = null;
            ForeignCitizenId fullForeignCitizenId = null;


            var session = _sessionBc.Get();

            // The consumer id is the citizen NIC when SubjectType is Citizen, and the entity code
            // for any other subject type.
            var consumerNic = authorization.Consumer.SubjectType == SubjectType.Citizen ?
                authorization.Consumer.Citizen.NIC : authorization.Consumer.Entity.Code;

            // The foreign id is used only when the owner NIC is empty and a foreign id exists. In
            // every other case the NIC is sent, even when it is empty, and foreignOwner stays
            // null, so at most one of the two is filled.
            if (string.IsNullOrEmpty(authorization.Owner.Citizen.NIC) && authorization.Owner.Citizen.ForeignCitizenId != null)
            {
                fullForeignCitizenId = authorization.Owner.Citizen.ForeignCitizenId;
            }
            else
            {
                nic = authorization.Owner.Citizen.NIC;
            }

            var cancelAuthorizationRequestModel = new CancelAuthorizationRequestModel
            {
                owner = nic,
                foreignOwner = fullForeignCitizenId,
                consumer = consumerNic,
                informationType = authorization.InformationType.Code,
                authorizationNumber = authorization.AuthorizationNumber
            };

            // The REST client's task is returned as is and is not awaited here.
            Task<CancelAuthorizationService> callToken = _authorizationsRestClient.Cancel(session.JsonWebToken, cancelAuthorizationRequestModel, errorHandler);
            return callToken;
        }

        /// <summary>
        /// Manage an Authorization (accept/refuse)
        /// </summary>
        /// <param name="authorization">The authorization</param>
        /// <param name="accepted">True to accept the authorization, false to refuse it</param>
        /// <param name="validity">The requested validity</param>
        /// <param name="errorHandler">Any errors that may result</param>
        public async Task<ManagePendingAuthorizationsService> ManagePendingAuthorization(
            Authorization authorization, bool accepted, string validity, Action<Result> errorHandler = null)
        {
            string nic = null;
            ForeignCitizenId foreignOwner = null;

            var session = _sessionBc.Get();

            var consumer = authorization.Consumer.SubjectType == SubjectType.Citizen ?
                 authorization.Consumer.Citizen.NIC : authorization.Consumer.Entity.Code;

            var informationTypeCode = authorization.InformationType.Code;


            // Uses the same owner and consumer rules as CancelAuthorization; the request adds the
            // request number, the accept flag and the validity string exactly as given.
            if (string.IsNullOrEmpty(authorization.Owner.Citizen.NIC) && authorization.Owner.Citizen.ForeignCitizenId != null)
            {
                foreignOwner = authorization.Owner.Citizen.ForeignCitizenId;
            }
            else
            {
                nic = authorization.Owner.Citizen.NIC;
            }



            var manageAuthorizationRequest = new ManagePendingAuthorizationRequestModel
            {
                authorizationNumber = authorization.AuthorizationNumber,
                requestNumber = authorization.RequestNumber,
                accepted = accepted,
                validity = validity,
                owner = nic,
                foreignOwner = foreignOwner,
                consumer = consumer,
                informationType = informationTypeCode
            };

            var response = await _authorizationsRestClient.Manage(session.JsonWebToken, manageAuthorizationRequest,
                errorHandler);

            return response;
        }

        public async Task<ValidateTotpService> ValidateTotp(string requestNumber, string totp, Action<Result> errorHandler = null)
        {
            ForeignCitizenId foreignOwner = null;

            var session = _sessionBc.Get();

            var nic = CredentialServiceBc.Nic;

            // Mirrors GetAuthorizationsList: an empty stored NIC switches the request to a foreign
            // id built from the stored document fields.
            if (string.IsNullOrEmpty(nic))
                foreignOwner = new ForeignCitizenId()
                {
                    documentType = CredentialServiceBc.DocTypeKey,
                    countryCode = CredentialServiceBc.DocNationality,
                    documentId = CredentialServiceBc.DocNumber
                };

            var validateTotpRequest = new ValidateTotpRequest()
            {
                nic = nic,
                foreignOwner = foreignOwner,
                requestNumber = requestNumber,
                otp = totp
            };

            return await _authorizationsRestClient.ValidateTotp(session.JsonWebToken, validateTotpRequest, errorHandler);
        }

        public MarkAsReadAuthorizationService MarkAsReadAuthorization(string jsonWebToken,
           string authorizationNumber, Action<Result> errorHandler = null)
        {
            // The token comes from the caller, and only the authorization number is sent.
            var request = new MarkAsReadAuthorizationRequest
            {
                authorizationNumber = authorizationNumber,
            };

            return _authorizationsRestClient.MarkAsRead(jsonWebToken, request, errorHandler);
        }


        public bool IsPendingAuthorization(Authorization authorization)
        {
            // Returns true as soon as one request matches one of three cases, and false when none
            // matches or the list is empty. Every case needs AuthorizationStatus PENDING.
            // PHONE_AUTHENT and QR_AUTHENT need a deadline flag that is present and false, plus a
            // PROCESSING request. Other types accept PROCESSING, ACCEPTED or REFUSED requests with
            // a deadline flag that is false or absent.
            foreach (AuthorizationRequest authorizationRequest in authorization.AuthorizationRequests)
            {

                // For example, a PHONE_AUTHENT authorization whose only request is ACCEPTED is not
                // pending, and neither is one whose deadline flag is null.
                if ((authorization.InformationType.Code == "PHONE_AUTHENT" || authorization.InformationType.Code == "QR_AUTHENT")
                    && (authorization.IsReplyDeadlineExpired.HasValue && !authorization.IsReplyDeadlineExpired.Value
                    && authorization.AuthorizationStatus.Code == "PENDING"  
                    && authorizationRequest.RequestStatus.Code == "PROCESSING")
                    )
                {
                    return true;
                }

                else if ((authorization.InformationType.Code != "PHONE_AUTHENT" && authorization.InformationType.Code != "QR_AUTHENT")
                    && (authorization.IsReplyDeadlineExpired.HasValue && !authorization.IsReplyDeadlineExpired.Value
                    && authorization.AuthorizationStatus.Code == "PENDING"
                    && (authorizationRequest.RequestStatus.Code == "PROCESSING" || authorizationRequest.RequestStatus.Code == "ACCEPTED" || authorizationRequest.RequestStatus.Code == "REFUSED")
                    ))
                {
                    return true;
                }

                else if ((authorization.InformationType.Code != "PHONE_AUTHENT" && authorization.InformationType.Code != "QR_AUTHENT")
                    && (!authorization.IsReplyDeadlineExpired.HasValue
                    && authorization.AuthorizationStatus.Code == "PENDING"
                    && (authorizationRequest.RequestStatus.Code == "PROCESSING" || authorizationRequest.RequestStatus.Code == "ACCEPTED" || authorizationRequest.RequestStatus.Code == "REFUSED")
                    ))
                {
                    return true;
                }

            }
            return false;
        }



    }

}
