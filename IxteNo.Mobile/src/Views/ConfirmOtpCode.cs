/*
 * Builds a page where the user enters a numeric one-time code, which is filled in automatically
 * when an SMS arrives, and sends it for validation with the username and password passed in from
 * the previous step. On success it fetches identity attributes, stores them and the password in
 * the credential store, writes a Session row, registers the app instance and, when online, its
 * push token. It then opens a master-detail shell whose detail page depends on connectivity and on
 * the push registration result. Failures either restore the form and show a message, or clear
 * stored credentials and sessions and send the user to registration. The two callbacks handed to
 * the business classes share the form controls with the main validation method, so each error path
 * puts the spinner, button and entry back into their editable state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using IxteNo.Business.Management;
using IxteNo.Data.Components.Repository;
using IxteNo.Model.AuthenticationEntity;
using IxteNo.Model.AuthenticationService;
using IxteNo.Model.Entity;
using IxteNo.Model.Enum;
using IxteNo.Model.Service;
using IxteNo.Mobile.CustomRenderer;
using IxteNo.Mobile.Helpers;
using IxteNo.Mobile.Interfaces;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using MasterDetailPage = Xamarin.Forms.MasterDetailPage;
using NavigationPage = Xamarin.Forms.NavigationPage;

namespace IxteNo.Mobile.Views
{
    /// <summary>
    /// Page that keeps its form controls as fields, so the constructor, the click handler, the
    /// async validation and both error callbacks all toggle the same control instances.
    /// </summary>
    public class ConfirmOtpCode : ContentPage
    {
        /// <summary>
        /// Mobile number entered earlier; it becomes Session.MobileNumber and is sent with the app
        /// registration and the push-token registration.
        /// </summary>
        private readonly string _username;
        /// <summary>
        /// Held in memory only until app registration returns status "3"; only then is it written
        /// to the credential store.
        /// </summary>
        private readonly string _password;
        /// <summary>
        /// Read from the keychain just before app registration and sent along with it.
        /// </summary>
        private AppFingerprint _appFingerprint;

        /// <summary>
        /// Each page instance creates its own business and repository objects; the error paths
        /// create a fresh SessionBc rather than reusing this one.
        /// </summary>
        private readonly SessionBc _sessionBc = new SessionBc();
        private readonly FcmTokenBc _fcmTokenBc = new FcmTokenBc();
        private readonly JwtResourceBc _jwtResourceBc = new JwtResourceBc();
        private readonly JwtAuthenticationBc _jwtAuthenticationBc = new JwtAuthenticationBc();

        private readonly SessionRepository _sessionRepository = new SessionRepository();
        private readonly FcmTokenRepository _fcmTokenRepository = new FcmTokenRepository();
        private readonly JwtAuthenticationRepository _jwtAuthenticationRepository = new JwtAuthenticationRepository();

        /// <summary>
        /// Started once and left running, so later code only flips IsVisible to show that
        /// validation is in progress.
        /// </summary>
        private ActivityIndicator _activityIndicator = new ActivityIndicator();
        private Button _btnValidate = new Button();
        private CustomEntry _entryOtpCode = new CustomEntry();
        private Label _lblErrorMesg = new Label();

        public ConfirmOtpCode(string username, string password)
        {
            _activityIndicator.IsRunning = true;
            _activityIndicator.IsVisible = false;

            _username = username;
            _password = password;

            // The header comes from AppHeader in LayoutBuilder, not from the navigation bar.
            NavigationPage.SetHasNavigationBar(this, false);

            ListenToSmsRetriever();

            Content = LayoutBuilder();
        }

        /// <summary>
        /// Starts platform SMS retrieval, and on each OnReceivedSms message replaces the entry text
        /// with the received string. Setting Text also runs the 10-character limit in the
        /// TextChanged handler.
        /// </summary>
        private void ListenToSmsRetriever()
        {

            CommonServices.ListenToSmsRetriever();
            Utilities.Subscribe<string>(this, Events.OnReceivedSms, (code) =>
            {
                _entryOtpCode.Text = code;
            });
        }

        /// <summary>
        /// Rejects a null or empty code with an inline message. Otherwise it hides the button and
        /// locks the entry so the code cannot be submitted again while the request runs, then
        /// starts validation without awaiting it.
        /// </summary>
        private void OnButtonClickedValidateOtpFa(object sender, EventArgs e)
        {
            _lblErrorMesg.IsVisible = false;

            if(string.IsNullOrEmpty(_entryOtpCode.Text))
            {
                _lblErrorMesg.IsVisible = true;
                _lblErrorMesg.Text = "Insira o código para validar";
            }
            else
            {
                _activityIndicator.IsVisible = true;
                _btnValidate.IsVisible = false;
                _entryOtpCode.IsEnabled = false;
                ValidateOtpFa();
            }
        }

        /// <summary>
        /// Validates the code and branches on Result.Code. "200" continues to the attribute lookup
        /// and app registration; "16", "17" and "708" show their own messages; every other code
        /// shows the generic retry message. Because the method is async void, the catch below is
        /// the only handler for anything thrown inside it.
        /// </summary>
        private async void ValidateOtpFa()
        {
            try
            {
               // GeneralErrorAction is passed in as the error callback of the validation call.
               ValidateOtpResponse validateOtpFaResponse = await _jwtAuthenticationBc.ValidateOtpFa(_entryOtpCode.Text, GeneralErrorAction);

                if (validateOtpFaResponse != null)
                {
                    if (validateOtpFaResponse.Result.Code == "200")
                    {
                        // The four attribute identifiers requested from the resource service; the
                        // decoded Payload below exposes one property for each.
                        List<string> attributesNameList = new List<string>
                        {
                            "http://interop.gov.pt/MDC/Cidadao/NIC",
                            "http://interop.gov.pt/MDC/Cidadao/DocType",
                            "http://interop.gov.pt/MDC/Cidadao/DocNumber",
                            "http://interop.gov.pt/MDC/Cidadao/DocNationality"
                        };

                        // Requests the attributes with the token returned by OTP validation;
                        // UnauthorizedAction is the error callback.
                        ResourceJwtResponse resourceJwt = _jwtResourceBc.ResourceJwt(validateOtpFaResponse.JsonWebToken, attributesNameList, UnauthorizedAction);

                        if (resourceJwt != null && resourceJwt.JsonWebToken != null)
                        {
                            // Only one identity form is stored: a non-empty Nic on its own, or,
                            // when Nic is null or empty, the three document fields together.
                            Payload payload = _jwtResourceBc.Decode<Payload>(resourceJwt.JsonWebToken);

                            if (string.IsNullOrEmpty(payload.Nic))
                            {
                                CredentialServiceBc.SavePropertyAndData("DocType", payload.DocType);
                                CredentialServiceBc.SavePropertyAndData("DocNumber", payload.DocNumber);
                                CredentialServiceBc.SavePropertyAndData("DocNationality", payload.DocNationality);
                            }
                            else
                            {
                                CredentialServiceBc.SavePropertyAndData("Nic", payload.Nic);
                            }

                            // The same validation token is decoded a second time, this time for
                            // its access token and expiry.
                            AccessTokenPayload accessTokenPayload = _jwtResourceBc.Decode<AccessTokenPayload>(validateOtpFaResponse.JsonWebToken);

                            Session session = new Session()
                            {
                                MobileNumber = _username,
                                JsonWebToken = validateOtpFaResponse.JsonWebToken,
                                AccessToken = accessTokenPayload.access_token,
                                ExpiresIn = accessTokenPayload.expires_in
                            };

                            // Keeps one session record: it updates when any session exists,
                            // otherwise it inserts. The same object is updated again below once
                            // registration succeeds.
                            if (_sessionBc.HasAny())
                            {
                                _sessionRepository.Update(session);
                            }
                            else
                            {
                                _sessionRepository.Insert(session);
                            }

                            // A new random serial key is generated for each registration attempt;
                            // it is stored in the session and later sent with the push-token
                            // registration.
                            string MobileApplicationSerialKey = Guid.NewGuid().ToString();

                            _appFingerprint = AppFingerprintBc.GetFingerprintFromKeyChain();
                            CreateAppRegistrationResponse CreateAppRegistrationResponse = _sessionBc.CreateAppRegistration(validateOtpFaResponse.JsonWebToken,
                                MobileApplicationSerialKey, _username, _appFingerprint, UnauthorizedAction);

                            if (CreateAppRegistrationResponse != null)
                            {
                                // Only status "3" continues. Any other status restores the form
                                // and shows the generic retry message in the branch below.
                                if (CreateAppRegistrationResponse.StatusCode.Code == "3")
                                { 
                                    // The password is persisted only after registration succeeds,
                                    // so an earlier failure never stores it.
                                    CredentialServiceBc.SavePropertyAndData("Password", _password);
                                     App.UsedPinForLogin = true;

                                    // Platform-specific App state is reset before the shell is
                                    // shown: iOS clears IsOnStart, and Android gets a new
                                    // cancellation source for OnSleepCancellationToken.
                                    if (Device.RuntimePlatform == Device.iOS)
                                    {
                                        App.IsOnStart = false;
                                    }
                                    else if(Device.RuntimePlatform == Device.Android)
                                    { 
                                        App.OnSleepCancellationToken = new CancellationTokenSource();
                                    }

                                    session.SecretKey = CreateAppRegistrationResponse.SecretKey;
                                    // ParseExact requires exactly the day-month-year
                                    // hours:minutes:seconds pattern. A mismatch throws
                                    // FormatException, which reaches the catch block and clears
                                    // stored credentials and sessions.
                                    session.SecretKeyDate = DateTime.ParseExact(CreateAppRegistrationResponse.SecretKeyExpirationDate, "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                                    session.SerialKey = MobileApplicationSerialKey;
                                    session.IsAuthenticated = true;

                                    // Second write of the same session, now carrying the secret
                                    // key, its expiry, the serial key and the authenticated flag.
                                    _sessionRepository.Update(session);

                                    // Connectivity decides the landing page: with internet the
                                    // push token is registered first, and without it the offline
                                    // code page opens directly.
                                    if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                                    {
                                        FcmToken fcmToken = _fcmTokenRepository.Get();
                                        // Registers the stored push token against this serial key
                                        // and mobile number, using the session's token.
                                        var fcmRegistrationResponse = _fcmTokenBc.FcmRegistration(session.JsonWebToken, session.MobileNumber,
                                            session.SerialKey, fcmToken.Token, UnauthorizedAction);

                                        // Any code except "401" opens the online code page. "401"
                                        // removes credentials and all sessions and returns to
                                        // registration with the side-menu gesture disabled.
                                        if (fcmRegistrationResponse.Code != "401")
                                        {
                                            MasterDetailPage MasterDetailPage = new MasterDetailPage()
                                            {
                                                Master = new MasterPage(),
                                                Detail = new NavigationPage(new OtpCodeOnlinePage()),
                                                IsPresented = false,
                                                IsGestureEnabled = true
                                            };

                                            await Navigation.PushModalAsync(MasterDetailPage);
                                        }
                                        else
                                        {
                                            if (CredentialServiceBc.DoCredentialsExist())
                                            {
                                                CredentialServiceBc.DeleteCredentials();
                                            }

                                            new SessionBc().DeleteAll();

                                            MasterDetailPage masterDetailPage = new MasterDetailPage()
                                            {
                                                Master = new MasterPage(),
                                                Detail = new NavigationPage(new Registration()),
                                                IsPresented = false,
                                                IsGestureEnabled = false
                                            };

                                            await Navigation.PushModalAsync(masterDetailPage); 
                                        }
                                    }
                                    else
                                    {
                                        MasterDetailPage MasterDetailPage = new MasterDetailPage()
                                        {
                                            Master = new MasterPage(),
                                            Detail = new NavigationPage(new OtpCodeOfflinePage()),
                                            IsPresented = false,
                                            IsGestureEnabled = true
                                        };

                                        await Navigation.PushModalAsync(MasterDetailPage);
                                    }
                                }
                                else if (CreateAppRegistrationResponse.StatusCode.Code != "3")
                                {
                                    _activityIndicator.IsVisible = false;
                                    _btnValidate.IsVisible = true;
                                    _entryOtpCode.IsEnabled = true;

                                    _lblErrorMesg.IsVisible = true;
                                    _lblErrorMesg.Text = "Ocorreu um erro ao validar o código, por favor tente mais tarde";
                                }
                            }

                        }
                        else if (resourceJwt == null || resourceJwt.JsonWebToken == null)
                        {
                            // Without a resource token no attributes can be stored, so credentials
                            // and every session are removed and the user starts again at
                            // registration.
                            _activityIndicator.IsVisible = false;
                            _btnValidate.IsVisible = true;
                            _entryOtpCode.IsEnabled = true;
                            _lblErrorMesg.IsVisible = true;

                            if (CredentialServiceBc.DoCredentialsExist())
                            {
                                CredentialServiceBc.DeleteCredentials();
                            }

                            new SessionBc().DeleteAll();

                            MasterDetailPage masterDetailPage = new MasterDetailPage()
                            {
                                Master = new MasterPage(),
                                Detail = new NavigationPage(new Registration()),
                                IsPresented = false,
                                IsGestureEnabled = true
                            };

                            await Navigation.PushModalAsync(masterDetailPage);
                        }
                    }
                    else if (validateOtpFaResponse.Result.Code == "900" || validateOtpFaResponse.Result.Code == "500" || validateOtpFaResponse.Result.Code == "400")
                    {
                        _activityIndicator.IsVisible = false;
                        _btnValidate.IsVisible = true;
                        _entryOtpCode.IsEnabled = true;

                        _lblErrorMesg.IsVisible = true;
                        _lblErrorMesg.Text = "Ocorreu um erro ao validar o código, por favor tente mais tarde";
                    }
                    else if(validateOtpFaResponse.Result.Code == "16")
                    {
                        _activityIndicator.IsVisible = false;
                        _btnValidate.IsVisible = true;
                        _entryOtpCode.IsEnabled = true;

                        _lblErrorMesg.IsVisible = true;
                        _lblErrorMesg.Text = "O código encontra-se expirado";
                    }
                    else if(validateOtpFaResponse.Result.Code == "17")
                    {
                        _activityIndicator.IsVisible = false;
                        _btnValidate.IsVisible = true;
                        _entryOtpCode.IsEnabled = true;

                        _lblErrorMesg.IsVisible = true;
                        _lblErrorMesg.Text = "O código introduzido está inválido";
                    }
                    else if(validateOtpFaResponse.Result.Code == "708")
                    {
                        _activityIndicator.IsVisible = false;
                        _btnValidate.IsVisible = true;
                        _entryOtpCode.IsEnabled = true;

                        _lblErrorMesg.IsVisible = true;
                        _lblErrorMesg.Text = validateOtpFaResponse.Result.Message;
                    }
                    else
                    {
                        _activityIndicator.IsVisible = false;
                        _btnValidate.IsVisible = true;
                        _entryOtpCode.IsEnabled = true;

                        _lblErrorMesg.IsVisible = true;
                        _lblErrorMesg.Text = "Ocorreu um erro ao validar o código, por favor tente mais tarde";
                    }
                }
            }
            catch (Exception)
            {
                // Any exception clears stored credentials and all sessions, alerts the user, then
                // opens registration. This includes a failed date parse or a failed decode.
                if (CredentialServiceBc.DoCredentialsExist())
                {
                    CredentialServiceBc.DeleteCredentials();
                }

                new SessionBc().DeleteAll();

                await DisplayAlert("Informação", "Ocorreu um erro ao validar o código, por favor tente mais tarde", "OK");

                MasterDetailPage masterDetailPage = new MasterDetailPage()
                {
                    Master = new MasterPage(),
                    Detail = new NavigationPage(new Registration()),
                    IsPresented = false,
                    IsGestureEnabled = true
                };

                Navigation.PushModalAsync(masterDetailPage);
            }
        }

        /// <summary>
        /// Error callback for OTP validation: restores the form and alerts with the given message.
        /// The inline error label is made visible but keeps whatever text it already had.
        /// </summary>
        private void GeneralErrorAction(string message)
        {
            _activityIndicator.IsVisible = false;
            _btnValidate.IsVisible = true;
            _entryOtpCode.IsEnabled = true;

            _lblErrorMesg.IsVisible = true;

            DisplayAlert("Informação", message, "OK");
        }

        /// <summary>
        /// Error callback for the resource, app registration and push calls: restores the form
        /// first. For code "401" it silently removes credentials and sessions; for any other code
        /// it alerts with the result message.
        /// </summary>
        private void UnauthorizedAction(IxteNo.Model.Service.Result result)
        {
            _activityIndicator.IsVisible = false;
            _btnValidate.IsVisible = true;
            _entryOtpCode.IsEnabled = true;
            _lblErrorMesg.IsVisible = true;

            if (result.Code == "401")
            {
                if (CredentialServiceBc.DoCredentialsExist())
                {
                    CredentialServiceBc.DeleteCredentials();
                }

                new SessionBc().DeleteAll();
            }
            else
            {
                DisplayAlert("Informação", result.Message, "OK");
                return;
            }
        }

        /// <summary>
        /// Builds the page tree: the shared logo header and title on a blue background, then a
        /// white stack holding the heading, code entry, error label, spinner and validate button in
        /// that order.
        /// </summary>
        private View LayoutBuilder()
        {
            Label labelHeader = new Label()
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                Margin = new Thickness(0, 30, 0, 0),
                TextColor = Color.FromHex("#3c5dbc"),
                Text = "Dados da Chave Móvel Digital"
            };

            _entryOtpCode.Placeholder = "Introduza o código de segurança";
            _entryOtpCode.HorizontalTextAlignment = TextAlignment.Center;
            _entryOtpCode.WidthRequest = 50;
            _entryOtpCode.Margin = new Thickness(20, 30, 20, 0);
            _entryOtpCode.Keyboard = Keyboard.Numeric;
            _entryOtpCode.StyleId = "border";

            // Caps the code at 10 characters by dropping the last one. Setting Text raises
            // TextChanged again, so an 11-character value becomes 10, and a pasted 12-character
            // value is trimmed in two passes.
            _entryOtpCode.TextChanged += (object sender, TextChangedEventArgs args) =>
            {
                var lenghtOtp = _entryOtpCode.Text;
                if (lenghtOtp.Length > 10)
                {
                    lenghtOtp = lenghtOtp.Remove(lenghtOtp.Length - 1);
                    _entryOtpCode.Text = lenghtOtp;
                }
            };

            _lblErrorMesg.Margin = new Thickness(25, 0, 0, 0);
            _lblErrorMesg.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            _lblErrorMesg.TextColor = Color.Red;

            _btnValidate.Text = "Validar";
            _btnValidate.Margin = 30;
            _btnValidate.HorizontalOptions = LayoutOptions.FillAndExpand;
            // EndAndExpand places the button towards the bottom of the white stack.
            _btnValidate.VerticalOptions = LayoutOptions.EndAndExpand;
            _btnValidate.BackgroundColor = Color.FromHex("#3c5dbc");
            _btnValidate.BorderRadius = 0;
            _btnValidate.TextColor = Color.White;
            _btnValidate.HeightRequest = 75;
            _btnValidate.Clicked += OnButtonClickedValidateOtpFa;

            AppHeader appHeader = new AppHeader();

            View logoHeader = appHeader.EldeVanHeader(false, false);
            View pageTitle = appHeader.PageTitle("AUTENTICAÇÃO", false);

            _activityIndicator.Color = Color.FromHex("#3c5dbc");
            _activityIndicator.IsRunning = true;
            _activityIndicator.IsVisible = false;
            _activityIndicator.Margin = 30;

            StackLayout layoutStack = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                BackgroundColor = Color.FromHex("#3c5dbc"),
                Children =
                {
                    logoHeader, pageTitle,
                    new StackLayout() {
                        BackgroundColor = Color.White,
                        Children = {
                            labelHeader,
                            _entryOtpCode,
                            _lblErrorMesg,
                            _activityIndicator,
                            _btnValidate
                        }
                    }
                }
            };

            // On iOS the safe-area insets become the padding, with 25 added on top; for example, a
            // top inset of 44 gives 69.
            if (Device.RuntimePlatform == Device.iOS)
            {
                Thickness safeInsets = this.On<iOS>().SafeAreaInsets();
                safeInsets.Top += 25;
                layoutStack.Padding = safeInsets;
            }

            return layoutStack;
        }

        /// <summary>
        /// Always returns true, so the back button never pops this page. If the user is not
        /// authenticated, registration is pushed modally instead.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if(!_sessionBc.CheckUserAuthentication())
            {
                Navigation.PushModalAsync(new Registration());
            }

            return true;

        }
    }
}
