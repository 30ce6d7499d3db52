using IxteNo.Data.Interfaces.Repository;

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
