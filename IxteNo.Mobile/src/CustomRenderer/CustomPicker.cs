using Xamarin.Forms;

namespace IxteNo.Mobile.CustomRenderer
{
    /// <summary>
    /// The app's picker; the platform renderer draws it without the native underline.
    /// </summary>
    public class CustomPicker : Picker
    {
    }
}
