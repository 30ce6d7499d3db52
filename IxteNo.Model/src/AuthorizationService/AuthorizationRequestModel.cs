/*
 * Request body for querying authorizations: an owner given by national or foreign id, a validity
 * filter and the information types.
 */
using IxteNo.Model.AuthorizationEntity;
using System.Collections.Generic;

namespace IxteNo.Model.AuthorizationService
{
    public class AuthorizationRequestModel
    {
        public string ownerNic { get; set; }

        public ForeignCitizenId foreignOwner { get; set; }

        public bool onlyValid { get; set; }

        public IEnumerable<string> informationTypes { get; set; }
    }
}
