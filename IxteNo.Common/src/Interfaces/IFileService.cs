using IxteNo.Model.DigitalSignatureDocuments;
using System.IO;


namespace IxteNo.Common.Interfaces
{
    /// <summary>
    /// Interface responsible for  ManageFiles
    /// </summary>
    public interface IFileService
    {
        /// <summary>
        /// Function responsible to trigger the  Netive Must be Implemented in the platform-Speficic
        /// </summary>
        void FilePicker();

        void CreateFile();

        void AlterDocument(string uri, byte[] PDFSigned);

        /// <summary>
        /// Open a PDF
        /// </summary>
        bool OpenPdf(string fileName, string uri, string actionLabel, string location = "temp");

        /// <summary>
        /// Share the pdf
        /// </summary>
        void SharePdf(string filename, string text);

        /// <summary>
        /// Save File
        /// </summary>
        string SaveFile(byte[] data, string fileName);

        /// <summary>
        /// Save Picture
        /// </summary>
        void SavePicture(string name, byte[] data, string location = "temp");

        /// <summary>
        /// Get Picture Location
        /// </summary>
        string GetPictureLocation(string name, string location);

        /// <summary>
        /// Get Picture Stream
        /// </summary>
        Stream GetPictureStream(string name, string location);

        /// <summary>
        /// File Exists
        /// </summary>
        bool FileExists(string name, string location);

        /// <summary>
        /// Get The document Info
        /// </summary>
        double GetFileInfo(string filePath, string conversionType);

        Orientation GetPDFOrientation(byte[] data);
    }
}
