/*
 * Reply to a TOTP validation: a Result, the request number and a token string.
 */
using IxteNo.Model.Service;

namespace IxteNo.Model.AuthorizationService
{
    public class ValidateTotpService
    {
        public Result Result { get; set; }
        public string RequestNumber { get; set; }
        public string Token { get; set; }
    }
}
