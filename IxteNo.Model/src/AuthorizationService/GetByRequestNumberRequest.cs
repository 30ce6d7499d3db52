/*
 * Request body holding the request number used to fetch one authorization.
 */
namespace IxteNo.Model.AuthorizationService
{
    public class GetByRequestNumberRequest
    {
        public string requestNumber { get; set; }
    }
}
