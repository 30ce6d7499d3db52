/*
 * Request naming a user's process, biometric and liveness ids, plus a NIC, for a status check.
 */
namespace IxteNo.Model.NordaVanService.CheckCMDStatusService
{
    public class CheckCMDStatusRequest
    {
        public string UserID { get; set; }
        public string ProcessID { get; set; }
        public string BiometricID { get; set; }
        public string LivenessID { get; set; }
        public string Nic { get; set; }
    }
}
