/*
 * Shows a popup over the current screen with a check image, the given message and a close button,
 * then replaces it with a new master-detail screen whose detail is a Registration page inside a
 * navigation stack. The constructor sets the shared App.IsModalScreenUp flag to true. Both exits,
 * the button's command and a tap on the background, set the flag back to false, remove the popup
 * with PopupNavigation.PopAsync and push the new screen modally. They build the same screen,
 * except that the background path also sets IsPresented to false explicitly.
 */
using IxteNo.Mobile.CustomRenderer;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace IxteNo.Mobile.Views
{
    public class TransparentPopupQrSuccessPage : PopupPage
    {
        public TransparentPopupQrSuccessPage(string message)
        {
            App.IsModalScreenUp = true;

            var image = new Image
            {
                Source = ImageSource.FromFile("aCheckbox1.png")
            };

            var label = new Label()
            {
                Text = message,
                TextColor = Color.Black,
                HorizontalTextAlignment = TextAlignment.Center
            };

            var buttonClose = new FlatButton()
            {
                Text = "Fechar",
                FontSize = 14,
                TextColor = Color.FromHex("#FFFFFF"),
                BackgroundColor = Color.FromHex("#4A59BB"),
                BorderRadius = 10,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = 52,
                WidthRequest = 340,
            };

            // The command wraps CloseCommand, so the button runs the same exit as a background tap
            // apart from IsPresented.
            var closeTap = new Command(() =>
            {
                CloseCommand();
            });
            buttonClose.Command = closeTap;

            var grid = new Grid { RowSpacing = 0, ColumnSpacing = 0, Padding = 0 };
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            // The five star rows share the grid's height in the ratio 3:2:1:1:3, so 100 units of
            // height split into 30, 20, 10, 10 and 30.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3, GridUnitType.Star) });

            // Each child spans column 0 and one row because the end indices are exclusive. The
            // empty StackLayouts act as spacers, which puts the image in row 1, the label in row 3
            // and the button in row 5.
            grid.Children.Add(new StackLayout(), 0, 1, 0, 1);
            grid.Children.Add(new StackLayout { Children = { image } }, 0, 1, 1, 2);
            grid.Children.Add(new StackLayout(), 0, 1, 2, 3);
            grid.Children.Add(new StackLayout { Children = { label } }, 0, 1, 3, 4);
            grid.Children.Add(new StackLayout { }, 0, 1, 4, 5);
            grid.Children.Add(new StackLayout { Children = { buttonClose } }, 0, 1, 5, 6);

            var stackGlobal = new StackLayout()
            {
                BackgroundColor = Color.FromHex("#FFFFFF"),
                Children = { grid },
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Padding = new Thickness(10, 0, 10, 20)
            };

            Content = this.Content = stackGlobal;
            this.BackgroundColor = new Color(236, 235, 235, 0.95);
        }

        protected override bool OnBackgroundClicked()
        {
            App.IsModalScreenUp = false;
            PopupNavigation.PopAsync();
            // A fresh MasterDetailPage is built on each close, so the Registration page starts
            // with its own new navigation stack.
            MasterDetailPage masterPage = new MasterDetailPage()
            {
                Master = new MasterPage(),
                Detail = new NavigationPage(new Registration()) { },
                IsPresented = false,
                IsGestureEnabled = true
            };
            Navigation.PushModalAsync(masterPage);

            return true;
        }

        private void CloseCommand()
        {
            App.IsModalScreenUp = false;
            PopupNavigation.PopAsync();
            MasterDetailPage masterPage = new MasterDetailPage()
            {
                Master = new MasterPage(),
                Detail = new NavigationPage(new Registration()) { },
                IsGestureEnabled = true
            };
            Navigation.PushModalAsync(masterPage);
        }
    }
}
