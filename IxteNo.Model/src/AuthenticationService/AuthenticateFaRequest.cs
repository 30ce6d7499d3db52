/*
 * Credentials, client id, scopes, provider name and an SMS flag for an authentication call; the
 * lowercase member names are the names a member-name serializer writes.
 */
using System.Collections.Generic;

namespace IxteNo.Model.AuthenticationService
{
    public class AuthenticateFaRequest
    {
        public string username { get; set; }

        public string password { get; set; }

        public string clientId { get; set; }

        public IEnumerable<string> scope { get; set; }

        public string authenticationProvider { get; set; }

        public bool forceSms { get; set; }
    }
}
