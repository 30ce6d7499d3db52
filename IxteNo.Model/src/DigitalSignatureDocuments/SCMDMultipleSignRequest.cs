/*
 * A batch request that pairs one UserInfo with a list of DocumentInfo entries, one per document.
 */
using System.Collections.Generic;

namespace IxteNo.Model.DigitalSignatureDocuments
{
    public class SCMDMultipleSignRequest
    {
        public UserInfo User { get; set; }

        public List<DocumentInfo> Documents { get; set; }
    }
}
