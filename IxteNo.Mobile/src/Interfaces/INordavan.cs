/*
 * Contract for a platform service that is initialised with a key and secret. It starts liveness
 * detection and validates document images. It also saves, converts, compresses, measures and
 * deletes photo files.
 */
using Xamarin.Forms;

namespace IxteNo.Mobile.Interfaces
{
    public interface INordavan
    {
        string GetMacAddress();

        void Init(string xNordavanKey, string xNordavanSecret);

        string ConvertImageIntoBase64(string filePath);

        /// <summary>
        /// The three overloads differ only in their arguments: key, token and frame id; key, token
        /// and page; or just a page.
        /// </summary>
        void StartLivenessDetection(string NordavanAuthPublicKey, string NordavanAuthLivenessToken,int frameId);

        void StartLivenessDetection(string NordavanAuthPublicKey, string NordavanAuthLivenessToken, Page page);

        void StartLivenessDetection(Page page);

        bool IsAuthenticated();

        void ValidateDoc(string directory, string ccFront, string ccBack);

        string SavePhotoFromDoc(string directory, string filename, string image64);

        byte[] ConvertBase64StringToImage(string directory, string filename, string base64String);

        bool DeletePhoto(string path);

        bool DeleteAllFiles(string path);

        void ImageCompression(string filePath, string compressedFilePath, string filename, int quality);

        /// <summary>
        /// Returns a double for the file, worked out according to conversionType.
        /// </summary>
        double GetFileInfo(string filePath, string conversionType);

        void SetProcessId(string processId);
    }
}
