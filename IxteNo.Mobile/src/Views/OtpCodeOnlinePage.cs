/*
 * Shows the current one-time security code fetched from the server, counts down its five-minute
 * validity on a progress bar, and lists the user's pending authorizations underneath. The
 * constructor builds the whole view tree once through LayoutBuilder; OnAppearing then fetches a
 * fresh code and decides whether to show it or a code already stored through MiscellaneousBc.
 * Later codes are requested from the "Gerar" buttons through OnButtonClickedGenerateOtp,
 * CallServer, RunOtpResult, OtpResult and GetOtpOnline, and a 15-second block held in BtnBlocked
 * throttles those requests. GetOtpOnline also switches between a single generate button and a
 * generate-plus-biometric pair, and the biometric button sends the displayed code back for
 * validation. A 401 result from the services clears stored credentials and every session.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxteNo.Business.Management;
using IxteNo.Data.Context;
using IxteNo.Mobile.CustomRenderer;
using IxteNo.Mobile.Helpers;
using IxteNo.Mobile.Views.CustomViews;
using IxteNo.Model.AuthenticationService;
using IxteNo.Model.AuthorizationEntity;
using IxteNo.Model.AuthorizationService;
using IxteNo.Model.Service;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;


namespace IxteNo.Mobile.Views
{
    /// <summary>
    /// Page kept inside a NavigationPage that is the Detail of a MasterDetailPage; the hamburger
    /// handler and every navigation in this class depend on that nesting.
    /// </summary>
    public class OtpCodeOnlinePage : ContentPage
    {

        #region private Attributes
        private ProgressBar progressBar;
        private Frame BtnGenerateOtp { get; set; }
        private Frame BtnGenerateOtp2 { get; set; }
        /// <summary>
        /// Time of the latest OTP request made through OtpResult.
        /// </summary>
        private DateTime LastGeneratedOtp { get; set; }
        /// <summary>
        /// Time of the latest successful copy of the displayed code to the clipboard.
        /// </summary>
        private DateTime CopyClicked { get; set; }
        /// <summary>
        /// Start of the 15-second window during which the generate button stays disabled. It begins
        /// at construction and is reset by every OtpResult call; the progress-bar callback and
        /// CallServer both compare the current time against this value plus 15 seconds.
        /// </summary>
        private DateTime BtnBlocked { get; set; } = DateTime.Now;
        private Grid _gridForButtons { get; set; }
        private LayoutOptions _layoutOptions { get; set; }
        private StackLayout _teste { get; set; }
        private Frame BtnBiometricAuth { get; set; }
        private string testSamlId { get; set; }
        private string testMobileNumber { get; set; }
        #endregion

        #region Business Components
        private MobileApplicationBc _mobileApplicationBc = new MobileApplicationBc();
        private SessionBc _sessionBc = new SessionBc();
        private MiscellaneousBc _miscellaneousBc = new MiscellaneousBc();
        private AuthorizationServiceBc _authorizationServiceBc = new AuthorizationServiceBc();
        /// <summary>
        /// Replaced with a styled label inside LayoutBuilder, which copies only this instance's
        /// Text, so any text set before LayoutBuilder runs survives the swap.
        /// </summary>
        private Label _lblOtpCode = new Label();
        private Label _lblServiceProvider = new Label();
        /// <summary>
        /// _firstCycle and _firstRun form a small state machine in CallServer: the first two taps
        /// always request a code, and only later taps are throttled by BtnBlocked.
        /// </summary>
        private bool _firstCycle = true;
        private int _firstRun = 0;

        #endregion

        #region Constructor
        public OtpCodeOnlinePage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            // Must be set before LayoutBuilder runs, because the rebuilt label copies this text
            // and the 19-character waiting message triggers the small centred font there.
            _lblOtpCode.Text = "Por favor aguarde...";
            Content = LayoutBuilder();
            Content.BackgroundColor = Color.FromHex("#3c5dbc");
            // Hides the generate-plus-biometric pair so that only the single "Gerar" button shows
            // until GetOtpOnline decides otherwise. It can only run after LayoutBuilder, which is
            // where the field is assigned.
            _gridForButtons.IsVisible = false;
        }

        #endregion


        /// <summary>
        /// Runs on every appearance, requesting a fresh code first, then choosing what to show and
        /// persist. If no record is stored yet, the fresh code is inserted. If
        /// App.IsStartNewActivity is set, the flag is cleared and the fresh code is saved with a
        /// new five-minute expiry. Otherwise, a stored non-null code and provider name override the
        /// labels that GetOtpOnline just filled. Any exception leaves the page for a new
        /// MasterDetailPage showing Registration.
        /// </summary>
        protected override async void OnAppearing()
        {
            try
            {
                var miscellaneous = _miscellaneousBc.Get();

                // Awaited before the stored record is inspected, so the labels and button
                // visibility come from the server response even when the stored code wins below.
                string securityCode = (await GetOtpOnline());
                if (miscellaneous == null)
                {
                    _miscellaneousBc.Insert(securityCode);
                }
                else
                {
                    if(App.IsStartNewActivity == true)
                    {
                        App.IsStartNewActivity = false;
                        // The null second argument and the five-minute expiry match the
                        // progress-bar length of 300000 ms used for the countdown.
                        _miscellaneousBc.Update(securityCode,null,DateTime.Now.AddMinutes(5));
                    }
                    else
                    {
                        if (miscellaneous.SecurityCode != null)
                        {

                            this._lblOtpCode.FontSize = 35;
                            this._lblOtpCode.Text = miscellaneous.SecurityCode;

                            this._lblServiceProvider.Text = miscellaneous.ServiceProviderName;


                        }
                        else
                            _miscellaneousBc.Update(securityCode, null, DateTime.Now.AddMinutes(5));
                    }
                
                    
                }


            }
                catch (Exception)
            {
                    // Pops the current modal and pushes a fresh MasterDetailPage with Registration
                    // as its detail page; neither call is awaited.
                    Application.Current.MainPage.Navigation.PopModalAsync();

                    var masterDetailPage = new MasterDetailPage()
                    {
                        Master = new MasterPage(),
                        Detail = new NavigationPage(new Registration()),
                        IsPresented = false,
                        IsGestureEnabled = true
                    };
                        Navigation.PushModalAsync(masterDetailPage);
                }

        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }


        /// <summary>
        /// Tap handler shared by both "Gerar" frames. It restarts the five-minute countdown, greys
        /// out and disables the button, then either requests a code when internet access is
        /// reported or swaps the page for the offline OTP page. Any exception shows a "restart the
        /// application" alert.
        /// </summary>
        protected async void OnButtonClickedGenerateOtp(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Animate(name, callback, rate 1, length 300000, Linear) drives arg linearly from
                // 0 to 1 over five minutes. On each tick, once more than 15 seconds have passed
                // since BtnBlocked, the button is re-enabled and recoloured. When arg reaches 1,
                // the code label is blanked to "-" and the bar is reset to 0. For example, with
                // BtnBlocked at 10:00:00 the button comes back on the first tick after 10:00:15,
                // and the code clears at about 10:05:00.
                progressBar.Animate("SetProgress", arg => {

                    var dateTimeNow2 = DateTime.Now;

                    int result2 = DateTime.Compare(dateTimeNow2, BtnBlocked.AddSeconds(15));

                    if (result2 > 0 == true)
                    {
                        BtnGenerateOtp.IsEnabled = true;
                        BtnGenerateOtp.BackgroundColor = Color.FromHex("#3c5dbc");

                    }

                    if (arg >= 1)
                    {
                        arg = 0;
                        _lblOtpCode.Text = "-";
                        _lblOtpCode.FontSize = 70;
                        
                        BtnGenerateOtp.BackgroundColor = Color.FromHex("#3c5dbc");
                   
                    }
                    progressBar.Progress = arg;



                }, 1, 300000, Easing.Linear);



                // The lighter colour marks the disabled state; the animation tick above restores
                // the normal blue once the block expires.
                BtnGenerateOtp.BackgroundColor = Color.FromHex("#8a9dd6");

                BtnGenerateOtp.IsEnabled = false;
                // verify if there is connection
                var connectionState = Xamarin.Essentials.Connectivity.NetworkAccess;


                // Only NetworkAccess.Internet counts as online. Every other state, including
                // constrained or local-only access, leads to the offline page.
                switch (connectionState)
                {
                    case NetworkAccess.Internet:
                        CallServer();
                        break;
                    default:
                        Application.Current.MainPage.Navigation.PopModalAsync();

                        Navigation.PushModalAsync(new MasterDetailPage
                        {
                            Master = new MasterPage(),
                            Detail = new NavigationPage(new OtpCodeOffline()),
                            IsPresented = false,
                            IsGestureEnabled = true
                        });
                        break;
                }
            }
            catch
            {
                DisplayAlert("Informação", "Código indisponível, por favor reinicie a aplicação", "OK");
            }
        }

        /// <summary>
        /// Gets the Otp by calling server.
        /// </summary>
        /// <returns>The otp code for online.</returns>
        private async Task<string> GetOtpOnline()
        {
            var otpResponse = await _mobileApplicationBc.GetOtpOnline(UnauthorizedAction);
            if (otpResponse != null)
            {
                if (otpResponse.HasAuthenticationProcess == false)
                {
                    _lblOtpCode.FontSize = 35;
                    _lblOtpCode.Text = otpResponse.Otp;

                    _lblServiceProvider.Text = otpResponse.ServiceProvider;

                    if (_lblServiceProvider.Text != null && _lblServiceProvider.Text != "" && _lblServiceProvider.Text.Contains("Assinatura de documento:")==false)
                    {
                        BtnBiometricAuth.IsVisible = true;

                        BtnGenerateOtp.IsVisible = false;

                        _gridForButtons.IsVisible = true;
						if (otpResponse.isEIDASAuthentication == true)
						{
							BtnBiometricAuth.IsVisible = false;

							BtnGenerateOtp.IsVisible = true;

							_gridForButtons.IsVisible = false;
						}
					}
					else
					{
						BtnBiometricAuth.IsVisible = false;

						BtnGenerateOtp.IsVisible = true;

                        _gridForButtons.IsVisible = false;
                    }

                }

                // Returned whether or not the labels were updated, so callers still store the code
                // when an authentication process is pending.
                return otpResponse.Otp;
            }

            return null;


        }

        /// <summary>
        /// Requests a new otp from the server unless the generate button is still blocked.
        /// </summary>
        private void CallServer()
        {
            var dateTimeNow = DateTime.Now;

            int result = DateTime.Compare(dateTimeNow, BtnBlocked.AddSeconds(15));
            if (_firstCycle == true)
            {
                _firstCycle = false;
                _firstRun = 1;
                RunOtpResult();
            }
            else
            {
                if (_firstRun == 1)
                {
                    _firstRun = 2;
                    RunOtpResult();
                }
                else
                {
                    if (result > 0 == true && _firstRun == 2)
                    {
                        RunOtpResult();
                    }
                }
            }

        }

        /// <summary>
        /// async void wrapper so CallServer can start a request without awaiting it; any failure of
        /// OtpResult becomes an alert instead of an unobserved exception.
        /// </summary>
        private async void RunOtpResult()
        {
            try
            {
                await OtpResult();
            }
            catch
            {
                await DisplayAlert("Informação", "Código indisponível, por favor reinicie a aplicação", "OK");
            }
        }

        /// <summary>
        /// Requests a new otp, stores it and returns the state of the authentication process.
        /// </summary>
        /// <returns>Whether there is an authentication process.</returns>
        private async Task<Boolean> OtpResult()
        {
            BtnBlocked = DateTime.Now;
            LastGeneratedOtp = DateTime.Now;
            string securityCode = (await GetOtpOnline());

            _miscellaneousBc.Update(securityCode, null, DateTime.Now.AddMinutes(5));
            // Reads the response held by a freshly created MobileApplicationBc; when it is null,
            // the method reports true, treating the process as pending.
            var otpResponse = new MobileApplicationBc().getOtpResponse;



            // check state of authentication process
            if (otpResponse != null)
            {

                return otpResponse.HasAuthenticationProcess;

            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Copies whatever the code label currently shows when it is not blank or whitespace,
        /// confirms with an alert and records the time. Clipboard errors show an error alert
        /// instead.
        /// </summary>
        protected void OnCopyClick()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(_lblOtpCode.Text))
                {
                    ClipboardServiceBc.CopyToClipboard(_lblOtpCode.Text);
                    DisplayAlert("Informação", "Código Copiado", "OK");
                    CopyClicked = DateTime.Now;
                }
            }
            catch
            {
                DisplayAlert("Informação", "Erro ao copiar o código de segurança", "OK");
            }
        }

        /// <summary>
        /// Gets the authorization list
        /// </summary>
        /// <returns>The authorization list.</returns>
        private IEnumerable<Authorization> GetAuthorizationsList()
        {
            var authorizationService = _authorizationServiceBc.GetAuthorizationsList(AuthorizationServerErrorHandler);
            if (authorizationService != null)
            {
                if (authorizationService.Result.Code == "SUCCESS")
                    return authorizationService.Authorizations;
                else
                    return null;
            }

            return null;
        }

        /// <summary>
        /// Gets the pending authorization list
        /// </summary>
        /// <returns>The pending authorization list.</returns>
        private IEnumerable<Authorization> GetPendingAuthorizationList()
        {
              
            var authorizations = GetAuthorizationsList();
            if (authorizations != null)
            {
                Queue<Authorization> tempQueue = new Queue<Authorization>();
                if (authorizations != null)
                {
                    foreach (var authorization in authorizations)
                    {
                        if (authorization.AuthorizationRequests == null)
                            continue;

                        foreach (var authRequest in authorization.AuthorizationRequests)
                        {
                            if ((
                               authorization.InformationType.Code == "PHONE_AUTHENT"
                               && (authorization.IsReplyDeadlineExpired == false
                               && authorization.AuthorizationStatus.Code == "PENDING"))

                               ||
                               (authorization.InformationType.Code != "PHONE_AUTHENT"
                               && (authorization.IsReplyDeadlineExpired != true
                               && authorization.AuthorizationStatus.Code == "PENDING")

                               &&
                               (authRequest.RequestStatus.Code == "PROCESSING"
                               || authRequest.RequestStatus.Code == "ACCEPTED"
                               || authRequest.RequestStatus.Code == "REFUSED"))

                            )
                            {
                                tempQueue.Enqueue(authorization);
                                // Stops at the first matching request so that each authorization
                                // is queued at most once.
                                break;
                            }
                        }
                    }
                }



                if (tempQueue != null)
                {
                    return tempQueue;
                }
            }


            return null;


        }

        /// <summary>
        /// Layouts the builder.
        /// </summary>
        /// <returns>The builder.</returns>
        private View LayoutBuilder()
        {
            var header = new AppHeader();

            var tapHumburguer = new TapGestureRecognizer();
            tapHumburguer.Tapped += (s, e) =>
            {
                // Parent is the wrapping NavigationPage and its Parent the MasterDetailPage; the
                // cast fails if the page is shown any other way.
                var masterPage = (MasterDetailPage)this.Parent.Parent;
                masterPage.IsPresented = true;
            };
            header.hamburguerMenu.GestureRecognizers.Add(tapHumburguer);

            var loginGovHeader = header.EldeVanHeader(true, false);
            var pageTitle = header.PageTitle("CHAVE MÓVEL DIGITAL", false);

            var lblMainAuthCode = new Label
            {
                Text = "Código de Segurança",
                TextColor = Color.FromHex("#808080"),
                FontSize = 20,
                HorizontalOptions = LayoutOptions.Center
            };

            progressBar = new ProgressBar
            {
                WidthRequest = 400,
                HeightRequest = 20,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Progress = 0.1

            };
            // Same five-minute countdown as in OnButtonClickedGenerateOtp, started as soon as the
            // page is built so a freshly shown code also expires visually.
            progressBar.Animate("SetProgress", arg => {

                var dateTimeNow2 = DateTime.Now;

                int result2 = DateTime.Compare(dateTimeNow2, BtnBlocked.AddSeconds(15));

                if (result2 > 0 == true)
                {
                    BtnGenerateOtp.IsEnabled = true;
                    BtnGenerateOtp.BackgroundColor = Color.FromHex("#3c5dbc");

                }

                if (arg >= 1)
                {
                    arg = 0;
                    _lblOtpCode.Text = "-";
                    _lblOtpCode.FontSize = 70;

                    BtnGenerateOtp.BackgroundColor = Color.FromHex("#3c5dbc");

                }
                progressBar.Progress = arg;



            }, 1, 300000, Easing.Linear);


            _lblOtpCode = new Label
            {
                Text = _lblOtpCode.Text,
                TextColor = Color.FromHex("#3c5dbc"),
                HorizontalTextAlignment = TextAlignment.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions=LayoutOptions.FillAndExpand
            };

            // Tapping the code copies it.
            _lblOtpCode.GestureRecognizers.Add(new TapGestureRecognizer((sender) =>
            {
                OnCopyClick();                
            }));

            _lblServiceProvider = new Label
            {
                Text = _lblServiceProvider.Text,
                FontSize = PropertiesResource.ServiceProviderLabelFontSize(),
                TextColor = Color.FromHex("#808080"),
                HorizontalOptions = LayoutOptions.Center
            };


            BtnGenerateOtp = new Frame
            {
                Content = new Label { Text = "Gerar", VerticalTextAlignment = TextAlignment.Center, HorizontalTextAlignment = TextAlignment.Center, TextColor = Color.White },
                Padding = 0,
                BackgroundColor = Color.FromHex("#3c5dbc"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.FillAndExpand,
                CornerRadius = 0,
                IsVisible = true,
                Margin = 0,
                WidthRequest = 125
            };


            // One recognizer instance is shared by BtnGenerateOtp and BtnGenerateOtp2, so both
            // frames run the same generate handler.
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += OnButtonClickedGenerateOtp;
            BtnGenerateOtp.GestureRecognizers.Add(tapGestureRecognizer);

            BtnGenerateOtp2 = new Frame
            {
                Content = new Label { Text = "Gerar", VerticalTextAlignment = TextAlignment.Center, HorizontalTextAlignment = TextAlignment.Center, TextColor = Color.White },
                Padding = 0,
                BackgroundColor = Color.FromHex("#3c5dbc"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                CornerRadius = 10,
                IsVisible = true,
                Margin = 0,
                WidthRequest = 125

            };

            BtnGenerateOtp2.GestureRecognizers.Add(tapGestureRecognizer);


            var layoutOptions = new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Top, 0);

            // This first grid stacks the fingerprint image over the "Autenticar" label inside the
            // biometric frame. The field is reassigned further down, so only the later outer grid
            // is reachable through _gridForButtons afterwards.
            _gridForButtons = new Grid()
            {
                Padding = 0,
                Margin = 0,
                ColumnDefinitions =
                {

                    new ColumnDefinition { },

                },
                RowDefinitions = {
                    new RowDefinition {Height=new GridLength(1, GridUnitType.Star)},
                    new RowDefinition {Height=new GridLength(1, GridUnitType.Star)},

                },
                RowSpacing = 0,
                ColumnSpacing = 0,
            };




            _gridForButtons.Children.Add(new StackLayout
            {
                Children = {
                        
                    new Image
                        {
                            
                            Source="bio_small.png"
                        }
                     
                    },
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
            }, 0, 0);

            _gridForButtons.Children.Add(new StackLayout
            {
                Children = {
                        new Label
                        {
                            Text = "Autenticar",
                            TextColor =Color.White,
                            HorizontalTextAlignment=TextAlignment.Center,
                            VerticalTextAlignment=TextAlignment.Center,
                          
                        }

                    },
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
            }, 0, 1);


            var biometricAuthStack = new StackLayout()
            {

                Children = {
                        _gridForButtons
                    },
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,

            };


            BtnBiometricAuth = new Frame
            {
                Content = biometricAuthStack,

                BackgroundColor = Color.FromHex("#3c5dbc"),
                IsVisible = false,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                CornerRadius = 10,
                Padding = new Thickness(0, 5, 0, 5),
                WidthRequest = 125

            };




            var bioTapGestureRecognizer = new TapGestureRecognizer();
            bioTapGestureRecognizer.Tapped += OnBiometricAuthButtonClick;
            BtnBiometricAuth.GestureRecognizers.Add(bioTapGestureRecognizer);

            // Two equal columns holding BtnGenerateOtp2 (column 0) and BtnBiometricAuth (column
            // 1). This is the grid that the constructor and GetOtpOnline show or hide as the
            // generate-plus-biometric pair.
            _gridForButtons = new Grid
            {

                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Center,
                Padding = 0,
                ColumnDefinitions =
                {


                    new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) }


                },
                RowDefinitions = {
                    new RowDefinition {Height=new GridLength(1, GridUnitType.Star)},

                },
                RowSpacing = 0,
                ColumnSpacing = 15,
        

        };


            _gridForButtons.Children.Add(new StackLayout
            {
                IsClippedToBounds = true,
                Children =
                {

                    BtnGenerateOtp2
                },
                 VerticalOptions = LayoutOptions.FillAndExpand,
                 HorizontalOptions = LayoutOptions.Center

            }
          , 0, 1,0,1);

            _gridForButtons.Children.Add(new StackLayout
            {
                Children =
                {

                   BtnBiometricAuth
                }

            }
              , 1, 0);


            // Eight rows with weights 1, 0.5, 1, 0.5, 2.6, 1.9, 0.5 and 3, holding in order:
            // title, spacer, progress bar, spacer, code, provider, spacer and buttons. Every child
            // spans both columns.
            var grid = new Grid
            {


                Padding = 0,
                Margin = 0,
                ColumnDefinitions =
                {


                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }


                },
                RowDefinitions = {
                    new RowDefinition {Height=new GridLength(1, GridUnitType.Star)},
                    new RowDefinition {Height=new GridLength(0.5, GridUnitType.Star)},
                    new RowDefinition {Height=new GridLength(1, GridUnitType.Star)},
                    new RowDefinition {Height=new GridLength(0.5, GridUnitType.Star)},
                    new RowDefinition {Height=new GridLength(2.6, GridUnitType.Star)},
                      new RowDefinition {Height=new GridLength(1.9, GridUnitType.Star)},
                   new RowDefinition {Height=new GridLength(0.5, GridUnitType.Star)},
                   new RowDefinition {Height=new GridLength(3, GridUnitType.Star)},

                },
                RowSpacing = 0,
                ColumnSpacing = 0,


            };
            grid.Children.Add(new StackLayout
            {
                Children =
                {

                    lblMainAuthCode
                }

            }
              , 0, 2, 0, 1);

            grid.Children.Add(new StackLayout()
            {

            }, 0, 2, 1, 2);


            grid.Children.Add(new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,

                Children =
                {

                    progressBar

                }

            }, 0, 2, 2, 3);



            grid.Children.Add(new StackLayout()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,

            }, 0, 2, 3, 4);



            // With the waiting message (19 characters) still in the label at build time, this
            // holds, so the label starts small and centred. The code paths later set 35 or 70.
            if (_lblOtpCode.Text.Length > 6)
            {
                _lblOtpCode.FontSize = 15;
                _lblOtpCode.HorizontalTextAlignment = TextAlignment.Center;
            }



            grid.Children.Add(new StackLayout
            {
                IsClippedToBounds = true,

                HorizontalOptions = LayoutOptions.Center,
                Children =
                {
                    new ScrollbarDisabledRenderer
                    {
               Content=_lblOtpCode

                    }

                }
            }
             , 0, 2, 4, 5);


            if (Device.RuntimePlatform == Device.Android)
            {
                _lblServiceProvider.HorizontalTextAlignment = TextAlignment.Center;
            }
            grid.Children.Add(new StackLayout
            {
                IsClippedToBounds = true,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    new ScrollbarDisabledRenderer
                    {
               Content=_lblServiceProvider

                    }
                }
            }
              , 0, 2, 5, 6);

            grid.Children.Add(new StackLayout()
            {

            }, 0, 2, 6, 7);

            // The single button and the button pair share this last row; GetOtpOnline keeps
            // exactly one of them visible.
            grid.Children.Add(new StackLayout
            {
                IsClippedToBounds = true,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {

                    BtnGenerateOtp,
                    _gridForButtons
                }

            }, 0, 2, 7, 8);

            var otpStackLayout = new StackLayout
            {
                Children = { grid }

            };

            var otpframe = new Frame
            {
                Content = otpStackLayout,
                CornerRadius = 0

            };
            otpframe.HeightRequest = 200;

            var pendingAuths = new StackLayout
            {
                Children = {
                    new Label
                    {
                        Text ="Autorizações Pendentes",
                        TextColor = Color.FromHex("#808080"),
                        FontSize = 20,
                        HorizontalOptions = LayoutOptions.Center

                    },


                }
            };

            var lineBox = new BoxView()
            {
                HeightRequest = 2,
                BackgroundColor = Color.FromHex("#3c5dbc"),

            };

            // Synchronous service call while the layout is built; null selects the one-line error
            // list and any other result the authorization list.
            var pendingAuthorizations = GetPendingAuthorizationList();
            ListView listView = null;

            if (pendingAuthorizations == null)
            {
                // A single Result item carries the error text so the same ListView machinery can
                // display it.
                var pendingAuthorizationsNotFound = new List<Result>()
                {
                    new Result { Code = "", Message = "Não foi possível recolher as autorizações pendentes." }
                };

                var messageListView = new ListView
                {
                    ItemsSource = pendingAuthorizationsNotFound,
                    SeparatorColor = Color.FromHex("#3c5dbc"),
                    IsPullToRefreshEnabled = false,
                    HasUnevenRows = true,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.Transparent,
                    SeparatorVisibility = SeparatorVisibility.None
                };

                messageListView.ItemTemplate = new DataTemplate(() =>
                {
                    var description = new Label
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        TextColor = Color.FromHex("#3c5dbc"),
                        FontSize = 15

                    };
                    description.SetBinding(Label.TextProperty, "Message");
                    description.LineBreakMode = LineBreakMode.WordWrap;





                    var pendingAuthCell = new Grid()
                    {
                        Padding = 0,
                        Margin = 0,
                        ColumnDefinitions =
                        {


                            new ColumnDefinition {Width = new GridLength(6.5, GridUnitType.Star)},
                        },

                        RowDefinitions = {
                            new RowDefinition {Height=new GridLength(40,GridUnitType.Absolute)},
                            new RowDefinition {Height=new GridLength(1,GridUnitType.Absolute)}

                        },

                        RowSpacing = 0,
                        ColumnSpacing = 0,

                    };

                    pendingAuthCell.Children.Add(new StackLayout
                    {
                        Children =
                        {
                            description
                        },

                        VerticalOptions = LayoutOptions.Center
                    }
                  , 0, 0);



                    pendingAuthCell.Children.Add(new StackLayout
                    {
                        Children =
                        {
                            new BoxView()
                            {
                                HeightRequest = 1,
                                BackgroundColor = Color.FromHex("#F4F4F6"),
                            }

                        },
                    }
              , 0, 1, 1, 2);


                    return new ViewCell { View = pendingAuthCell };
                });

                listView = messageListView;

                // Clearing the selection on tap lets a later tap on the same row raise
                // ItemSelected again.
                listView.ItemTapped += (Object sender, ItemTappedEventArgs e) =>
                {
                    if (e.Item == null)
                        return;

                    var lvSender = sender as ListView;
                    if (lvSender != null)
                        lvSender.SelectedItem = null;
                };

                // Selecting the error row opens the full pending-authorizations page. Android
                // first pops the current modal.
                listView.ItemSelected += (o, e) =>
                {
                    if (e.SelectedItem != null)
                    {
                        if (Device.RuntimePlatform == Device.Android)
                        {
                            Application.Current.MainPage.Navigation.PopModalAsync();
                        }

                        var masterDetailPage = new MasterDetailPage()
                        {
                            Master = new MasterPage(),
                            Detail = new NavigationPage(new PendingAuthorizationsPage(true)),
                            IsPresented = false,
                            IsGestureEnabled = true
                        };

                        Navigation.PushModalAsync(masterDetailPage, true);
                        listView.SelectedItem = null;

                    }
                };


            }
            else
            {

                var authorizationListView = new ListView
                {
                    ItemsSource = pendingAuthorizations,
                    SeparatorColor = Color.FromHex("#3c5dbc"),
                    IsPullToRefreshEnabled = false,
                    HasUnevenRows = true,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.Transparent,
                    SeparatorVisibility = SeparatorVisibility.None
                };

                authorizationListView.ItemTemplate = new DataTemplate(() =>
                {
                    var description = new Label
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        TextColor = Color.FromHex("#3c5dbc"),
                        FontSize = 15


                    };
                    description.SetBinding(Label.TextProperty, "Consumer.Entity.Description");
                    description.LineBreakMode = LineBreakMode.TailTruncation;

                    var authDate = new Label
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.End,
                        TextColor = Color.FromHex("#E14A55"),
                        FontSize = 15

                    };
                    // Binds ConvertDate with the string format {0:dd/MM/yyyy}, giving for example
                    // 05/03/2024 with no time part.
                    authDate.SetBinding(Label.TextProperty, new Binding("ConvertDate", BindingMode.Default, null, null, "{0:dd/MM/yyyy}"));




                    var pendingAuthCell = new Grid()
                    {
                        Padding = 0,
                        Margin = 0,
                        ColumnDefinitions =
                        {


                            new ColumnDefinition {Width =new GridLength(6.5,GridUnitType.Star)},
                            new ColumnDefinition {Width =new GridLength(3.5,GridUnitType.Star)},
                        },

                        RowDefinitions = {
                            new RowDefinition {Height=new GridLength(40,GridUnitType.Absolute)},
                            new RowDefinition {Height=new GridLength(1,GridUnitType.Absolute)}

                        },

                        RowSpacing = 0,
                        ColumnSpacing = 0,

                    };

                    pendingAuthCell.Children.Add(new StackLayout
                    {
                        Children =
                        {
                            description
                        },

                        VerticalOptions = LayoutOptions.Center
                    }
                  , 0, 0);


                    pendingAuthCell.Children.Add(new StackLayout
                    {
                        Children =
                        {
                            authDate
                        },

                        VerticalOptions = LayoutOptions.Center
                    }
                  , 1, 0);

                    pendingAuthCell.Children.Add(new StackLayout
                    {
                        Children =
                        {
                            new BoxView()
                            {
                                HeightRequest = 1,
                                BackgroundColor = Color.FromHex("#F4F4F6"),
                            }

                        },
                    }
              , 0, 2, 1, 2);


                    return new ViewCell { View = pendingAuthCell };
                });

                listView = authorizationListView;

                listView.ItemTapped += (Object sender, ItemTappedEventArgs e) =>
                {
                    if (e.Item == null)
                        return;

                    var lvSender = sender as ListView;
                    if (lvSender != null)
                        lvSender.SelectedItem = null;
                };

                listView.ItemSelected += (o, e) =>
                {
                    if (e.SelectedItem is Authorization)
                    {


                        var selectedAuthorization = e.SelectedItem as Authorization;

                        // Marks an unread authorization as read on the server, using the stored
                        // session token, before opening it; the service result is not checked.
                        if (!selectedAuthorization.IsReadByOwner)
                        {
                            var session = this._sessionBc.Get();
                            var authorizationMarkedAsReadService = new AuthorizationServiceBc().MarkAsReadAuthorization(session.JsonWebToken, selectedAuthorization.AuthorizationNumber, UnauthorizedAction);

                        }
                        if (Device.RuntimePlatform == Device.Android)
                        {
                            Application.Current.MainPage.Navigation.PopModalAsync();
                        }


                        // Opens the management page for the selected authorization inside a new
                        // MasterDetailPage.
                        var masterDetailPage = new MasterDetailPage()
                        {
                            Master = new MasterPage(),
                            Detail = new NavigationPage(new ManageAuthorizationsPage(selectedAuthorization)),
                            IsPresented = false,
                            IsGestureEnabled = true
                        };

                        Navigation.PushModalAsync(masterDetailPage);
                        listView.SelectedItem = null;

                    }




                };
            }

            listView.VerticalOptions = LayoutOptions.FillAndExpand;


            var pendingAuthFrameGrid = new Grid()
            {
                Padding = 0,
                Margin = 0,
                ColumnDefinitions =
                {


                    new ColumnDefinition {  },

                },

                RowDefinitions = {
                    new RowDefinition {Height=new GridLength(2,GridUnitType.Star)},
                    new RowDefinition {Height=new GridLength(1,GridUnitType.Star)},
                    new RowDefinition {Height=new GridLength(7,GridUnitType.Star)}

                },

                RowSpacing = 0,
                ColumnSpacing = 0,

            };

            pendingAuthFrameGrid.Children.Add(new StackLayout
            {
                Children =
                {

                   pendingAuths
                }

            }
              , 0, 0);

            pendingAuthFrameGrid.Children.Add(new StackLayout
            {
                Children =
                {

                  lineBox
                }

            }
              , 0, 1);

            pendingAuthFrameGrid.Children.Add(new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {

                  listView
                }

            }
            , 0, 2);




            var pendingAuthFrame = new Frame()
            {
                Content = pendingAuthFrameGrid,

                CornerRadius = 15
            };

            pendingAuthFrame.HeightRequest = 200;
            pendingAuthFrame.WidthRequest = 100;



            var actions1 = new StackLayout() { Children = { otpframe },Margin=new Thickness(0,10,0,0),Padding=new Thickness(20,0,20,0) };
            var actions2 = new StackLayout() { Children = { pendingAuthFrame },Margin=new Thickness(0,10,0,0),Padding=new Thickness(20,0,20,10) };






            // Final page: header and title on the blue background, then a light section holding
            // the OTP frame and HomePageButtons.
            var stacklayout = new StackLayout
            {
                Spacing = 0,
                BackgroundColor = Color.FromHex("#3c5dbc"),
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                Children = {

                    loginGovHeader,
                    pageTitle,

                     new StackLayout
                     {
                            BackgroundColor = Color.FromHex("#F4F5F8"),
                            
                       Children =
                        {
                            actions1,
                            new CustomViews.HomePageButtons()
                        }
                     }
                }
            };

            if (Device.RuntimePlatform == Device.iOS)
            {
                // On iOS, the safe-area insets plus an extra 25 units on top keep the header clear
                // of the status bar.
                var padding = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());

                padding.Top += 25;

                stacklayout.Padding = padding;
            }

            return stacklayout;
        }

        /// <summary>
        /// Error callback for the OTP and mark-as-read calls. A "401" deletes stored credentials,
        /// if any, and every session; any other result shows its message in an alert.
        /// </summary>
        private void UnauthorizedAction(Result result)
        {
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
            }
        }

        /// <summary>
        /// Same 401 cleanup as UnauthorizedAction, but other errors are dropped without an alert.
        /// </summary>
        private void OtpErrorHandler(Result result)
        {
            if (result.Code == "401")
            {
                if (CredentialServiceBc.DoCredentialsExist())
                {
                    CredentialServiceBc.DeleteCredentials();
                }
                new SessionBc().DeleteAll();
            }
        }

        /// <summary>
        /// Error text from biometric validation is discarded here; the callers report failure from
        /// the response they get back.
        /// </summary>
        private void BiometricAuthErrorHandler(string result)
        {
           
        }

        /// <summary>
        /// Error callback for the authorization list fetch: a 401 clears credentials and sessions,
        /// and other errors surface only as the null list and its message row.
        /// </summary>
        private void AuthorizationServerErrorHandler(Result result)
        {
            if (result.Code == "401")
            {
                if (CredentialServiceBc.DoCredentialsExist())
                {
                    CredentialServiceBc.DeleteCredentials();
                }
               new SessionBc().DeleteAll();
            }
        }

        /// <summary>
        /// Returning true consumes the hardware back button, so this page is never popped by it.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {


            // Return true if you don't want to go back.
            // Return false if you want to go back.
            return true;


        }


        /// <summary>
        /// Sends the displayed code and the session's mobile number for biometric validation
        /// without prompting for a fingerprint. It does nothing when offline or when the session
        /// has no token. A result code of "200" shows the success popup; anything else shows an
        /// error alert.
        /// </summary>
        protected async void OnBiometricTestButtonClick(object sender, EventArgs e)
        {
            var connectionState = Xamarin.Essentials.Connectivity.NetworkAccess;

            switch (connectionState)
            {
                case NetworkAccess.Internet:

                    var mobileApplicationBc = new MobileApplicationBc();

                    var session = this._sessionBc.Get();
                    if (session.JsonWebToken != null)
                    {
                        var response = await mobileApplicationBc.
                            ValidateBiometricOtpAuth(_lblOtpCode.Text,
                        session.MobileNumber, "", BiometricAuthErrorHandler);
                        if (response != null && response.ValidateBiometricAuthOTPResult.Code == "200")
                        {

                            this.Navigation.PushPopupAsync(new TransparentPopupSuccessPage("Aceitou a autenticação com sucesso", true), true);
                        }
                        else
                        {
                            await this.DisplayAlert("Error", "Algo correu mal, por favor tente mais tarde", "OK");
                        }
                    }

                    break;
            }


        }



        /// <summary>
        /// Biometric authentication for the code on screen. The device must report fingerprint or
        /// face authentication as available, the user must pass it without a passcode fallback, and
        /// the device must be online with a session token; only then is the code validated with the
        /// server. Offline gives an error alert; a failed or cancelled prompt does nothing further.
        /// </summary>
        protected async void OnBiometricAuthButtonClick(object sender, EventArgs e)
        {
            bool isAvailable = await CrossFingerprint.Current.IsAvailableAsync(false);

            if (isAvailable == true)
            {
                // Sets this app-wide flag before the system prompt appears.
                App.FingerprintGoesUpForBiometricAuth = true;

                string biometricAuthPopup = "";

                if (!string.IsNullOrEmpty(_lblServiceProvider.Text))
                {
                    // Inserts the provider name with Replace rather than string.Format; with no
                    // provider name, the prompt reason stays an empty string.
                    biometricAuthPopup = "Por razões de segurança de modo a autenticar-se em {0}, por favor utilize a impressão digital ou o reconhecimento facial".Replace("{0}", _lblServiceProvider.Text);
                }

                var result = await CrossFingerprint.Current.AuthenticateAsync(new AuthenticationRequestConfiguration(biometricAuthPopup) { AllowAlternativeAuthentication = false }, new System.Threading.CancellationToken());



                if (result.Authenticated == true)
                {

                    var connectionState = Xamarin.Essentials.Connectivity.NetworkAccess;


                    switch (connectionState)
                    {
                        case NetworkAccess.Internet:

                            var mobileApplicationBc = new MobileApplicationBc();

                            var session = this._sessionBc.Get();
                            if (session.JsonWebToken != null)
                            {
                                var response = await mobileApplicationBc.
                                    ValidateBiometricOtpAuth(_lblOtpCode.Text,
                                session.MobileNumber, "", BiometricAuthErrorHandler);
                                // Only result code "200" counts as success; a null response or any
                                // other code gives the generic error alert.
                                if (response != null && response.ValidateBiometricAuthOTPResult.Code == "200")
                                {

                                    await this.Navigation.PushPopupAsync(new TransparentPopupSuccessPage("Aceitou a autenticação com sucesso", true), true);
                                }
                                else
                                {
                                    await this.DisplayAlert("Error", "Algo correu mal, por favor tente mais tarde", "OK");
                                }
                            }

                            break;
                        default:

                            await this.DisplayAlert("Error", "Algo correu mal, por favor tente mais tarde", "OK");

                            break;
                    }




                }


            }
            else
            {
                await this.DisplayAlert("Informação", "Para se autenticar necessita de ativar a impressão digital.", "OK");
            }




        }

    }


}
