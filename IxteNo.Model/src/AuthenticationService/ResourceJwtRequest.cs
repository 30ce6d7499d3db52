/*
 * Pairs a token with the list of attribute names it is sent with.
 */
using System.Collections.Generic;

namespace IxteNo.Model.AuthenticationService
{
    public class ResourceJwtRequest
    {
        public string token { get; set; }

        public List<string> attributesName { get; set; }
    }
}
