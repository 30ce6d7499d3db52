using Xamarin.Forms;

namespace IxteNo.Mobile.CustomRenderer
{
    /// <summary>
    /// The app's text entry; the platform renderer draws it without the native underline.
    /// </summary>
    public class CustomEntry : Entry
    {
    }
}
