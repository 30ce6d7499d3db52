/*
 * Request body for answering a pending authorization: it identifies the authorization and the
 * request, carries accepted and validity, and names the owner and consumer either by id string or
 * by a ForeignCitizenId with document type, country code and id.
 */
using IxteNo.Model.AuthorizationEntity;

namespace IxteNo.Model.AuthorizationService
{
    public class ManagePendingAuthorizationRequestModel
    {
        public string authorizationNumber { get; set; }

        public string requestNumber { get; set; }

        public bool accepted { get; set; }

        public string validity { get; set; }

        public string owner { get; set; }

        public ForeignCitizenId foreignOwner { get; set; }

        public ForeignCitizenId foreignConsumer { get; set; }

        public string informationType { get; set; }

        public string consumer { get; set; }
    }
}
