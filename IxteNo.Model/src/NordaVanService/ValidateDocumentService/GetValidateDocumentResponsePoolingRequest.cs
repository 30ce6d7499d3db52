/*
 * Names a document validation result to fetch by user, process and biometric id, with an
 * IsLastRequest flag set by the caller.
 */
namespace IxteNo.Model.NordaVanService.ValidateDocumentService
{
    public class GetValidateDocumentResponsePoolingRequest
    {
        public string UserId { get; set; }
        public string ProcessId { get; set; }
        public bool IsLastRequest { get; set; }
        public string BiometricId { get; set; }
    }
}
