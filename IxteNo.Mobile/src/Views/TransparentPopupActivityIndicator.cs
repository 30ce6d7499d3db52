/*
 * Loading overlay that the user cannot dismiss: a running activity indicator centred on a
 * translucent black backdrop, which stays until whoever pushed it pops it again.
 */
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    public class TransparentPopupActivityIndicator : Rg.Plugins.Popup.Pages.PopupPage
    {    
        public TransparentPopupActivityIndicator()
        {
            var mainStack = new StackLayout()
            {
                BackgroundColor = Color.Transparent
            };

            mainStack.Children.Add(new ActivityIndicator() { IsRunning = true });

            mainStack.VerticalOptions = LayoutOptions.Center;

            mainStack.Padding = new Thickness(10, 0, 10, 0);
            
            this.Content = mainStack;

            BackgroundColor = new Color(0, 0, 0, 0.4);
        }

        /// <summary>
        /// Returning false ignores taps outside the content, so the overlay cannot be closed by the
        /// user.
        /// </summary>
        protected override bool OnBackgroundClicked()
        {
            return false;
        }
    }
}
