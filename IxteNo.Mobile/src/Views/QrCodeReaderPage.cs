/*
 * Scans a QR code with ZXing, looks up the authentication request named by the scanned text, and
 * opens a page to manage that authorization. The constructor builds a grid holding the scanner
 * view, a close image, an instruction image and a hidden button. The IsScanning and IsAnalyzing
 * flags are pushed into the scanner view through the OnPropertyChanged override. When a code is
 * read, OnScanResult stops the scanner and hands the result to QrScanResultCommand, which fetches
 * the authorization with the session token, fills in the owner's identity and pushes a
 * master-detail page. Closing, a failed read or the back button pops the modal and pushes an OTP
 * page chosen by network access.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using IxteNo.Business.Management;
using IxteNo.Model;
using IxteNo.Model.AuthorizationEntity;
using IxteNo.Model.AuthorizationService;
using IxteNo.Model.Entity;
using Xamarin.Essentials;
using Xamarin.Forms;
using ZXing;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;
using Result = ZXing.Result;
using ServiceResult = IxteNo.Model.Service.Result;

namespace IxteNo.Mobile.Views
{
    public class QrCodeReaderPage : ContentPage
    {
        /// <summary>
        /// Used by the scan command to fetch the authorization whose request number is the scanned
        /// text.
        /// </summary>
        private readonly AuthorizationServiceBc _authorizationServiceBc = new AuthorizationServiceBc();
        public ICommand CloseQrCodeReaderCommand { get; set; }
        public Result Result { get; set; }
        /// <summary>
        /// Limits decoding to QR codes, and TryHarder makes ZXing search each frame more thoroughly
        /// at some cost in speed.
        /// </summary>
        public MobileBarcodeScanningOptions BarcodeScanningOptions { get; set; } = new MobileBarcodeScanningOptions
        {
            PossibleFormats = new List<BarcodeFormat>
            {
                BarcodeFormat.QR_CODE
            },
            TryHarder = true
        };
        private bool isAnalyzing = true;
        public bool IsAnalyzing
        {
            get => isAnalyzing;
            set
            {
                // The change event is raised only when the value really changes, so setting false
                // twice notifies once. OnPropertyChanged then copies the new value into QrElement.
                if (!object.Equals(isAnalyzing, value))
                {
                    isAnalyzing = value;
                    OnPropertyChanged(nameof(IsAnalyzing));
                }
            }
        }
        private bool isScanning = true;
        public bool IsScanning
        {
            get => isScanning;
            set
            {
                if (!object.Equals(isScanning, value))
                {
                    isScanning = value;
                    OnPropertyChanged(nameof(IsScanning));
                }
            }
        }
        public ZXingScannerView QrElement { get; set; }
        public QrCodeReaderPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            CloseQrCodeReaderCommand = new Command(CloseQrCodeReader);
            // LayoutBuilder must run first because CreateScannerView is what assigns QrElement;
            // the next two lines would throw a NullReferenceException without it.
            Content = LayoutBuilder();
            QrElement.IsScanning = true;
            QrElement.IsAnalyzing = true;
        }
        /// <summary>
        /// Pops the app's top modal, stops the scanner, then pushes a master-detail page showing
        /// the online OTP page when there is internet access and the offline one otherwise. None of
        /// these navigation calls is awaited.
        /// </summary>
        private void CloseQrCodeReader()
        {
            Application.Current.MainPage.Navigation.PopModalAsync();
            IsAnalyzing = false;
            IsScanning = false;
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
        }
        /// <summary>
        /// Two rows sized 1:8 and two columns sized 8:2. On a screen 900 units tall and 500 wide,
        /// row 0 gets 100 and row 1 gets 800, while column 0 gets 400 and column 1 gets 100.
        /// </summary>
        private View LayoutBuilder()
        {
            var grid = new Grid
            {
                RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition
                    {
                        Height = new GridLength(1f, GridUnitType.Star)
                    },
                    new RowDefinition
                    {
                        Height = new GridLength(8, GridUnitType.Star)
                    }
                },
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition
                    {
                        Width = new GridLength(8, GridUnitType.Star)
                    },
                    new ColumnDefinition
                    {
                        Width = new GridLength(2, GridUnitType.Star)
                    }
                }
            };
            var scannerView = CreateScannerView();
            // Add takes left, right, top and bottom bounds, so the scanner fills all four cells
            // behind the other views.
            grid.Children.Add(scannerView, 0, 2, 0, 2);

            var closeButtonView = CreateCloseQrView();
            // The top margin of 20 is added on iOS only.
            if (Device.RuntimePlatform == Device.iOS)
            {
                closeButtonView.Margin = new Thickness(0, 20, 0, 0);
            }

            // Places the close image in the top-right cell only.
            grid.Children.Add(closeButtonView, 1, 2, 0, 1);
            var instructionView = CreateInstructionView();
            // The instruction image spans both columns of the lower row, on top of the scanner.
            grid.Children.Add(instructionView, 0, 2, 1, 2);
            // Added without a position, so it lands in cell 0,0. It is invisible.
            grid.Children.Add(CreateBackButtonLayout());
            return grid;
        }
        private View CreateScannerView()
        {
            QrElement = new ZXingScannerView();
            QrElement.SetBinding(ZXingScannerView.IsScanningProperty, new Binding(nameof(IsScanning)));
            // The flags and Result are bound by property name. Result is two-way, so a value set
            // by the scanner view flows back to the page.
            QrElement.SetBinding(ZXingScannerView.IsAnalyzingProperty, nameof(IsAnalyzing));
            QrElement.SetBinding(ZXingScannerView.ResultProperty, nameof(Result), BindingMode.TwoWay);
            // Each read of QrScanResultCommand builds a new Command, so the scanner keeps the
            // instance it receives here.
            QrElement.ScanResultCommand = QrScanResultCommand;
            QrElement.OnScanResult += ScannerView_OnScanResult;
            QrElement.GestureRecognizers.Add(new TapGestureRecognizer());
            return QrElement;
        }
        private View CreateCloseQrView()
        {
            var stackLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.End
            };
            var closeImage = new Image
            {
                Source = "aNo.png",
                Scale = 0.5
            };
            var tap = new TapGestureRecognizer();
            // Tapping the close image runs the same close path as the back button.
            tap.Tapped += (s, e) =>
            {
                CloseQrCodeReader();
            };
            closeImage.GestureRecognizers.Add(tap);

            stackLayout.Children.Add(closeImage);
            return stackLayout;
        }
        private View CreateInstructionView()
        {
            var stackLayout = new StackLayout
            {
                Padding = new Thickness { Top = 80 },
                VerticalOptions = LayoutOptions.Start
            };
            stackLayout.Children.Add(new Image { Source = "a308.png" });
            return stackLayout;
        }
        private View CreateBackButtonLayout()
        {
            var stackLayout = new StackLayout { IsVisible = false };
            // Bound to CloseQrCodeReaderCommand but hidden, along with its container.
            stackLayout.Children.Add(new Button { IsVisible = false, Command = CloseQrCodeReaderCommand });
            return stackLayout;
        }
        public Command QrScanResultCommand => new Command(
            result =>
            {
                // The cast yields null if the parameter is not a ZXing Result, and the null-text
                // check below then treats that as a failed read.
                Result = result as Result;
                BarcodeScanningOptions.PossibleFormats = new List<BarcodeFormat>
                {
                    BarcodeFormat.QR_CODE
                };
                // Alerts and navigation run on the main thread, because a scan result can arrive
                // from another thread.
                Device.BeginInvokeOnMainThread(
                    async () =>
                    {
                        // A missing result or missing text shows the generic read error, then
                        // leaves through the close path.
                        if (Result?.Text == null)
                        {
                            await Application.Current.MainPage.DisplayAlert("Erro de Leitura", "Occureu um erro ao ler o código QR, por favor tente novamente.", "OK");
                            CloseQrCodeReader();
                            return;
                        }

                        //Obtém as informações do pedido de autenticação.
                        var session = new SessionBc().Get();
                        // The scanned text is sent as the request number together with the
                        // session's JSON web token. The error callback is empty, so failures
                        // surface only through the result code.
                        var authorizationService = _authorizationServiceBc.GetAuthorizationByRequestNumber(session.JsonWebToken, Result.Text, OnRequestError);

                        // Any code other than "SUCCESS", including a null response, shows an alert
                        // and closes the scanner. DisplayErrorAlert is not awaited, so closing
                        // starts while the alert is still open.
                        if (authorizationService?.Result?.Code != "SUCCESS")
                        {
                            DisplayErrorAlert(authorizationService?.Result?.Code);
                            CloseQrCodeReader();
                            return;
                        }

                        // If CredentialServiceBc has a NIC, it becomes the owner's NIC. If the NIC
                        // is blank, for example "  ", the owner is described by nationality,
                        // document number and document type instead.
                        var ownerNic = CredentialServiceBc.Nic;
                        if (string.IsNullOrWhiteSpace(ownerNic))
                        {
                            var foreignId = new ForeignCitizenId
                            {
                                countryCode = CredentialServiceBc.DocNationality,
                                documentId = CredentialServiceBc.DocNumber,
                                documentType = CredentialServiceBc.DocTypeKey
                            };
                            authorizationService.Authorization.Owner.Citizen.ForeignCitizenId = foreignId;
                        }
                        else
                        {
                            authorizationService.Authorization.Owner.Citizen.NIC = ownerNic;
                        }

                        // On Android only, the scanner is stopped and this modal is popped before
                        // the management page is pushed.
                        if (Device.RuntimePlatform == Device.Android)
                        {
                            IsAnalyzing = false;
                            IsScanning = false;
                            Navigation.PopModalAsync();
                        }

                        var masterDetailPage = new MasterDetailPage
                        {
                            Master = new MasterPage(),
                            Detail = new NavigationPage(new ManageAuthorizationsPage(authorizationService.Authorization)),
                            IsPresented = false,
                            IsGestureEnabled = true
                        };

                        await Navigation.PushModalAsync(masterDetailPage);
                    }
                );
            },
            result => IsScanning
        );
        private void ScannerView_OnScanResult(Result result)
        {
            // Stops scanning and analysis before handling the result, so later frames are not
            // processed while the result is handled.
            IsAnalyzing = false;
            IsScanning = false;
            OnPropertyChanged(nameof(IsAnalyzing));
            OnPropertyChanged(nameof(IsScanning));
            // The command is taken from the scanner view and run only if it exists and its
            // CanExecute check passes.
            var command = QrElement.ScanResultCommand;
            if (command == null)
                return;
            if (command.CanExecute(result))
                command.Execute(result);
        }
        protected override void OnPropertyChanged(string propertyName = null)
        {
            // QrElement is null while the constructor is still building the layout. After that,
            // each flag change is copied straight into the scanner view as well as being raised
            // normally.
            if (QrElement != null)
            {
                switch (propertyName)
                {
                    case nameof(IsAnalyzing):
                        QrElement.IsAnalyzing = isAnalyzing;
                        break;
                    case nameof(IsScanning):
                        QrElement.IsScanning = isScanning;
                        break;
                }
            }

            base.OnPropertyChanged(propertyName);
        }
        /// <summary>
        /// Repeats the close path. Returning true tells Xamarin.Forms the back press was handled,
        /// so the platform does not pop the page itself.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            Application.Current.MainPage.Navigation.PopModalAsync();
            IsAnalyzing = false;
            IsScanning = false;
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
        /// Passed as the request's error callback but does nothing; errors are handled through the
        /// returned result code.
        /// </summary>
        private void OnRequestError(ServiceResult result){}
        /// <summary>
        /// Only "AUTH_REQUEST_NOT_FOUND" gets its own message. Any other code, including null, gets
        /// the generic read error. Because the method is async void, callers cannot await the
        /// alert.
        /// </summary>
        private async void DisplayErrorAlert(string authorizationResponseCode)
        {
            switch (authorizationResponseCode)
            {
                case "AUTH_REQUEST_NOT_FOUND":
                    await Application.Current.MainPage.DisplayAlert("Erro de Leitura", "O Código QR lido não corresponde a um pedido de autenticação válido. Por favor contacte a entidade que forneceu o código.", "OK");
                    break;
                default:
                    await Application.Current.MainPage.DisplayAlert("Erro de Leitura", "Occureu um erro ao ler o código QR, por favor tente novamente.", "OK");
                    break;
            }
        }
    }
}
