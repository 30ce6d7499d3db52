/*
 * Settings for placing and signing one document: a FileInfo for the file, a page number, quadrant,
 * orientation and coordinate pair, plus text fields and raw signature bytes. All of them are
 * freely settable, with no checks.
 */
using IxteNo.Model.Enum;
using System;

namespace IxteNo.Model.DigitalSignatureDocuments
{
    public class DigitalSignatureDocumentsSettings
    {
        /// <summary>
        /// This resolves to the FileInfo class in this namespace, not System.IO.FileInfo, because
        /// System.IO is not imported.
        /// </summary>
        public FileInfo FileInfo { get; set; }
        public string ProcessId { get; set; }
        public bool IsVisible { get; set; }
        public string MobileNumber { get; set; }
        public string Reason { get; set; }
        public string Location { get; set; }
        public string CertificateChain { get; set; }
        public byte[] Signature { get; set; }
        /// <summary>
        /// The tuple is unnamed, so its items are read as Item1 and Item2.
        /// </summary>
        public (double, double) Position { get; set; }
        public PDFQuadrant PDFQuadrant { get; set; }
        public Int32 PageToSign { get; set; }
        public Orientation Orientation { get; set; }
    }
}
