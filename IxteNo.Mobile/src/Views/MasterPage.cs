/*
 * Builds the side menu used as the Master of each master-detail page: a logo, a thin separator and
 * a list of four entries, each with an icon and a label. Selecting an entry builds a new
 * MasterDetailPage whose Master is a fresh instance of this class and whose Detail is the chosen
 * page wrapped in a NavigationPage, then hands it to NavigationControl to be shown modally. On
 * Android the current modal is popped before the new one is pushed. The selection is cleared after
 * each jump and on every tap, so the same entry can be chosen again.
 */
using System;
using System.Collections.Generic;
using IxteNo.Model;
using IxteNo.Model.Entity;
using IxteNo.Mobile.Controls;
using IxteNo.Model.DigitalSignatureDocuments;
using Xamarin.Forms;

namespace IxteNo.Mobile.Views
{
    public class MasterPage : ContentPage
    {
        /// <summary>
        /// Assigned once in LayoutBuilder and read again inside the selection handler to clear the
        /// selection after a jump.
        /// </summary>
        ListView listView;
        public ListView ListView { get { return listView; } }

        /// <summary>
        /// All building happens in LayoutBuilder, so a new instance is fully populated when the
        /// constructor returns; every menu jump relies on this because it creates a fresh
        /// MasterPage for the new page.
        /// </summary>
        public MasterPage()
        {
            LayoutBuilder();
        }

        void LayoutBuilder()
        {

            // The Name strings double as keys: the switch in the selection handler matches them
            // exactly, so changing an entry's text here without changing its case leaves that
            // entry doing nothing when selected.
            List<MenuProperties> menuProperties = new List<MenuProperties>();
            menuProperties.Add(new MenuProperties { Name = "Home", Icon = "HomeIcon.png" });
            menuProperties.Add(new MenuProperties { Name = "Autorizações", Icon = "AuthIconMenu.png" });
            menuProperties.Add(new MenuProperties { Name = "Autenticação via QR Code", Icon = "QRCodeIconMenu.png" });
            menuProperties.Add(new MenuProperties { Name = "Assinatura digital", Icon = "DigitalSignMenu.png" });

            Image img = new Image
            {
                Source = "logoag.png",
            };

            StackLayout logoLayout = new StackLayout
            {
                Padding = new Thickness(20, 0, 20, 0),
                Margin = new Thickness(0, 20, 0, 20),
                Children =
                {
                    img
                }
            };

            // A 1-unit-high BoxView drawn as a horizontal rule; its 20-unit side padding and
            // bottom spacing come from separadorLayout.
            BoxView boxView = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#F4F4F6")
            };


            StackLayout separadorLayout = new StackLayout
            {
                Padding = new Thickness(20, 0, 20, 20),
                Children =
                {
                     boxView
                }
            };

            // Rows are a fixed 60 units high and use the same blue as the side panel, so the list
            // blends into the menu background.
            listView = new ListView
            {
                BackgroundColor = Color.FromHex("#3c5dbc"),
                ItemsSource = menuProperties,
                RowHeight = 60,
                ItemTemplate = new DataTemplate(() =>
                {
                    Grid grid = new Grid
                    {
                        Padding = new Thickness(20, 0, 20, 0)
                    };

                    // Star widths split the row 1:9: with a 300-unit row and 20 units of padding
                    // on each side, the icon column gets 26 units and the label column 234.
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(9, GridUnitType.Star) });

                    var image = new Image { Scale = 0.5 };
                    // Bindings go by property name, so the paths Icon and Name must match
                    // MenuProperties; the image is drawn at half size inside its column.
                    image.SetBinding(Image.SourceProperty, "Icon");
                    var label = new Label
                    {
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        TextColor = Color.FromHex("#FFFFFF")
                    };
                    label.SetBinding(Label.TextProperty, "Name");
                    grid.Children.Add(image);
                    // Column 1, row 0 puts the label beside the icon, which lands in column 0 by
                    // default.
                    grid.Children.Add(label, 1, 0);

                    return new ViewCell { View = grid };
                }),
                SeparatorVisibility = SeparatorVisibility.None
            };

            // Xamarin.Forms requires the page used as Master to have a Title, so this assignment
            // is needed for MasterDetailPage to accept this page.
            Title = "Chave Móvel Digital";
            StackLayout SideMenu = new StackLayout()
            {
                BackgroundColor = Color.FromHex("#3c5dbc"),
                Children =
                {
                   logoLayout,
                   separadorLayout,
                   listView
                }
            };

            Content = SideMenu;

            // On iOS the logo block is padded by the safe-area insets plus 25 extra units at the
            // top, keeping it clear of the status bar; this replaces the 20-unit side padding set
            // on logoLayout above.
            if (Device.RuntimePlatform == "iOS")
            {
                Thickness safeInsets = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(this.On<Xamarin.Forms.PlatformConfiguration.iOS>());
                safeInsets.Top += 25;
                logoLayout.Padding = safeInsets;
            }

            // Tapping clears the selection so the row does not stay highlighted; the ItemSelected
            // event this raises carries null, which the type check in the selection handler
            // ignores.
            listView.ItemTapped += (sender, e) =>
            {
                if (e.Item == null) return;
                var tappedList = sender as ListView;
                if (tappedList != null) tappedList.SelectedItem = null;
            };

            // The entry's Name decides which page becomes the Detail of the new MasterDetailPage;
            // a null or unknown selection falls through without navigating.
            listView.ItemSelected += (o, e) =>
            {
                if (e.SelectedItem is MenuProperties)
                {

                    switch (((MenuProperties)e.SelectedItem).Name)
                    {
                        case "Home":
                        {
                            // On Android the currently shown modal is popped before the new
                            // master-detail page is pushed.
                            if (Device.RuntimePlatform == "Android")
                            {
                                Application.Current.MainPage.Navigation.PopModalAsync();
                            }

                            // IsPresented false opens the new page with the menu closed;
                            // IsGestureEnabled lets the user swipe the menu open.
                            var masterDetail = new MasterDetailPage
                            {
                                Master = new MasterPage(),
                                Detail = new NavigationPage(new Registration()),
                                IsPresented = false,
                                IsGestureEnabled = true
                            };
                            NavigationControl.PushModalAsync(Navigation, masterDetail, NavigationFlow.Common);
                            // Clearing the selection lets the same entry raise ItemSelected again
                            // later, since the event fires only when the selection changes.
                            listView.SelectedItem = null;
                            break;
                        }

                        case "Autorizações":
                        {
                            if (Device.RuntimePlatform == "Android")
                            {
                                Application.Current.MainPage.Navigation.PopModalAsync();
                            }

                            // Same steps as Home, with the pending-authorizations page as the
                            // Detail.
                            var masterDetail = new MasterDetailPage
                            {
                                Master = new MasterPage(),
                                Detail = new NavigationPage(new PendingAuthorizationsPage(true)),
                                IsPresented = false,
                                IsGestureEnabled = true
                            };
                            NavigationControl.PushModalAsync(Navigation, masterDetail, NavigationFlow.Common);
                            listView.SelectedItem = null;
                            break;
                        }

                        case "Autenticação via QR Code":
                        {
                            if (Device.RuntimePlatform == "Android")
                            {
                                Application.Current.MainPage.Navigation.PopModalAsync();
                            }
                            var masterDetail = new MasterDetailPage
                            {
                                Master = new MasterPage(),
                                Detail = new NavigationPage(new QrCodeReaderPage()),
                                IsPresented = false,
                                IsGestureEnabled = true
                            };

                            // Unlike the other entries, this push is wrapped so that an exception
                            // thrown by the call is shown as an alert with its message instead of
                            // leaving the handler.
                            try
                            {
                                NavigationControl.PushModalAsync(Navigation, masterDetail, NavigationFlow.Common);

                            }
                            catch (Exception ex)
                            {
                                Application.Current.MainPage.DisplayAlert("Erro", ex.Message, "OK");

                            }

                            listView.SelectedItem = null;
                            break;
                        }

                        case "Assinatura digital":
                        {
                            if (Device.RuntimePlatform == "Android")
                            {
                                Application.Current.MainPage.Navigation.PopModalAsync();
                            }
                            var masterDetail = new MasterDetailPage
                            {
                                Master = new MasterPage(),
                                Detail = new NavigationPage(new DigitalSignatureOwnDocumentsPage()),
                                IsPresented = false,
                                IsGestureEnabled = true
                            };
                            // The signature entry passes NavigationFlow.DigitalSignature; the
                            // other three entries pass NavigationFlow.Common.
                            NavigationControl.PushModalAsync(Navigation, masterDetail, NavigationFlow.DigitalSignature);
                            listView.SelectedItem = null;
                            break;
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Holds the same per-entry navigation as the inline ItemSelected handler, as a named
        /// method with the event's signature; a change to the menu names or target pages has to be
        /// made in both places for them to match.
        /// </summary>
        private void Listview_ItemSelected(object o, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem is MenuProperties)
            {

                switch (((MenuProperties)e.SelectedItem).Name)
                {
                        case "Home":
                            {
                            if (Device.RuntimePlatform == "Android")
                            {
                                Application.Current.MainPage.Navigation.PopModalAsync();
                            }

                            var masterDetail = new MasterDetailPage
                            {
                                Master = new MasterPage(),
                                    Detail = new NavigationPage(new Registration()),
                                    IsPresented = false,
                                    IsGestureEnabled = true
                                };
                                NavigationControl.PushModalAsync(Navigation, masterDetail, NavigationFlow.Common);
                                listView.SelectedItem = null;
                                break;
                            }

                        case "Autorizações":
                            {
                            if (Device.RuntimePlatform == "Android")
                            {
                                Application.Current.MainPage.Navigation.PopModalAsync();
                            }

                            var masterDetail = new MasterDetailPage
                            {
                                Master = new MasterPage(),
                                    Detail = new NavigationPage(new PendingAuthorizationsPage(true)),
                                    IsPresented = false,
                                    IsGestureEnabled = true
                                };
                                NavigationControl.PushModalAsync(Navigation, masterDetail, NavigationFlow.Common);
                                listView.SelectedItem = null;
                                break;
                            }

                        case "Autenticação via QR Code":
                            {
                            if (Device.RuntimePlatform == "Android")
                            {
                                Application.Current.MainPage.Navigation.PopModalAsync();
                            }
                            var masterDetail = new MasterDetailPage
                            {
                                Master = new MasterPage(),
                                Detail = new NavigationPage(new QrCodeReaderPage()),
                                IsPresented = false,
                                IsGestureEnabled = true
                            };

                            // As in the inline handler, an exception from this push is turned into
                            // an alert showing its message.
                            try
                            {
                                NavigationControl.PushModalAsync(Navigation, masterDetail, NavigationFlow.Common);

                            }
                            catch (Exception ex)
                            {
                                Application.Current.MainPage.DisplayAlert("Erro", ex.Message, "OK");

                            }

                                listView.SelectedItem = null;
                                break;
                            }

                        case "Assinatura digital":
                            {
                            if (Device.RuntimePlatform == "Android")
                            {
                                Application.Current.MainPage.Navigation.PopModalAsync();
                            }
                            var masterDetail = new MasterDetailPage
                            {
                                Master = new MasterPage(),
                                    Detail = new NavigationPage(new DigitalSignatureOwnDocumentsPage()),
                                    IsPresented = false,
                                    IsGestureEnabled = true
                                };
                                NavigationControl.PushModalAsync(Navigation, masterDetail, NavigationFlow.DigitalSignature);
                                listView.SelectedItem = null;
                                break;
                            }
                }
            }
        }
    }
}
