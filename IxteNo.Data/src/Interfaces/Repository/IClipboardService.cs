/*
 * Platform hook that copies the given text to the clipboard.
 */
namespace IxteNo.Data.Interfaces.Repository
{
    public interface IClipboardService
    {
        void CopyToClipboard(string text);
    }
}
