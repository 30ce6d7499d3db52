/*
 * A selfie comparison reply carrying a success flag, a code and a message.
 */
namespace IxteNo.Model.NordaVanService.SelfieCompare
{
    public class SelfieCompareResponse
    {
        public bool Status { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
    }
}
