using System.Collections.Generic;

namespace IxteNo.Model.AuthorizationEntity
{
    /// <summary>
    /// Names a provider by code and description and lists its InformationType entries, which can
    /// point back to providers.
    /// </summary>
    public class InformationProvider
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public IEnumerable<InformationType> InformationTypes { get; set; }
    }
}
