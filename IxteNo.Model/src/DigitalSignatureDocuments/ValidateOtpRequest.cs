/*
 * A request carrying an OTP code with the process, application and user ids. It is a separate type
 * from the JoinToCMDService class of the same name.
 */
using System;

namespace IxteNo.Model.DigitalSignatureDocuments
{
    public class ValidateOtpRequest
    {

        public string Code { get; set; }

        public string ProcessId { get; set; }

        public string ApplicationId { get; set; }

        public string UserId { get; set; }
    }
}
