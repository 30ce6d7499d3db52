/*
 * Describes one file for signing: its type, name, path, page count and orientation, with the
 * content held inline as bytes.
 */
using IxteNo.Model.Enum;
using System;

namespace IxteNo.Model.DigitalSignatureDocuments
{
    public class FileInfo
    {
        public string Type { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// The size is stored as text, so parse it before any arithmetic.
        /// </summary>
        public string FileSize { get; set; }
        public string FilePath { get; set; }
        public Byte[] File { get; set; }
        public Orientation Orientation { get; set; }
        public int NumberOfPages { get; set; }
    }
}
