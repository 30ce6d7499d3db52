/*
 * Names, by its number, the authorization to mark as read.
 */
namespace IxteNo.Model.AuthorizationService
{
    public class MarkAsReadAuthorizationRequest
    {
        public string authorizationNumber { get; set; }
    }
}
