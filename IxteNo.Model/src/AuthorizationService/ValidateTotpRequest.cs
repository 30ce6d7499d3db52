/*
 * Identifies the owner by nic or by ForeignCitizenId and carries a request number together with a
 * one-time password.
 */
using IxteNo.Model.AuthorizationEntity;

namespace IxteNo.Model.AuthorizationService
{
    public class ValidateTotpRequest
    {
        public string nic { get; set; }

        public ForeignCitizenId foreignOwner { get; set; }

        public string requestNumber { get; set; }

        public string otp { get; set; }


    }
}
