/*
 * Shows a one-time security code on a circular countdown and handles an optional biometric
 * confirmation step. The constructor reads the stored Miscellaneous record to decide whether the
 * biometric button is shown, starts a 20 ms UI timer and builds the layout. OnAppearing either
 * shows a code that arrived by push notification and is still within its time limit, or fetches
 * one through GetOtpOnline, which stores it back into the Miscellaneous record. The Generate
 * button goes through CallServer and OtpResult, which restart the timer and fetch again. OnTimer
 * advances the ring, re-enables the button 15 seconds after BtnBlocked and stops once the ring
 * passes 1.
 */
using IxteNo.Business.Management;
using IxteNo.Mobile.Controls;
using IxteNo.Mobile.CustomRenderer;
using IxteNo.Model.AuthenticationService;
using IxteNo.Model.Entity;
using IxteNo.Model.Service;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using View = Xamarin.Forms.View;

namespace IxteNo.Mobile.Views
{
    public class OtpCodeOnline : ContentPage
    {
        /// <summary>
        /// SAML process reference copied from the stored Miscellaneous record in the constructor;
        /// while it is null, both biometric validation paths skip the server call.
        /// </summary>
        private String _samlProcessRef { get; set; }

        /// <summary>
        /// Mobile number from the same record, sent with the code during biometric validation; it
        /// is set only when the SAML reference is also present.
        /// </summary>
        private String _mobileNumber { get; set; }

        private Xamarin.Forms.Button BtnGenerateOtp { get; set; }

        /// <summary>
        /// Time of the last successful copy; OnTimer hides the "copied" label once more than one
        /// second has passed since then.
        /// </summary>
        private DateTime CopyClicked { get; set; }

        /// <summary>
        /// Start of the 15-second lockout on the Generate button. It is set to the construction
        /// time, so the button first becomes enabled about 15 seconds after the page is created.
        /// </summary>
        private DateTime BtnBlocked { get; set; } = DateTime.Now;

        /// <summary>
        /// Time of the last fetch started by OtpResult; it stays DateTime.MinValue until the first
        /// Generate click.
        /// </summary>
        private DateTime LastGeneratedOtp { get; set; }

        private readonly SessionBc _sessionBc = new SessionBc();

        private readonly FcmTokenBc _fcmTokenBc = new FcmTokenBc();

        private MiscellaneousBc _miscellaneousBc = new MiscellaneousBc();

        private CircularProgressControl circularProgressControl = new CircularProgressControl();

        /// <summary>
        /// Ring value computed on each tick; once it exceeds 1, the timer stops and the code is
        /// replaced by a dash.
        /// </summary>
        private double circularProgress = 0;

        /// <summary>
        /// Used together with firstRun by CallServer: the first two Generate clicks bypass the
        /// 15-second check.
        /// </summary>
        bool firstCycle = true;

        /// <summary>
        /// 0 before any click, 1 after the first, 2 from the second click on; only at 2 does
        /// CallServer require the lockout to have passed.
        /// </summary>
        int firstRun = 0;

        /// <summary>
        /// True while the OnTimer loop is scheduled; OtpResult reads it so it never starts a second
        /// loop alongside the first.
        /// </summary>
        private bool _timerRunning;

        private Label _lblOtpCode = new Label();

        private Label _lblServiceProvider = new Label();

        private Xamarin.Forms.Label LblCopied { get; set; }

        private FlatButton BtnBiometricAuth { get; set; }

        /// <summary>
        /// Must be decided before LayoutBuilder runs, because the biometric button's IsVisible is
        /// copied from it only once, at construction.
        /// </summary>
        private Boolean ShowBiometricAuthButton { get; set; }

        public OtpCodeOnline()
        {
            NavigationPage.SetHasNavigationBar(this, false);

            ShowBiometricAuthButton = false;

            circularProgressControl = new CircularProgressControl();

            _timerRunning = true;

            // Ticks every 20 ms. OnTimer dereferences LblCopied and BtnGenerateOtp, which only
            // exist after LayoutBuilder has run further down.
            Device.StartTimer(TimeSpan.FromSeconds(0.02), OnTimer);

            if (_miscellaneousBc.HasAny())
            {
                Miscellaneous miscellaneous = _miscellaneousBc.Get();

                if (miscellaneous != null)
                {
                    // The reference and the number are taken only as a pair; if either is missing,
                    // both fields stay null.
                    if (miscellaneous.SamlProcessRef != null && miscellaneous.MobileNumber != null)
                    {
                        _samlProcessRef = miscellaneous.SamlProcessRef.ToString();

                        _mobileNumber = miscellaneous.MobileNumber;
                    }

                    // The biometric button is offered only for notifications of the Local type.
                    if (miscellaneous.PushNotificationType == (Model.Enum.PushNotificationType)Model.Enum.PushNotificationType.Local)
                    {
                        ShowBiometricAuthButton = true;
                    }
                    else
                    {
                        ShowBiometricAuthButton = false;
                    }

                    // A provider name containing "Assinatura Documento:" hides the button even for
                    // Local notifications, because this check runs last.
                    if (miscellaneous.ServiceProviderName != null && miscellaneous.ServiceProviderName.Contains("Assinatura Documento:"))
                    {
                        ShowBiometricAuthButton = false;
                    }
                }
            }

            // Runs after ShowBiometricAuthButton is final, so the button's visibility reflects the
            // stored record.
            Content = LayoutBuilder();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            FcmToken fcmToken = _fcmTokenBc.Get();

            Session session = _sessionBc.Get();

            // Runs only while the stored token's IsDeviceConnected flag is false. The token is
            // written back through Update with true before FcmRegistration is attempted.
            if (fcmToken.IsDeviceConnected == false)
            {
                _fcmTokenBc.Update(fcmToken.Token, true);

                FcmToken testeT = _fcmTokenBc.Get();

                Result fcmRegistrationResponse = _fcmTokenBc.FcmRegistration(session.JsonWebToken, session.MobileNumber, session.SerialKey, fcmToken.Token, UnauthorizedAction);

                // Compares the result code with the Unauthorized enum value formatted as a string.
                // On a match, the stored credentials and all sessions are removed and the
                // registration flow is opened modally.
                if (fcmRegistrationResponse.Code == ((int)StateCode.Unauthorized).ToString())
                {
                    if (CredentialServiceBc.DoCredentialsExist())
                    {
                        CredentialServiceBc.DeleteCredentials();
                    }

                    new SessionBc().DeleteAll();

                    var MasterDetailPage = new MasterDetailPage()
                    {
                        Master = new MasterPage(),
                        Detail = new NavigationPage(new Registration()),
                        IsPresented = false,
                        IsGestureEnabled = true
                    };

                    await Navigation.PushModalAsync(MasterDetailPage);
                }
            }

            // Read before HasAny; the value is used only inside the branch where a record exists.
            Miscellaneous miscellaneous = _miscellaneousBc.Get();

            if (_miscellaneousBc.HasAny())
            {
                // Uses the pushed code only while the record is flagged as a push notification and
                // the current time is still earlier than OutdatedPushNotification (Compare
                // returning a negative value). Otherwise a fresh code is fetched from the server.
                if (miscellaneous.IsPushNotification && DateTime.Compare(DateTime.Now, miscellaneous.OutdatedPushNotification) < 0)
                {
                    if (string.IsNullOrEmpty(miscellaneous.SecurityCode) == false)
                    {
                        _lblOtpCode.FontSize = 35;
                        _lblOtpCode.Text = miscellaneous.SecurityCode;
                        _lblServiceProvider.Text = miscellaneous.ServiceProviderName;
                    }
                    else
                    {
                        // A smaller font is used so the longer "unavailable" message fits where
                        // the code normally appears.
                        _lblOtpCode.FontSize = 15;
                        _lblOtpCode.Text = "Código de segurança indisponível!";
                    }
                }
                else
                {
                    await GetOtpOnline();
                }
            }
            else
            {
                await GetOtpOnline();
            }

            miscellaneous = _miscellaneousBc.Get();

            // Clears the push flag always on Android. On iOS it does so only while the flag is set
            // and one of three state combinations holds: not first cycle, started and not resumed;
            // not first cycle, resumed and not started; or first cycle and the notification
            // arrived in foreground mode.
            if (miscellaneous != null && ((App.IsPushNotificationFirstCycle == false && App.AppIsOnStart == true && App.AppIsOnResume == false && miscellaneous.IsPushNotification == true && Device.RuntimePlatform == Device.iOS) ||
                (App.IsPushNotificationFirstCycle == false && App.AppIsOnStart == false && App.AppIsOnResume == true && miscellaneous.IsPushNotification == true && Device.RuntimePlatform == Device.iOS) ||
                (App.IsPushNotificationFirstCycle == true && App.PushNotificationFromForegroundMode == true && miscellaneous.IsPushNotification == true && Device.RuntimePlatform == Device.iOS) ||
                Device.RuntimePlatform == Device.Android))
            {
                // Saving IsPushNotification as false makes the next OnAppearing fetch from the
                // server instead of reusing the pushed code.
                miscellaneous.IsPushNotification = false;
                _miscellaneousBc.Update(miscellaneous);
                App.AppIsOnStart = false;
                App.AppIsOnResume = false;
                App.PushNotificationFromForegroundMode = false;
            }

            miscellaneous = _miscellaneousBc.Get();

            string processId = miscellaneous?.SamlProcessRef;

            // Cleared after the check above, so later appearances are judged by the
            // non-first-cycle iOS conditions.
            App.IsPushNotificationFirstCycle = false;
        }

        /// <summary>
        /// Click button that copy's the OTP code displayed.
        /// </summary>
        protected void OnCopyClick()
        {
            try
            {
                // Blank or whitespace text is not copied, and the "copied" label stays hidden.
                if (!string.IsNullOrWhiteSpace(_lblOtpCode.Text))
                {
                    ClipboardServiceBc.CopyToClipboard(_lblOtpCode.Text);

                    // The label is made visible by colour alone, since it is always in the layout.
                    // OnTimer turns it transparent again one second after CopyClicked.
                    LblCopied.TextColor = Color.Black;

                    CopyClicked = DateTime.Now;
                }
            }
            catch
            {
                DisplayAlert("Informação",
                    "Erro ao copiar o código de segurança",
                    "OK");
            }
        }

        /// <summary>
        /// Click button event OTP.
        /// </summary>
        /// <param name="sender">Sentido do evento</param>
        /// <param name="e">Event</param>
        protected void OnOtpButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The button is disabled at once and given the lighter colour; OnTimer restores
                // the darker colour and re-enables it 15 seconds after BtnBlocked.
                _lblOtpCode.TextColor = Color.Black;

                BtnGenerateOtp.BackgroundColor = Device.OnPlatform(Color.FromHex("#8a9dd6"), Color.FromHex("#8a9dd6"), Color.FromHex("#8a9dd6"));

                BtnGenerateOtp.IsEnabled = false;

                // Without internet access, no request is attempted and the offline code page is
                // opened modally instead.
                if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                {
                    CallServer();
                }
                else
                {
                    Navigation.PushModalAsync(new MasterDetailPage
                    {
                        Master = new MasterPage(),
                        Detail = new NavigationPage(new OtpCodeOffline()),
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
        /// Throttles server requests. Example: if the third click's fetch set BtnBlocked to
        /// 10:00:00, a click at 10:00:10 compares against 10:00:15, gets -1 and sends nothing,
        /// while a click at 10:00:16 gets 1 and fetches.
        /// </summary>
        private void CallServer()
        {
            int resultActiveBtn = DateTime.Compare(DateTime.Now, BtnBlocked.AddSeconds(15));

            // The first two calls always reach OtpResult, whatever the time since BtnBlocked.
            if (firstCycle == true)
            {
                firstCycle = false;
                firstRun = 1;
                OtpResult();
            }
            else if (firstRun == 1)
            {
                firstRun = 2;
                OtpResult();
            }
            else if (resultActiveBtn > 0 && firstRun == 2)
            {
                OtpResult();
            }
        }

        /// <summary>
        /// Returns the code from the service response, or null when there is none. When the
        /// response reports an active authentication process, nothing is stored or displayed, but
        /// its code is still returned.
        /// </summary>
        private async Task<string> GetOtpOnline()
        {
            GetOtpResponse getOtpOnline = await new MobileApplicationBc().GetOtpOnline(UnauthorizedAction);

            if (getOtpOnline != null)
            {
                if (getOtpOnline.HasAuthenticationProcess == false)
                {
                    // Used only when no record exists yet; otherwise the existing record is
                    // updated in place so its other fields, such as the SAML reference, are kept.
                    Miscellaneous newMiscellaneous = new Miscellaneous()
                    {
                        SecurityCode = getOtpOnline.Otp,
                        ServiceProviderName = getOtpOnline.ServiceProvider,
                        IsPushNotification = false,
                        InvalidOtp = DateTime.Now.AddMinutes(5) // Tempo que o código é válido
                    };

                    if (_miscellaneousBc.HasAny())
                    {
                        Miscellaneous miscellaneous = _miscellaneousBc.Get();

                        miscellaneous.SecurityCode = getOtpOnline.Otp;
                        miscellaneous.ServiceProviderName = getOtpOnline.ServiceProvider;
                        miscellaneous.IsPushNotification = false;
                        // The code is recorded as valid for five minutes from the moment it was
                        // received.
                        miscellaneous.InvalidOtp = DateTime.Now.AddMinutes(5); // Tempo que o código é válido

                        _miscellaneousBc.Update(miscellaneous);
                    }
                    else
                    {
                        _miscellaneousBc.Insert(newMiscellaneous);
                    }

                    // This exact message string stands for a failed fetch. In that case the ring
                    // is reset and the unavailable text is shown instead of the code.
                    if (newMiscellaneous.SecurityCode == "Não foi possível obter o código de segurança")
                    {
                        circularProgressControl.Progress = 0;
                        _lblOtpCode.FontSize = 15;
                        _lblOtpCode.Text = "Código de segurança indisponível!";
                    }
                    else
                    {
                        _lblOtpCode.FontSize = 35;
                        _lblOtpCode.Text = getOtpOnline.Otp;
                        _lblServiceProvider.Text = getOtpOnline.ServiceProvider;
                    }

                    // Sets the lighter colour; OnTimer switches back to the darker one after the
                    // 15-second lockout.
                    BtnGenerateOtp.BackgroundColor = Device.OnPlatform(Color.FromHex("#8a9dd6"), Color.FromHex("#8a9dd6"), Color.FromHex("#8a9dd6"));
                }

                return getOtpOnline.Otp;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Starts a new fetch and restarts the countdown; the return value is ignored by
        /// CallServer.
        /// </summary>
        private bool OtpResult()
        {
            // Both timestamps restart here: BtnBlocked starts the 15-second lockout, and
            // LastGeneratedOtp feeds OnTimer.
            BtnBlocked = DateTime.Now;

            LastGeneratedOtp = DateTime.Now;

            // Restarts the timer only if OnTimer stopped it after the ring filled, and resets the
            // ring to 0 first so the new countdown starts empty.
            if (!_timerRunning)
            {
                _timerRunning = true;
                circularProgressControl.Progress = 0;
                Device.StartTimer(TimeSpan.FromSeconds(0.02), OnTimer);
            }

            // Not awaited, so this method continues before the response arrives; the label and
            // stored record are updated later, when the task resumes.
            GetOtpOnline();

            // Read from a freshly created MobileApplicationBc, not from the call above. The method
            // returns true when that property is null and otherwise returns its
            // HasAuthenticationProcess value.
            GetOtpResponse otpResult = new MobileApplicationBc().getOtpResponse;

            if (otpResult == null)
            {
                return true;
            }
            else
            {
                return otpResult.HasAuthenticationProcess;
            }
        }

        /// <summary>
        /// Passed as the error callback to ValidateBiometricOtpAuth; it ignores whatever it
        /// receives.
        /// </summary>
        private void BiometricAuthErrorHandler(String result)
        {
            return;
        }

        /// <summary>
        /// Construtor do layout da página
        /// </summary>
        private View LayoutBuilder()
        {
            //INICIO: HEADER
            //APP HEADER
            AppHeader appHeader = new AppHeader();

            // Assumes the page sits in a NavigationPage inside a MasterDetailPage, as in every
            // navigation built in this class; tapping the menu icon opens the master pane.
            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();

            tapGestureRecognizer.Tapped += (s, e) =>
            {
                ((MasterDetailPage)Parent.Parent).IsPresented = true;
            };

            appHeader.hamburguerMenu.GestureRecognizers.Add(tapGestureRecognizer);

            View eldeVanHeader_StackLayout = appHeader.EldeVanHeader(true, false);

            View header_PageTitle = appHeader.PageTitle("CHAVE MÓVEL DIGITAL", false);
            //FIM: HEADER

            Miscellaneous miscellaneous = _miscellaneousBc.Get();

            // Heading shown in the grid's first row.
            Label lblOtc = new Label
            {
                Text = "CÓDIGO DE SEGURANÇA",
                FontSize = 18,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Margin = 15
            };

            //Button Gerar novo codigo
            BtnGenerateOtp = new FlatButton
            {
                Text = "Gerar",
                TextColor = Color.White,
                BackgroundColor = Color.FromHex("#3c5dbc"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Margin = Device.OnPlatform(new Thickness(0, -20, 0, 0), new Thickness(0, -50, 0, 0), new Thickness(0, -50, 0, 0)),
                BorderRadius = 10,
                HeightRequest = 55,
                WidthRequest = 150
            };

            // Subscribed once here. OtpPosition, called later in this method, disables the button,
            // so BtnGenerateOtp must be created before it.
            BtnGenerateOtp.Clicked += OnOtpButtonClick;

            //OTP
            _lblOtpCode.GestureRecognizers.Add(new TapGestureRecognizer(sender =>
            {
                // Tapping the code itself copies it; there is no separate copy button.
                OnCopyClick();
            }));

            //OTP copiado
            LblCopied = new Label
            {
                FontSize = 8,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                TextColor = Color.Transparent,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = Device.OnPlatform(new Thickness(0, 0, 0, -40), new Thickness(0, 0, 0, -75), new Thickness(0, 0, 0, -75)),
                Text = "Código copiado"
            };

            //Autenticacao biométrica
            Button.ButtonContentLayout buttonLayout = new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Top, 0);

            // Visibility is fixed at construction from ShowBiometricAuthButton and is not updated
            // later.
            BtnBiometricAuth = new FlatButton
            {
                Text = "Autenticar",
                TextColor = Color.White,
                BackgroundColor = Color.FromHex("#3c5dbc"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Margin = Device.OnPlatform(new Thickness(0, 0, 0, 0), new Thickness(0, 10, 0, 0), new Thickness(0, 0, 0, 0)),
                BorderRadius = 10,
                HeightRequest = 55,
                ImageSource = "bio_small.png",
                WidthRequest = 150,
                Padding = Device.OnPlatform(new Thickness(5, 1, 5, 0), new Thickness(0, 5, 0, 5), new Thickness(5, 0, 5, 0)),
                IsVisible = ShowBiometricAuthButton,
                ContentLayout = buttonLayout
            };

            BtnBiometricAuth.Clicked += OnBiometricAuthButtonClick;

            _lblServiceProvider.FontSize = 20;
            _lblServiceProvider.TextColor = Color.FromHex("#3c5dbc");
            _lblServiceProvider.HorizontalTextAlignment = TextAlignment.Center;
            _lblServiceProvider.HorizontalOptions = LayoutOptions.CenterAndExpand;
            _lblServiceProvider.VerticalOptions = LayoutOptions.CenterAndExpand;

            // Six star-sized rows with weights 0.5, 0.5, 3, 1, 0.5 and 1 (6.5 in total): heading,
            // copied label, code ring, Generate button, provider name and biometric button. The
            // ring row gets 3/6.5, about 46% of the height.
            Grid mainGrid = new Grid { RowSpacing = 0, ColumnSpacing = 0, Padding = 0, Margin = 0 };

            mainGrid.ColumnDefinitions.Add(new ColumnDefinition());
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            mainGrid.Children.Add(new StackLayout { Children = { lblOtc } }, 0, 0);
            mainGrid.Children.Add(new StackLayout { Children = { LblCopied } }, 0, 1);
            // IsClippedToBounds keeps the overlaid ring and code inside their row.
            mainGrid.Children.Add(new StackLayout { IsClippedToBounds = true, Children = { OtpPosition() } }, 0, 2);
            mainGrid.Children.Add(new StackLayout { Children = { BtnGenerateOtp } }, 0, 3);
            mainGrid.Children.Add(new StackLayout { Children = { _lblServiceProvider } }, 0, 4);
            mainGrid.Children.Add(new StackLayout { Children = { BtnBiometricAuth } }, 0, 5);

            StackLayout stackLayout = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                BackgroundColor = Color.FromHex("#3c5dbc"),
                Children = { eldeVanHeader_StackLayout, header_PageTitle, new StackLayout { BackgroundColor = Color.FromHex("#F4F5F8"), Children = { mainGrid } } }
            };

            // On iOS the page content is padded by the safe-area insets plus 25 extra points at
            // the top.
            if (Device.RuntimePlatform == Device.iOS)
            {
                Thickness safeAreaInsetsThickness = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());

                safeAreaInsetsThickness.Top += 25;
                stackLayout.Padding = safeAreaInsetsThickness;
            }

            return stackLayout;
        }

        /// <summary>
        /// Validates the displayed code without a fingerprint prompt, loading popup or error
        /// callback. It does nothing without internet access, a SAML reference or a session token.
        /// </summary>
        protected async void BiometricButtonTest(object sender, EventArgs e)
        {
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                MobileApplicationBc mobileApplicationBc = new MobileApplicationBc();

                Session session = _sessionBc.Get();

                if (_samlProcessRef != null && session.JsonWebToken != null)
                {
                    ValidateBiometricAuthOTPResult_ response = await mobileApplicationBc.ValidateBiometricOtpAuth(_lblOtpCode.Text, _mobileNumber, _samlProcessRef, null);

                    // Only the exact code "200" counts as success; any other code shows the
                    // generic error alert.
                    if (response.ValidateBiometricAuthOTPResult.Code == "200")
                    {
                        await Navigation.PushPopupAsync(new TransparentPopupSuccessPage("Aceitou a autenticação com sucesso", true));
                    }
                    else
                    {
                        await DisplayAlert("Error", "Algo correu mal, por favor tente mais tarde", "OK");
                    }
                }
            }
        }

        protected async void OnBiometricAuthButtonClick(object sender, EventArgs e)
        {
            // The button stays disabled only when validation succeeds; every failure path below
            // re-enables it.
            BtnBiometricAuth.IsEnabled = false;

            // The busy popup is removed on every branch below, but only if a popup is still on the
            // stack.
            await Navigation.PushPopupAsync(new BusyPopUpPage()); //Mostrar ecrã de loading para garantir que o código recebido é o mais recente

            // Passing false excludes PIN or passcode fallback from the availability check,
            // matching AllowAlternativeAuthentication = false below.
            var biometricSensorAvailable = await CrossFingerprint.Current.IsAvailableAsync(false);

            if (biometricSensorAvailable == true)
            {
                App.FingerprintGoesUpForBiometricAuth = true;

                String biometricPopupText = "";

                // Without a provider name, the prompt text stays empty; otherwise "{0}" is
                // replaced by the provider shown on screen.
                if (String.IsNullOrEmpty(_lblServiceProvider.Text) == false) 
                {
                    biometricPopupText = "Por razões de segurança de modo a autenticar-se em {0}, por favor utilize a impressão digital ou o reconhecimento facial".Replace("{0}", _lblServiceProvider.Text);
                }

                FingerprintAuthenticationResult auth = await CrossFingerprint.Current.AuthenticateAsync(new AuthenticationRequestConfiguration(biometricPopupText)
                {
                    AllowAlternativeAuthentication = false
                });

                if (auth.Authenticated == true)
                {
                    if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                    {
                        MobileApplicationBc mobileApplicationBc = new MobileApplicationBc();

                        Session session = _sessionBc.Get();

                        if (_samlProcessRef != null && session.JsonWebToken != null)
                        {
                            // Sends the code currently shown in the label, so a code replaced by
                            // the timer's "-" is sent as that dash.
                            ValidateBiometricAuthOTPResult_ response = await mobileApplicationBc.ValidateBiometricOtpAuth(_lblOtpCode.Text, _mobileNumber, _samlProcessRef, BiometricAuthErrorHandler);

                            if (PopupNavigation.Instance.PopupStack.Count != 0)
                            {
                                await Navigation.PopPopupAsync(true); //Parar o ecrã de loading
                            }

                            // A null response and any code other than "200" both take the error
                            // path.
                            if (response != null && response.ValidateBiometricAuthOTPResult.Code == "200")
                            {
                                await Navigation.PushPopupAsync(new TransparentPopupSuccessPage("Aceitou a autenticação com sucesso", true));
                            }
                            else
                            {
                                BtnBiometricAuth.IsEnabled = true;
                                await DisplayAlert("Error", "Algo correu mal, por favor tente mais tarde", "OK");
                            }
                        }
                        else
                        {
                            // Missing SAML reference or session token: the popup is closed and the
                            // button re-enabled without any message.
                            if (PopupNavigation.Instance.PopupStack.Count != 0)
                            {
                                await Navigation.PopPopupAsync(true); //Parar o ecrã de loading
                            }

                            BtnBiometricAuth.IsEnabled = true;
                        }
                    }
                    else
                    {
                        if (PopupNavigation.Instance.PopupStack.Count != 0)
                        {
                            await Navigation.PopPopupAsync(true); //Parar o ecrã de loading
                        }

                        BtnBiometricAuth.IsEnabled = true;
                    }
                }
                else
                {
                    // Failed or cancelled biometric check: the popup is closed and the button
                    // re-enabled, with no alert.
                    if (PopupNavigation.Instance.PopupStack.Count != 0)
                    {
                        await Navigation.PopPopupAsync(true); //Parar o ecrã de loading
                    }

                    BtnBiometricAuth.IsEnabled = true;
                }
            }
            else
            {
                // Only the no-sensor case shows an explanatory alert.
                if (PopupNavigation.Instance.PopupStack.Count != 0)
                {
                    await Navigation.PopPopupAsync(true); //Parar o ecrã de loading
                }

                BtnBiometricAuth.IsEnabled = true;

                await DisplayAlert(
                    "Informação",
                    "Para se autenticar necessita de ativar a impressão digital.",
                    "OK");
            }
        }

        /// <summary>
        /// Layout que apresenta a barra de progresso e o label com OTP code
        /// </summary>
        private AbsoluteLayout OtpPosition()
        {
            // Initial waiting state, replaced once GetOtpOnline or the pushed code sets the text
            // and font size.
            _lblOtpCode.FontSize = 8;
            _lblOtpCode.TextColor = Color.Black;
            _lblOtpCode.HorizontalTextAlignment = TextAlignment.Center;
            _lblOtpCode.Text = "Por favor aguarde...";
            _lblOtpCode.HorizontalOptions = LayoutOptions.CenterAndExpand;
            _lblOtpCode.VerticalOptions = LayoutOptions.CenterAndExpand;

            // Keeps Generate disabled until OnTimer enables it, 15 seconds after the
            // construction-time BtnBlocked.
            BtnGenerateOtp.IsEnabled = false;

            var otpPosition = new AbsoluteLayout();

            // With AbsoluteLayoutFlags.All, this proportional rectangle stretches both children
            // over the whole layout. The label is added second, so it is drawn on top of the ring.
            var rectangle = new Rectangle(0, 0, 1, 1);

            otpPosition.Children.Add(circularProgressControl, rectangle, AbsoluteLayoutFlags.All);

            otpPosition.Children.Add(_lblOtpCode, rectangle, AbsoluteLayoutFlags.All);

            return otpPosition;
        }

        protected override bool OnBackButtonPressed()
        {
            // Removes the current modal from the application's main page before pushing a fresh
            // host page. Returning true below stops the platform's default back handling.
            Application.Current.MainPage.Navigation.PopModalAsync();

            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                // The online version keeps the menu swipe gesture enabled; the offline version
                // below disables it.
                Navigation.PushModalAsync(new MasterDetailPage()
                {
                    Master = new MasterPage(),
                    Detail = new NavigationPage(new OtpCodeOnlinePage()),
                    IsPresented = false,
                    IsGestureEnabled = true
                });

            }
            else
            {
                Navigation.PushModalAsync(new MasterDetailPage()
                {
                    Master = new MasterPage(),
                    Detail = new NavigationPage(new OtpCodeOfflinePage()),
                    IsPresented = false,
                    IsGestureEnabled = false
                });

            }
            return true;
        }

        /// <summary>
        /// Runs every 20 ms; returning true keeps the timer scheduled and returning false ends it.
        /// </summary>
        private bool OnTimer()
        {
            // Fixed step per tick: at 50 ticks a second that is 0.00345 a second, so the ring goes
            // from 0 past 1 in about 290 seconds if ticks arrive on time.
            circularProgress = circularProgressControl.Progress + 0.000069;

            int resultLblCopied = DateTime.Compare(DateTime.Now, CopyClicked.AddSeconds(1));

            if (resultLblCopied > 0)
            {
                LblCopied.TextColor = Color.Transparent;
            }

            // The button is re-enabled only once the current time is strictly later than
            // BtnBlocked plus 15 seconds.
            int resultActiveBtn = DateTime.Compare(DateTime.Now, BtnBlocked.AddSeconds(15));
            if (resultActiveBtn > 0)
            {
                BtnGenerateOtp.IsEnabled = true;

                BtnGenerateOtp.BackgroundColor = Device.OnPlatform(Color.FromHex("#3c5dbc"), Color.FromHex("#3c5dbc"), Color.FromHex("#3c5dbc"));
            }

            // Seconds is the 0–59 seconds component of the interval, not its total length. Divided
            // by 300 with integer division, it gives 0, so the line below adds nothing to the
            // step.
            int timeDiference = (DateTime.Now - LastGeneratedOtp).Seconds;

            circularProgress += timeDiference / 300;

            // Ring full: the code is replaced by a dash and the timer stops. Only OtpResult starts
            // it again.
            if (circularProgress > 1) // Se o código OTP "tiver atrasado", a barra de progresso fica colada até chegar o novo código
            {
                circularProgress = 0;
                _lblOtpCode.Text = "-";
                _lblOtpCode.FontSize = 70;
                BtnGenerateOtp.BackgroundColor = Device.OnPlatform(Color.FromHex("#3c5dbc"), Color.FromHex("#3c5dbc"), Color.FromHex("#3c5dbc"));

                _timerRunning = false;
                return false;
            }
            else
            {
                circularProgressControl.Progress = circularProgress;
                return true;
            }
        }

        /// <summary>
        /// Callback passed to the service calls. An Unauthorized code wipes credentials and
        /// sessions and opens the registration page. Any other code shows the result's message.
        /// </summary>
        private void UnauthorizedAction(Result result)
        {
            if (result.Code == ((int)StateCode.Unauthorized).ToString())
            {
                if (CredentialServiceBc.DoCredentialsExist())
                {
                    CredentialServiceBc.DeleteCredentials();
                }

                new SessionBc().DeleteAll();

                // Marshalled to the main thread because the callback may be invoked off the UI
                // thread. The page is pushed directly, without the master-detail wrapper used in
                // OnAppearing.
                Device.BeginInvokeOnMainThread(() => Navigation.PushModalAsync(new Registration()));
            }
            else
            {
                DisplayAlert("Informação", result.Message, "OK");
            }
        }
    }
}
