/*
 * Serves as the app's login page. On construction it either sends an already authenticated user to
 * another page or, when no user is authenticated, builds a form for a phone prefix, a phone number
 * and a PIN. For an authenticated user it renews an expired secret key when online, then picks the
 * next page from a stored push-notification record or falls back to an online or offline OTP page.
 * A session that cannot be kept is wiped and a fresh instance of this page is pushed. On the form,
 * the button handler validates input, normalizes the prefix and starts an asynchronous
 * authentication whose result code picks the next page or an error text, with the spinner and
 * button as shared UI state that each error path restores.
 */
using System;
using System.Globalization;
using IxteNo.Business.Management;
using IxteNo.Common.Validations;
using IxteNo.Data.Components.Repository;
using IxteNo.Mobile.CustomRenderer;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using SessionBc = IxteNo.Business.Management.SessionBc;

namespace IxteNo.Mobile.Views
{
    /// <summary>
    /// The page is built in code: there is no InitializeComponent call, and Content is assigned
    /// only from LayoutBuilder when no authenticated session exists.
    /// </summary>
    public class Registration : ContentPage
    {
        /// <summary>
        /// The entries and error labels are created in ScrollContent, so they stay null when the
        /// constructor navigates away without building the form.
        /// </summary>
        private CustomEntry    _entryPassword { get; set; }
        private CustomEntry    _entryUsername { get; set; }
        private CustomEntry _entryPhoneNumber { get; set; }
        private Label          _lblErrorPassword { get; set; }
        private Label          _lblErrorUsername { get; set; }
        /// <summary>
        /// Shared instance used for the authentication and secret key checks; other paths construct
        /// a separate SessionBc for reads and deletes.
        /// </summary>
        private SessionBc _sessionBc = new SessionBc();
        private JwtAuthenticationBc _jwtAuthenticationBc = new JwtAuthenticationBc();
        
        
        /// <summary>
        /// Writes the renewed secret key and its expiration back to the stored session.
        /// </summary>
        private SessionRepository _sessionRepository = new SessionRepository();
        /// <summary>
        /// Keeps the process id from an authentication response: updated when a row already exists,
        /// inserted otherwise.
        /// </summary>
        private JwtAuthenticationRepository _jwtAuthenticationRepository = new JwtAuthenticationRepository();

        /// <summary>
        /// The indicator and button are created at field initialization rather than in
        /// ScrollContent, so callbacks such as UnauthorizedAction can toggle them even when the
        /// form was never built.
        /// </summary>
        private ActivityIndicator _activityIndicator = new ActivityIndicator();
        private Button _buttonNext = new Button();
        
        /// <summary>
        /// Connectivity is read once in the constructor; the button handler queries Connectivity
        /// again and does not read this field.
        /// </summary>
        private Boolean _isDeviceConnected = false;
        
        public Registration()
        {
            try
            {
                // The page draws its own header in LayoutBuilder, so the navigation bar is hidden.
                NavigationPage.SetHasNavigationBar(this, false);
                // The indicator stays running and is shown or hidden through IsVisible alone;
                // ScrollContent sets the same values again.
                _activityIndicator.IsRunning = true;
                _activityIndicator.IsVisible = false;

                ///Check device connectivity
                _isDeviceConnected = Connectivity.NetworkAccess == NetworkAccess.Internet;
            
                ///Check if the user is authenticated
                if (_sessionBc.CheckUserAuthentication())
                {
                    // Read once before the online/offline split; it may be null, and both
                    // notification checks test for that before reading its flags.
                    var miscellaneous = new MiscellaneousBc().Get();
                
                    if (_isDeviceConnected) //Device is connected
                    {
                        ///Verify token expiration date
                        if (!_sessionBc.CheckSecretKeyExpirationDate())
                        {
                            // UnauthorizedAction is the callback here; on a 401 result it deletes
                            // stored credentials and the session.
                            var response = _sessionBc.GenerateSecretKey(UnauthorizedAction);
                            // A null response skips both branches and continues to the
                            // notification routing below with the existing key.
                            if (response != null)
                            {
                                // Status code "3" is the only one treated as success; any other
                                // code wipes credentials and session and restarts registration.
                                if (response.StatusCode.Code == "3")
                                {
                                    var session = _sessionBc.Get();
                                    session.SecretKey = response.SecretKey;
                                    // The expiration text must match dd-MM-yyyy HH:mm:ss exactly
                                    // under the invariant culture; any other shape throws
                                    // FormatException, which the outer catch turns into a session
                                    // wipe and a fresh Registration.
                                    session.SecretKeyDate = DateTime.ParseExact(response.SecretKeyExpirationDate, "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                                    session.IsAuthenticated = true;
                                    _sessionRepository.Update(session);
                                }
                                else //Erro
                                {
                                    //Verificar se existe credenciais no Keychain/Keystore encriptadas, e apagar
                                    if (CredentialServiceBc.DoCredentialsExist())
                                    {
                                        // Stored credentials are deleted only when they exist.
                                        CredentialServiceBc.DeleteCredentials();
                                    }
                                    
                                    //Eliminar registo da sessão
	                                new SessionBc().DeleteAll();
	                                
	                                // The current modal is removed, then a master-detail page
	                                // whose detail is a new Registration is pushed; that new
	                                // instance runs this constructor again after the session rows
	                                // are deleted.
	                                Application.Current.MainPage.Navigation.PopModalAsync();
	                                var masterDetailpage = new MasterDetailPage
	                                {
		                                Master = new MasterPage {},
		                                Detail = new NavigationPage(new Registration()),
		                                IsPresented = false,
		                                IsGestureEnabled = true
	                                };
	                                Navigation.PushModalAsync(masterDetailpage);
	                                // Returning here keeps the notification routing below from
	                                // pushing a second page.
	                                return;
                                }
                            }
                        }

                        // Routing to a notification page needs all three: a stored record, its
                        // pending flag, and App.PushNotificationClickEvent set; otherwise the else
                        // branch opens the online OTP page. A pending notification of any other
                        // type pushes no page.
                        if ((miscellaneous != null) && miscellaneous.IsPushNotification && App.PushNotificationClickEvent)
                        {
                            //Push notification relacionado com o OTP
                            if (miscellaneous.PushNotificationType == Model.Enum.PushNotificationType.OnlineOtp)
                            { 
                                // On Android the current modal is popped before the new one is
                                // pushed; on other platforms the new page is stacked on top of it.
                                if (Device.RuntimePlatform == "Android")
                                {
                                    Application.Current.MainPage.Navigation.PopModalAsync();
                                }

                                var masterDetailpageOnline = new MasterDetailPage
                                {
                                    Master = new MasterPage {},
                                    Detail = new NavigationPage(new OtpCodeOnline()),
                                    IsPresented = false,
                                    IsGestureEnabled = true
                                };
                                this.Navigation.PushModalAsync(masterDetailpageOnline);
                            }
                            //Push notification relacionado com uma autorização
                            else if (miscellaneous.PushNotificationType == Model.Enum.PushNotificationType.Authorization)
                            { 
                                // The pending flag is cleared and saved before the lookup, so a
                                // later construction of this page does not route the same
                                // notification again.
                                miscellaneous.IsPushNotification = false;
                                new MiscellaneousBc().Update(miscellaneous);
                                
                                var session = new SessionBc().Get();
                                // Looks up the authorization by the request number stored with the
                                // notification, using the session's JSON Web Token; its
                                // Authorization property seeds ManageAuthorizationsPage below.
                                var responseAuth = new AuthorizationServiceBc().GetAuthorizationByRequestNumber(session.JsonWebToken, miscellaneous.PushNotificationRequestNumber, new Action<Model.Service.Result>(UnauthorizedAction));
                                
                                if (Device.RuntimePlatform == "Android")
                                {
                                    Application.Current.MainPage.Navigation.PopModalAsync();
                                }
                                // The detail page receives responseAuth.Authorization, so the
                                // lookup result must be non-null when this runs; an exception here
                                // lands in the outer catch.
                                var masterDetailpageAuthorizations = new MasterDetailPage
                                {
                                    Master = new MasterPage {},
                                    Detail = new NavigationPage(new ManageAuthorizationsPage(responseAuth.Authorization)),
                                    IsPresented = false,
                                    IsGestureEnabled = true
                                };
                                Navigation.PushModalAsync(masterDetailpageAuthorizations);
                            }
                        }
                        else
                        {
                            //Se não houver uma notificação, redirecionar para o ecrã de otp online
                            if (Device.RuntimePlatform == "Android")
                            {
                                // The same Android-only pop as above precedes the push of the
                                // default online OTP page.
                                Application.Current.MainPage.Navigation.PopModalAsync();
                            }

                            var masterDetailpageOnlinePage = new MasterDetailPage
                            {
                                Master = new MasterPage {},
                                Detail = new NavigationPage(new OtpCodeOnlinePage()),
                                IsPresented = false,
                                IsGestureEnabled = true
                            };
                            this.Navigation.PushModalAsync(masterDetailpageOnlinePage);
                        }
                    }
                    else //Device is offline
                    {
                        // Offline, an expired secret key cannot be renewed, so when the check
                        // fails the credentials and session are wiped and registration restarts.
                        if (!_sessionBc.CheckSecretKeyExpirationDate())
                        {
	                        //Verificar se existe credenciais no Keychain/Keystore encriptadas, e apagar
	                        if (CredentialServiceBc.DoCredentialsExist())
	                        {
		                        CredentialServiceBc.DeleteCredentials();
	                        }
	                                    
	                        //Eliminar registo da sessão
	                        new SessionBc().DeleteAll();
	                                
	                        Application.Current.MainPage.Navigation.PopModalAsync();
	                        var masterDetailpage = new MasterDetailPage
	                        {
		                        Master = new MasterPage {},
		                        Detail = new NavigationPage(new Registration()),
		                        IsPresented = false,
		                        IsGestureEnabled = true
	                        };
	                        Navigation.PushModalAsync(masterDetailpage);
                        }
                        else //Notifications
                        {
                            // Same three conditions as the online routing; here the targets are
                            // the offline OTP page and the pending authorizations list.
                            if (miscellaneous != null && miscellaneous.IsPushNotification && App.PushNotificationClickEvent)
                            {
                                //Push notification relacionado com o OTP
                                if (miscellaneous.PushNotificationType == Model.Enum.PushNotificationType.OnlineOtp)
                                { 
                                    // Clearing and saving the flag first keeps the notification
                                    // from being routed again.
                                    miscellaneous.IsPushNotification = false;
                                    new MiscellaneousBc().Update(miscellaneous);
                                    if (Device.RuntimePlatform == "Android")
                                    {
                                        Application.Current.MainPage.Navigation.PopModalAsync();
                                    }
                                    var masterDetailpageOfflineOtp = new MasterDetailPage
                                    {
                                        Master = new MasterPage {},
                                        Detail = new NavigationPage(new OtpCodeOffline()),
                                        IsPresented = false,
                                        IsGestureEnabled = true
                                    };
                                    this.Navigation.PushModalAsync(masterDetailpageOfflineOtp);
                                }
                                //Push notification relacionado com uma autorização
                                else if (miscellaneous.PushNotificationType == Model.Enum.PushNotificationType.Authorization)
                                { 
                                    // The authorization case opens the pending list rather than
                                    // fetching a single authorization, since no network call is
                                    // made offline.
                                    miscellaneous.IsPushNotification = false;
                                    new MiscellaneousBc().Update(miscellaneous);
                                    if (Device.RuntimePlatform == "Android")
                                    {
                                        Application.Current.MainPage.Navigation.PopModalAsync();
                                    }
                                    var masterDetailpagePendingAuthorizations = new MasterDetailPage
                                    {
                                        Master = new MasterPage {},
                                        Detail = new NavigationPage(new PendingAuthorizationsPage(true)),
                                        IsPresented = false,
                                        IsGestureEnabled = true
                                    };
                                    this.Navigation.PushModalAsync(masterDetailpagePendingAuthorizations);
                                }
                            }
                            else
                            {
                                // With no routable notification, the offline OTP page is the
                                // default target.
                                if (Device.RuntimePlatform == "Android")
                                {
                                    Application.Current.MainPage.Navigation.PopModalAsync();
                                }
                                var masterDetailpageOfflinePage = new MasterDetailPage
                                {
                                    Master = new MasterPage {},
                                    Detail = new NavigationPage(new OtpCodeOfflinePage()),
                                    IsPresented = false,
                                    IsGestureEnabled = true
                                };
                                this.Navigation.PushModalAsync(masterDetailpageOfflinePage);
                            }
                        }
                    }
                }
                else
                {
                   // Only a user without an authenticated session gets the form; every other
                   // branch navigates away and leaves Content unset.
                   Content = LayoutBuilder();
                }
            }
            catch (Exception)
            {
	            // Any exception in the routing above, such as a failed date parse, deletes the
	            // session rows and pushes a fresh Registration, which then builds the form.
	            new SessionBc().DeleteAll();
	            Application.Current.MainPage.Navigation.PopModalAsync();
	            var masterDetailpage = new MasterDetailPage
	            {
		            Master = new MasterPage {},
		            Detail = new NavigationPage(new Registration()),
		            IsPresented = false,
		            IsGestureEnabled = true
	            };
	            this.Navigation.PushModalAsync(masterDetailpage);
            }
        }

        /// <summary>
        /// Handles the Autenticar button. Validates in order prefix, phone number, PIN, stopping at
        /// the first failure; then, if online, normalizes the prefix, creates the app fingerprint
        /// and hands off to AuthenticateFa.
        /// </summary>
        protected async void OnButtonClickedAuthenticateFa(object sender, EventArgs e)
        {
            // Both error labels are hidden first so that only a message from this attempt is
            // shown.
            _lblErrorUsername.IsVisible = false;
            _lblErrorPassword.IsVisible = false;

            // Prefix and phone number errors share the username label; the PIN error has its own
            // label.
            if (!ParamValidation.Prefix(_entryUsername.Text))
            {
                _lblErrorUsername.IsVisible = true;
                _lblErrorUsername.Text = "O indicativo é inválido";
                return;
            }

            if (!ParamValidation.PhoneNumber(_entryPhoneNumber.Text))
            {
                _lblErrorUsername.IsVisible = true;
                _lblErrorUsername.Text = "O campo número de telemóvel é inválido";
                return;
            }

            if (!ParamValidation.Pin(_entryPassword.Text))
            {
                _lblErrorPassword.IsVisible = true;
                // The TextChanged handler in ScrollContent caps the PIN at 8 characters; the lower
                // bound is enforced only by ParamValidation.Pin.
                _lblErrorPassword.Text = "PIN inválido. Deve inserir um PIN entre 4 e 8 dígitos.";
                return;
            }

            // Hiding the button blocks repeated taps while the request runs;
            // AuthenticateFaErrorAction, GeneralErrorAction and UnauthorizedAction make it visible
            // again.
            _buttonNext.IsVisible = false;
            _activityIndicator.IsRunning = true;
            _activityIndicator.IsVisible = true;
            
            // Connectivity is checked live here rather than through _isDeviceConnected.
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                // Normalizes the prefix to a leading plus: "00351" becomes "+351", "351" becomes
                // "+351", and "+351" is kept as typed.
                var prefix = "";
                
                if (_entryUsername.Text.StartsWith("00"))
                {
                    // Drops the two leading zeros and puts "+" in their place.
                    prefix = "+" + _entryUsername.Text.Substring(2);
                }
                else if (!_entryUsername.Text.StartsWith("+"))
                {
                    prefix = "+" + _entryUsername.Text;
                }
                else
                {
                    prefix = _entryUsername.Text;
                }

                try
                {
                    // A failure here only shows an alert with an empty message; authentication
                    // still proceeds afterwards.
                    AppFingerprintBc.CreateFingerprint(); 
                }
                catch (Exception)
                {
                    await DisplayAlert("Erro", "", "Ok");
                }

                // The username sent to the service is the normalized prefix, one space, then the
                // phone number text. AuthenticateFa is async void, so this handler returns at once
                // and the spinner stays until a result or callback resets it.
                AuthenticateFa(prefix+" "+_entryPhoneNumber.Text, _entryPassword.Text);
            }
            else
            {
                // Offline, the UI is restored and the user is told to restart the app online.
                _activityIndicator.IsVisible = false;
                _activityIndicator.IsRunning = false;
                _buttonNext.IsVisible = true;
                DisplayAlert("Informação", "Esta funcionalidade requer ligação à Internet, por favor reinicie a aplicação em modo online", "OK");
            }
        }
        
        /// <summary>
        /// Awaits the authentication call, then maps Result.Code to an action: "200" and "819"
        /// store the process id and push the next page, known failure codes set a specific message
        /// in the username error label, and unknown codes or a null response get the generic
        /// message.
        /// </summary>
        private async void AuthenticateFa(string username, string password)
        {
            // GeneralErrorAction is the service's error callback; it restores the button and shows
            // the message in an alert.
            var authenticateFaResponse = await _jwtAuthenticationBc.AuthenticateFa(username, password, new Action<string>(GeneralErrorAction));
            
            if (authenticateFaResponse != null)
            {
                if (authenticateFaResponse.Result.Code == "200") //200
                {
                    // Keeps the process id in the repository, updating when a row exists and
                    // inserting otherwise.
                    if (_jwtAuthenticationRepository.HasAny())
                    {
                        _jwtAuthenticationRepository.Update(authenticateFaResponse.ProcessId);   
                    }
                    else
                    {
                        _jwtAuthenticationRepository.Insert(authenticateFaResponse.ProcessId);
                    }

                    // Username and password are passed on to the OTP confirmation page; no UI
                    // reset runs on this path, so the spinner stays visible beneath the modal.
                    await Navigation.PushModalAsync(new ConfirmOtpCode(username, password));
                }
                else if (authenticateFaResponse.Result.Code == "900" ||
                         authenticateFaResponse.Result.Code == "500" ||
                         authenticateFaResponse.Result.Code == "1") ///General
                {
	                // Codes "900", "500" and "1" share the generic message that also covers
	                // unknown codes and a null response.
	                AuthenticateFaErrorAction("Algo correu mal, por favor tente mais tarde");
                }
                else if (authenticateFaResponse.Result.Code == "2") //General
                {
	                AuthenticateFaErrorAction("Os campos não podem estar vazios");
                }
                else if (authenticateFaResponse.Result.Code == "5" || authenticateFaResponse.Result.Code == "703") //PIN
                {
	                AuthenticateFaErrorAction("O pin introduzido está inválido");
                }
                else if (authenticateFaResponse.Result.Code == "6") //Telemovel
                {
	                AuthenticateFaErrorAction("O número de telemóvel introduzido está inválido");
                }
                else if (authenticateFaResponse.Result.Code == "4")
                {
                    AuthenticateFaErrorAction("Registo inexistente na CMD");
                }

                else if (authenticateFaResponse.Result.Code == "819") //Pin temporário
                {
                    // Code "819" restores the button and shows the username error label with empty
                    // text before alerting the user.
                    _activityIndicator.IsVisible = false;
                    _activityIndicator.IsRunning = false;
                    _buttonNext.IsVisible = true;
                    _lblErrorUsername.IsVisible = true;
                    _lblErrorUsername.Text = "";
                    DisplayAlert("Informação", "A sua CMD tem pin temporário. Deverá realizar a sua primeira autenticação no portal https://eportugal.gov.pt.", "Ok");
                    // Stores the process id exactly as the "200" branch does, so the temporary-PIN
                    // page that follows is given the same state.
                    if (_jwtAuthenticationRepository.HasAny()) _jwtAuthenticationRepository.Update(authenticateFaResponse.ProcessId); else _jwtAuthenticationRepository.Insert(authenticateFaResponse.ProcessId);
                    // The temporary-PIN page receives only the normalized username, not the PIN.
                    await Navigation.PushModalAsync(new ChangeTemporaryPinPage(username));
                }
                else
                {
	                AuthenticateFaErrorAction("Algo correu mal, por favor tente mais tarde");
                }
            }
            else
            {
	            AuthenticateFaErrorAction("Algo correu mal, por favor tente mais tarde");
            }
        }

        /// <summary>
        /// Restores the button and spinner, then shows the service's message in an alert; passed as
        /// callback to AuthenticateFa.
        /// </summary>
        private void GeneralErrorAction(string message)
        {
            _activityIndicator.IsVisible = false;
            _activityIndicator.IsRunning = false;
            _buttonNext.IsVisible = true;
            DisplayAlert("Informação", message, "OK");
        }
        
        /// <summary>
        /// Callback for session-bound service calls. Always restores the button; a "401" code
        /// silently deletes stored credentials and the session, any other code shows result.Message
        /// in an alert.
        /// </summary>
        private void UnauthorizedAction(Model.Service.Result result)
        {
            _activityIndicator.IsVisible = false;
            _activityIndicator.IsRunning = false;
            _buttonNext.IsVisible = true;
            
            if (result.Code == "401")
            {
                //Verificar se existe credenciais no Keychain/Keystore encriptadas, e apagar
                if (CredentialServiceBc.DoCredentialsExist())
                {
                    CredentialServiceBc.DeleteCredentials();
                }
                    
                //Eliminar registo da sessão
                new SessionBc().DeleteAll();
            }
            else
            {
                DisplayAlert("Informação", result.Message, "OK");
            }
        }
        
        /// <summary>
        /// Restores the button and spinner and shows the message under the prefix and phone fields,
        /// the same label used by input validation.
        /// </summary>
        private void AuthenticateFaErrorAction(string errorMessage)
        {
            _activityIndicator.IsVisible = false;
            _activityIndicator.IsRunning = false;
            _buttonNext.IsVisible = true;
            
            _lblErrorUsername.IsVisible = true;
            _lblErrorUsername.Text = errorMessage;
        }

        /// <summary>
        /// Stacks the app header, the page title and the scrollable form on a blue background,
        /// padding it on iOS to clear the safe area.
        /// </summary>
        private View LayoutBuilder()
        {
            var appHeader         = new AppHeader();
            var header            = appHeader.EldeVanHeader(false, false);
            var headerTitle       = appHeader.PageTitle("AUTENTICAÇÃO", false);

            var stackCreation = new StackLayout
            {
                Spacing           = 0,
                VerticalOptions   = LayoutOptions.Start,
                Orientation       = StackOrientation.Vertical
            };
            stackCreation.Children.Add(header);
            stackCreation.Children.Add(headerTitle);
            stackCreation.Children.Add(ScrollContent());
            stackCreation.BackgroundColor = Color.FromHex("#3c5dbc");

            var cStack = stackCreation;
            if (Device.RuntimePlatform == "iOS")  
            {
                // SafeAreaInsets returns a Thickness, which is a struct, so adding 25 changes only
                // this copy before it becomes Padding; a top inset of 44 becomes 69.
                var safeInsets = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<iOS>());  
                safeInsets.Top += 25;  
                cStack.Padding     = safeInsets;
            }
            return cStack;
        }
        
        /// <summary>
        /// Creates the form controls, assigns them to the fields the click handler reads, wires the
        /// button and returns them inside nested scroll views.
        /// </summary>
        private View ScrollContent()
        {
            //Labels
            var labelLoginData     = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                TextColor   = Color.FromHex("#3c5dbc"),
                FontSize    = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                Margin      = new Thickness(0, 30, 0, 0),
                Text = "Dados da Chave Móvel Digital",
            };
            var labelTitlePrefix   = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 60,
                FontSize    = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                Margin      = new Thickness(23, 30, 20, 0),
                Text = "Prefixo"
            };
            var labelTitlePhoneNumber   = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize    = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                Margin      = new Thickness(0, 30, 20, 0),
                Text = "Número de telemóvel"
            };
            
            // The prefix entry starts with "+351" as both text and placeholder; the click handler
            // normalizes whatever form the user leaves in it.
            _entryUsername = new CustomEntry
            {
                Keyboard    = Keyboard.Telephone,
                Placeholder = "+351",
                Margin      = new Thickness(20, 0, 0, 20),
                WidthRequest = 80,
                StyleId     = "border",
                Text = "+351"
            };
            _entryPhoneNumber = new CustomEntry
            {
                Keyboard    = Keyboard.Numeric,
                StyleId     = "border",
                Margin      = new Thickness(10, 0, 20, 20)
            };
            
            // Shared error label for the prefix, phone number and service-result messages.
            _lblErrorUsername = new Label
            {
                Margin      = new Thickness(25, 0, 0, 20),
                FontSize    = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                TextColor   = Color.Red,
            };
            
            var labelTitlePassword = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                FontSize    = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                Margin      = new Thickness(23, 0, 20, 0),
                Text = "PIN"
            };
            _entryPassword = new CustomEntry
            {
                Keyboard    = Keyboard.Numeric,
                IsPassword  = true,
                StyleId     = "border",
                Margin      = new Thickness(20, 0, 20, 0)
            };
            // Caps the PIN at 8 characters by removing the last character whenever the text grows
            // past 8.
            _entryPassword.TextChanged += (sender, args) =>
            {
                var getText = _entryPassword.Text;
                // Setting Text raises TextChanged again, so a pasted 10-character value is trimmed
                // to 9 and then to 8 over two passes.
                if (getText.Length > 8)
                {
                    getText = getText.Remove(getText.Length - 1);
                    _entryPassword.Text = getText;
                }
            };
            _lblErrorPassword = new Label
            {
                Margin       = new Thickness(25, 0, 0, 0),
                FontSize     = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                TextColor    = Color.Red
            };

            // Auto rows size to their content; the star columns split the width 7:22, so a
            // 290-unit-wide grid gives 70 to the prefix column and 220 to the phone number column.
            var loginGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition {Height = new GridLength(7, GridUnitType.Auto)},
                    new RowDefinition {Height = new GridLength(22, GridUnitType.Auto)},
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition {Width = new GridLength(7, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(22, GridUnitType.Star)}
                },
            };
            // Arguments are column then row: titles on row 0, entries on row 1.
            loginGrid.Children.Add(labelTitlePrefix, 0, 0);
            loginGrid.Children.Add(labelTitlePhoneNumber, 1, 0);
            loginGrid.Children.Add(_entryUsername, 0, 1);
            loginGrid.Children.Add(_entryPhoneNumber, 1, 1);

            // Same running-but-hidden setup as the constructor; only IsVisible is toggled later.
            _activityIndicator.Color = Color.FromHex("#3c5dbc");
            _activityIndicator.IsRunning = true;
            _activityIndicator.IsVisible = false;
            _activityIndicator.Margin = 30;
            
            _buttonNext.Text = "Autenticar";
            _buttonNext.Margin = 30;
            _buttonNext.HorizontalOptions = LayoutOptions.FillAndExpand;
            _buttonNext.VerticalOptions = LayoutOptions.EndAndExpand;
            _buttonNext.BackgroundColor = Color.FromHex("#3c5dbc");
            _buttonNext.BorderRadius = 0;
            _buttonNext.TextColor = Color.White;
            // Device.OnPlatform takes iOS, Android and Windows Phone values in that order, giving
            // 50 on iOS and 75 elsewhere.
            _buttonNext.HeightRequest = Device.OnPlatform(50, 75, 75);
            
            // The handler reads _entryUsername, _entryPhoneNumber and _entryPassword, which are
            // assigned above before the button can be tapped.
            _buttonNext.Clicked += OnButtonClickedAuthenticateFa;
            
            // The outer scroll view stacks four inner scroll views: the section title, a
            // horizontal stack with no children, the prefix and phone grid, and the PIN block with
            // errors, spinner and button.
            var content = new ScrollView
            {
                BackgroundColor = Color.White,
                Content =
                    new StackLayout
                    {
                        Spacing = 0,
                        VerticalOptions = LayoutOptions.Start,
                        Orientation = StackOrientation.Vertical,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Children =
                        {
                            new ScrollView
                            {
                                Orientation = ScrollOrientation.Vertical,
                                Content = new StackLayout
                                {
                                    Orientation = StackOrientation.Vertical,
                                    Children =
                                    {
                                        labelLoginData
                                    }
                                }
                            },
                            
                            new ScrollView
                            {
                                Orientation = ScrollOrientation.Vertical,
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                Content = new StackLayout
                                {
                                    Orientation = StackOrientation.Horizontal,
                                    HorizontalOptions = LayoutOptions.Fill,
                                    Children =
                                    {
                                    }
                                }
                            },
                            
                            new ScrollView
                            {
                                Content =
                                    new StackLayout
                                    {
                                        Orientation = StackOrientation.Horizontal,
                                        Children =
                                        {
                                            loginGrid
                                        }
                                    }
                            },
                            
                            new ScrollView
                            {
                                Orientation = ScrollOrientation.Vertical,
                                Content =
                                    new StackLayout
                                    {
                                        Orientation = StackOrientation.Vertical,
                                        Children =
                                        {
                                            _lblErrorUsername,
                                            labelTitlePassword,
                                            _entryPassword,
                                            _lblErrorPassword,
                                            _activityIndicator, 
                                            _buttonNext
                                        }
                                    }
                            }
                        }
                    }
            };
            return content;
        }
        /// <summary>
        /// Pops the current modal and returns true, so the platform's default back handling does
        /// not run as well.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync();
            return true;
        }
    }
}
