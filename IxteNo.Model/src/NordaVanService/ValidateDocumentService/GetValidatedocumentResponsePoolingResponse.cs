namespace IxteNo.Model.NordaVanService.ValidateDocumentService
{
    /// <summary>
    /// The result of a document validation, with the citizen's data once it is validated; the pages that take a ValidateDocumentResponse take it too
    /// </summary>
    public class GetValidatedocumentResponsePoolingResponse : ValidateDocumentResponse
    {
        public string Nic { get; set; }
        public bool CanSign { get; set; }
    }
}
