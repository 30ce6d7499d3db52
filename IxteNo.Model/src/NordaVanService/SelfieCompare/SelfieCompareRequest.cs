/*
 * Carries the same ids as a liveness validation request, plus an int SelfieCompareType.
 */
namespace IxteNo.Model.NordaVanService.SelfieCompare
{
    public class SelfieCompareRequest
    {
        public int SelfieCompareType { get; set; }
        public string UserId { get; set; }
        public string ProcessId { get; set; }
        public string NordaVan { get; set; }
        public string LivenessId { get; set; }
    }
}
