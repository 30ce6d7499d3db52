using Xamarin.Forms;

namespace IxteNo.Mobile.CustomRenderer
{
    /// <summary>
    /// A flat (outlined) button; the platform renderer draws it without elevation.
    /// </summary>
    public class FlatButton : Button
    {
    }
}
