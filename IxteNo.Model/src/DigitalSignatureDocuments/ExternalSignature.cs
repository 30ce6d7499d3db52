/*
 * Groups byte arrays for two digests and a signature hash with the document's id, data, signing
 * time, field name and certificate chain.
 */
using System;

namespace IxteNo.Model.DigitalSignatureDocuments
{
    public class ExternalSignature
    {
        public byte[] FirstDigest { get; set; }
        public byte[] SecondDigest { get; set; }
        public byte[] DocumentSignatureHash { get; set; }
        /// <summary>
        /// A 64-bit number here, while the other document types use string ids.
        /// </summary>
        public Int64 DocumentId { get; set; }
        public byte[] DocumentData { get; set; }
        public DateTime SignedDateTime { get; set; }
        public string FieldName { get; set; }
        public string CertificateChain { get; set; }
    }
}
