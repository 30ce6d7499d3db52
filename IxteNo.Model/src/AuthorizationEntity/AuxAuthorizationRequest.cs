/*
 * Description and date strings for a single request entry.
 */
namespace IxteNo.Model.AuthorizationEntity
{
    public class AuxAuthorizationRequest
    {
        public string Description { get; set; }
        public string Date { get; set; }
    }
}
