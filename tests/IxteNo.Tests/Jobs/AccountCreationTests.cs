using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using IxteNo.Business.Management;
using IxteNo.Data.Interfaces.Credentials;
using IxteNo.Data.Interfaces.Repository;
using IxteNo.Mobile.Droid;
using IxteNo.Mobile.Views;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Phone;
using Xamarin.Forms;
using Xunit;

namespace IxteNo.Tests.Jobs
{
    /// <summary>The account-creation and temporary-PIN jobs as the phone plays them, against the back end's stand-in on a free loopback port.</summary>
    [Collection("Device")]
    public class AccountCreationTests : IAsyncLifetime
    {
        private WebApplication _server;
        private global::Server.State _state;
        private Handset _phone;

        public async Task InitializeAsync()
        {
            _server = global::Server.Program.Create("--urls", "http://127.0.0.1:0");
            await _server.StartAsync();
            _state = _server.Services.GetRequiredService<global::Server.State>();
            Environment.SetEnvironmentVariable("IXTENO_SERVER_URL", _server.Urls.First());
            // The phone's own database and key store, as MainActivity's Forms.Init registers them, in place of those another test registered.
            DependencyService.Register<ISQLite, SQLite_Android>();
            DependencyService.Register<ICredentialService, CredentialService>();
            _phone = new Handset(Directory.CreateTempSubdirectory("ixteno-phone-").FullName);
            _phone.Start();
        }

        public async Task DisposeAsync()
        {
            _phone.Dispose();
            Environment.SetEnvironmentVariable("IXTENO_SERVER_URL", null);
            await _server.DisposeAsync();
        }

        #region The user's hands
        /// <summary>Lets the app work until the screen shows what is awaited.</summary>
        private Screen Until(Func<Screen, bool> shown)
        {
            var screen = _phone.Screen();
            for (int i = 0; i < 30 && !shown(screen); i++)
            {
                _phone.Do("wait 1");
                screen = _phone.Screen();
            }
            Assert.True(shown(screen), screen.ToString());
            return screen;
        }

        private Screen On<T>() where T : Page => Until(screen => screen.Page is T);

        private void Tap(string kind, string text) =>
            _phone.Do("tap " + _phone.Screen().Items.First(item => item.Kind == kind && item.Text.StartsWith(text)).Number);

        private void Type(int entry, string text) =>
            _phone.Do("type " + _phone.Screen().Items.Where(item => item.Kind == "entry").ElementAt(entry).Number + " " + text);

        /// <summary>The code in the last SMS the server sent to the number.</summary>
        private string Sms(string number) => _state.SmsSent.Last(sms => sms.Number == number).Text.Split(' ').Last();
        #endregion

        [Fact]
        public void ANewAccountIsCreatedOnTheServerAndLogsIn()
        {
            const string number = "+351 912000111";
            Tap("button", "ATIVAR");
            foreach (var box in _phone.Screen().Items.Where(item => item.Kind == "check").ToList())
                _phone.Do("tap " + box.Number);
            Tap("button", "SEGUINTE");
            On<ContactsRegistrationPage>();
            Type(0, "912000111");
            Tap("button", "SEGUINTE");
            On<ConfirmSecurityCodePage>();
            Type(0, Sms(number));
            Tap("button", "SEGUINTE");

            // The front and then the back of the card, each a photo of its own, taken on the camera page and accepted on the preview.
            for (int side = 0; side < 2; side++)
            {
                var photo = Path.Combine(Directory.CreateTempSubdirectory("ixteno-card-").FullName, "card.jpg");
                File.WriteAllBytes(photo, RandomNumberGenerator.GetBytes(2000));
                On<CitizenCardReadingInfoPage>();
                _phone.Do("camera " + photo);
                Tap("button", "SEGUINTE");
                On<CameraTestPage>();
                Tap("camera", "card");
                Until(screen => screen.Items.Any(item => item.Text == "OK"));
                Tap("button", "OK");
            }

            On<PostalCodePage>();
            Type(0, "1000");
            Type(1, "100");
            Tap("button", "SEGUINTE");
            On<CitizenCardReadingSuccessPage>();
            Tap("button", "SEGUINTE");
            On<FacialRecognitionInfoPage>();
            _phone.Do("face live");
            Tap("button", "INICIAR");
            On<FacialRecognitionSuccessPage>();
            Tap("button", "SEGUINTE");
            On<CreateDataLogPage>();
            Type(1, "ana@example.org");
            Tap("button", "SEGUINTE");
            On<ServiceActivationPage>();
            Type(0, "1234");
            Type(1, "1234");
            Tap("button", "SEGUINTE");
            On<ConfirmSecurityCodePage>();
            Type(0, Sms(number));
            Tap("button", "SEGUINTE");
            On<ActivateCMDSuccessPage>();

            var account = _state.FindByNumber(number);
            Assert.Equal(("1234", "ana@example.org"), (account.Pin, account.Email));
            Tap("button", "COMEÇAR A USAR CMD");
            On<Registration>();
            Type(1, "912000111");
            Type(2, "1234");
            Tap("button", "Autenticar");
            On<ConfirmOtpCode>();
            Type(0, Sms(number));
            Tap("button", "Validar");
            On<OtpCodeOnlinePage>();
        }

        [Fact]
        public void ATemporaryPinIsChangedOnTheServerAndTheNewPinLogsIn()
        {
            const string number = "+351 913000000";
            var account = _state.AddAccount(new global::Server.Account { Number = number, Pin = "4321", TemporaryPin = true, Nic = "87654321" });
            Tap("link", "JÁ TENHO CHAVE MÓVEL DIGITAL");
            On<Registration>();
            Type(1, "913000000");
            Type(2, "4321");
            Tap("button", "Autenticar");
            Until(screen => screen.Texts.Any(text => text.Contains("pin temporário")));
            Tap("button", "Ok");
            On<ChangeTemporaryPinPage>();
            Type(0, "4321");
            Type(1, "5678");
            Type(2, "5678");
            Tap("button", "SEGUINTE");
            On<ChangePinConfirmationPage>();
            Type(0, Sms(number));
            Tap("button", "CONCLUIR");
            On<OtpCodeOnlinePage>();

            Assert.Equal(("5678", false), (account.Pin, account.TemporaryPin));
            var login = Task.Run(() => new JwtAuthenticationBc().AuthenticateFa(number, "5678")).Result;
            Assert.Equal("200", login.Result.Code);
        }

        [Fact]
        public void PinsThatDoNotMatchAreRefusedAndNothingIsSent()
        {
            Application.Current.MainPage.Navigation.PushModalAsync(new ServiceActivationPage());
            On<ServiceActivationPage>();
            Type(0, "1234");
            Type(1, "4321");
            Tap("button", "SEGUINTE");

            Assert.Contains("O PIN de autenticação e a sua confirmação não coincidem.", Until(screen => screen.Page == null).Texts);
            Tap("button", "OK");
            On<ServiceActivationPage>();
            Assert.Empty(_state.SmsSent);
        }
    }
}
