/*
 * A PIN lock screen that can also start a fingerprint check. On app start, or on Android, the
 * constructor hands FingerprintManagerDataService two callbacks: one unlocks the app, the other
 * pushes a fresh Login. Keypad taps append digits to _pin and swap which asterisk label is shown.
 * Confirm checks _pin against CredentialServiceBc.Password, limited by MiscellaneousBc's
 * failed-attempt and blocking state. Shared App flags (IsLockScreenUp, UsedPinForLogin,
 * OnSleepCancellationToken) tell the rest of the app whether and how the screen was passed.
 * PageBuilder must run before any keypad handler, because it creates the labels those handlers
 * write to.
 */
using System;
using IxteNo.Business.Management;
using IxteNo.Mobile.Controls;
using IxteNo.Mobile.CustomRenderer;
using IxteNo.Mobile.Models;
using IxteNo.Model.DigitalSignatureDocuments;
using IxteNo.Model.Entity;
using Xamarin.Forms;

namespace IxteNo.Mobile.Views {
    /// <summary>
    /// Full-screen page with no navigation bar and a disabled back button. It stays up until a
    /// correct PIN or the fingerprint success callback navigates away.
    /// </summary>
    public class Login : ContentPage {

        #region Private Properties
        private Label _lblTeste { get; set; }
        /// <summary>
        /// The eight asterisk labels share one grid cell, and each holds a fixed count of
        /// asterisks. DigitOnClick and DeleteClicked keep at most one visible, so the visible one
        /// shows how many digits were typed.
        /// </summary>
        private Label _lblAsterisk1 { get; set; }
        private Label _lblAsterisk2 { get; set; }
        private Label _lblAsterisk3 { get; set; }
        private Label _lblAsterisk4 { get; set; }
        private Label _lblAsterisk5 { get; set; }
        private Label _lblAsterisk6 { get; set; }
        private Label _lblAsterisk7 { get; set; }
        private Label _lblAsterisk8 { get; set; }
        /// <summary>
        /// Created in PageBuilder before AuthenticationGrid runs. OnClickAuthenticate clears it on
        /// every confirm before it may set a new message.
        /// </summary>
        private Label _lblPinError { get; set; }
        /// <summary>
        /// Starts as null. The first += still yields just the digit, because C# concatenation
        /// treats null as empty. DeleteClicked resets it to an empty string.
        /// </summary>
        private string _pin { get; set; }
        /// <summary>
        /// Must be set before PageBuilder runs, because AuthenticationGrid reads it to decide
        /// whether the fingerprint image shows on Android.
        /// </summary>
        private bool _toShowFingerprintScanner { get; set; }

        /// <summary>
        /// Holds the failed-attempt and blocking logic that OnClickAuthenticate consults before and
        /// after each PIN comparison.
        /// </summary>
        private readonly MiscellaneousBc _miscellaneousBc = new MiscellaneousBc();
        #endregion

        #region Class funcitons
        /// <summary>
        /// Counts digit taps since the last reset; DigitOnClick increments it and DeleteClicked
        /// zeroes it.
        /// </summary>
        private int asteriskNumber = 0;
        public Login(bool toShowFingerprintScanner) {
            NavigationPage.SetHasNavigationBar(this, false);
            // Raised at once so the rest of the app sees the lock as active while this page is
            // shown.
            App.IsLockScreenUp = true;
            // The fingerprint flow starts only when the app is starting or the platform is
            // Android. On iOS after a resume, only the PIN keypad is offered.
            if (App.IsOnStart || Device.RuntimePlatform == "Android") { 
                FingerprintManagerDataService _fingerprintManagerDataService = new FingerprintManagerDataService();
                // Both callbacks run in the fingerprint service. The token passed here is the same
                // one OnClickAuthenticate cancels on Android after a correct PIN.
                _fingerprintManagerDataService.FingerprintAuthAndNavigate(GoBackAsyncAction, PinLockCodeAction, App.OnSleepCancellationToken.Token);
            }
            _toShowFingerprintScanner = toShowFingerprintScanner;
            Content = PageBuilder();
        }

        /// <summary>
        /// Success callback for the fingerprint flow. It clears the lock flag and records that no
        /// PIN was used. It then pops the signature-documents modal if that flow is current, and
        /// otherwise pushes Registration. Neither navigation call is awaited.
        /// </summary>
        private void GoBackAsyncAction() {
            App.IsLockScreenUp = false;
            App.UsedPinForLogin = false;
            if (NavigationControl.GetCurrentFlow() == NavigationFlow.SignatureDocuments) {
                NavigationControl.PopModalAsync(Navigation, NavigationFlow.SignatureDocuments);
            } else Navigation.PushModalAsync(new Registration());
        }

        /// <summary>
        /// Fallback callback: it stacks a new Login built with true. On Android that shows the
        /// fingerprint image, and on Android or while App.IsOnStart it starts the fingerprint flow
        /// again.
        /// </summary>
        private void PinLockCodeAction() {
            Navigation.PushModalAsync(new Login(true));
        }

        /// <summary>
        /// Returning true consumes the hardware back press, so the lock screen cannot be closed
        /// with the back button.
        /// </summary>
        protected override bool OnBackButtonPressed() {
            return true;
        }
        #endregion

        #region Building elements
        /// <summary>
        /// Builds a one-row grid for the overlapping asterisk labels and a 4×5 keypad grid. Digits
        /// fill columns 1 to 3, and the empty star-width columns 0 and 4 act as side margins. Row 3
        /// holds the fingerprint image in column 1 and the zero key in column 2.
        /// </summary>
        private View AuthenticationGrid() {
            var grid = new Grid { BackgroundColor = Color.Transparent, Padding = 0, HorizontalOptions = LayoutOptions.FillAndExpand };
            grid.RowDefinitions.Add(new RowDefinition { Height = 50 });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // All eight labels go into cell (0,0), so they overlap. Only their IsVisible flags
            // decide which count of asterisks appears.
            grid.Children.Add(_lblAsterisk1 = new Label { Text = "*", TextColor = Color.White, IsVisible = false, FontSize = 30, BackgroundColor = Color.Transparent, HorizontalTextAlignment = TextAlignment.Center }, 0, 0);
            grid.Children.Add(_lblAsterisk2 = new Label { Text = "* *", TextColor = Color.White, IsVisible = false, FontSize = 30, BackgroundColor = Color.Transparent, HorizontalTextAlignment = TextAlignment.Center }, 0, 0);
            grid.Children.Add(_lblAsterisk3 = new Label { Text = "* * *", TextColor = Color.White, IsVisible = false, FontSize = 30, BackgroundColor = Color.Transparent, HorizontalTextAlignment = TextAlignment.Center }, 0, 0);
            grid.Children.Add(_lblAsterisk4 = new Label { Text = "* * * *", TextColor = Color.White, IsVisible = false, FontSize = 30, BackgroundColor = Color.Transparent, HorizontalTextAlignment = TextAlignment.Center }, 0, 0);
            grid.Children.Add(_lblAsterisk5 = new Label { Text = "* * * * *", TextColor = Color.White, IsVisible = false, FontSize = 30, BackgroundColor = Color.Transparent, HorizontalTextAlignment = TextAlignment.Center }, 0, 0);
            grid.Children.Add(_lblAsterisk6 = new Label { Text = "* * * * * *", TextColor = Color.White, IsVisible = false, FontSize = 30, BackgroundColor = Color.Transparent, HorizontalTextAlignment = TextAlignment.Center }, 0, 0);
            grid.Children.Add(_lblAsterisk7 = new Label { Text = "* * * * * * *", TextColor = Color.White, IsVisible = false, FontSize = 30, BackgroundColor = Color.Transparent, HorizontalTextAlignment = TextAlignment.Center }, 0, 0);
            grid.Children.Add(_lblAsterisk8 = new Label { Text = "* * * * * * * *", TextColor = Color.White, IsVisible = false, FontSize = 30, BackgroundColor = Color.Transparent, HorizontalTextAlignment = TextAlignment.Center }, 0, 0);

            var passwordGrid = new Grid { BackgroundColor = Color.Transparent, Padding = 0, HorizontalOptions = LayoutOptions.FillAndExpand, RowSpacing = 10, ColumnSpacing = 10 };
            passwordGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            passwordGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            passwordGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            passwordGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            passwordGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            passwordGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            passwordGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            passwordGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            passwordGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // Each tap recognizer is attached to Children[Count - 1], the image just added. Every
            // Add must therefore stay directly before its recognizer line, or a digit lands on the
            // wrong image.
            passwordGrid.Children.Add(new Image { Source = ImageSource.FromFile("wcircle1.png"), IsOpaque = true }, 1, 0);
            ((Image)passwordGrid.Children[passwordGrid.Children.Count - 1]).GestureRecognizers.Add(new TapGestureRecognizer((sender) => {
                DigitOnClick("1");
            }));
            passwordGrid.Children.Add(new Image { Source = ImageSource.FromFile("wcircle2.png"), IsOpaque = true }, 2, 0);
            ((Image)passwordGrid.Children[passwordGrid.Children.Count - 1]).GestureRecognizers.Add(new TapGestureRecognizer((sender) => {
                DigitOnClick("2");
            }));
            passwordGrid.Children.Add(new Image { Source = ImageSource.FromFile("wcircle3.png"), IsOpaque = true }, 3, 0);
            ((Image)passwordGrid.Children[passwordGrid.Children.Count - 1]).GestureRecognizers.Add(new TapGestureRecognizer((sender) => {
                DigitOnClick("3");
            }));

            passwordGrid.Children.Add(new Image { Source = ImageSource.FromFile("wcircle4.png"), IsOpaque = true }, 1, 1);
            ((Image)passwordGrid.Children[passwordGrid.Children.Count - 1]).GestureRecognizers.Add(new TapGestureRecognizer((sender) => {
                DigitOnClick("4");
            }));
            passwordGrid.Children.Add(new Image { Source = ImageSource.FromFile("wcircle5.png"), IsOpaque = true }, 2, 1);
            ((Image)passwordGrid.Children[passwordGrid.Children.Count - 1]).GestureRecognizers.Add(new TapGestureRecognizer((sender) => {
                DigitOnClick("5");
            }));
            passwordGrid.Children.Add(new Image { Source = ImageSource.FromFile("wcircle6.png"), IsOpaque = true }, 3, 1);
            ((Image)passwordGrid.Children[passwordGrid.Children.Count - 1]).GestureRecognizers.Add(new TapGestureRecognizer((sender) => {
                DigitOnClick("6");
            }));

            passwordGrid.Children.Add(new Image { Source = ImageSource.FromFile("wcircle7.png"), IsOpaque = true }, 1, 2);
            ((Image)passwordGrid.Children[passwordGrid.Children.Count - 1]).GestureRecognizers.Add(new TapGestureRecognizer((sender) => {
                DigitOnClick("7");
            }));
            passwordGrid.Children.Add(new Image { Source = ImageSource.FromFile("wcircle8.png"), IsOpaque = true }, 2, 2);
            ((Image)passwordGrid.Children[passwordGrid.Children.Count - 1]).GestureRecognizers.Add(new TapGestureRecognizer((sender) => {
                DigitOnClick("8");
            }));
            passwordGrid.Children.Add(new Image { Source = ImageSource.FromFile("wcircle9.png"), IsOpaque = true }, 3, 2);
            ((Image)passwordGrid.Children[passwordGrid.Children.Count - 1]).GestureRecognizers.Add(new TapGestureRecognizer((sender) => {
                DigitOnClick("9");
            }));

            // Device.OnPlatform takes its values in iOS, Android, WinPhone order. The image is
            // hidden on iOS, follows _toShowFingerprintScanner on Android, and is shown on Windows
            // Phone.
            passwordGrid.Children.Add(new Image { Source = ImageSource.FromFile("fingerprint.png"), IsOpaque = true, IsVisible = Device.OnPlatform(false, _toShowFingerprintScanner, true) }, 1, 3);
            passwordGrid.Children.Add(new Image { Source = ImageSource.FromFile("wcircle0.png"), IsOpaque = true }, 2, 3);
            ((Image)passwordGrid.Children[passwordGrid.Children.Count - 1]).GestureRecognizers.Add(new TapGestureRecognizer((sender) => {
                DigitOnClick("0");
            }));

            // Stacks the asterisk row above the keypad, and PageBuilder places this stack between
            // the error label and the buttons.
            var stack = new StackLayout { BackgroundColor = Color.Transparent, Spacing = 10, VerticalOptions = LayoutOptions.CenterAndExpand, Orientation = StackOrientation.Vertical };
            stack.Children.Add(grid);
            stack.Children.Add(passwordGrid);
            return stack;
        }

        /// <summary>
        /// Adapter from the button's Clicked event to OnClickAuthenticate. That method is async
        /// void, so the handler returns before any awaited navigation completes.
        /// </summary>
        private void ConfirmClicked(object sender, EventArgs e) {
            OnClickAuthenticate();
        }

        /// <summary>
        /// Event-handler overload that forwards to the parameterless reset, which
        /// OnClickAuthenticate also calls.
        /// </summary>
        private void DeleteClicked(object sender, EventArgs e) {
            DeleteClicked();
        }

        /// <summary>
        /// Clears the typed PIN, its counter and every asterisk label. OnClickAuthenticate calls it
        /// after every outcome except a correct PIN.
        /// </summary>
        private void DeleteClicked() {
            asteriskNumber = 0;
            _pin = "";
            _lblAsterisk1.IsVisible = false;
            _lblAsterisk2.IsVisible = false;
            _lblAsterisk3.IsVisible = false;
            _lblAsterisk4.IsVisible = false;
            _lblAsterisk5.IsVisible = false;
            _lblAsterisk6.IsVisible = false;
            _lblAsterisk7.IsVisible = false;
            _lblAsterisk8.IsVisible = false;
        }

        /// <summary>
        /// Example: from an empty PIN, tapping 7 gives "7", length 1, and shows label 1. Tapping 3
        /// gives "73", length 2, hides label 1 and shows label 2. From the ninth digit on, no case
        /// matches, so label 8 stays shown while _pin keeps growing.
        /// </summary>
        private void DigitOnClick(string digit) {
            _pin += digit;

            switch (_pin.Length) {
                case 1: _lblAsterisk1.IsVisible = true; break;
                case 2:
                    _lblAsterisk1.IsVisible = false;
                    _lblAsterisk2.IsVisible = true;
                    break;
                case 3:
                    _lblAsterisk1.IsVisible = false;
                    _lblAsterisk2.IsVisible = false;
                    _lblAsterisk3.IsVisible = true;
                    break;
                case 4:
                    _lblAsterisk1.IsVisible = false;
                    _lblAsterisk2.IsVisible = false;
                    _lblAsterisk3.IsVisible = false;
                    _lblAsterisk4.IsVisible = true;
                    break;
                case 5:
                    _lblAsterisk1.IsVisible = false;
                    _lblAsterisk2.IsVisible = false;
                    _lblAsterisk3.IsVisible = false;
                    _lblAsterisk4.IsVisible = false;
                    _lblAsterisk5.IsVisible = true;
                    break;
                case 6:
                    _lblAsterisk1.IsVisible = false;
                    _lblAsterisk2.IsVisible = false;
                    _lblAsterisk3.IsVisible = false;
                    _lblAsterisk4.IsVisible = false;
                    _lblAsterisk5.IsVisible = false;
                    _lblAsterisk6.IsVisible = true;
                    break;
                case 7:
                    _lblAsterisk1.IsVisible = false;
                    _lblAsterisk2.IsVisible = false;
                    _lblAsterisk3.IsVisible = false;
                    _lblAsterisk4.IsVisible = false;
                    _lblAsterisk5.IsVisible = false;
                    _lblAsterisk6.IsVisible = false;
                    _lblAsterisk7.IsVisible = true;
                    break;
                case 8:
                    _lblAsterisk1.IsVisible = false;
                    _lblAsterisk2.IsVisible = false;
                    _lblAsterisk3.IsVisible = false;
                    _lblAsterisk4.IsVisible = false;
                    _lblAsterisk5.IsVisible = false;
                    _lblAsterisk6.IsVisible = false;
                    _lblAsterisk7.IsVisible = false;
                    _lblAsterisk8.IsVisible = true;
                    break;
            }
            asteriskNumber++;
        }

        /// <summary>
        /// Three outcomes after clearing the error text. An empty PIN shows a prompt and resets.
        /// When logins are allowed, the PIN is compared with the stored password. When they are
        /// not, the remaining block time is shown; this path neither compares the PIN nor counts a
        /// failed attempt.
        /// </summary>
        private async void OnClickAuthenticate() {
            _lblPinError.Text = "";
            if (String.IsNullOrEmpty(_pin)) {
                _lblPinError.Text = "Introduza o PIN para efetuar a autenticação";
                DeleteClicked();
            } else {
                if (_miscellaneousBc.CanAuthenticate()) {
                    var storedPassword = CredentialServiceBc.Password;
                    if (storedPassword == _pin) {
                        // On a match, the failed-attempt record is cleared before the lock flag
                        // drops, so the next lock starts with a clean count.
                        _miscellaneousBc.RemoveFailedAttempts();
                        App.IsLockScreenUp = false;
                        if (Device.RuntimePlatform == "Android") {
                            // Cancelling on Android uses the token that was given to the
                            // fingerprint flow in the constructor.
                            App.OnSleepCancellationToken.Cancel();
                        }
                        // Marks that the PIN, not the fingerprint, unlocked the app;
                        // GoBackAsyncAction sets this flag to false.
                        App.UsedPinForLogin = true;
                        // Same navigation choice as GoBackAsyncAction, except that the
                        // Registration push is awaited here.
                        if (NavigationControl.GetCurrentFlow() == NavigationFlow.SignatureDocuments) {
                            NavigationControl.PopModalAsync(Navigation, NavigationFlow.SignatureDocuments);
                        } else await Navigation.PushModalAsync(new Registration());
                    } else {
                        _lblPinError.Text = "Código PIN inválido";
                        // A wrong PIN is recorded through MiscellaneousBc, whose CanAuthenticate
                        // decides on later attempts whether the blocked branch is taken.
                        _miscellaneousBc.IncreaseFailedAttempt();
                        DeleteClicked();
                    }
                } else {
                    Miscellaneous miscellaenous = _miscellaneousBc.Get();
                    // Remaining block time is BlockedTime minus the local clock, in seconds, so
                    // both values must be in the same time base.
                    double seconds = (miscellaenous.BlockedTime - DateTime.Now).TotalSeconds;

                    TimeSpan t1 = TimeSpan.FromSeconds(seconds);

                    // Example: 150 seconds becomes 00:02:30, and the message shows "02" minutes
                    // and "30" seconds. The "mm" and "ss" formats print only the minute and second
                    // components, so 3700 seconds (1:01:40) shows "01" and "40".
                    _lblPinError.Text = "Registo bloqueado por mais "+t1.ToString(@"mm")+" minutos e "+t1.ToString(@"ss")+" segundos";
                    DeleteClicked();
                }
            }
        }

        /// <summary>
        /// Builds the page top to bottom: app header, title bar, error label, keypad, confirm
        /// button, then delete button, on a solid blue background.
        /// </summary>
        private View PageBuilder() {
            var Header = new AppHeader();
            var header = Header.EldeVanHeader(false);
            var titleBar = Header.PageTitle();

            // Must be assigned before OnClickAuthenticate runs; here it is created before
            // AuthenticationGrid and the button wiring.
            _lblPinError = new Label { HorizontalTextAlignment = TextAlignment.Center, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)), BackgroundColor = Color.Transparent, TextColor = Color.Red };

            var confirmBtn = new FlatButton { Margin = new Thickness(30, 0, 30, 0), Text = "CONFIRMAR", HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.EndAndExpand, BackgroundColor = Color.Transparent, TextColor = Color.White, BorderColor = Color.White, BorderRadius = 25, BorderWidth = 1 };
            var deleteBtn = new FlatButton { Margin = new Thickness(30, 0, 30, 20), Text = "APAGAR", HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.EndAndExpand, BackgroundColor = Color.Transparent, TextColor = Color.White, BorderColor = Color.White, BorderRadius = 25, BorderWidth = 1 };
            // Each button is wired only once, because PageBuilder runs only from the constructor.
            deleteBtn.Clicked += DeleteClicked;
            confirmBtn.Clicked += ConfirmClicked;

            StackLayout layout = new StackLayout {
                BackgroundColor = Color.FromHex("#3c5dbc"),
                Children = {
                    header,
                    titleBar,
                    new StackLayout {
                        Children = {
                            _lblPinError,
                            AuthenticationGrid(),
                            confirmBtn,
                            deleteBtn
                        }
                    }
                },
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Vertical
            };

            if (Device.RuntimePlatform == Device.iOS) {
                // SafeAreaInsets returns a Thickness, which is a struct. The 25-unit top increase
                // changes a local copy, and the padding takes effect only once it is assigned to
                // layout.Padding.
                var safearea = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());
                safearea.Top += 25.0;
                layout.Padding = safearea;
            }

            return layout;
        }

        #endregion

    }
}
