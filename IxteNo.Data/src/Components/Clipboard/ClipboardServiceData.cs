/*
 * Hands text to the platform's IClipboardService, which the Xamarin.Forms DependencyService
 * resolves on each call, to copy it to the clipboard.
 */
using IxteNo.Data.Interfaces.Repository;
using Xamarin.Forms;

namespace IxteNo.Data.Components.Clipboard
{
    public class ClipboardServiceData
    {
        private IClipboardService ClipboardService => DependencyService.Get<IClipboardService>();

        public void CopyToClipboard(string text)
        {
            ClipboardService.CopyToClipboard(text);
        }
    }
}
