using System.IO;
using System.Linq;
using Firebase.Iid;
using IxteNo.Business.Management;
using IxteNo.Data.Interfaces.Credentials;
using IxteNo.Mobile.Droid;
using IxteNo.Mobile.Views;
using Phone;
using Xamarin.Forms;
using Xunit;

namespace IxteNo.Tests.Start
{
    /// <summary>The start job as the phone plays it: Android runs MainActivity, the app shows its first page, Firebase hands it the install's push token.</summary>
    [Collection("Device")]
    public class StartTests
    {
        [Fact]
        public void WithNoStoredAccountTheAppOpensAtTheHomePageAndKeepsThePushToken()
        {
            // The phone's own key store, as MainActivity's Forms.Init registers it, in place of one another test registered.
            DependencyService.Register<ICredentialService, CredentialService>();
            using var phone = new Handset(Directory.CreateTempSubdirectory("ixteno-phone-").FullName);
            phone.Start();

            var screen = phone.Screen();
            Assert.IsType<HomePage>(screen.Page);
            Assert.Contains("Bem-vindo à Chave Móvel Digital", screen.Texts);
            Assert.Contains(screen.Items, item => item.Kind == "button" && item.Text == "ATIVAR");
            Assert.Contains(screen.Items, item => item.Kind == "link" && item.Text == "JÁ TENHO CHAVE MÓVEL DIGITAL");
            Assert.Equal(FirebaseInstanceId.Instance.Token, new FcmTokenBc().Get().Token);
        }
    }
}
