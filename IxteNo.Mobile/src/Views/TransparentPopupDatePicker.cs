/*
 * Popup with a long-format date picker and a Confirmar button on a translucent white backdrop;
 * pressing the button replaces this popup with a success popup.
 */
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    public class TransparentPopupDatePicker : Rg.Plugins.Popup.Pages.PopupPage
    {
        private void BtnCloseOnClicked(object sender, EventArgs eventArgs)
        {
            // PopAsync is not awaited, so the success popup is pushed while the removal of this
            // one is still running.
            PopupNavigation.PopAsync();
            Navigation.PushPopupAsync(new TransparentPopupSuccessPage("Alterou a data com sucesso"));
        }

        public TransparentPopupDatePicker()
        {
            var btnCloseButton = new Button
            {
                Text = "Confirmar",
                BackgroundColor = Color.FromHex("#3c5dbc")
            };
            btnCloseButton.Clicked += BtnCloseOnClicked;

            var timePicker = new DatePicker
            {
                Format = "D",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };

            var mainGrid = new Grid()
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0
            };

            // 2:6:2 columns keep the button in the middle 60% of the row.
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });

            mainGrid.RowDefinitions.Add(new RowDefinition { });

            var grid = mainGrid;
            // Column 1, row 0: the middle column of the single row.
            grid.Children.Add(new StackLayout() { VerticalOptions = LayoutOptions.Center, Children = { btnCloseButton } }, 1, 0);


            var stackLayout = new StackLayout()
            {
                BackgroundColor = Color.Transparent,
                Children =
                {
                    timePicker,
                    grid
                },
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(10, 0, 10, 0)
            };
            this.Content = stackLayout;

            // White at 0.8 alpha lets the page underneath show through.
            BackgroundColor = new Color(255, 255, 255, 0.8);
        }
    }
}
