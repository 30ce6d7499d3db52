using Xamarin.Forms;

namespace IxteNo.Mobile.CustomRenderer
{
    /// <summary>
    /// The camera preview for photographing the citizen card, CardFace "Front" or "Back"; the
    /// platform renderer takes the photo and hands it to CameraTestPage.OnPhotoCaptured.
    /// </summary>
    public class CustomCameraRender : View
    {
        public static readonly BindableProperty CardFaceProperty = BindableProperty.Create(nameof(CardFace), typeof(string), typeof(CustomCameraRender), "Front");

        public string CardFace
        {
            get { return (string)GetValue(CardFaceProperty); }
            set { SetValue(CardFaceProperty, value); }
        }
    }
}
