/*
 * Handles JSON web tokens for the resource service. ResourceJwt asks ResourceFaRestClient for
 * named attributes of a token, and Decode reads a token's payload locally into any
 * JSON-deserializable type.
 */
using System;
using System.Collections.Generic;
using IxteNo.Model.AuthenticationService;
using Newtonsoft.Json;
using System.Text;
using IxteNo.Business.Interfaces;
using IxteNo.DataClient.Clients;

namespace IxteNo.Business.Management
{
    public class JwtResourceBc : IJwtResourceBc
    {
        private readonly ResourceFaRestClient _resourceFaRestClient = new ResourceFaRestClient();
        /// <summary>
        /// Throws for a null attribute list or an empty token; an empty list is still accepted.
        /// </summary>
        public ResourceJwtResponse ResourceJwt(string jsonWebToken, List<string> attributesNameList, Action<Model.Service.Result> errorHandler = null)
        {
            if (attributesNameList == null || string.IsNullOrEmpty(jsonWebToken))
                throw new ArgumentException("Method params cannot be null or empty");

            var request = new ResourceJwtRequest
            {
                token = jsonWebToken,
                attributesName = attributesNameList
            };

            return _resourceFaRestClient.ResourceJwt(request, errorHandler);
        }

        public bool VerifySignature(string jsonWebToken)
        {
            return false;
        }

        /// <summary>
        /// Indexes all three dot-separated parts, so a token with fewer segments throws; only the
        /// middle part is decoded.
        /// </summary>
        public T Decode<T>(string jsonWebToken)
        {
            if (string.IsNullOrEmpty(jsonWebToken))
                throw new ArgumentException("Method params cannot be null or empty");

            String[] pieces = jsonWebToken.Split('.');
            String headerToVerify = pieces[0];
            String bodyToVerify = pieces[1];
            String signatureVerify = pieces[2];

            // Turns base64url into standard base64 and pads to a multiple of four; for example, a
            // 10-character payload has remainder 2 and gets '=='.
            string payload = bodyToVerify.Replace('-', '+').Replace('_', '/');

            int remainder = payload.Length % 4; // Pad with trailing '='s
            if (remainder > 0)
            {
                payload += new string('=', 4 - remainder);
            }
            var payloadBytes = Convert.FromBase64String(payload); // Standard base64 decoder
            var jsonString = Encoding.UTF8.GetString(payloadBytes, 0, payloadBytes.Length);

            return JsonConvert.DeserializeObject<T>(jsonString);
        }
    }
}
