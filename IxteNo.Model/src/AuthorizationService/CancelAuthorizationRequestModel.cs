/*
 * Request to cancel one authorization by its number, naming the owner (national or foreign), the
 * information type and the consumer.
 */
using IxteNo.Model.AuthorizationEntity;

namespace IxteNo.Model.AuthorizationService
{
    public class CancelAuthorizationRequestModel
    {
        public string authorizationNumber { get; set; }

        public string owner { get; set; }

        public ForeignCitizenId foreignOwner { get; set; }

        public string informationType { get; set; }

        public string consumer { get; set; }
    }
}
