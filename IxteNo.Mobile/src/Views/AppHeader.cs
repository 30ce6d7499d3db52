/*
 * Builds Xamarin.Forms header views: a blue three-column grid with a left navigation icon, a
 * centred logo and a right gear slot above a thin divider row, plus a padded title strip. The
 * header reuses the three public Image fields, so the image instances a call configures are the
 * ones placed into the grid. PageTitle returns a labelled strip, or an empty StackLayout when no
 * title is given.
 */
using System;
using Xamarin.Forms;

namespace IxteNo.Mobile.Views
{
    public class AppHeader
    {
        /// <summary>
        /// These images are created once per AppHeader and inserted into every header that
        /// EldeVanHeader builds. gearImage is given no source here.
        /// </summary>
        public Image backButton = new Image();
        public Image hamburguerMenu = new Image();
        public Image gearImage = new Image();

        public AppHeader() { }

        public View EldeVanHeader(bool hasHamburgerMenu, bool hasBackButton)
        {

            // At most one of the two icons is set up. When both flags are equal, neither gets a
            // source, and the left cell holds two empty images.
            if (hasBackButton && !hasHamburgerMenu)
            {
                backButton.HorizontalOptions = LayoutOptions.CenterAndExpand;
                backButton.VerticalOptions = LayoutOptions.CenterAndExpand;
                backButton.Source = ImageSource.FromFile("leftarrow.png");
            }

            if (!hasBackButton & hasHamburgerMenu)
            {
                hamburguerMenu.HorizontalOptions = LayoutOptions.CenterAndExpand;
                hamburguerMenu.VerticalOptions = LayoutOptions.CenterAndExpand;
                hamburguerMenu.Source = ImageSource.FromFile("HamburguerMenu.png");
                hamburguerMenu.IsOpaque = true;
            }

            var logoImage = new Image
            {
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Source = ImageSource.FromFile("logoag.png"),
                IsOpaque = true
            };

            var line = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#F4F4F6")
            };

            var headerStack = new Grid
            {
                BackgroundColor = Color.FromHex("#3c5dbc"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = 0,
                RowSpacing = 0,
                ColumnSpacing = 0
            };

            // Row 0 is a fixed 75 units tall for the icons and logo. Row 1 is auto-sized and holds
            // only the 1-unit divider.
            headerStack.RowDefinitions.Add(new RowDefinition { Height = 75 });
            headerStack.RowDefinitions.Add(new RowDefinition());

            // Star widths of 2:6:2 give each side column 20% of the width and the logo column 60%.
            headerStack.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            headerStack.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) });
            headerStack.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });

            // Both icons share cell (0,0). Only the one configured above has an image source, so
            // the other sits in the cell empty.
            headerStack.Children.Add(new StackLayout { Children = { backButton } }, 0, 0);
            headerStack.Children.Add(new StackLayout { Children = { hamburguerMenu } }, 0, 0);
            headerStack.Children.Add(new StackLayout { Children = { logoImage } }, 1, 0);
            headerStack.Children.Add(new StackLayout { Children = { gearImage } }, 2, 0);
            // The arguments are left, right, top and bottom, so the divider spans columns 0 to 2
            // in row 1.
            headerStack.Children.Add(new StackLayout { Children = { line } }, 0, 3, 1, 2);
            return headerStack;
        }

        public View EldeVanHeader(bool hasHamburgerMenu)
        {
            return EldeVanHeader(hasHamburgerMenu, false);
        }

        public View PageTitle()
        {
            // Passing null means this overload always returns the empty StackLayout.
            return PageTitle(null, true);
        }

        public View PageTitle(string title, bool isLogin)
        {

            if (String.IsNullOrEmpty(title))
            {
                return new StackLayout();
            }

            var str = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 20,
                TextColor = Color.White,
                Text = title
            };

            Color color;
            if (isLogin)
            {
                // OnPlatform takes its values in the order iOS, Android, WinPhone. On iOS the
                // login title strip is white; on the others it uses the header's blue.
                color = Device.OnPlatform(Color.White, Color.FromHex("#3c5dbc"), Color.FromHex("#3c5dbc"));
            }
            else
            {
                color = Color.FromHex("#3c5dbc");
            }

            var grid = new StackLayout
            {
                Padding = 15,
                BackgroundColor = color,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Children = {str}
            };

            return grid;
        }
    }
}
