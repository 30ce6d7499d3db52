using Xamarin.Forms;

namespace IxteNo.Mobile.CustomRenderer
{
    /// <summary>
    /// A text button; the platform renderer draws it without the native shadow.
    /// </summary>
    public class ButtonWithoutShadow : Button
    {
    }
}
