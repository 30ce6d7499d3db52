/*
 * Outcome of an authentication call: a Result, a process id and error text.
 */
using IxteNo.Model.Service;

namespace IxteNo.Model.AuthenticationService
{
    public class AuthenticateResponse
    {
        public Result Result{ get; set; }

        public string ProcessId { get; set; }

        public string ErrorMessage { get; set; }
       
    }
}
