using IxteNo.Data.Components.Clipboard;
namespace IxteNo.Business.Management
{
    public static class ClipboardServiceBc
    {
        private static ClipboardServiceData clipboardServiceData = new ClipboardServiceData();
        /// <summary>
        /// Copy to clipboard
        /// </summary>
        /// <param name="text">Text to save to clipboard</param>
        public static void CopyToClipboard(string text)
        {
            clipboardServiceData.CopyToClipboard(text);
        }
    }
}
