/*
 * Drives the last step of a PIN change. The user enters the SMS security code, which is also
 * filled in automatically when an OtpCode event arrives, and the Next command sends the username,
 * new PIN, process id and code for confirmation. When the result code is "200", it requests a
 * resource token to read the Nic value and stores a local session from the returned JWT. It then
 * registers the app with a fresh serial key and fingerprint data, saves the PIN, marks the session
 * authenticated and moves to an online or offline OTP page. A 401 result or a missing resource
 * token clears stored credentials and sessions and sends the user to registration.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using IxteNo.Business.Management;
using IxteNo.Data.Components.Repository;
using IxteNo.Model.AuthenticationEntity;
using IxteNo.Model.AuthenticationService;
using IxteNo.Model.Enum;
using IxteNo.Mobile.Helpers;
using IxteNo.Mobile.Interfaces;
using IxteNo.Mobile.Views;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    public class ChangePinConfirmationPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Username, DefinitivePin and ChangeProcessId must be set before the Next command runs.
        /// They are passed unchanged to the confirmation call, and Username also becomes the
        /// session's MobileNumber.
        /// </summary>
        public string Username { get; set; }
        public string DefinitivePin { get; set; }
        public string ChangeProcessId { get; set; }

        string _securityCode { get; set; }
        public string SecurityCode
        {
            get
            {
                return _securityCode;
            }
            set
            {
                _securityCode = value;
                OnPropertyChanged(nameof(SecurityCode));
            }
        }

        string _info { get; set; }
        public string Info
        {
            get
            {
                return _info;
            }
            set
            {
                _info = value;
                OnPropertyChanged(nameof(Info));
            }
        }
        /// <summary>
        /// Each view model creates its own business and repository instances, and they are used
        /// only within this class.
        /// </summary>
        readonly SessionBc _sessionBc = new SessionBc();
        readonly SessionRepository _sessionRepository = new SessionRepository();
        readonly FcmTokenRepository _fcmTokenRepository = new FcmTokenRepository();
        readonly FcmTokenBc _fcmTokenBc = new FcmTokenBc();
        readonly JwtResourceBc _jwtResourceBc = new JwtResourceBc();
        JwtAuthenticationBc _jwtAuthenticationBc = new JwtAuthenticationBc();
        /// <summary>
        /// Page is used for every alert and Navigation for the popup and modal pushes. The SMS
        /// listener starts here, so a code that arrives before the user taps Next still fills
        /// SecurityCode.
        /// </summary>
        public ChangePinConfirmationPageViewModel(Page page, INavigation navigation)
        {
            Page = page;
            Navigation = navigation;
            LayoutBuilderProperties();

            ListenToSmsRetriever();
            NextButtonCommand = new Command(ChangePinConfirmationAndNavigate);
        }
        /// <summary>
        /// Starts platform SMS retrieval and subscribes this instance to the OtpCode event.
        /// Assigning through the SecurityCode property raises the change notification, so the entry
        /// shows the received code.
        /// </summary>
        private void ListenToSmsRetriever()
        {
            CommonServices.ListenToSmsRetriever();

            Utilities.Subscribe<string>(this, Events.OtpCode, (string code) =>
            {
                SecurityCode = code;
            });
        }
        /// <summary>
        /// This is an async void command handler. Exceptions after the two input checks are caught
        /// by the surrounding try, while the popup push and the checks themselves run outside it.
        /// </summary>
        private async void ChangePinConfirmationAndNavigate()
        {
            await Navigation.PushPopupAsync(new BusyPopUpPage(), true);

            // The busy popup is already showing at this point, so each early return closes it
            // first. Only lengths below 6 are rejected here: "12345" fails, while "123456" and
            // longer codes go to the server.
            if (string.IsNullOrWhiteSpace(SecurityCode))
            {
                await Page.DisplayAlert("Informação", "Os campos com * são de preenchimento obrigatório.", "OK");
                CloseSpinnerPopUp();
                return;
            }
            else if (SecurityCode.Length < 6)
            {
                await Page.DisplayAlert("Informação", "O campo código de segurança tem que ter 6 carateres.", "OK");
                CloseSpinnerPopUp();
                return;
            }

            try
            {
                // GeneralErrorAction is handed over as the error callback, so failures reported
                // through it show their message and close the popup there. A null response skips
                // every branch below.
                ValidateOtpResponse changePinConfirmationResponse = await _jwtAuthenticationBc.ChangePinConfirmation(Username, DefinitivePin, ChangeProcessId, SecurityCode, GeneralErrorAction);

                if (changePinConfirmationResponse != null)
                {
                    // Only "200" and "900" are handled. Any other result code ends the method with
                    // no alert, and the popup stays open.
                    if (changePinConfirmationResponse.Result.Code == "200")
                    {
                        CloseSpinnerPopUp();

                        // The attribute list asks the resource service for a single attribute,
                        // whose value is later read from the payload as Nic.
                        List<string> attributesNameList = new List<string>
                        {
                           { "http://interop.gov.pt/MDC/Cidadao/NIC" }
                        };

                        // The resource request is authorised with the JWT from the confirmation
                        // response. UnauthorizedAction wipes local data on a 401 result and shows
                        // the message for any other result it receives.
                        var resourceJwt = _jwtResourceBc.ResourceJwt(changePinConfirmationResponse.JsonWebToken, attributesNameList, UnauthorizedAction);

                        if (resourceJwt.JsonWebToken != null)
                        {

                            // The resource token's payload supplies the Nic value, which is kept
                            // in the credential store under the key "Nic".
                            Payload payload = _jwtResourceBc.Decode<Payload>(resourceJwt.JsonWebToken);

                            CredentialServiceBc.SavePropertyAndData("Nic", payload.Nic);

                            // The confirmation JWT itself carries the access token and its expiry,
                            // which are copied into the new session alongside the raw JWT.
                            AccessTokenPayload accessTokenPayload = _jwtResourceBc.Decode<AccessTokenPayload>(changePinConfirmationResponse.JsonWebToken);

                            Model.Entity.Session session = new Model.Entity.Session()
                            {
                                MobileNumber = Username,
                                JsonWebToken = changePinConfirmationResponse.JsonWebToken,
                                AccessToken = accessTokenPayload.access_token,
                                ExpiresIn = accessTokenPayload.expires_in

                            };

                            // HasAny decides between Update and Insert, so an existing session
                            // record is updated rather than a new one being inserted. At this
                            // point the session has no secret key, no serial key and no
                            // authenticated flag.
                            if (_sessionBc.HasAny())
                            {

                                _sessionRepository.Update(session);
                            }
                            else
                            {
                                _sessionRepository.Insert(session);
                            }

                            Model.Entity.AppFingerprint _appFingerprint = null;

                            // If reading the fingerprint data throws, stored credentials are
                            // deleted and the registration page is pushed modally.
                            try
                            {
                                _appFingerprint = AppFingerprintBc.GetFingerprintData();
                            }
                            catch (Exception)
                            {
                                CredentialServiceBc.DeleteCredentials();
                                MasterDetailPage masterDetailPage = new MasterDetailPage
                                {
                                    Master = new MasterPage(),
                                    Detail = new NavigationPage(new Registration())
                                    {
                                    },
                                    IsPresented = false,
                                    IsGestureEnabled = true,
                                };
                                await Navigation.PushModalAsync(masterDetailPage);
                            }

                            // A new GUID serial key is generated for every attempt. It is sent
                            // with the registration and stored on the session only when the status
                            // code is "3".
                            string mobileApplicationSerialKey = Guid.NewGuid().ToString();

                            var CreateAppRegistrationResponse = _sessionBc.CreateAppRegistration(changePinConfirmationResponse.JsonWebToken, mobileApplicationSerialKey, Username, _appFingerprint, UnauthorizedAction);

                            if (CreateAppRegistrationResponse != null)
                            {

                                // Status code "3" is the only path that saves the PIN and marks
                                // the session authenticated. Any other code shows an error alert,
                                // and the session keeps its earlier, unauthenticated state.
                                if (CreateAppRegistrationResponse.StatusCode.Code == "3")
                                {

                                    // The PIN is written to the credential store only after the
                                    // registration succeeds.
                                    CredentialServiceBc.SavePropertyAndData("Password", DefinitivePin);

                                    // The platform-specific app state is reset here: iOS clears
                                    // IsOnStart, and Android gets a fresh
                                    // OnSleepCancellationToken.
                                    if (Device.RuntimePlatform == Device.iOS)
                                    {
                                        App.IsOnStart = false;
                                    }
                                    else if (Device.RuntimePlatform == Device.Android)
                                    {
                                        App.OnSleepCancellationToken = new CancellationTokenSource();
                                    }

                                    //atualizar sesão na base de dados, create app registration
                                    session.SecretKey = CreateAppRegistrationResponse.SecretKey;
                                    // The expiration string must match day-month-year with 24-hour
                                    // time, for example "dd-MM-yyyy HH:mm:ss" filled in. The
                                    // invariant culture keeps the device locale from changing how
                                    // it is parsed, and a mismatch throws FormatException, which
                                    // the outer catch turns into the generic alert.
                                    session.SecretKeyDate = DateTime.ParseExact(CreateAppRegistrationResponse.SecretKeyExpirationDate, "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                                    session.SerialKey = mobileApplicationSerialKey;
                                    session.IsAuthenticated = true;
                                    // This second Update stores the secret key, its expiry, the
                                    // serial key and the authenticated flag on the same session
                                    // object.
                                    _sessionRepository.Update(session);

                                    // With internet access, the FCM token is registered before
                                    // showing the online OTP page. Without it, registration is
                                    // skipped and the offline OTP page opens directly.
                                    if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                                    {
                                        Model.Entity.FcmToken fcmToken = _fcmTokenRepository.Get();
                                        // Registration uses the locally stored FCM token together
                                        // with the JWT, mobile number and serial key just saved on
                                        // the session.
                                        Model.Service.Result fcmRegistrationResponse = _fcmTokenBc.FcmRegistration(session.JsonWebToken, session.MobileNumber, session.SerialKey, fcmToken.Token, UnauthorizedAction);

                                        // Only "401" counts as a rejection. Every other result
                                        // code, including other errors, continues to the online
                                        // OTP page.
                                        if (fcmRegistrationResponse.Code != "401")
                                        {
                                            MasterDetailPage MasterDetailPage = new MasterDetailPage
                                            {
                                                Master = new MasterPage(),
                                                Detail = new NavigationPage(new OtpCodeOnlinePage())
                                                {
                                                },
                                                IsPresented = false,
                                                IsGestureEnabled = true,
                                            };
                                            await Navigation.PushModalAsync(MasterDetailPage);
                                        }
                                        else
                                        {
                                            // On a 401, credentials and all sessions are wiped and
                                            // registration opens with the swipe gesture disabled,
                                            // unlike the other registration pushes in this method.
                                            if (CredentialServiceBc.DoCredentialsExist())
                                            {
                                                CredentialServiceBc.DeleteCredentials();
                                            }
                                            SessionBc sessionBc = new SessionBc();
                                            sessionBc.DeleteAll();

                                            MasterDetailPage masterDetailPage = new MasterDetailPage
                                            {
                                                Master = new MasterPage(),
                                                Detail = new NavigationPage(new Registration())
                                                {
                                                },
                                                IsPresented = false,
                                                IsGestureEnabled = false,
                                            };
                                            await Navigation.PushModalAsync(masterDetailPage);
                                        }
                                    }
                                    else
                                    {
                                        MasterDetailPage MasterDetailPage = new MasterDetailPage
                                        {
                                            Master = new MasterPage(),
                                            Detail = new NavigationPage(new OtpCodeOfflinePage())
                                            {
                                            },
                                            IsPresented = false,
                                            IsGestureEnabled = true,
                                        };
                                        await Navigation.PushModalAsync(MasterDetailPage);
                                    }
                                }
                                else if (CreateAppRegistrationResponse.StatusCode.Code != "3")
                                {
                                    await Page.DisplayAlert("Informação", "Ocorreu um erro ao validar o código, por favor tente mais tarde", "OK");
                                }
                            }

                        }
                        else if (resourceJwt.JsonWebToken == null)
                        {
                            if (CredentialServiceBc.DoCredentialsExist())
                            {
                                CredentialServiceBc.DeleteCredentials();
                            }
                            SessionBc sessionBc = new SessionBc();
                            sessionBc.DeleteAll();

                            MasterDetailPage masterDetailPage = new MasterDetailPage
                            {
                                Master = new MasterPage(),
                                Detail = new NavigationPage(new Registration())
                                {
                                },
                                IsPresented = false,
                                IsGestureEnabled = true,
                            };
                            await Navigation.PushModalAsync(masterDetailPage);
                        }

                    }
                    else if (changePinConfirmationResponse.Result.Code == "900")
                    {
                        await Page.DisplayAlert("Informação", "Código de segurança inválido. Deve inserir o código de segurança que recebeu no seu telemóvel via SMS", "OK");
                        CloseSpinnerPopUp();
                    }
                }
            }
            catch (Exception)
            {
                await Page.DisplayAlert("Informação", "Não foi possível validar o código, tente novamente ou contacte o suporte.", "OK");
                CloseSpinnerPopUp();
            }
        }
        /// <summary>
        /// Error callback for the confirmation call. It shows the supplied message and closes the
        /// busy popup, so a failed attempt does not leave the spinner showing.
        /// </summary>
        private async void GeneralErrorAction(string message)
        {
            await Page.DisplayAlert("Informação", message, "OK");
            CloseSpinnerPopUp();
        }
        /// <summary>
        /// Sets the base view model's bound colours, titles and button text. The constructor calls
        /// it before anything else, so the page renders with these values from the start.
        /// </summary>
        private void LayoutBuilderProperties()
        {
            BackgroundColorSecondOption = "#FFFFFF";
            BoxViewColor = "#E6E7E8";
            TextColor = "#000000";
            TitleColor = "#3c5dbc";
            TextColorSecondOption = "#FFFFFF";
            NextButtonTextColor = "#FFFFFF";
            BorderColor = "#3c5dbc";
            IsSubHeaderAvailable = true;
            HeaderTitle = "CHAVE MÓVEL DIGITAL";
            Title = "PIN DE AUTENTICAÇÃO DA CMD";
            SubTitle = "CÓDIGO DE SEGURANÇA";
            Info = "Introduza o código de segurança que recebeu no seu telemóvel.";
            NextButtonTitle = "CONCLUIR";
        }
        /// <summary>
        /// A 401 result deletes any stored credentials and every session but does not navigate; the
        /// caller's own flow decides what happens next. Any other result shows its message in an
        /// alert.
        /// </summary>
        private void UnauthorizedAction(Model.Service.Result result)
        {
            if (result.Code == "401")
            {
                if (CredentialServiceBc.DoCredentialsExist())
                {
                    CredentialServiceBc.DeleteCredentials();
                }
                SessionBc sessionBc = new SessionBc();
                sessionBc.DeleteAll();
            }
            else
            {
                Page.DisplayAlert("Informação", result.Message, "OK");
            }
        }
    }
}
