/*
 * Builds the terms and conditions page and binds it to a view model that is handed this page's
 * navigation; on iOS it also pads the header by the safe-area insets.
 */
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{ 
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TermsAndConditionsPage : ContentPage
    {
        TermsAndConditionsPageViewModel TermsAndConditionsPageViewModel { get; set; }
        public TermsAndConditionsPage()
        {
            InitializeComponent();
            // The same instance becomes the binding context, so the XAML bindings resolve against
            // it.
            TermsAndConditionsPageViewModel = new TermsAndConditionsPageViewModel(Navigation);
            BindingContext = TermsAndConditionsPageViewModel;
            if (Device.RuntimePlatform == Device.iOS)
            {
                Thickness thickness = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(this.On<iOS>());
                // Only the top inset grows, e.g. 44 becomes 69, while the side and bottom insets
                // stay as reported.
                thickness.Top = thickness.Top + 25;
                this.headerStack.Padding = thickness;
            }
      
        }
    }
}
