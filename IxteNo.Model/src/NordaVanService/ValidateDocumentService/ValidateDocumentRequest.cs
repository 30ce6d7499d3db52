/*
 * Carries a document type, Front and Back as untyped objects, and user, process and NordaVan
 * strings for a document validation.
 */
namespace IxteNo.Model.NordaVanService.ValidateDocumentService
{
    public class ValidateDocumentRequest
    {
        public string DocType { get; set; }
        public object Front { get; set; }
        public object Back { get; set; }
        public string UserId { get; set; }
        public string ProcessId { get; set; }
        public string NordaVan { get; set; }
    }
}
