/*
 * Carries the user, process and liveness ids, plus a NordaVan string, for a liveness validation
 * request.
 */
namespace IxteNo.Model.NordaVanService.LivenessValidationService
{
    public class LivenessValidationRequest
    {
        public string UserId { get; set; }
        public string ProcessId { get; set; }
        public string NordaVan { get; set; }
        public string LivenessId { get; set; }
    }
}
