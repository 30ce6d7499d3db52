/*
 * Data for a PIN change: user and client ids, old and new PIN, a code, and separate process ids
 * for the authentication and the change.
 */
namespace IxteNo.Model.AuthenticationService
{
    public class ChangePinRequest
    {
        public string username { get; set; }
        public string clientId { get; set; }
        public string oldPin { get; set; }
        public string newPin { get; set; }
        public string code { get; set; }
        public string authProcessId { get; set; }
        public string changeProcessId { get; set; }
    }
}
