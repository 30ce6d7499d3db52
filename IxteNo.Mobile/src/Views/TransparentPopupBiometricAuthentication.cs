/*
 * Popup that asks the user to confirm a sharing step with the device's fingerprint or face sensor.
 * The constructor raises two App-wide flags, IsModalScreenUp and
 * FingerprintGoesUpForAuthorizations, then builds the whole view tree in LayoutBuilder. If
 * building throws, it lowers the flags, cancels App.OnSleepCancellationToken on Android, shows an
 * error and pushes OtpCodeOnlinePage modally. The AUTENTICAR button runs action, which checks for
 * a biometric sensor, prompts through CrossFingerprint and reports the outcome in an alert. The
 * back button does the same flag and token cleanup as the failure path, then pops the popup.
 */
using IxteNo.Mobile.ViewModels;
using Rg.Plugins.Popup.Services;
using System;
using IxteNo.Mobile.CustomRenderer;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using Xamarin.Forms;

namespace IxteNo.Mobile.Views
{
    public class TransparentPopupBiometricAuthentication : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// These view references are assigned only by LayoutBuilder, so they are null until the
        /// constructor has called it.
        /// </summary>
        Image _warningImage { get; set; }
        Label _title { get; set; }
        ButtonWithoutShadow _backBtn { get; set; }
        BoxView _separationLine { get; set; }
        Label _message { get; set; }
        Image _fingerprintImage { get; set; }
        Image _facialRecognitionImage { get; set; }
        Label _touchIdLbl { get; set; }
        Label _facialRecognitionLbl { get; set; }
        String _processId { get; set; }
        Int32 _mobileCitizenId { get; set; }
        Frame _touchIdFrame { get; set; }
        Frame _faceRecognitionFrame { get; set; }
        ActivityIndicator _activityIndicator = new ActivityIndicator();

        /// <summary>
        /// Builds the layouts from the inside out: a header grid with the warning icon, mainGrid
        /// stacking header, back button, separator line and message, biometricGrid with the Touch
        /// ID and Face ID tiles, and mainGrid2, which places mainGrid, the tiles and the submit
        /// button; the result becomes the page content.
        /// </summary>
        public void LayoutBuilder()
        {
            _activityIndicator.IsRunning = true;
            _activityIndicator.IsVisible = false;

            _warningImage = new Image()
            {
                Source = "warning.png",
                Scale = 0.7,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };

            _title = new Label()
            {
                Text = "Aviso",
                TextColor = Color.Black,
                FontSize = 15,
                FontAttributes = FontAttributes.Bold
            };

            _backBtn = new ButtonWithoutShadow()
            {
                Text = "Voltar",
                TextColor = Color.FromHex("#3c5dbc"),
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };

            // Wired to OnBackBtnClick, which undoes the flag changes made by the constructor and
            // closes the popup.
            _backBtn.Clicked += OnBackBtnClick;

            _separationLine = new BoxView()
            {
                HeightRequest = 1,
                BackgroundColor = Color.Black
            };

            _message = new Label()
            {
                Text = "Por razões de segurança, de modo a aceitar a partilha com o Portal Autenticação.Gov, por favor autentique-se com recurso à impressão digital ou reconhecimento facial",
                FontSize = 18,
                TextColor = Color.FromHex("#808080"),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
            };

            _fingerprintImage = new Image()
            {
                Source = "blueFingerprint.png",
                Scale = 1,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            _facialRecognitionImage = new Image()
            {
                Source = "face_id.png",
                Scale = 1,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            _touchIdLbl = new Label()
            {
                Text = "Touch ID",
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Start,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center
            };

            _facialRecognitionLbl = new Label()
            {
                Text = "Face ID",
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            var grid1 = new Grid()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0
            };

            // Columns split 2:8, so the icon placed in column 0 gets the left 20% of the header
            // width.
            grid1.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            grid1.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(8, GridUnitType.Star) });

            grid1.RowDefinitions.Add(new RowDefinition { });

            var grid = grid1;
            grid.Children.Add(new StackLayout() { Padding = new Thickness(20, 00, 0, 0), Children = {_warningImage} }, 0, 0);

            var mainGrid = new Grid()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0
            };

            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // Star heights add up to 12.1, so row 0 (header) gets 2.5/12.1, about 21%, row 1
            // (separator) about 2%, and row 3 (message) about 33%; rows 2 and 4 to 9 receive no
            // children and only reserve blank space.
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2.5, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(.2, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(.5, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(4, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.5, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(.2, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(.2, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            // The four-index overload takes left, right, top, bottom with exclusive ends, so
            // 0,2,0,1 spans both columns of row 0.
            mainGrid.Children.Add(new StackLayout() { Children = { grid } }, 0, 2, 0, 1);
            // Column 1 of the same row, so the back button overlays the right half of the header
            // while the icon sits on the left.
            mainGrid.Children.Add(new StackLayout() { Padding = new Thickness(0, 00, 20, 0), Children = { _backBtn } }, 1, 2, 0, 1);
            mainGrid.Children.Add(new StackLayout() { Children = { _separationLine } }, 0, 2, 1, 2);
            mainGrid.Children.Add(new StackLayout() { Padding = new Thickness(20, 0, 20, 0), Children = { _message } }, 0, 2, 3, 4);

            var mainGrid2 = new Grid()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0
            };

            // 2:6:2 columns keep content placed in column 1 within the middle 60% of the width.
            mainGrid2.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            mainGrid2.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) });
            mainGrid2.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });

            // Heights total 10: a 15% blank top row, 42.5% for the warning block and 42.5% for the
            // biometric tiles and button.
            mainGrid2.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.5, GridUnitType.Star) });
            mainGrid2.RowDefinitions.Add(new RowDefinition { Height = new GridLength(4.25, GridUnitType.Star) });
            mainGrid2.RowDefinitions.Add(new RowDefinition { Height = new GridLength(4.25, GridUnitType.Star) });

            // An empty stack spanning all three columns fills the top row as spacing.
            mainGrid2.Children.Add(new StackLayout(), 0, 3, 0, 1);
            mainGrid2.Children.Add(new StackLayout() { Children = { mainGrid } }, 0, 3, 1, 2);

            var biometricGrid = new Grid()
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Center,
                RowSpacing = 2,
                ColumnSpacing = 50,
                Padding = 0,
                Margin = 0
            };

            biometricGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            biometricGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // Tiles get 15 parts and their captions 5, a 75/25 split of this grid's height.
            biometricGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(15, GridUnitType.Star) });
            biometricGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(5, GridUnitType.Star) });

            _touchIdFrame = new Frame()
            {
                BorderColor = Color.Gray,
                CornerRadius = 15,
                HasShadow = true,
                Content = _fingerprintImage
            };

            _faceRecognitionFrame = new Frame()
            {
                BorderColor = Color.Gray,
                CornerRadius = 15,
                HasShadow = true,
                Content = _facialRecognitionImage
            };

            // Touch ID tile and caption go in column 0 and Face ID in column 1; the 50-unit column
            // spacing keeps them apart.
            biometricGrid.Children.Add(_touchIdFrame, 0, 0);
            biometricGrid.Children.Add(_touchIdLbl, 0, 1);
            biometricGrid.Children.Add(_faceRecognitionFrame, 1, 0);
            biometricGrid.Children.Add(_facialRecognitionLbl, 1, 1);

            // The two-index overload takes column then row, so this lands in the middle column of
            // the last row.
            mainGrid2.Children.Add(biometricGrid, 1, 2);

            // Device.OnPlatform picks the margin for the running platform: the negative top
            // margins on iOS and Windows Phone pull the button upward, and the positive one on
            // Android pushes it down.
            var submitButton = new Button()
            {
                Text = "AUTENTICAR",
                TextColor = Color.White,
                BackgroundColor = Color.FromHex("#3c5dbc"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.EndAndExpand,

                Margin = Device.OnPlatform(
                    iOS: new Thickness(0, -20, 0, 0),
                    Android: new Thickness(0, 15, 0, 0),
                    WinPhone: new Thickness(0, -50, 0, 0)),

                BorderRadius = 10,
                WidthRequest = 150
            };

            submitButton.Clicked += action;
            // Shares cell (1, 2) with biometricGrid; the grid is aligned Start and the button
            // EndAndExpand, so the tiles sit at the top of the cell and the button at its bottom.
            mainGrid2.Children.Add(submitButton, 1, 2);

            var stackLayout = new StackLayout()
            {
                BackgroundColor = Color.FromHex("#FFFFFF"),
                Children =
                {
                    mainGrid2
                },
                VerticalOptions = LayoutOptions.Center
            };

            this.Content = stackLayout;

            BackgroundColor = new Color(236, 235, 235, 0.95);
        }

        public TransparentPopupBiometricAuthentication()
        {
            try
            {
                HasKeyboardOffset = false;
                // App-wide flags are raised before the layout is built; OnBackBtnClick and the
                // catch block below are the two places in this class that lower them again.
                App.IsModalScreenUp = true;
                App.FingerprintGoesUpForAuthorizations = true;

                LayoutBuilder();
            }
            catch (Exception)
            {
                // Any exception from the flag setup or LayoutBuilder ends up here; on Android the
                // sleep cancellation token is cancelled, as on the back-button path.
                if(Device.RuntimePlatform == Device.Android)
                {
                    App.OnSleepCancellationToken.Cancel();
                }

                App.FingerprintGoesUpForAuthorizations = false;
                App.IsModalScreenUp = false;
                // The alert, pop and modal push are not awaited, so all three start back to back
                // without waiting for the user to dismiss the alert.
                DisplayAlert("Erro", "Ocorreu um erro inesperado", "OK");
                PopupNavigation.PopAsync();
                // OtpCodeOnlinePage is opened modally in place of the biometric step.
                Navigation.PushModalAsync(new OtpCodeOnlinePage());
            }
        }

        /// <summary>
        /// Click handler of AUTENTICAR. Being async void, it returns to the caller at the first
        /// await, and the alerts follow once the plugin calls complete.
        /// </summary>
        async void action(object sender, EventArgs e)
        {
            // With alternative authentication disallowed, a device that has only a PIN or passcode
            // reports the sensor as unavailable and gets the error alert at the bottom.
            bool biometricSensorAvailable = await CrossFingerprint.Current.IsAvailableAsync(allowAlternativeAuthentication: false);

            if (biometricSensorAvailable)
            {
                // Shows the system biometric prompt with the reason text;
                // AllowAlternativeAuthentication = false keeps the passcode fallback out of the
                // dialog.
                var auth = await CrossFingerprint.Current.AuthenticateAsync(new AuthenticationRequestConfiguration(
                        "Por razões de segurança de modo a autenticar-se no Portal Autenticação.Gov, por favor utilize a impressão digital ou o reconhecimento facial")
                    {
                        AllowAlternativeAuthentication = false
                    }
                    );

                // Any result other than success, including the user cancelling the prompt, takes
                // the else branch. Neither branch closes the popup or lowers the App flags; the
                // user leaves through the back button.
                if (auth.Authenticated)
                {
                    await DisplayAlert("Sucesso", 
                        "Aceitou a autenticação com sucesso", "OK");
                }
                else
                {
                    await DisplayAlert("Error", 
                        "Algo correu mal, por favor tente mais tarde", "OK");
                }

            }
            else
            {
                await DisplayAlert("Erro",
                    "A autenticação por impressão digital ou reconhecimento facial não está disponível neste dispositivo", "OK");
            }
        }

        private void SuccessAction()
        {
            DisplayAlert("YES", "SENSOR FUNCIONOU", "OK");
        }

        private void ErrorAction()
        {
            DisplayAlert("Erro", "Tente novamente", "OK");
        }

        /// <summary>
        /// Repeats the constructor's failure cleanup: cancel the sleep token on Android, lower both
        /// App flags, then await the pop so the handler ends only after the popup is removed.
        /// </summary>
        private async void OnBackBtnClick(object sender, EventArgs e)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                App.OnSleepCancellationToken.Cancel();
            }

            App.FingerprintGoesUpForAuthorizations = false;
            App.IsModalScreenUp = false;
            await PopupNavigation.PopAsync();
        }
    }
}
