/*
 * One request on an authorization; Authorization compares its RequestStatus.Code with ACCEPTED and
 * PROCESSING.
 */
namespace IxteNo.Model.AuthorizationEntity
{
    public class AuthorizationRequest
    {
        public string RequestNumber { get; set; }
        public ASCodeDesc RequestStatus { get; set; }
        public string RequestDescription { get; set; }
        public string ResponseDate { get; set; }
    }
}
