/*
 * Fields named as in an OAuth 2.0 token response: the token string, its type, and expires_in held
 * as a double.
 */
namespace IxteNo.Model.AuthenticationEntity
{
    public class AccessTokenPayload
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public double expires_in { get; set; }
    }
}
