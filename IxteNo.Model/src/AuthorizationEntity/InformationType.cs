using System.Collections.Generic;

namespace IxteNo.Model.AuthorizationEntity
{
    /// <summary>
    /// Describes a kind of information by code and text, with a flag for required additional info
    /// and the list of providers linked to it.
    /// </summary>
    public class InformationType
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public bool RequiresAdditionalInfo { get; set; }
        public IEnumerable<InformationProvider> InformationProviders { get; set; }
    }
}
