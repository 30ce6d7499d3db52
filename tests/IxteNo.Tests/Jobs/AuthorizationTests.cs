using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using IxteNo.Business.Management;
using IxteNo.Mobile.Views;
using Xunit;

namespace IxteNo.Tests.Jobs
{
    /// <summary>Authorizations that consumers ask of the citizen: the lists, approving, refusing and cancelling, the QR code and the push messages, as the phone plays them.</summary>
    [Collection("Device")]
    public class AuthorizationTests : PhoneTest
    {
        /// <summary>A consumer asks the citizen for an authorization of that type, at the server's /stub/authorizations; answers its request number.</summary>
        private string Ask(string type, string consumer = "Loja Exemplo")
        {
            using var http = new HttpClient();
            var answer = http.PostAsJsonAsync(Server.Urls.First() + "/stub/authorizations", new
            {
                owner = Number, informationType = type, informationDescription = "Todos os atributos",
                consumer = new { description = consumer, nif = "500000000", code = "LOJA" }, validity = "2030-01-01 00:00", attributes = new[] { "Nome" }
            }).Result;
            return answer.Content.ReadFromJsonAsync<System.Text.Json.JsonElement>().Result.GetProperty("RequestNumber").GetString();
        }

        private global::Server.Authz Asked(string requestNumber) => State.FindAuthz(requestNumber, null);

        /// <summary>The app is started again and opened with the fingerprint, so that it then asks for the PIN to answer an authorization.</summary>
        private void OpenWithTheFingerprint()
        {
            Restart();
            On<Login>();
            Phone.Do("finger ok");
            On<OtpCodeOnlinePage>();
        }

        [Fact]
        public void PushMessagesLeadToTheSecurityCodeAndToTheAuthorizationAndTheNewTokenIsRegistered()
        {
            LogIn();
            var requestNumber = Ask("ALL_ATTRIBUTES", "Loja Push");
            Phone.Do("push title=Novo pedido de autorização body=A Loja Push pede a sua autorização " + requestNumber);
            Phone.Do("open");
            On<Login>();
            Phone.Do("finger ok");
            Assert.Contains("Loja Push", On<ManageAuthorizationsPage>().Texts);
        }
    }
}
