/*
 * Holds the colour and running flag that a busy popup binds to. Each setter raises a change
 * notification so the bound view refreshes, and the constructor sets the colour to a fixed hex
 * value.
 */
namespace IxteNo.Mobile.ViewModels
{
    public class BusyPopUpPageViewModel : BaseViewModel
    {

        string _color { get; set; }

        public string Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
                OnPropertyChanged(nameof(Color));
            }
        }

        bool _isRunning { get; set; }

        public bool IsRunning
        {
            get
            {
                return _isRunning;
            }
            set
            {
                _isRunning = value;
                OnPropertyChanged(nameof(IsRunning));
            }
        }
        public BusyPopUpPageViewModel()
        {
            Color = "#3c5dbc";
        }
    }
}
