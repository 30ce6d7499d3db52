/*
 * Drives the app on a simulated handset against the in-process server that PhoneTest starts. Taps,
 * typing and device commands go through Phone.Do, and each step waits on the screen with Until or
 * On before the next one. The tests cover first login with PIN and SMS code, the lock screen after
 * a restart or a sleep, the offline code page built from the stored last code, and the side menu.
 * Codes are checked against OfflineCodes, which recomputes them from the secret key that login
 * stored, so every test that checks a code runs LogIn first.
 */
using System;
using System.Linq;
using IxteNo.Business.Management;
using IxteNo.Mobile.Droid;
using IxteNo.Mobile.Views;
using Xunit;

namespace IxteNo.Tests.Jobs
{
    /// <summary>Logging in to an existing account on this device, the lock screen, the offline and online security codes and the side menu, as the phone plays them.</summary>
    [Collection("Device")]
    public class LoginTests : PhoneTest
    {
        /// <summary>The code the app computes offline from its secret key, in this minute or the one before (a minute may turn during a step).</summary>
        private static string[] OfflineCodes()
        {
            // Whole minutes since the Unix epoch, one TOTP step each: for example,
            // 1,700,000,000,000 ms divided by 60000 gives 28,333,333.
            var now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 60000;
            // Reads the secret key from the stored session, so callers need a finished login.
            var key = new SessionBc().Get().SecretKey;
            // Each minute is passed as the counter in 16 upper-case hex digits, so 28,333,333
            // becomes "0000000001B05515". A 6-digit code is made for this minute and for the one
            // before, so the check still holds if the minute turns between the app's code and this
            // one.
            return new[] { now, now - 1 }.Select(minute => IxteNo.Common.Generator.TOTP.GenerateTOTP(key, minute.ToString("X16"), 6)).ToArray();
        }

        /// <summary>
        /// An item counts as a security code only when its text is exactly six decimal digits.
        /// </summary>
        private static bool IsCode(global::Phone.ScreenItem item) => item.Text.Length == 6 && item.Text.All(char.IsDigit);

        /// <summary>The security code the screen shows, once it shows one.</summary>
        private string ShownCode() => Until(screen => screen.Items.Any(IsCode)).Items.First(IsCode).Text;

        [Fact]
        public void LogsInToAnExistingAccountWithThePinAndTheSmsCode()
        {
            // Submitting with empty fields first checks the phone-number validation message.
            Tap("JÁ TENHO CHAVE MÓVEL DIGITAL");
            Tap("Autenticar");
            Assert.Contains("O campo número de telemóvel é inválido", Phone.Screen().Texts);

            // Entries 1 and 2 take the number and the PIN. A PIN the account doesn't have must
            // bring the invalid-PIN message, which Until waits for.
            Type(1, "912345678");
            Type(2, "9999");
            Tap("Autenticar");
            Until(screen => screen.Texts.Contains("O pin introduzido está inválido"));

            // With the account's PIN, the server sends an SMS and the app moves to the OTP
            // confirmation page.
            Type(2, Pin);
            Tap("Autenticar");
            On<ConfirmOtpCode>();
            // A wrong code is rejected before the real one is tried.
            Type(0, "000000");
            Tap("Validar");
            Until(screen => screen.Texts.Contains("O código introduzido está inválido"));

            // Delivers the server's last SMS to the handset; the app fills the entry from it, and
            // the next line checks that against the SMS's last word.
            Phone.Do("sms " + Sms());
            Assert.Contains(Sms().Split(' ').Last(), Phone.Screen().Items.Single(item => item.Kind == "entry").Text);
            Tap("Validar");
            On<OtpCodeOnlinePage>();
            // Validation leaves the PIN stored as the password, the account's NIC and a secret
            // key, which OfflineCodes depends on.
            Assert.Equal(Pin, CredentialServiceBc.Password);
            Assert.Equal("12345678", CredentialServiceBc.Nic);
            Assert.NotNull(new SessionBc().Get().SecretKey);
        }

        [Fact]
        public void TheLockScreenTakesThePinLocksOutAfterWrongOnesAndTakesTheFingerprint()
        {
            // Restart reuses the phone's data folder, so the stored credentials open the lock
            // screen rather than the home page.
            LogIn();
            Restart();
            On<Login>();
            EnterPin(Pin);
            On<OtpCodeOnlinePage>();

            Phone.Do("sleep");
            Phone.Do("resume");
            On<Login>();
            // Each of three wrong PINs shows the invalid-PIN message. After them, even the right
            // PIN is refused with a lockout message and the Login page stays.
            for (var i = 0; i < 3; i++)
            {
                EnterPin("5555");
                Assert.Contains("Código PIN inválido", Phone.Screen().Texts);
            }
            EnterPin(Pin);
            Assert.Contains(Phone.Screen().Texts, text => text.StartsWith("Registo bloqueado por mais 0"));
            Assert.IsType<Login>(Phone.Screen().Page);

            // The fingerprint still unlocks during the lockout, and a later sleep and resume locks
            // the app again.
            Phone.Do("finger ok");
            On<OtpCodeOnlinePage>();
            Phone.Do("sleep");
            Phone.Do("resume");
            On<Login>();
        }

        [Fact]
        public void OfflineTheCodeIsComputedOnThePhoneCopiedAndMadeAgainWhenItRunsOut()
        {
            LogIn();
            // The stored last code is rewritten while the network is off and the app sleeps, so
            // the offline page opens on it.
            Phone.Do("net off");
            Phone.Do("sleep");
            // The last code was made 52 seconds ago: it runs out some seconds after the page comes up.
            new MiscellaneousBc().Update("000000", DateTime.Now.AddSeconds(8));
            Phone.Do("resume");
            EnterPin(Pin);
            On<OtpCodeOfflinePage>();
            // The shown code must match one computed from the session's key for this minute or the
            // previous one.
            var code = ShownCode();
            Assert.Contains(code, OfflineCodes());

            // Tapping the code copies it to the clipboard and raises a confirmation that must be
            // dismissed before going on.
            Tap(code);
            Assert.Contains("Código Copiado", Phone.Screen().Texts);
            Assert.Equal(code, MainActivity.AndroidClipboardManager.Text);
            Tap("OK");

            // Gerar appears once the stored code has run out, a few seconds in, and pressing it
            // makes a fresh code.
            Until(shown => shown.Items.Any(item => item.Text == "Gerar"));
            Tap("Gerar");
            Assert.Contains(ShownCode(), OfflineCodes());
        }

        [Fact]
        public void OfflineWithNoCodeStoredYetThePageComputesOne()
        {
            LogIn();
            Phone.Do("net off");
            Phone.Do("sleep");
            // With every stored code deleted, the offline page has nothing to show and must
            // compute one itself.
            new MiscellaneousBc().DeleteAll();
            Phone.Do("resume");
            EnterPin(Pin);
            On<OtpCodeOfflinePage>();
            Assert.Contains(ShownCode(), OfflineCodes());
        }

        [Fact]
        public void WithTheNetworkBackGerarOpensTheOnlineCodeWhoseIconOpensTheMenu()
        {
            LogIn();
            Phone.Do("net off");
            Phone.Do("sleep");
            // The last code runs out some seconds after the page comes up.
            new MiscellaneousBc().Update("000000", DateTime.Now.AddSeconds(5));
            Phone.Do("resume");
            EnterPin(Pin);
            On<OtpCodeOfflinePage>();
            // With the network back on before Gerar is pressed, Gerar opens the online code page
            // instead.
            Phone.Do("net on");
            Until(shown => shown.Items.Any(item => item.Text == "Gerar"));
            Tap("Gerar");
            On<OtpCodeOnline>();
            Tap("HamburguerMenu.png");
            On<MasterPage>();
        }

        [Fact]
        public void OfflineGerarOpensTheOfflineCodePageWhoseOwnGerarComputesTheCode()
        {
            LogIn();
            // Gerar is awaited on the online page before the network goes off, so tapping it opens
            // the offline code page.
            Until(shown => shown.Items.Any(item => item.Text == "Gerar"));
            Phone.Do("net off");
            Tap("Gerar");
            On<OtpCodeOffline>();
            // Its Gerar comes on when the page's countdown has run out, about a minute on.
            Phone.Do("wait 80");
            Until(shown => shown.Items.Any(item => item.Text == "Gerar"));
            Tap("Gerar");
            Assert.Contains(ShownCode(), OfflineCodes());
        }

        [Fact]
        public void OnlineTheServersCodeIsTheOneThePhoneComputes()
        {
            LogIn();
            // The online page's code must equal the one computed from the stored key.
            Assert.Contains(ShownCode(), OfflineCodes());
        }

        [Fact]
        public void TheSideMenuReachesItsPages()
        {
            LogIn();
            // Each pair is a menu entry and the page type it must open. The menu is opened again
            // before each entry.
            foreach (var (item, page) in new[] { ("Autorizações", typeof(PendingAuthorizationsPage)), ("Assinatura digital", typeof(DigitalSignatureOwnDocumentsPage)), ("Home", typeof(OtpCodeOnlinePage)), ("Autenticação via QR Code", typeof(QrCodeReaderPage)) })
            {
                Tap("HamburguerMenu.png");
                On<MasterPage>();
                Tap(item);
                // The types are compared exactly, so a subclass of the expected page would not
                // match.
                Until(screen => screen.Page.GetType() == page);
            }
        }
    }
}
