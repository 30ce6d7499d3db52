/*
 * View model exposing a status colour and a close command. Colours and the header title come from
 * ApplicationColors and ApplicationResource.
 */
using IxteNo.Common;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    class AuthorizationDetailPageViewModel : BaseViewModel
    {
        string _statusColor { get; set; }
        public string StatusColor
        {
            get { return _statusColor; }
            set
            {
                _statusColor = value;
                OnPropertyChanged(nameof(StatusColor));
            }
        }

        Command _closeButtonCommand { get; set; }
        public Command CloseButtonCommand
        {
            get { return _closeButtonCommand; }
            set
            {
                _closeButtonCommand = value;
                OnPropertyChanged(nameof(CloseButtonCommand));
            }
        }

        /// <summary>
        /// CloseButtonCommand is created before LayoutBuilderProperties runs.
        /// </summary>
        public AuthorizationDetailPageViewModel(Page page, INavigation navigation)
        {
            Page = page;
            Navigation = navigation;

            CloseButtonCommand = new Command(CloseAndNavigate);

            LayoutBuilderProperties();
        }

        void CloseAndNavigate(object obj)
        {

        }

        /// <summary>
        /// StatusColor is fixed to ApplicationColors.Green here, and nothing in this class changes
        /// it afterwards.
        /// </summary>
        void LayoutBuilderProperties()
        {
            TextColor = ApplicationColors.Black;
            StatusColor = ApplicationColors.Green;
            HeaderTitle = ApplicationResource.HeaderTitle;
        }

    }
}
