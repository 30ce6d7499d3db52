/*
 * A request that carries the application and user ids, both as strings.
 */
using System;

namespace IxteNo.Model.DigitalSignatureDocuments
{
    public class GetCertificateRequest
    {
        public string ApplicationId { get; set; }
        public string UserId { get; set; }

    }
}
