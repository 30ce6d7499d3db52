/*
 * A response that holds raw signature bytes, a list of per-document DocumentInfo entries, a
 * certificate string and a SignStatus.
 */
using System.Collections.Generic;

namespace IxteNo.Model.DigitalSignatureDocuments
{
    public class SignResponse
    {
        public byte[] Signature { get; set; }

        public List<DocumentInfo> ArrayOfHashStructure { get; set; }

        public string certificate { get; set; }

        public SignStatus Status { get; set; }
    }
}
