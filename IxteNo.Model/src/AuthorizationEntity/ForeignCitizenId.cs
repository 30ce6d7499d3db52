/*
 * Identifies a person by document type, country code and document id.
 */
namespace IxteNo.Model.AuthorizationEntity
{
    public class ForeignCitizenId
    {
        public string documentType { get; set; }
        public string countryCode { get; set; }
        public string documentId { get; set; }
    }
}
