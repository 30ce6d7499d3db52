using System;
using System.Collections.Generic;
using System.Threading;
using IxteNo.Business.Management;
using IxteNo.Mobile.CustomRenderer;
using IxteNo.Mobile.Helpers;
using IxteNo.Mobile.Views.Helpers;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using IxteNo.Mobile.Models;
using IxteNo.Model.AuthorizationEntity;
using IxteNo.Model.AuthorizationService;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using IxteNo.Model.Entity;
using IxteNo.Model.Service;
using FlatButton = IxteNo.Mobile.CustomRenderer.FlatButton;
using Command = Xamarin.Forms.Command;
using DataTemplate = Xamarin.Forms.DataTemplate;

namespace IxteNo.Mobile.Views
{
    /// <summary>
    /// An Rg.Plugins.Popup page: it is pushed with PushPopupAsync and removed through
    /// PopupNavigation or ClosePopUp.
    /// </summary>
    public class TransparentPopupPinConfirmationPage : PopupPage
    {
        /// <summary>
        /// The entry, confirm button and spinner are created with the page; the PIN layout places
        /// all three, the fingerprint layout only the spinner, but the result handlers on both
        /// paths toggle the button and spinner.
        /// </summary>
        private Entry _entryPin = new Entry();
        private FlatButton _btnConfirm = new FlatButton();
        private ActivityIndicator _activityIndicator = new ActivityIndicator();
        /// <summary>
        /// Kept for UnauthorizedAction, which has no parameter for it and must check whether this
        /// authorization is still pending; the other handlers receive the authorization as an
        /// argument.
        /// </summary>
        private readonly Authorization _authorization;
        /// <summary>
        /// Each popup gets its own business components; reopening the popup (fingerprint fallback
        /// or image tap) constructs a new page and so new instances.
        /// </summary>
        private readonly MobileApplicationBc _mobileApplicationBc;
        private readonly SessionBc _sessionBc;
        private readonly JwtAuthenticationBc _jwtAuthenticationBc;
        private readonly AuthorizationServiceBc _authorizationServiceBc;
        

        /// <summary>
        /// accepted selects the answer: it picks the verb shown in the texts and is forwarded to
        /// every service call. Any exception while building is caught at the end, which closes the
        /// popup and opens the Registration page instead.
        /// </summary>
        public TransparentPopupPinConfirmationPage(Authorization authorization, bool accepted)
        {
            _mobileApplicationBc = new MobileApplicationBc();
            _sessionBc = new SessionBc();
            _jwtAuthenticationBc = new JwtAuthenticationBc();
            _authorizationServiceBc = new AuthorizationServiceBc();
            try
            {
                HasKeyboardOffset = false;
                // Static flags read elsewhere in App; they are raised here and lowered by close,
                // by the fingerprint-image tap, by the success paths and by the error handlers.
                App.IsModalScreenUp = true;
                App.FingerprintGoesUpForAuthorizations = true;
                _btnConfirm.Text = "Confirmar";
                _btnConfirm.TextColor = Color.FromHex("#FFFFFF");
                _btnConfirm.BackgroundColor = Color.FromHex("#3c5dbc");
                _btnConfirm.BorderRadius = 10;
                _btnConfirm.IsEnabled = true;
                _btnConfirm.IsVisible = true;
                // The command captures authorization and accepted as given to this constructor;
                // the button is placed in the layout only on the PIN path.
                _btnConfirm.Command = new Command(() => { BtnConfirmOnClicked(authorization, accepted); });

                _authorization = authorization;

                // IsRunning stays true throughout; only IsVisible is toggled to show or hide the
                // spinner, which starts hidden until a correct PIN is confirmed.
                _activityIndicator.IsRunning = true;
                _activityIndicator.IsVisible = false;
                // On Android a fresh CancellationTokenSource is created for this popup; its token
                // goes to the fingerprint prompt, and close, the fingerprint-image tap and a
                // correct PIN cancel it. On other platforms the source already held by App is
                // used.
                if (Device.RuntimePlatform == "Android")
                {
                    App.OnSleepCancellationToken = new CancellationTokenSource();
                }
                
                // Build controls and layout
                if (App.UsedPinForLogin)
                {
                    // When the eligibility check's Result is false, an alert tells the user to
                    // turn on fingerprint, but the prompt below is still started.
                    var fingerprintSaved = new FingerprintManagerDataService().CheckFingerprintEligibility();
                    // Example: accepted = true gives "aceitar", so the alert reads "Para aceitar a
                    // autorização necessita de ativar a impressão digital.".
                    var alertAction = accepted ? "aceitar" : "rejeitar";
                    if (!fingerprintSaved.Result)
                    {
                        DisplayAlert("Informação",$"Para {alertAction} a autorização necessita de ativar a impressão digital.","OK"); 
                    }                  
                    
                    // Starts the fingerprint prompt while the popup is still being built. The
                    // first delegate runs the answer logic once the prompt succeeds, the second
                    // opens a new popup for the same authorization and answer, and the last
                    // argument is the token from above.
                    new FingerprintManagerDataService().FingerprintAuthAndNavigate(async () =>
                    {
                        // closes fingerprint popup
                        App.FingerprintGoesUpForAuthorizations = false;
                        
                        // logic for authorization request responses
                        if (authorization.InformationType.Code == "PHONE_AUTHENT")
                        {
                            // PHONE_AUTHENT answers the pending request directly and passes its
                            // Validity along; a null result makes no change, so the popup stays
                            // open.
                            var serviceResult = await _authorizationServiceBc.ManagePendingAuthorization(authorization, accepted, authorization.Validity, UnauthorizedAction);
                            
                            if (serviceResult != null)
                            {
                                if (serviceResult.Result.Code == "SUCCESS")
                                {
                                    // On Android the top modal page of the main page is popped
                                    // before the popup; then a new master-detail page showing
                                    // OtpCodeOnline is pushed modally.
                                    if (Device.RuntimePlatform == Device.Android)
                                    {
                                        await Application.Current.MainPage.Navigation.PopModalAsync();
                                    }
                                    App.IsModalScreenUp = false;
                                    PopupNavigation.PopAsync();

                                    var MasterDetailPage = new MasterDetailPage
                                    {
                                        Master = new MasterPage(),
                                        Detail = new NavigationPage(new OtpCodeOnline()),
                                        IsPresented = false, IsGestureEnabled = true
                                    };
                                    
                                    Navigation.PushModalAsync((MasterDetailPage));
                                }
                                else
                                {
                                    // A non-success result leaves the popup open with this alert;
                                    // the confirm button is not in this layout, so the user acts
                                    // through the fingerprint image or Voltar.
                                    DisplayAlert("Informação",
                                        "Não foi possível aceitar a autorização, tente novamente.", "OK");
                                }
                            }
                          
                            
                        }
                        else if (authorization.InformationType.Code == "QR_AUTHENT")
                        {
                            // QR_AUTHENT fetches an OTP from the service and sends it back to
                            // validate the request number; the branches after validation handle
                            // only accepted answers.
                            var generateOtpResult = await _mobileApplicationBc.GetOtpOnline(UnauthorizedAction);
                            var validateOtpServiceResult =
                                await _authorizationServiceBc.ValidateTotp(authorization.RequestNumber,
                                    generateOtpResult.Otp, UnauthorizedAction);
                            
                            if (validateOtpServiceResult != null)
                            {
                                if (validateOtpServiceResult.Result.Code == "SUCCESS" && accepted)
                                {
                                    if (Device.RuntimePlatform == Device.Android)
                                    {
                                        await Application.Current.MainPage.Navigation.PopModalAsync();
                                    }
                                    App.IsModalScreenUp = false;
                                    PopupNavigation.PopAsync();
                                    Navigation.PushPopupAsync(new TransparentPopupSuccessPage("Aceitou a autenticação com sucesso", false));
                                }
                                
                                else if (validateOtpServiceResult.Result.Code != "SUCCESS" && accepted)
                                {
                                    _btnConfirm.IsEnabled = true;
                                    _btnConfirm.IsVisible = true;

                                    _activityIndicator.IsRunning = true;
                                    _activityIndicator.IsVisible = false;
                                    DisplayAlert("Informação","Não foi possível aceitar a autenticação, tente novamente.", "OK");
                                }
                            }
                              
                        }
                        else
                        {
                            // Any other code validates a locally generated TOTP. The four branches
                            // cover each pair of success or failure with accept or reject;
                            // example: code "SUCCESS" with accepted false shows "Rejeitou a
                            // autorização com sucesso", while a failure with accepted true
                            // restores the controls and alerts.
                            var otp = _mobileApplicationBc.GenerateTotp();
                            var validateOtpServiceResult =
                                await _authorizationServiceBc.ValidateTotp(authorization.RequestNumber, otp, UnauthorizedAction);
                            
                            if (validateOtpServiceResult != null)
                            {
                                if (validateOtpServiceResult.Result.Code == "SUCCESS" &&
                                    accepted) //authorization accepted successfully
                                {
                                    if (Device.RuntimePlatform == Device.Android)
                                    {
                                        await Application.Current.MainPage.Navigation.PopModalAsync();
                                    }
                                    App.IsModalScreenUp = false;
                                    PopupNavigation.PopAsync();
                                    Navigation.PushPopupAsync(new TransparentPopupSuccessPage("Aceitou a autorização com sucesso", false));
                                }
                                else if (validateOtpServiceResult.Result.Code == "SUCCESS" &&
                                         !accepted) //authorization rejected successfully
                                {
                                    if (Device.RuntimePlatform == Device.Android)
                                    {
                                        await Application.Current.MainPage.Navigation.PopModalAsync();
                                    }
                                    App.IsModalScreenUp = false;
                                    PopupNavigation.PopAsync();
                                    Navigation.PushPopupAsync(new TransparentPopupSuccessPage("Rejeitou a autorização com sucesso", false));
                                }
                                else if (validateOtpServiceResult.Result.Code != "SUCCESS" &&
                                         accepted) //authorization wasn't accepted for some reason
                                {
                                    _btnConfirm.IsEnabled = true;
                                    _btnConfirm.IsVisible = true;

                                    _activityIndicator.IsRunning = true;
                                    _activityIndicator.IsVisible = false; 
                                    DisplayAlert("Informação","Não foi possível aceitar a autorização, tente novamente.", "OK");
                                }
                                else if (validateOtpServiceResult.Result.Code != "SUCCESS" &&
                                         !accepted) //authorization wasn't rejected for some reason
                                {
                                    _btnConfirm.IsEnabled = true;
                                    _btnConfirm.IsVisible = true;

                                    _activityIndicator.IsRunning = true;
                                    _activityIndicator.IsVisible = false;

                                    DisplayAlert("Informação","Não foi possível rejeitar a autorização, tente novamente.", "OK");
                                }
                            }
                            
                        }
                        
                    }, () =>
                    {
                        // Opens a new popup for the same authorization and answer on top of this
                        // one; this popup is not popped here.
                        Navigation.PushPopupAsync(new TransparentPopupPinConfirmationPage(authorization, accepted));
                    }, App.OnSleepCancellationToken.Token);
                    
                    // Fingerprint layout: a header grid with the warning icon and "Aviso", the
                    // Voltar button, a divider, the message, the information description, the
                    // validity date, the request list, and a bottom area with spinner and
                    // fingerprint image.
                    var warningIcon = new Image
                    {
                        Source = "warning.png",
                        Scale = 0.7,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        HorizontalOptions = LayoutOptions.StartAndExpand
                    };

                    var warningLabel = new Label
                    {
                        Text = "Aviso",
                        TextColor = Color.Black,
                        FontSize = 15,
                        FontAttributes = FontAttributes.Bold
                    };

                    var btnClose = new ButtonWithoutShadow()
                    {
                        Text = "Voltar",
                        TextColor = Color.FromHex("#3c5dbc"),
                        BackgroundColor = Color.Transparent,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        HorizontalOptions = LayoutOptions.EndAndExpand
                    };
                    // Voltar cancels the Android token, lowers both flags and closes the popup
                    // (BtnCloseOnClicked).
                    btnClose.Clicked += BtnCloseOnClicked;

                    // IsVisible follows App.UsedPinForLogin, which is true whenever this branch
                    // runs.
                    var fingerprintImage = new Image
                    {
                        Source = "blueFingerprint.png",
                        Scale = 1,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        IsVisible = App.UsedPinForLogin
                    };

                    var fingerprintImageGesture = new TapGestureRecognizer();
                    // Tapping the image restarts confirmation: on Android the running prompt's
                    // source is cancelled before it is disposed, since a disposed source can no
                    // longer be cancelled, and then replaced; the flags are lowered, this popup is
                    // popped and a new one pushed for the same answer.
                    fingerprintImageGesture.Command = new Xamarin.Forms.Command(async () =>
                    {
                        if (Device.RuntimePlatform == Device.Android)
                        {
                            App.OnSleepCancellationToken.Cancel();
                            App.OnSleepCancellationToken.Dispose();
                            App.OnSleepCancellationToken = new CancellationTokenSource();
                        }
                        App.FingerprintGoesUpForAuthorizations = false;
                        App.IsModalScreenUp = false;
                        await PopupNavigation.PopAsync();
                        Navigation.PushPopupAsync(new TransparentPopupPinConfirmationPage(authorization, accepted));
                    });
                    fingerprintImage.GestureRecognizers.Add(fingerprintImageGesture);

                    var popupBreak = new BoxView() {HeightRequest = 1, BackgroundColor = Color.Black};

                    var action = accepted ? "aceitar" : "rejeitar";

                    // Consumer.Entity may be null, in which case "Cidadão Privado" is named;
                    // Consumer itself is dereferenced without a check.
                    var label = new Label
                    {
                        Text = "Por razões de segurança, de modo a " + action + " a partilha com " +
                                         (authorization.Consumer.Entity?.Description ?? "Cidadão Privado") + ", por favor autentique-se com recurso à impressão digital.",
                        FontSize = 18,
                        TextColor = Color.FromHex("#808080"),
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center
                    };

                    var label2 = new Label
                    {
                        Text = authorization.InformationType.Description,
                        TextColor = Color.Black,
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center
                    };
                    // If Validity does not parse, validUntil stays default(DateTime) and prints as
                    // 01/01/0001; the '/' in the format is replaced by the current culture's date
                    // separator. The label is hidden only when IsEmptyValidityField is set.
                    var validUntil = new DateTime();
                    bool valid = DateTime.TryParse(authorization.Validity, out validUntil);
                    var label3 = new Label
                    {
                        Text = validUntil.ToString("MM/dd/yyyy"),
                        TextColor = Color.Black,
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center
                    };

                    if (authorization.IsEmptyValidityField)
                    {
                        label3.IsVisible = false;
                    }

                    // The requests are copied into a new list, so a null AuthorizationRequests
                    // gives an empty list view rather than a null items source.
                    var list = new List<AuthorizationRequest>();

                    if (authorization.AuthorizationRequests != null)
                    {
                        foreach (var authorizationRequest in authorization.AuthorizationRequests)
                        {
                            list.Add(authorizationRequest);
                        }
                    }
                    // Each row's label binds Text to the RequestDescription property by name.
                    var listView = BuildListView(list, nameof(AuthorizationRequest.RequestDescription));


                    // Header row: 2 and 8 star columns, so the icon gets 20% of the width and
                    // "Aviso" 80%.
                    var grid = new Grid
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        RowSpacing = 0,
                        ColumnSpacing = 0,
                        Padding = 0,
                        ColumnDefinitions =
                        {
                            new ColumnDefinition() {Width = new GridLength(2, GridUnitType.Star)},
                            new ColumnDefinition() {Width = new GridLength(8, GridUnitType.Star)}
                        },
                        RowDefinitions =
                        {
                            new RowDefinition()
                        }
                    };

                    grid.Children.Add(new StackLayout {Padding = new Thickness(20, 0, 0, 0), Children = {warningIcon}}, 0,
                        0);

                    grid.Children.Add(new StackLayout
                    {
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Start,
                        Children = {warningLabel}
                    }, 1, 0);


                    // Twelve star rows summing to 17.1; example: the message row gets 6 / 17.1 ≈
                    // 35% of the height. Rows 2, 4, 6, 8 and 10 receive no view and act as
                    // spacers.
                    var grid1 = new Grid
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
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
                            new RowDefinition() { Height = new GridLength(2.5, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(0.2, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(0.5, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(6, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(1.5, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(1.5, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(0.5, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(1, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(0.2, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(2, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(0.2, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(1, GridUnitType.Star)}
                        }

                    };
                    
                    // Children.Add(view, left, right, top, bottom) uses exclusive right and
                    // bottom, so 0,2,0,1 spans both columns of row 0; the close button at 1,2,0,1
                    // shares that row's right column and sits over the header's right half.
                    grid1.Children.Add(new StackLayout
                        { Children = {grid} }, 0, 2, 0, 1);
                    
                    grid1.Children.Add(new StackLayout
                            {Padding = new Thickness(0, 0, 20, 0), Children = {btnClose}},
                         1, 2, 0, 1);

                    // The 1-pixel black BoxView in row 1 is the divider under the header.
                    grid1.Children.Add(new StackLayout
                        { Children = {popupBreak} }, 0, 2, 1, 2);

                    grid1.Children.Add(new StackLayout
                        {Padding = new Thickness(20, 0, 20, 0), Children = {label}}, 0, 2, 3, 4);

                    grid1.Children.Add(new StackLayout
                        {Padding = new Thickness(20, 0, 20, 0), Children = {label2}}, 0, 2, 5, 6);

                    grid1.Children.Add(new StackLayout
                        {Padding = new Thickness(20, 0, 20, 0), Children = {label3}}, 0, 2, 7, 8);

                    grid1.Children.Add(new StackLayout
                        {Padding = new Thickness(20, 0, 20, 0), Children = {listView}}, 0, 2, 9, 10);
                    
                    // Row 11 gets an empty StackLayout, which only fills the last row.
                    grid1.Children.Add(new StackLayout
                        {Padding = new Thickness(20, 0, 20, 0)} ,0 ,2 ,11 ,12);

                    // Outer grid: columns of 2, 6 and 2 stars (20%, 60%, 20%) and rows of 1.5,
                    // 4.25 and 4.25 out of 10 (15%, 42.5%, 42.5%); row 0 is an empty spacer, row 1
                    // holds the details across all columns, and row 2's middle column holds the
                    // confirmation controls.
                    var grid2 = new Grid
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        RowSpacing = 0,
                        ColumnSpacing = 0,
                        Padding = 0,
                        ColumnDefinitions =
                        {
                            new ColumnDefinition() {Width = new GridLength(2, GridUnitType.Star)},
                            new ColumnDefinition() {Width = new GridLength(6, GridUnitType.Star)},
                            new ColumnDefinition() {Width = new GridLength(2, GridUnitType.Star)},
                        },
                        RowDefinitions =
                        {
                            new RowDefinition() { Height = new GridLength(1.5, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(4.25, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(4.25, GridUnitType.Star)}
                        }
                    };

                    grid2.Children.Add(new StackLayout
                    {
                    }, 0, 3, 0, 1);
                    
                    grid2.Children.Add(new StackLayout
                        {Children = {grid1}}, 0, 3, 1, 2);

                    // Bottom area on the fingerprint path: spinner, tappable fingerprint image and
                    // a caption, centred in the middle column.
                    grid2.Children.Add(new StackLayout
                    {
                        Padding = new Thickness(0, 10, 0, 0),
                        Children =
                        {
                            _activityIndicator, fingerprintImage,
                            new Label {Text = "Touch ID para confirmar", FontAttributes = FontAttributes.Bold}
                        },
                        HorizontalOptions = LayoutOptions.Center
                    }, 1, 2, 2, 3);

                    // The grids go inside a white StackLayout centred vertically in the popup.
                    Content = new StackLayout
                    {
                        Children =
                        {
                            grid2
                        },
                        BackgroundColor = Color.FromHex("#FFFFFF"),
                        VerticalOptions = LayoutOptions.Center,
                    };
                    this.BackgroundColor = new Color(236, 235, 235, 0.95);
                }
                else
                {
                    // PIN layout: the same grids and rows as the fingerprint branch, with the
                    // message asking for the PIN and the bottom area holding the entry, the
                    // confirm button and the spinner; no fingerprint prompt is started here.
                    var warningIcon = new Image
                    {
                        Source = "warning.png",
                        Scale = 0.7,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        HorizontalOptions = LayoutOptions.StartAndExpand
                    };

                    var warningLabel = new Label
                    {
                        Text = "Aviso",
                        TextColor = Color.Black,
                        FontSize = 15,
                        FontAttributes = FontAttributes.Bold
                    };

                    var btnClose = new ButtonWithoutShadow()
                    {
                        Text = "Voltar",
                        TextColor = Color.FromHex("#3c5dbc"),
                        BackgroundColor = Color.Transparent,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        HorizontalOptions = LayoutOptions.EndAndExpand
                    };
                    btnClose.Clicked += BtnCloseOnClicked;

                    var popupBreak = new BoxView() {HeightRequest = 1, BackgroundColor = Color.Black};

                    var action = accepted ? "aceitar" : "rejeitar";
                    
                    var label = new Label
                    {
                        Text = "Por razões de segurança, de modo a " + action + " a partilha com " +
                                         (authorization.Consumer.Entity?.Description ?? "Cidadão Privado") + ", por favor autentique-se com recurso ao PIN.",
                        FontSize = 18,
                        TextColor = Color.FromHex("#808080"),
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center
                    };


                    var label2 = new Label
                    {
                        Text = authorization.InformationType.Description,
                        TextColor = Color.Black,
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center
                    };



                    // Same date handling as the fingerprint branch: an unparsable Validity prints
                    // 01/01/0001 unless IsEmptyValidityField hides the label.
                    var validUntil = new DateTime();
                    bool valid = DateTime.TryParse(authorization.Validity, out validUntil);
                    var label3 = new Label
                    {
                        Text = validUntil.ToString("MM/dd/yyyy"),
                        TextColor = Color.Black,
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center
                    };

                    if (authorization.IsEmptyValidityField)
                    {
                        label3.IsVisible = false;
                    }


                    var list = new List<AuthorizationRequest>();

                    if (authorization.AuthorizationRequests != null)
                    {
                        foreach (var authorizationRequest in authorization.AuthorizationRequests)
                        {
                            list.Add(authorizationRequest);
                        }
                    }
                    var listView = BuildListView(list, nameof(AuthorizationRequest.RequestDescription));


                    // Numeric, masked input; the behavior trims any text longer than 8 characters,
                    // so typing a ninth digit after "12345678" leaves "12345678".
                    _entryPin.Placeholder = "PIN para confirmar";
                    _entryPin.Keyboard = Keyboard.Numeric;
                    _entryPin.IsPassword = true;
                    var entryLengthValidator = new EntryLengthValidatorBehavior();
                    entryLengthValidator.MaxLength = 8;
                    _entryPin.Behaviors.Add(entryLengthValidator);
                    

                    var grid = new Grid
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        RowSpacing = 0,
                        ColumnSpacing = 0,
                        Padding = 0,
                        ColumnDefinitions =
                        {
                            new ColumnDefinition() {Width = new GridLength(2, GridUnitType.Star)},
                            new ColumnDefinition() {Width = new GridLength(8, GridUnitType.Star)}
                        },
                        RowDefinitions =
                        {
                            new RowDefinition()
                        }
                    };

                    grid.Children.Add(new StackLayout {Padding = new Thickness(20, 0, 0, 0), Children = {warningIcon}}, 0,
                        0);

                    grid.Children.Add(new StackLayout
                    {
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Start,
                        Children = {warningLabel}
                    }, 1, 0);


                    var grid1 = new Grid
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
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
                            new RowDefinition() { Height = new GridLength(2.5, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(0.2, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(0.5, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(6, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(1.5, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(1.5, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(0.5, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(1, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(0.2, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(2, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(0.2, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(1, GridUnitType.Star)}
                        }

                    };

                    grid1.Children.Add(new StackLayout
                        { Children = {grid} }, 0, 2, 0, 1);

                    grid1.Children.Add(new StackLayout
                            {Padding = new Thickness(0, 0, 20, 0), Children = {btnClose}},
                        1, 2, 0, 1);

                    grid1.Children.Add(new StackLayout
                        { Children = {popupBreak} }, 0, 2, 1, 2);

                    grid1.Children.Add(new StackLayout
                        {Padding = new Thickness(20, 0, 20, 0), Children = {label}}, 0, 2, 3, 4);

                    grid1.Children.Add(new StackLayout
                        {Padding = new Thickness(20, 0, 20, 0), Children = {label2}}, 0, 2, 5, 6);

                    grid1.Children.Add(new StackLayout
                        {Padding = new Thickness(20, 0, 20, 0), Children = {label3}}, 0, 2, 7, 8);

                    grid1.Children.Add(new StackLayout
                        {Padding = new Thickness(20, 0, 20, 0), Children = {listView}}, 0, 2, 9, 10);
                    
                    grid1.Children.Add(new StackLayout
                        {Padding = new Thickness(20, 0, 20, 0)}, 0, 2, 11, 12);
                    
                    var grid2 = new Grid
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        RowSpacing = 0,
                        ColumnSpacing = 0,
                        Padding = 0,
                        ColumnDefinitions =
                        {
                            new ColumnDefinition() {Width = new GridLength(2, GridUnitType.Star)},
                            new ColumnDefinition() {Width = new GridLength(6, GridUnitType.Star)},
                            new ColumnDefinition() {Width = new GridLength(2, GridUnitType.Star)},
                        },
                        RowDefinitions =
                        {
                            new RowDefinition() { Height = new GridLength(1.5, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(4.25, GridUnitType.Star)},
                            new RowDefinition() { Height = new GridLength(4.25, GridUnitType.Star)}
                        }
                    };

                    grid2.Children.Add(new StackLayout
                    {
                    }, 0, 3, 0, 1);
                    
                    grid2.Children.Add(new StackLayout
                        {Children = {grid1}}, 0, 3, 1, 2);

                    // Entry, confirm button and spinner stacked in the middle column of the bottom
                    // row; the button and spinner swap visibility while a request runs.
                    grid2.Children.Add(new StackLayout
                    {
                        Padding = new Thickness(0, 10, 0, 0),
                        Children = {_entryPin, _btnConfirm, _activityIndicator},
                        HorizontalOptions = LayoutOptions.Center
                    }, 1, 2, 2, 3);

                    Content = new StackLayout
                    {
                        Children =
                        {
                            grid2
                        },
                        BackgroundColor = Color.FromHex("#FFFFFF"),
                        VerticalOptions = LayoutOptions.Center,
                    };
                    this.BackgroundColor = new Color(236, 235, 235, 0.95);
                }

            }
            catch (Exception)
            {
                // Any exception while building: the flag is lowered, the top popup is closed if
                // the popup stack is not empty, and a master-detail page with Registration is
                // pushed.
                App.IsModalScreenUp = false;
                ClosePopUp();
                var MasterDetailPage = new MasterDetailPage
                {
                    Master = new MasterPage(),
                    Detail = new NavigationPage(new Registration()),
                    IsPresented = false, IsGestureEnabled = true
                };
                Navigation.PushModalAsync((MasterDetailPage));
            }
            
        }
        
        /// <summary>
        /// Handler for Voltar on both layouts: cancels the Android token so a running fingerprint
        /// prompt stops, lowers both flags and closes the popup.
        /// </summary>
        private void BtnCloseOnClicked(object sender, EventArgs e)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                App.OnSleepCancellationToken.Cancel();
            }
            App.FingerprintGoesUpForAuthorizations = false;
            App.IsModalScreenUp = false;
            ClosePopUp();
        }
        
        /// <summary>
        /// Runs from the confirm command. The typed PIN must equal CredentialServiceBc.Password
        /// exactly, with ordinal string comparison; example: stored "1234" and typed "1234 " fail
        /// and only the invalid-PIN alert is shown.
        /// </summary>
        private async void BtnConfirmOnClicked(Authorization authorization, bool accepted)
        {
            App.FingerprintGoesUpForAuthorizations = false;
        
            var storedPassword = CredentialServiceBc.Password;
            var session = _sessionBc.Get();
            
            if (storedPassword == _entryPin.Text)
            {

                // The button is hidden and the spinner shown while the request runs; each failure
                // branch below reverses this so the user can try again.
                _btnConfirm.IsEnabled = false;
                _btnConfirm.IsVisible = false;

                _activityIndicator.IsRunning = true;
                _activityIndicator.IsVisible = true;

                if (Device.RuntimePlatform == Device.Android)
                {
                    // Cancels the Android source the constructor created for this popup.
                    App.OnSleepCancellationToken.Cancel();
                }

                // Same three-way dispatch on InformationType.Code as the fingerprint callback.
                // Here IsModalScreenUp is lowered before the Android modal pop, and the push of
                // the OtpCodeOnline page is awaited.
                if (authorization.InformationType.Code == "PHONE_AUTHENT")
                {
                    var serviceResult = await _authorizationServiceBc.ManagePendingAuthorization(authorization, accepted, authorization.Validity, UnauthorizedAction);

                    if (serviceResult != null)
                    {
                        if (serviceResult.Result.Code == "SUCCESS")
                        {
                            App.IsModalScreenUp = false;
                            if (Device.RuntimePlatform == Device.Android)
                            {
                                await Application.Current.MainPage.Navigation.PopModalAsync();
                            }
                            PopupNavigation.PopAsync();
                            var MasterDetailPage = new MasterDetailPage
                            {
                                Master = new MasterPage(),
                                Detail = new NavigationPage(new OtpCodeOnline()),
                                IsPresented = false,
                                IsGestureEnabled = true
                            };
                            await Navigation.PushModalAsync(MasterDetailPage);
                        }
                        else
                        {
                            // A non-success answer restores the button and hides the spinner
                            // before alerting, so the PIN can be confirmed again.
                            _btnConfirm.IsEnabled = true;
                            _btnConfirm.IsVisible = true;

                            _activityIndicator.IsRunning = true;
                            _activityIndicator.IsVisible = false;
                            await DisplayAlert("Informação", "Não foi possível aceitar a autorização, tente novamente.", "OK");
                        }
                    }

                }
                else if (authorization.InformationType.Code == "QR_AUTHENT")
                {
                    // QR_AUTHENT: as in the fingerprint callback, the OTP is fetched online and
                    // validated against the request number, and only accepted answers have
                    // branches.
                    var generateOtpResult = await _mobileApplicationBc.GetOtpOnline(UnauthorizedAction);
                    var validateOtpServiceResult =
                        await _authorizationServiceBc.ValidateTotp(authorization.RequestNumber,
                            generateOtpResult.Otp, UnauthorizedAction);

                    if (validateOtpServiceResult != null)
                    {
                        if (validateOtpServiceResult.Result.Code == "SUCCESS" && accepted)
                        {
                            if (Device.RuntimePlatform == Device.Android)
                            {
                                await Application.Current.MainPage.Navigation.PopModalAsync();
                            }
                            App.IsModalScreenUp = false;
                            PopupNavigation.PopAsync();
                            Navigation.PushPopupAsync(new TransparentPopupSuccessPage("Aceitou a autenticação com sucesso", false));
                        }
                        
                        else if (validateOtpServiceResult.Result.Code != "SUCCESS" && accepted)
                        {
                            _btnConfirm.IsEnabled = true;
                            _btnConfirm.IsVisible = true;

                            _activityIndicator.IsRunning = true;
                            _activityIndicator.IsVisible = false;
                            DisplayAlert("Informação","Não foi possível aceitar a autenticação, tente novamente.", "OK");
                        }
                    }
                }
                else
                {
                    // Other codes: local TOTP, four success/failure × accept/reject branches;
                    // success closes through ClosePopUp, which first checks the popup stack, and
                    // awaits the success popup.
                    var otp = _mobileApplicationBc.GenerateTotp();
                    var validateOtpServiceResult = await _authorizationServiceBc.ValidateTotp(authorization.RequestNumber, otp, UnauthorizedAction);

                    if (validateOtpServiceResult != null)
                    {
                        if (validateOtpServiceResult.Result.Code == "SUCCESS" &&
                            accepted) //authorization accepted successfully
                        {
                            if (Device.RuntimePlatform == Device.Android)
                            {
                                await Application.Current.MainPage.Navigation.PopModalAsync();
                            }
                            App.IsModalScreenUp = false;
                            ClosePopUp();
                            await Navigation.PushPopupAsync(new TransparentPopupSuccessPage("Aceitou a autorização com sucesso", false));
                        }
                        else if (validateOtpServiceResult.Result.Code == "SUCCESS" &&
                                 !accepted) //authorization rejected successfully
                        {
                            if (Device.RuntimePlatform == Device.Android)
                            {
                                await Application.Current.MainPage.Navigation.PopModalAsync();
                            }
                            App.IsModalScreenUp = false;
                            ClosePopUp();
                            await Navigation.PushPopupAsync(new TransparentPopupSuccessPage("Rejeitou a autorização com sucesso", false));
                        }
                        else if (validateOtpServiceResult.Result.Code != "SUCCESS" &&
                                 accepted) //authorization wasn't accepted for some reason
                        {
                            _btnConfirm.IsEnabled = true;
                            _btnConfirm.IsVisible = true;

                            _activityIndicator.IsRunning = true;
                            _activityIndicator.IsVisible = false;
                            await DisplayAlert("Informação", "Não foi possível aceitar a autorização, tente novamente.", "OK");
                        }
                        else if (validateOtpServiceResult.Result.Code != "SUCCESS" &&
                                 !accepted) //authorization wasn't rejected for some reason
                        {
                            _btnConfirm.IsEnabled = true;
                            _btnConfirm.IsVisible = true;

                            _activityIndicator.IsRunning = true;
                            _activityIndicator.IsVisible = false;

                            await DisplayAlert("Informação", "Não foi possível rejeitar a autorização, tente novamente.", "OK");
                        }
                    }
                }
            }
            else
            {
                // Wrong PIN: only an alert; the button was never disabled, so the user can retype
                // and confirm again.
                await DisplayAlert("Informação", "O pin introduzido está inválido!", "OK");
            }
        }

        /// <summary>
        /// Restores the confirm button and hides the spinner, then shows the given message; the
        /// popup stays open.
        /// </summary>
        private void GeneralErrorAction(string message)
        {
            _btnConfirm.IsEnabled = true;
            _btnConfirm.IsVisible = true;
                                
            _activityIndicator.IsRunning = true;
            _activityIndicator.IsVisible = false;
            DisplayAlert("Informação", message, "OK");
        }

        /// <summary>
        /// Callback passed to every service call. It first restores the controls, then on code
        /// "401" deletes stored credentials (only if any exist) and all sessions and pushes the
        /// Registration page before closing the popup.
        /// </summary>
        private async void UnauthorizedAction(Result result)
        {
            _btnConfirm.IsEnabled = true;
            _btnConfirm.IsVisible = true;

            _activityIndicator.IsRunning = true;
            _activityIndicator.IsVisible = false;
            if (result.Code == "401")
            {
                if (CredentialServiceBc.DoCredentialsExist()) // delete previous credentials (if any)
                {
                    CredentialServiceBc.DeleteCredentials();
                }

                var session = new SessionBc();
                session.DeleteAll();

                var MasterDetailPage = new MasterDetailPage
                {
                    Master = new MasterPage(),
                    Detail = new NavigationPage(new Registration()),
                    IsPresented = false,
                    IsGestureEnabled = true
                };

                await Navigation.PushModalAsync((MasterDetailPage));
                App.IsModalScreenUp = false;
                ClosePopUp();
            }
            else
            {
                // close modal and make default action
                if (_authorizationServiceBc.IsPendingAuthorization(_authorization))
                {
                    // For any other code the pending-authorizations page is pushed with true when
                    // this authorization is still pending and false otherwise; the two checks are
                    // complementary, so one page is pushed if IsPendingAuthorization gives the
                    // same answer both times.
                    var MasterDetailPage = new MasterDetailPage
                    {
                        Master = new MasterPage(),
                        Detail = new NavigationPage(new PendingAuthorizationsPage(true)),
                        IsGestureEnabled = true
                    };

                    await Navigation.PushModalAsync(MasterDetailPage);
                }

                if (!_authorizationServiceBc.IsPendingAuthorization(_authorization))
                {
                    var MasterDetailPage = new MasterDetailPage
                    {
                        Master = new MasterPage(),
                        Detail = new NavigationPage(new PendingAuthorizationsPage(false)),
                        IsPresented = false,
                        IsGestureEnabled = true
                    };
                    await Navigation.PushModalAsync((MasterDetailPage));
                }
                // The popup is closed only after the new page has been pushed, and the service
                // message is then shown as an alert.
                App.IsModalScreenUp = false;
                ClosePopUp();
                await DisplayAlert("Informação", result.Message, "OK");
            }
        }

        /// <summary>
        /// Generic over the item type: dataType is the property path each row's label binds its
        /// Text to. The list does not refresh on pull, has no separators and lets rows size to
        /// their text.
        /// </summary>
        private ListView BuildListView<T>(List<T> listType, string dataType)
        {
            var list = new ListView()
            {
                ItemsSource = listType,
                IsPullToRefreshEnabled = false,
                HasUnevenRows = true,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent,
                SeparatorVisibility = SeparatorVisibility.None,
                ItemTemplate = new DataTemplate(() =>
                {
                    //Create views with bindings for displaying each property.
                    var label = new Label
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        TextColor = Color.FromHex("#3c5dbc")
                    };
                    label.SetBinding(Label.TextProperty, dataType);
                    return new ViewCell {View = label};
                })
            };

            // Tapping a row clears the selection, so no row stays highlighted and the same row can
            // be tapped again; a null item is ignored.
            list.ItemTapped += (sender, e) =>
            {
                if (e.Item == null)
                    return;
                var listView = sender as ListView;

                if (listView != null)
                    listView.SelectedItem = null;
            };

            return list;
        }

        /// <summary>
        /// Pops the top popup only when the popup stack is not empty, so a second call after the
        /// popup is gone does nothing; it is async void, so callers continue before the pop
        /// completes.
        /// </summary>
        protected async void ClosePopUp()
        {
            if (PopupNavigation.Instance.PopupStack.Count != 0)
            {
                await Navigation.PopPopupAsync(true);
            }
        }
    }
}
