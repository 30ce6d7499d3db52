/*
 * The result of creating the account: a code and message, two activation flags, and a temporary
 * PIN string.
 */
namespace IxteNo.Model.JoinToCMDService
{
    public class CreateCmdAccountResponse
    {
        public string Code { get; set; }
        public bool IsCmdActive { get; set; }
        public bool IsSignatureActive { get; set; }
        public string Message { get; set; }
        public string TemporaryPin { get; set; }

       
    }
}
