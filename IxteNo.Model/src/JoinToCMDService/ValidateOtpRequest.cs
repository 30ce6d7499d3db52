/*
 * An OTP validation request for the join flow, with lowercase member names. It adds a nic, an
 * integer signature action and a nested CitizenInfo to the usual ids.
 */
using IxteNo.Model.JoinToCMDEntity;

namespace IxteNo.Model.JoinToCMDService
{
    public class ValidateOtpRequest
    {
        public string applicationId { get; set; }
        public string requestId { get; set; }
        public string code { get; set; }
        public string nic { get; set; }
        /// <summary>
        /// An integer code with no enum or range defined here.
        /// </summary>
        public int signatureAction { get; set; }
        public CitizenInfo citizenInfo { get; set; }
        public string userId { get; set; }
        public string processId { get; set; }

        public string nordaVan { get; set; }
        public string livenessId { get; set; }

   
    }
}
