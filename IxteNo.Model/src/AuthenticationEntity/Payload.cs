/*
 * Holds citizen claims read from a token body. JsonProperty binds each property to a long
 * namespaced claim name, so renaming the C# properties leaves the JSON keys unchanged. exp has no
 * attribute and binds by its own name.
 */
using Newtonsoft.Json;

namespace IxteNo.Model.AuthenticationEntity
{
    public class Payload
    {
        [JsonProperty("http://interop.gov.pt/MDC/Cidadao/NIC")]
        public string Nic { get; set; }
        [JsonProperty("http://interop.gov.pt/MDC/Cidadao/DocType")]
        public string DocType { get; set; }
        [JsonProperty("http://interop.gov.pt/MDC/Cidadao/DocNumber")]
        public string DocNumber { get; set; }
        [JsonProperty("http://interop.gov.pt/MDC/Cidadao/DocNationality")]
        public string DocNationality { get; set; }
        [JsonProperty("http://interop.gov.pt/MDC/Cidadao/NumeroTelemovel")]
        public string MobileNumber { get; set; }
        public string exp { get; set; }
    }
}
