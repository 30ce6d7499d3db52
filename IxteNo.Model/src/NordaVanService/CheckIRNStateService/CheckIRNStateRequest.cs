/*
 * Request carrying the user, process, biometric and liveness ids together with an input operation
 * name.
 */
namespace IxteNo.Model.NordaVanService.CheckIRNStateService
{
    public class CheckIRNStateRequest
    {
        public string userId { get; set; }
        public string processId { get; set; }
        public string biometricId { get; set; }
        public string livenessId { get; set; }
        public string inputOperation { get; set; }
    }
}
