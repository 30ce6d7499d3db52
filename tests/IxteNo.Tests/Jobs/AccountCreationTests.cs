/*
 * Drives the app on the emulated phone by tapping labels, typing into numbered fields and waiting
 * for each page, while reading back what the server sent and stored. The first test walks the
 * whole registration, from the terms through card photos, postal code, face check, email and PIN,
 * to a first login with an SMS code. The second changes a temporary PIN on the server, and the
 * third checks that PINs that do not match stop the flow before any SMS is sent.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using IxteNo.Business.Management;
using IxteNo.Data.Components.Repository;
using IxteNo.Mobile.Droid;
using IxteNo.Mobile.Views;
using Xamarin.Forms;
using Xunit;

namespace IxteNo.Tests.Jobs
{
    /// <summary>The account-creation and temporary-PIN jobs as the phone plays them, against the back end's stand-in.</summary>
    [Collection("Device")]
    public class AccountCreationTests : PhoneTest
    {
        /// <summary>The code in the last SMS the server sent to the number.</summary>
        private string Code(string number) => Sms(number).Split(' ').Last();

        [Fact]
        public void ANewAccountIsCreatedOnTheServerAndLogsIn()
        {
            const string number = "+351 912000111";
            Tap("ATIVAR");
            // Every checkbox on the first screen is ticked, by its item number, before going on.
            foreach (var box in Phone.Screen().Items.Where(item => item.Kind == "check").ToList())
                Phone.Do("tap " + box.Number);
            Tap("SEGUINTE");
            On<ContactsRegistrationPage>();
            Type(0, "912000111");
            Tap("SEGUINTE");
            On<ConfirmSecurityCodePage>();
            // The code comes from the last SMS sent to the number, so the previous tap must
            // already have made the server send it.
            Type(0, Code(number));
            Tap("SEGUINTE");

            // The front and then the back of the card, each a photo of its own, taken on the camera page and accepted on the preview.
            for (int side = 0; side < 2; side++)
            {
                // Each side gets a new folder and random bytes, so the two photos differ.
                var photo = Path.Combine(Directory.CreateTempSubdirectory("ixteno-card-").FullName, "card.jpg");
                File.WriteAllBytes(photo, RandomNumberGenerator.GetBytes(2000));
                On<CitizenCardReadingInfoPage>();
                Phone.Do("camera " + photo);
                Tap("SEGUINTE");
                On<CameraTestPage>();
                Tap("card");
                // The preview's OK only appears once the capture is done, so the test waits for it
                // instead of tapping at once.
                Until(screen => screen.Items.Any(item => item.Text == "OK"));
                Tap("OK");
            }

            On<PostalCodePage>();
            Type(0, "1000");
            Type(1, "100");
            Tap("SEGUINTE");
            On<CitizenCardReadingSuccessPage>();
            Tap("SEGUINTE");
            On<FacialRecognitionInfoPage>();
            // The face is made live before INICIAR starts the check; otherwise the success page
            // would not be reached.
            Phone.Do("face live");
            Tap("INICIAR");
            On<FacialRecognitionSuccessPage>();
            // The Id that the SDK returned has been saved in the local repository by the face
            // step.
            Assert.Equal(MainActivity.NordavanId, new NordaVanRepository().Get().NordaVan);
            Tap("SEGUINTE");
            On<CreateDataLogPage>();
            Type(1, "ana@example.org");
            Tap("SEGUINTE");
            On<ServiceActivationPage>();
            Type(0, "1234");
            Type(1, "1234");
            Tap("SEGUINTE");
            On<ConfirmSecurityCodePage>();
            Type(0, Code(number));
            Tap("SEGUINTE");
            On<ActivateCMDSuccessPage>();

            // Reads the account the server created, showing the PIN and email reached it and not
            // only the app.
            var account = State.FindByNumber(number);
            Assert.Equal(("1234", "ana@example.org"), (account.Pin, account.Email));
            Tap("COMEÇAR A USAR CMD");
            On<Registration>();
            // The number is typed without the +351 prefix that the server keeps with it.
            Type(1, "912000111");
            Type(2, "1234");
            Tap("Autenticar");
            On<ConfirmOtpCode>();
            Type(0, Code(number));
            Tap("Validar");
            On<OtpCodeOnlinePage>();
        }

        [Fact]
        public void ATemporaryPinIsChangedOnTheServerAndTheNewPinLogsIn()
        {
            const string number = "+351 913000000";
            // The server account starts with the temporary flag set, so logging in leads to the
            // change-PIN prompt. The returned object is the record checked at the end.
            var account = State.AddAccount(new global::Server.Account { Number = number, Pin = "4321", TemporaryPin = true, Nic = "87654321" });
            Tap("JÁ TENHO CHAVE MÓVEL DIGITAL");
            On<Registration>();
            Type(1, "913000000");
            Type(2, "4321");
            Tap("Autenticar");
            // The temporary-PIN notice is matched by a fragment of its text.
            Until(screen => screen.Texts.Any(text => text.Contains("pin temporário")));
            Tap("Ok");
            On<ChangeTemporaryPinPage>();
            Type(0, "4321");
            Type(1, "5678");
            Type(2, "5678");
            Tap("SEGUINTE");
            On<ChangePinConfirmationPage>();
            Type(0, Code(number));
            Tap("CONCLUIR");
            On<OtpCodeOnlinePage>();

            Assert.Equal(("5678", false), (account.Pin, account.TemporaryPin));
            // The new PIN is tried straight against the server on a pool thread, and Result blocks
            // until it answers; code "200" means accepted.
            var login = Task.Run(() => new JwtAuthenticationBc().AuthenticateFa(number, "5678")).Result;
            Assert.Equal("200", login.Result.Code);
        }

        [Fact]
        public void PinsThatDoNotMatchAreRefusedAndNothingIsSent()
        {
            // Opens the activation page directly as a modal, skipping the steps before it.
            Application.Current.MainPage.Navigation.PushModalAsync(new ServiceActivationPage());
            On<ServiceActivationPage>();
            Type(0, "1234");
            Type(1, "4321");
            Tap("SEGUINTE");

            // The error dialog is the screen with no page, and its texts must hold the mismatch
            // message.
            Assert.Contains("O PIN de autenticação e a sua confirmação não coincidem.", Until(screen => screen.Page == null).Texts);
            Tap("OK");
            On<ServiceActivationPage>();
            // An empty SMS list shows the mismatch was caught before anything was sent to the
            // server.
            Assert.Empty(State.SmsSent);
        }
    }
}
