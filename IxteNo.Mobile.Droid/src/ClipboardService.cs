/*
 * Copies text to the Android clipboard through the static clipboard manager held by MainActivity.
 */
using IxteNo.Data.Interfaces.Repository;

[assembly: Xamarin.Forms.Dependency(typeof(IxteNo.Mobile.Droid.ClipboardService))]

namespace IxteNo.Mobile.Droid
{
    public class ClipboardService : IClipboardService
    {
        public void CopyToClipboard(string text)
        {
            MainActivity.AndroidClipboardManager.Text = text;
        }
    }
}
