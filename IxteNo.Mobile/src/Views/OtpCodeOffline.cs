/*
 * Shows a time-based security code generated on the device, drawn over a circular progress ring
 * that takes about 58 seconds to fill. The constructor builds the layout, which generates a first
 * code, and starts a 20 ms timer; OnTimer advances the ring, hides the "copied" notice one second
 * after a copy, and once the ring passes full it clears the code, re-enables the Gerar button and
 * stops. Pressing Gerar without internet access disables the button, resets the ring, fetches a
 * new code and restarts the timer; with internet access it opens the online code page instead.
 * Tapping the code copies it to the clipboard.
 */
using IxteNo.Business;
using IxteNo.Business.Management;
using IxteNo.Mobile.Controls;
using IxteNo.Mobile.CustomRenderer;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IxteNo.Mobile.Views
{
    public class OtpCodeOffline : ContentPage
    {
        Button BtnGenerateTotp { get; set; }
        /// <summary>
        /// Time of the last successful copy; it starts at DateTime.MinValue, so OnTimer keeps the
        /// notice hidden until a copy happens.
        /// </summary>
        DateTime CopyClicked { get; set; }
        Label LblCopied { get; set; }
        /// <summary>
        /// Both controls are created with the page and shared by OnTimer, the click handlers and
        /// OtpPosition, which stacks them on top of each other.
        /// </summary>
        CircularProgressControl circularProgressControl = new CircularProgressControl();
        Label lblSecurityCode = new Label();
        public OtpCodeOffline()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            Content = LayoutBuilder();
            // The first cycle runs with the button disabled, since it is created with IsEnabled
            // false, so a new code can be requested only after the ring completes.
            Device.StartTimer(TimeSpan.FromSeconds(0.02), OnTimer);
        }

        protected void OnCopyClick()
        {
            try
            {
                // Blank text is not copied and the notice stays hidden; the fallback text from
                // GetTotp is not blank, so it can be copied like a code.
                if (!string.IsNullOrWhiteSpace(lblSecurityCode.Text))
                {
                    ClipboardServiceBc.CopyToClipboard(lblSecurityCode.Text);
                    // A black label makes the notice visible; the recorded time lets OnTimer hide
                    // it again about a second later while the timer is running.
                    LblCopied.TextColor = Color.Black;
                    CopyClicked = DateTime.Now;
                }
            }
            catch
            {
                DisplayAlert("Informação", "Erro ao copiar o código de segurança", "OK");
            }
        }

        protected void OnOtpButtonClick(object sender, EventArgs e)
        {
            try
            {
                lblSecurityCode.TextColor = Color.Black;
                // Only NetworkAccess.Internet counts as online; any other access level, such as
                // limited or none, takes the local generation path.
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    // Reset here because OnTimer ends a cycle without writing 0 back to the
                    // control, which is left at 0.99981; without this the first tick would reach
                    // 1.000155 and end the new cycle at once.
                    circularProgressControl.Progress = 0;
                    BtnGenerateTotp.BackgroundColor = Device.OnPlatform(
                        Color.FromHex("#8a9dd6"),
                        Color.FromHex("#8a9dd6"),
                        Color.FromHex("#8a9dd6"));
                    // Keeping the button disabled while the ring runs stops a second timer from
                    // being started alongside the first.
                    BtnGenerateTotp.IsEnabled = false;
                    lblSecurityCode.FontSize = 35;
                    lblSecurityCode.Text = GetTotp();

                    Device.StartTimer(TimeSpan.FromSeconds(0.02), OnTimer);
                }
                else
                {
                    // With internet access the online code page is opened as a modal inside a new
                    // master-detail page instead of generating a code here.
                    Navigation.PushModalAsync(new MasterDetailPage
                    {
                        Master = new MasterPage(),
                        Detail = new NavigationPage(new OtpCodeOnline()),
                        IsPresented = false,
                        IsGestureEnabled = true
                    });
                }
            }
            catch
            {
                // Any exception in this handler is reported with a single alert asking the user to
                // restart the application.
                DisplayAlert("Informação", "Código indisponível, por favor reinicie a aplicação", "OK");
            }
        }

        /// <summary>
        /// Any exception from code generation becomes the fixed text shown in the label, so callers
        /// always get a string and never see the exception.
        /// </summary>
        string GetTotp()
        {
            try
            {
                MobileApplicationBc mba = new MobileApplicationBc();
                return mba.GenerateTotp();
            }
            catch (Exception)
            {
                return "Código indisponível";
            }
        }

        bool OnTimer()
        {
            // Each 20 ms tick adds 0.000345: after 2898 ticks the progress is 0.99981 and tick
            // 2899 gives 1.000155, which ends the cycle after about 58 seconds at the nominal
            // interval.
            double progress = circularProgressControl.Progress + 0.000345;

            // Compare is positive only once more than a second has passed since the last copy, so
            // the notice is hidden on the first tick after that second.
            int result = DateTime.Compare(DateTime.Now, CopyClicked.AddSeconds(1));
            if (result > 0)
            {
                LblCopied.TextColor = Color.Transparent;
            }

            // End of cycle: the code is replaced by a dash at font size 70, the button is enabled
            // and turned back to the darker blue, and returning false stops this timer.
            if (progress > 1)
            {
                progress = 0;
                BtnGenerateTotp.IsEnabled = true;
                lblSecurityCode.Text = " - ";
                lblSecurityCode.FontSize = 70;
                BtnGenerateTotp.BackgroundColor = Device.OnPlatform(
                    Color.FromHex("#3c5dbc"),
                        Color.FromHex("#3c5dbc"),
                        Color.FromHex("#3c5dbc"));

                return false;
            }
            else
            {
                // Returning true keeps Device.StartTimer calling this method on the next interval.
                circularProgressControl.Progress = progress;
                return true;
            }
        }

        View LayoutBuilder()
        {
            var Header = new AppHeader();

            TapGestureRecognizer hamburtapGestureRecognizer = new TapGestureRecognizer();
            // The tap assumes this page is the root of a NavigationPage that is itself the Detail
            // of a MasterDetailPage two parents up; in any other placement the cast throws.
            hamburtapGestureRecognizer.Tapped += (s, e) =>
            {
                ((MasterDetailPage)Parent.Parent).IsPresented = true;
            };
            Header.hamburguerMenu.GestureRecognizers.Add(hamburtapGestureRecognizer);

            View appHeader = Header.EldeVanHeader(true, false);
            View pageTitle = Header.PageTitle("CHAVE MÓVEL DIGITAL", false);

            Label lblSecurityCodeTitle = new Label()
            {
                Text = "CÓDIGO DE SEGURANÇA",
                FontSize = 18,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(15)
            };

            // Created disabled in the lighter blue; OnTimer enables it and switches it to the
            // darker blue when the first cycle ends. Device.OnPlatform takes iOS, Android and
            // Windows values in that order, so iOS gets the smaller negative top margin.
            BtnGenerateTotp = new FlatButton
            {
                Text = "Gerar",
                TextColor = Color.White,
                BackgroundColor = Color.FromHex("#8a9dd6"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Margin = Device.OnPlatform(
                                            new Thickness(0, -20, 0, 0),
                                            new Thickness(0, -50, 0, 0),
                                            new Thickness(0, -50, 0, 0)),
                IsEnabled = false,
                BorderRadius = 10,
                HeightRequest = Device.OnPlatform(
                                                    45,
                                                    45,
                                                    45),
                WidthRequest = 150
            };
            BtnGenerateTotp.Clicked += OnOtpButtonClick;

            // Tapping the code itself, not a separate button, triggers the copy.
            lblSecurityCode.GestureRecognizers.Add(new TapGestureRecognizer((sender) =>
            {
                OnCopyClick();
            }));

            // Kept in the layout at all times but transparent until a copy, so showing and hiding
            // it never shifts the other controls.
            LblCopied = new Label
            {
                FontSize = 15,
                HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                TextColor = Color.Transparent,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = Device.OnPlatform(
                                                    new Thickness(0, 0, 0, -40),
                                                    new Thickness(0, 0, 0, -75),
                                                    new Thickness(0, 0, 0, -75)),
                Text = "Código copiado"
            };


            StackLayout ContentContainer = new StackLayout
            {
                
                Spacing = 0,
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                BackgroundColor = Color.FromHex("#3c5dbc"),
                Children = {
                    appHeader,
                    pageTitle,
                    new StackLayout
                        {
                             BackgroundColor = Color.FromHex("#F4F5F8"),
                             Children = {
                                    lblSecurityCodeTitle,
                                    LblCopied,
                                    OtpPosition(),
                                    BtnGenerateTotp

                                }
                        }
        }
            };

            // On iOS the whole content is padded by the safe-area insets plus 25 extra units at
            // the top.
            if (Device.RuntimePlatform == "iOS")
            {
                Thickness safeInsets = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(this.On<Xamarin.Forms.PlatformConfiguration.iOS>());
                safeInsets.Top += 25;
                ContentContainer.Padding = safeInsets;
            }
            return ContentContainer;
            
        }

        /// <summary>
        /// The system back button pops the current modal and pushes a new master-detail page chosen
        /// by connectivity: the online code page with internet access, otherwise the offline code
        /// page. Returning true marks the press as handled, so the default back navigation does not
        /// also run.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            Application.Current.MainPage.Navigation.PopModalAsync();
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                Navigation.PushModalAsync(new MasterDetailPage
                {
                    Master = new MasterPage(),
                    Detail = new NavigationPage(new OtpCodeOnlinePage()),
                    IsPresented = false,
                    IsGestureEnabled = true
                });
            }
            else
            {
                Navigation.PushModalAsync(new MasterDetailPage
                {
                    Master = new MasterPage(),
                    Detail = new NavigationPage(new OtpCodeOfflinePage()),
                    IsPresented = false,
                    IsGestureEnabled = true
                });
            }
            return true;

        }

        /// <summary>
        /// Both controls sit at the origin with width and height equal to the layout's width,
        /// forming one square with the centered code drawn over the ring. The first code is
        /// generated here, while the layout is being built.
        /// </summary>
        RelativeLayout OtpPosition()
        {
            lblSecurityCode.FontSize = 35;
            lblSecurityCode.TextColor = Color.Black;
            lblSecurityCode.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center;
            lblSecurityCode.Text = GetTotp();
            lblSecurityCode.HorizontalOptions = LayoutOptions.CenterAndExpand;
            lblSecurityCode.VerticalOptions = LayoutOptions.CenterAndExpand;
            RelativeLayout layout = new RelativeLayout();
            layout.Children.Add(
                circularProgressControl,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent((parent) =>
                {
                    return parent.Width;
                }),
                Constraint.RelativeToParent((parent) =>
                {
                    return parent.Width;
                })
            );
            layout.Children.Add(
                lblSecurityCode,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent((parent) =>
                {
                    return parent.Width;
                }),
                Constraint.RelativeToParent((parent) =>
                {
                    return parent.Width;
                })
            );
            return layout;
        }

    }
}
