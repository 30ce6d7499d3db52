/*
 * An account-creation request that combines PINs, application, request, user and process ids, and
 * livenessId and nordaVan strings with the CmdRegistrationData payload and a CitizenInfo.
 */
using IxteNo.Model.JoinToCMDEntity;

namespace IxteNo.Model.JoinToCMDService
{
    public class CreateCmdAccountRequest
    {
        public string pin { get; set; }
        public string signaturePin { get; set; }
        public string applicationGuid { get; set; }
        public string requestId { get; set; }
        public string userId { get; set; }
        public string processId { get; set; }

        public string livenessId { get; set; }
        public string nordaVan { get; set; }
        /// <summary>
        /// Nested objects start as null and nothing here sets defaults, so check them before you
        /// read their members.
        /// </summary>
        public CmdRegistrationData citizen { get; set; }

        public CitizenInfo citizenInfo { get; set; }
    }
}
