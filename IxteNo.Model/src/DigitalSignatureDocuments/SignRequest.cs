/*
 * A single-document request: a hash and document name with the application id, user id and PIN,
 * all as strings.
 */
using System;

namespace IxteNo.Model.DigitalSignatureDocuments
{
    public class SignRequest
    {
        public string ApplicationId { get; set; }

        public string Hash { get; set; }

        public string Pin { get; set; }

        public string DocName { get; set; }

        public string UserId { get; set; }
    }
}
