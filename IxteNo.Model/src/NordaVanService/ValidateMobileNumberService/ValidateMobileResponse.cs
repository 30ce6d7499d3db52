/*
 * A mobile number validation reply: a success flag, a code, a message and a ProcessId string.
 */
namespace IxteNo.Model.NordaVanService.ValidateMobileNumberService
{
    public class ValidateMobileResponse
    {
        public bool Status { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
        public string ProcessId { get; set; }
    }
}
