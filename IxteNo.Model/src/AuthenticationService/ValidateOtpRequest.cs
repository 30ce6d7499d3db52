/*
 * Pairs a process id with the code sent for it.
 */
namespace IxteNo.Model.AuthenticationService
{
    public class ValidateOtpRequest
    {
        public string processId { get; set; }

        public string code { get; set; }
    }
}
