/*
 * Two display strings, entity description and validity, for a pending item.
 */
namespace IxteNo.Model.AuthorizationEntity
{
    public class PendingAuthorization
    {
        public string FullEntityDescription { get; set; }
        public string Validity { get; set; }
    }
}
