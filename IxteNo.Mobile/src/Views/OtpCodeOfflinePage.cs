/*
 * Shows a time-limited security code that is generated on the device, with a progress bar and a
 * tick counter that track how long the code stays valid. The constructor builds the layout and
 * starts a 20 ms timer; OnAppearing loads, creates or restores the stored code record through
 * _miscellaneousBc, and the Generate button makes a new code offline or opens the online page when
 * internet access is available. The code, its expiry time and the label's text are kept in step
 * through Update calls: one minute ahead when a code is issued, now when the timer runs out.
 */
using System;
using IxteNo.Business.Management;
using IxteNo.Common;
using IxteNo.Mobile.Controls;
using IxteNo.Mobile.CustomRenderer;
using IxteNo.Model.Entity;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using MasterDetailPage = Xamarin.Forms.MasterDetailPage;
using NavigationPage = Xamarin.Forms.NavigationPage;

namespace IxteNo.Mobile.Views
{
    public class OtpCodeOfflinePage : ContentPage
    {
        Button BtnGenerateTotp { get; set; }

        /// <summary>
        /// Holds the stored code record read by Get and written by Insert and Update; its
        /// InvalidTopt value is the expiry that seeds the timer.
        /// </summary>
        private readonly MiscellaneousBc _miscellaneousBc = new MiscellaneousBc();
        /// <summary>
        /// Used as a tick counter: its Progress goes up 0.000345 per 20 ms tick, and the code
        /// expires once it passes 1.0.
        /// </summary>
        private readonly CircularProgressControl circularProgressControl = new CircularProgressControl();
        private ProgressBar progressBar;
        /// <summary>
        /// Replaced by the label built in LayoutBuilder; every later use refers to that instance.
        /// </summary>
        private Label _lblTotpCode = new Label();

        public OtpCodeOfflinePage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            // The layout must be built first, because OnTimer below writes to BtnGenerateTotp and
            // _lblTotpCode.
            this.Content = LayoutBuilder();
            // Seeds the counter from the stored expiry; with no record, DateTime.MinValue is
            // already past, so the counter starts at 0.
            this.OnTimer(this._miscellaneousBc.Get()?.InvalidTopt ?? DateTime.MinValue);
            // The timer keeps firing while OnTimer returns true and stops for good once it returns
            // false.
            Device.StartTimer(TimeSpan.FromSeconds(0.02), OnTimer);

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Read before GetTotp, which writes the fresh code into the label as a side effect.
            var miscellaneousBc = _miscellaneousBc.Get();
            var totp = GetTotp();

            if (miscellaneousBc == null)
            {
                // First run: a new record is stored with the freshly generated code.
                _miscellaneousBc.Insert(totp);
            }
            else
            {
                if(App.IsStartNewActivity)
                {
                    App.IsStartNewActivity = false;
                    // Clears the flag so that only the first appearance after it was set issues a
                    // code with a new one-minute expiry.
                    _miscellaneousBc.Update(totp, DateTime.Now.AddMinutes(1));
                }
                else
                {
                    // Otherwise the stored code is shown again, replacing the one GetTotp just put
                    // in the label; after expiry this is the stored "-".
                    if (miscellaneousBc.SecurityCodeTopt != null)
                    {
                        _lblTotpCode.FontSize = 35;
                        _lblTotpCode.Text = miscellaneousBc.SecurityCodeTopt;
                    }
                    else _miscellaneousBc.Update(totp, DateTime.Now.AddMinutes(1));
                }
                
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((MasterDetailPage)Parent.Parent).IsPresented = false;
        }

        protected void OnCopyClick()
        {
            try
            {
                // Copies only real codes: empty text and the fallback text that GetTotp returns on
                // failure are skipped.
                if (!string.IsNullOrWhiteSpace(this._lblTotpCode.Text) && this._lblTotpCode.Text != "Código indisponível")
                {
                    ClipboardServiceBc.CopyToClipboard(this._lblTotpCode.Text);
                    DisplayAlert("Informação", "Código Copiado", "OK");
                }
                else if (this._lblTotpCode.Text == "Código indisponível")
                    return;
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
                // Restarts the bar's 60000 ms linear animation; the callback gets a value running
                // from 0 to 1.
                progressBar.Animate("SetProgress", arg =>
                {
                    // If the bar is already full, the value is forced to 0, and the label and
                    // button go back to the "ready to generate" state.
                    if (progressBar.Progress >= 1)
                    {
                        arg = 0;
                        BtnGenerateTotp.IsEnabled = true;
                        _lblTotpCode.Text = " - ";
                        _lblTotpCode.FontSize = 70;
                        BtnGenerateTotp.BackgroundColor = Color.FromHex("#3c5dbc");
                    }
                    progressBar.Progress = arg;
                }, 1, 60000, Easing.Linear);

                this._lblTotpCode.TextColor = Color.FromHex("#3c5dbc");

                // Without internet a code is generated locally; with internet the online page
                // opens instead.
                if (Xamarin.Essentials.Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    // Resets the counter so that a full cycle of about 58 s begins for the new
                    // code.
                    circularProgressControl.Progress = 0.0;
                    BtnGenerateTotp.BackgroundColor = Device.OnPlatform(Color.FromHex("#8a9dd6"), Color.FromHex("#8a9dd6"), Color.FromHex("#8a9dd6"));
                    BtnGenerateTotp.IsEnabled = false;
                    _lblTotpCode.FontSize = 35;
                    _lblTotpCode.Text = GetTotp();

                    // Saves the new code with an expiry one minute from now, so reopening the page
                    // restores it.
                    _miscellaneousBc.Update(_lblTotpCode.Text, DateTime.Now.AddMinutes(1));
                    // _firstCycleOnTimer was already cleared in the constructor, so this call only
                    // advances one tick from 0 and does not recompute from the expiry.
                    this.OnTimer(this._miscellaneousBc.Get().InvalidTopt);
                    Device.StartTimer(TimeSpan.FromSeconds(0.02), OnTimer);
                }
                else
                {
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
                DisplayAlert("Informação", "Código indisponível, por favor reinicie a aplicação", "OK");
            }
        }

        /// <summary>
        /// Generates a code, shows it in the label and returns it; on any exception it returns the
        /// fallback text and leaves the label unchanged.
        /// </summary>
        private string GetTotp()
        {
            try
            {
                var totp = new MobileApplicationBc().GenerateTotp();
                _lblTotpCode.FontSize = 35;
                _lblTotpCode.Text = totp;
                return totp;
            }
            catch(Exception)
            {
                return "Código indisponível";
            }
        }

        private View LayoutBuilder()
        {
            AppHeader AppHeader = new AppHeader();

            TapGestureRecognizer appHeadertapGestureRecognizer = new TapGestureRecognizer();
            // Tapping the header's menu icon opens the side menu through the same Parent.Parent
            // cast as OnDisappearing.
            appHeadertapGestureRecognizer.Tapped += (s, e) =>
            {
                ((MasterDetailPage)Parent.Parent).IsPresented = true;
            };
            AppHeader.hamburguerMenu.GestureRecognizers.Add(appHeadertapGestureRecognizer);

            View authGovHeader = AppHeader.EldeVanHeader(true, false);
            View pageTitle = AppHeader.PageTitle("CHAVE MÓVEL DIGITAL", false);

            Label lblSecurityCode = new Label
            {
                Text = "Código de Segurança",
                TextColor = Color.FromHex("#808080"),
                FontSize = 20,
                HorizontalOptions = LayoutOptions.Center
            };

            this.progressBar = new ProgressBar
            {
                WidthRequest = 400,
                HeightRequest = 20,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Progress = 0.1,
            };

            // Same 60-second bar animation as in OnOtpButtonClick, started when the page is built.
            progressBar.Animate("SetProgress", arg =>
            {
                if (progressBar.Progress >= 1)
                {
                    arg = 0;
                    BtnGenerateTotp.IsEnabled = true;
                    _lblTotpCode.Text = " - ";
                    _lblTotpCode.FontSize = 70;
                    BtnGenerateTotp.BackgroundColor = Color.FromHex("#3c5dbc");
                }
                progressBar.Progress = arg;
            }, 1, 60000, Easing.Linear);

            _lblTotpCode = new Label
            {
                Text = "Por Favor aguarde...",
                FontSize = 35,
                TextColor = Color.FromHex("#3c5dbc"),
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            // Tapping the code copies it to the clipboard.
            _lblTotpCode.GestureRecognizers.Add(new TapGestureRecognizer((View sender) =>
            {
                OnCopyClick();
            }));

            this.BtnGenerateTotp = new FlatButton
            {
                Text = "Gerar",
                TextColor = Color.White,
                BackgroundColor = Color.FromHex("#8a9dd6"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Margin = Device.OnPlatform<Thickness>(new Thickness(0, -20, 0, 0), new Thickness(0, -50, 0, 0), new Thickness(0, -50, 0, 0)),
                IsEnabled = false,
                BorderRadius = 10,
                HeightRequest = Device.OnPlatform(45, 45, 45),
                WidthRequest = 150
            };
            this.BtnGenerateTotp.Clicked += OnOtpButtonClick;

            // The six rows have star weights that sum to 10, so the code row (weight 3) gets 30%
            // of the height; each child spans both columns.
            var grid = new Grid()
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition(),
                    new ColumnDefinition(),
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1.5, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.5, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1.5, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1.5, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(2, GridUnitType.Star) },
                }
            };

            grid.Children.Add(new StackLayout
            {
                Children = { lblSecurityCode }
            }, 0, 2, 0, 1);

            grid.Children.Add(new StackLayout(), 0, 2, 1, 2);

            grid.Children.Add(new StackLayout
            {
                Children = { progressBar }
            }, 0, 2, 2, 3);

            grid.Children.Add(new StackLayout { VerticalOptions = LayoutOptions.Center, Children = { _lblTotpCode } }, 0, 2, 3, 4);

            grid.Children.Add(new StackLayout { VerticalOptions = LayoutOptions.Center }, 0, 2, 4, 5);

            grid.Children.Add(new StackLayout
            {
                Children = { BtnGenerateTotp }
            }, 0, 2, 5, 6);

            var gridFrame = new StackLayout()
            {
                Children = { grid }
            };

            StackLayout contentLayout = new StackLayout
            {
                Children =
                {
                    new Frame {
                        Content = gridFrame, CornerRadius = 15, HeightRequest = 200
                    }
                },
                Padding = new Thickness(30, 30, 30, 0)
            };

            var mainLayout = new StackLayout()
            {
                Spacing = 0,
                BackgroundColor = Color.FromHex("#3c5dbc"),
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                Children =
                {
                    authGovHeader,
                    pageTitle,
                    new StackLayout{
                        BackgroundColor = Color.FromHex("#F4F5F8"),
                        Children = { contentLayout }
                    }
                }
            };

            // On iOS the content is padded by the safe area insets, plus 25 more at the top.
            if (Device.RuntimePlatform == "iOS")
            {
                var safeInsets = this.On<iOS>().SafeAreaInsets();
                safeInsets.Top += 25;
                mainLayout.Padding = safeInsets;
            }

            return mainLayout;
        }

        /// <summary>
        /// Returning true handles the hardware back press, so the page is not closed by it.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        /// <summary>
        /// Runs every 20 ms: 1 / 0.000345 is about 2899 ticks, or about 58 s until expiry.
        /// </summary>
        bool OnTimer()
        {
            double progress = circularProgressControl.Progress + 0.000345;
            if (progress > 1.0)
            {
                progress = 0.0;
                BtnGenerateTotp.IsEnabled = true;
                _lblTotpCode.Text = "-";
                _lblTotpCode.FontSize = 70;
                BtnGenerateTotp.BackgroundColor = Color.FromHex("#3c5dbc");
                // Stores the "-" placeholder with expiry now, so a later OnAppearing shows "-"
                // rather than the old code.
                this._miscellaneousBc.Update(_lblTotpCode.Text, DateTime.Now); 
                // Returning false stops the Device timer that called this method.
                return false;
            }

            circularProgressControl.Progress = progress;

            return true;
        }
        
        private bool _firstCycleOnTimer = true;

        /// <summary>
        /// On the first call only, the counter is moved forward by the time already used from a
        /// one-minute validity window; later calls act like OnTimer().
        /// </summary>
        bool OnTimer(DateTime invalidTopt)
        {
            double totalSeconds = 0;
            double progress1 = 0;

            if (_firstCycleOnTimer)
            {
                // If the expiry has already passed, progress1 stays 0 and the count starts from
                // the beginning.
                if (DateTime.Compare(DateTime.Now, invalidTopt) < 0)
                {
                    // Example: expiry 45 s ahead gives 60 - 45 = 15 s used, 15 / 0.02 = 750 ticks,
                    // and a progress of 750 * 0.000345 = 0.25875.
                    totalSeconds = 60 - (invalidTopt - DateTime.Now).TotalSeconds;
                    progress1 = totalSeconds / 0.02;
                }

                this._firstCycleOnTimer = false;
                this.circularProgressControl.Progress = progress1 * 0.000345;
            }
            double progress = circularProgressControl.Progress + 0.000345;
            if (progress > 1.0)
            {
                progress = 0.0;
                BtnGenerateTotp.IsEnabled = true;
                _lblTotpCode.Text = "-";
                _lblTotpCode.FontSize = 70;
                BtnGenerateTotp.BackgroundColor = Color.FromHex("#3c5dbc");
                this._miscellaneousBc.Update(_lblTotpCode.Text, DateTime.Now);
                return false;
            }

            circularProgressControl.Progress = progress;

            return true;
        }
    }
}
