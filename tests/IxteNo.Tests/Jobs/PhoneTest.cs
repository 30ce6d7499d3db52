using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IxteNo.Data.Interfaces.Credentials;
using IxteNo.Data.Interfaces.Repository;
using IxteNo.Mobile;
using IxteNo.Mobile.Controls;
using IxteNo.Mobile.Droid;
using IxteNo.Mobile.Views;
using IxteNo.Model.DigitalSignatureDocuments;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Phone;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace IxteNo.Tests.Jobs
{
    /// <summary>
    /// A job as the phone plays it: the app on a new phone, against the back end's stand-in on a free loopback port
    /// (one account: <see cref="Number"/>, PIN <see cref="Pin"/>), and the user's hands on it.
    /// Test classes that derive from it go in [Collection("Device")].
    /// </summary>
    public abstract class PhoneTest : IAsyncLifetime
    {
        protected const string Number = "+351 912345678";
        protected const string Pin = "1234";

        protected WebApplication Server { get; private set; }
        protected global::Server.State State { get; private set; }
        protected Handset Phone { get; private set; }

        public async Task InitializeAsync()
        {
            Server = global::Server.Program.Create("--urls", "http://127.0.0.1:0");
            await Server.StartAsync();
            State = Server.Services.GetRequiredService<global::Server.State>();
            State.AddAccount(new global::Server.Account { Number = Number, Pin = Pin, SignaturePin = "12345678", Nic = "12345678", Name = "Ana Silva" });
            Environment.SetEnvironmentVariable("IXTENO_SERVER_URL", Server.Urls.First());
            Phone = NewPhone();
        }

        public async Task DisposeAsync()
        {
            Phone.Dispose();
            Connectivity.NetworkAccess = NetworkAccess.Internet;
            Environment.SetEnvironmentVariable("IXTENO_SERVER_URL", null);
            Environment.SetEnvironmentVariable("IXTENO_SERVICE_CERTIFICATE", null);
            await Server.DisposeAsync();
        }

        /// <summary>
        /// Starts the app on a phone (a new one, or again on the folder of one) as a new process does: the app of an
        /// earlier phone in this process ends with its prompts, popups and flow, the phone's network is on and the
        /// device's own database and key store are registered, in place of those another test registered.
        /// </summary>
        public static Handset NewPhone(string folder = null)
        {
            App.OnSleepCancellationToken?.Cancel();
            while (PopupNavigation.Instance.PopupStack.Count > 0)
                PopupNavigation.PopAsync();
            NavigationControl.SetCurrentFlow(NavigationFlow.Common);
            Connectivity.NetworkAccess = NetworkAccess.Internet;
            DependencyService.Register<ISQLite, SQLite_Android>();
            DependencyService.Register<ICredentialService, CredentialService>();
            var phone = new Handset(folder ?? Directory.CreateTempSubdirectory("ixteno-phone-").FullName);
            phone.Start();
            return phone;
        }

        /// <summary>The app is closed and started again on the same phone.</summary>
        protected void Restart()
        {
            Phone.Dispose();
            Phone = NewPhone(Phone.DataDirectory);
        }

        #region The user's hands
        /// <summary>Lets the app work until the screen shows what is awaited.</summary>
        protected Screen Until(Func<Screen, bool> shows)
        {
            for (var end = DateTime.Now.AddSeconds(20); !shows(Phone.Screen()) && DateTime.Now < end;)
                Phone.Pump(TimeSpan.FromMilliseconds(100), true);
            Assert.True(shows(Phone.Screen()), Phone.Screen().ToString());
            return Phone.Screen();
        }

        protected Screen On<T>() where T : Page => Until(screen => screen.Page is T);

        /// <summary>Taps the first item whose text is, or starts with, the text.</summary>
        protected void Tap(string text) =>
            Phone.Do("tap " + Phone.Screen().Items.First(item => item.Text == text || item.Text.StartsWith(text)).Number);

        /// <summary>Types into the screen's entry of that index (0: the first).</summary>
        protected void Type(int entry, string text) =>
            Phone.Do("type " + Phone.Screen().Items.Where(item => item.Kind == "entry").ElementAt(entry).Number + " " + text);

        /// <summary>The last SMS the server sent to the number.</summary>
        protected string Sms(string number = Number) => State.SmsSent.Last(sms => sms.Number == number).Text;

        /// <summary>Types the PIN on the lock screen's keypad and confirms it.</summary>
        protected void EnterPin(string pin)
        {
            foreach (var digit in pin)
                Tap("wcircle" + digit + ".png");
            Tap("CONFIRMAR");
        }

        /// <summary>Logs in to the account from the home page (phone number, PIN, then the SMS code, read by the app) and waits for the security code page.</summary>
        protected Screen LogIn()
        {
            Tap("JÁ TENHO CHAVE MÓVEL DIGITAL");
            Type(1, Number.Split(' ')[1]);
            Type(2, Pin);
            Tap("Autenticar");
            On<ConfirmOtpCode>();
            Phone.Do("sms " + Sms());
            Tap("Validar");
            return On<OtpCodeOnlinePage>();
        }
        #endregion
    }
}
