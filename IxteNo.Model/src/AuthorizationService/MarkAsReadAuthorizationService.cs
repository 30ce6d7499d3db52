/*
 * Reply to marking an item as read: a code and description result, and the authorization number.
 */
using IxteNo.Model.AuthorizationEntity;
namespace IxteNo.Model.AuthorizationService
{
    public class MarkAsReadAuthorizationService
    {
        public ASCodeDesc Result { get; set; }
        public string AuthorizationNumber { get; set; }
    }
}
