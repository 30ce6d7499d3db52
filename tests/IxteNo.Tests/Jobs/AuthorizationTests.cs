/*
 * Plays consumer requests against a logged-in phone: Ask posts a request to the server's stub
 * endpoint and returns its number, Asked reads the server's record of it, and Shows waits for a
 * message. The tests cover the listings, PIN and fingerprint confirmation for approve, cancel and
 * reject, QR scanning, and push messages that open the app. Each test asserts on the server's
 * recorded status, not only on what the screen shows.
 */
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using Firebase.Iid;
using IxteNo.Mobile.Views;
using Xunit;

namespace IxteNo.Tests.Jobs
{
    /// <summary>Authorizations that consumers ask of the citizen: the lists, approving, refusing and cancelling one, the QR code and the push messages, as the phone plays them.</summary>
    [Collection("Device")]
    public class AuthorizationTests : PhoneTest
    {
        /// <summary>A consumer (a company, or a citizen when given) asks the citizen for an authorization of that type at the server's /stub/authorizations; answers its request number.</summary>
        private string Ask(string type, string consumer = "Loja Exemplo", object citizen = null)
        {
            // A new client for each request, disposed on return; the body sends the phone's Number
            // as owner, so the request reaches the logged-in citizen.
            using var http = new HttpClient();
            var asked = http.PostAsJsonAsync(Server.Urls.First() + "/stub/authorizations", new
            {
                owner = Number, informationType = type, informationDescription = "Todos os atributos", validity = "2030-01-01 00:00", attributes = new[] { "Nome" },
                consumer = citizen ?? new { description = consumer, nif = "500000000", code = "LOJA" }
            }).Result;
            // Blocks on the response; GetProperty throws if the answer has no RequestNumber field.
            return asked.Content.ReadFromJsonAsync<JsonElement>().Result.GetProperty("RequestNumber").GetString();
        }

        private global::Server.Authz Asked(string requestNumber) => State.FindAuthz(requestNumber, null);

        /// <summary>
        /// Texts is a list, so this waits for a text equal to the whole message, not one that
        /// merely contains it.
        /// </summary>
        private void Shows(string text) => Until(screen => screen.Texts.Contains(text));

        [Fact]
        public void PendingAndAnsweredAuthorizationsAreListedWithTheirConsumerInformationAndValidity()
        {
            LogIn();
            Ask("ALL_ATTRIBUTES");
            // The second request is answered on the server at once, so it appears only in the
            // history tab.
            State.Apply(Asked(Ask("ALL_ATTRIBUTES", "Loja Antiga")), true);

            Tap("Autorizações");
            var pending = On<PendingAuthorizationsPage>().Items.Where(item => item.Kind == "row").Select(item => item.Text);
            // A row joins consumer, description and validity; the "2030-01-01 00:00" sent by Ask
            // is shown as 01/01/2030.
            Assert.Equal(new[] { "Loja Exemplo | Todos os atributos | 01/01/2030" }, pending);
            Tap("Histórico");
            Assert.Equal("Loja Antiga | Activa | Todos os atributos | 01/01/2030", Phone.Screen().Items.Single(item => item.Kind == "row").Text);

            // Back on the tab, a tap on the row opens its page once.
            Tap("Pendentes");
            Tap("Loja Exemplo");
            On<ManageAuthorizationsPage>();
            // Exactly one modal may hold the management page, so a repeated tap that pushed it
            // twice would fail here.
            Assert.Single(Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack, page => page is Xamarin.Forms.MasterDetailPage { Detail: Xamarin.Forms.NavigationPage { CurrentPage: ManageAuthorizationsPage } });
        }

        [Fact]
        public void ApprovingRefusingAndCancellingWithThePinChangeTheServersStateAndAWrongPinIsRefused()
        {
            LogIn();
            var approved = Ask("ALL_ATTRIBUTES");
            // The refused one is asked by a citizen, not a company.
            var refused = Ask("ALL_ATTRIBUTES", citizen: new { nic = "11111111", firstName = "Rui", lastName = "Costa" });
            // Opened with the fingerprint, the app asks for the PIN to answer.
            Restart();
            On<Login>();
            Phone.Do("finger ok");
            On<OtpCodeOnlinePage>();

            Tap("Autorizações");
            On<PendingAuthorizationsPage>();
            Tap("Loja Exemplo");
            On<ManageAuthorizationsPage>();
            Tap("Autorizar");
            On<TransparentPopupPinConfirmationPage>();
            Type(0, "9999");
            Tap("Confirmar");
            Shows("O pin introduzido está inválido!");
            Tap("OK");
            // Read before the right PIN is typed, showing the wrong PIN left the request unchanged
            // on the server.
            Assert.Equal("PROCESSING", Asked(approved).RequestStatus);
            Type(0, Pin);
            Tap("Confirmar");
            Shows("Aceitou a autorização com sucesso");
            // Approval is checked on Status, while the wrong-PIN check read RequestStatus; they
            // are separate fields of the record.
            Assert.Equal("ACTIVE", Asked(approved).Status);

            Tap("Fechar");
            On<PendingAuthorizationsPage>();
            Tap("Loja Exemplo");
            Tap("Cancelar autorização");
            Shows("Cancelou a sua autorização com sucesso.");
            Assert.Equal("CANCELLED_BY_OWNER", Asked(approved).Status);

            Tap("Fechar");
            On<PendingAuthorizationsPage>();
            Tap("Pendentes");
            // The request asked by a citizen carries no company name, so its row is opened by its
            // description.
            Tap("Todos os atributos");
            Tap("Rejeitar");
            // In the prompt, a citizen-asked request names the other party with a generic label,
            // not the person's name.
            Assert.Contains("Por razões de segurança, de modo a rejeitar a partilha com Cidadão Privado, por favor autentique-se com recurso ao PIN.", On<TransparentPopupPinConfirmationPage>().Texts);
            Type(0, Pin);
            Tap("Confirmar");
            Shows("Rejeitou a autorização com sucesso");
            Assert.Equal("REFUSED", Asked(refused).Status);
        }

        [Fact]
        public void AScannedQrCodeOpensItsAuthenticationWhichTheFingerprintAcceptsAndAnUnknownCodeIsRefused()
        {
            LogIn();
            var requestNumber = Ask("QR_AUTHENT");
            Tap("Autorização via QR Code");
            On<QrCodeReaderPage>();
            // A code that matches no request gives the invalid-code message, and dismissing it
            // leads back to the main page.
            Phone.Do("scan 00000000-0000-0000-0000-000000000000");
            Shows("O Código QR lido não corresponde a um pedido de autenticação válido. Por favor contacte a entidade que forneceu o código.");
            Tap("OK");

            On<OtpCodeOnlinePage>();
            Tap("Autorização via QR Code");
            On<QrCodeReaderPage>();
            // Scanning the request number itself opens that request's page.
            Phone.Do("scan " + requestNumber);
            Assert.Contains("Loja Exemplo", On<ManageAuthorizationsPage>().Texts);
            Tap("Autorizar");
            On<TransparentPopupPinConfirmationPage>();
            // Here the fingerprint answers the PIN popup in place of a typed PIN.
            Phone.Do("finger ok");
            Shows("Aceitou a autenticação com sucesso");
            Assert.Equal("ACCEPTED", Asked(requestNumber).RequestStatus);
        }

        [Fact]
        public void PushMessagesLeadToTheSecurityCodeAndToTheAuthorizationAndANewTokenIsRegistered()
        {
            // LogIn returns the screen after login; its six-digit item is the current security
            // code, matched by length and digits alone.
            var code = LogIn().Items.First(item => item.Text.Length == 6 && item.Text.All(char.IsDigit)).Text;
            var authentication = Ask("PHONE_AUTHENT");
            // The push carries the authentication's request number and the code, and names the
            // number it is meant for.
            Phone.Do($"push title=Loja Exemplo samlProcessRef={authentication} mobileNumber={Number} body=Código de segurança: {code}");
            // Opening the notification leads through the login, which the fingerprint passes.
            Phone.Do("open");
            On<Login>();
            Phone.Do("finger ok");
            Assert.Contains(code, On<OtpCodeOnline>().Texts);
            Tap("Autenticar");
            Phone.Do("finger ok");
            Shows("Aceitou a autenticação com sucesso");
            Assert.Equal("ACCEPTED", Asked(authentication).RequestStatus);
            Tap("Fechar");

            var authorization = Ask("ALL_ATTRIBUTES", "Loja Push");
            // This push carries the request number only at the end of its body text.
            Phone.Do("push title=Novo pedido de autorização body=A Loja Push pede a sua autorização " + authorization);
            Phone.Do("open");
            On<Login>();
            Phone.Do("finger ok");
            Assert.Contains("Loja Push", On<ManageAuthorizationsPage>().Texts);

            // Firebase makes a new token when the app starts without one.
            File.Delete(Path.Combine(Phone.DataDirectory, "firebase.token"));
            // Restarting after the delete makes a new token, and the server must hold exactly one
            // registration, carrying that token.
            Restart();
            Assert.Equal(FirebaseInstanceId.Instance.Token, State.Registrations.Values.Single().FcmRegistrationId);
        }
    }
}
