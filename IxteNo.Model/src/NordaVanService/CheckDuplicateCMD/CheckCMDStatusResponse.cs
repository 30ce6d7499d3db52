/*
 * Status check result: a success flag with a code and message.
 */
namespace IxteNo.Model.NordaVanService.CheckDuplicateCMD
{
    public class CheckCMDStatusResponse
    {
        public bool Status { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
    }
}
