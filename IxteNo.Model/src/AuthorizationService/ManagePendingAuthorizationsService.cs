/*
 * Reply to managing a pending authorization: a code and description result, and the request
 * number.
 */
using IxteNo.Model.AuthorizationEntity;

namespace IxteNo.Model.AuthorizationService
{
    public class ManagePendingAuthorizationsService
    {
        public ASCodeDesc Result { get; set; }
        public string RequestNumber { get; set; }
    }
}
