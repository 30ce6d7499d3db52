/*
 * A registration payload with citizen attribute and document arrays, an email, several integer
 * state codes and boolean flags. It travels as CreateCmdAccountRequest.citizen.
 */
using IxteNo.Model.JoinToCMDEntity;
using System;

namespace IxteNo.Model.JoinToCMDService
{
   public class CmdRegistrationData
    {

        public IxteNo.Model.JoinToCMDEntity.CitizenAttribute[] attributes { get; set; }
        public IxteNo.Model.JoinToCMDEntity.CitizenDocument[] documents { get; set; }
        public string email { get; set; }
        /// <summary>
        /// These states are plain ints whose values are not defined here, while twitterState is a
        /// Boolean.
        /// </summary>
        public int emailState { get; set; }
        public Boolean isCmdActive { get; set; }
        public int mobileApplicationState { get; set; }
        public int mobileNumberState { get; set; }
        public int signatureState { get; set; }
        public Boolean isDigitalSignature { get; set; }
        public string twitterScreenName { get; set; }
        public Boolean twitterState { get; set; }
        /// <summary>
        /// The timestamp is kept as a string rather than a DateTime, so callers parse it
        /// themselves.
        /// </summary>
        public string updatedAt { get; set; }
        public Boolean canHaveSignature { get; set; }
    }
}
