/*
 * Credentials used as SCMDMultipleSignRequest.User: application id, PIN and user id.
 */
using System;

namespace IxteNo.Model.DigitalSignatureDocuments
{
    public  class UserInfo
    {
        public string ApplicationId { get; set; }
        public string Pin { get; set; }
        public string UserId { get; set; }
    }
}
