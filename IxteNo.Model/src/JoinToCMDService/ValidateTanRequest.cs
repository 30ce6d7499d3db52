/*
 * A request that carries a tan with application, request, citizen, user and process ids and the
 * nordaVan and livenessId strings.
 */
using IxteNo.Model.JoinToCMDEntity;

namespace IxteNo.Model.JoinToCMDService
{
    public class ValidateTanRequest
    {
        public string applicationGuid { get; set; }
        public string requestId { get; set; }
        public string citizenId { get; set; }
        /// <summary>
        /// The tan is a plain string, with no format or length enforced here.
        /// </summary>
        public string tan { get; set; }
        public string userId { get; set; }

        public string processId { get; set; }

        public string nordaVan { get; set; }
        public string livenessId { get; set; }

    }
}
