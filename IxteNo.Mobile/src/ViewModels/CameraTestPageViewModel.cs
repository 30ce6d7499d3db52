/*
 * Carries the camera options and which card side is being photographed for a camera page, and lets
 * that page clear the matching app-wide capture flag when it finishes. The constructors that take
 * no side set CardFace to "Front".
 */
using Plugin.Media.Abstractions;

namespace IxteNo.Mobile.ViewModels
{
    public class CameraTestPageViewModel : BaseViewModel
    {
        StoreCameraMediaOptions _cameraOptions { get; set; }
        public StoreCameraMediaOptions CameraOptions
        {
            get
            {
                return _cameraOptions;
            }
            set
            {
                _cameraOptions = value;
                OnPropertyChanged(nameof(CameraOptions));
            }
        }
        string _cardface { get; set; }
        public string CardFace
        {
            get
            {
                return _cardface;
            }
            set
            {
                _cardface = value;
                OnPropertyChanged(nameof(CardFace));
            }
        }
        public CameraTestPageViewModel()
        {
            CameraOptions = new StoreCameraMediaOptions();
            CardFace = "Front";

        }
        public CameraTestPageViewModel(StoreCameraMediaOptions cameraOptions)
        {
            CameraOptions = cameraOptions;
            CardFace = "Front";
        }
        /// <summary>
        /// cardFace is stored as given. ClearAppFlag only treats the exact string "Back" specially,
        /// so any other value counts as the front side.
        /// </summary>
        public CameraTestPageViewModel(StoreCameraMediaOptions cameraOptions, string cardFace)
        {
            CameraOptions = cameraOptions;
            CardFace = cardFace;
        }
        /// <summary>
        /// Any CardFace other than exactly "Back", including null or a different letter case,
        /// clears TakingFrontPhoto instead of TakingBackPhoto.
        /// </summary>
        public void ClearAppFlag()
        {
            if (CardFace == "Back")
            {
                App.TakingBackPhoto = false;
            }
            else
            {
                App.TakingFrontPhoto = false;
            }
        }
    }
}
