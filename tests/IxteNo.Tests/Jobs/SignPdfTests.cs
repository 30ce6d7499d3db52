using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using iTextSharp.text;
using iTextSharp.text.pdf;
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
    /// <summary>Signing a PDF as the phone plays it: the user logs in, picks a PDF, places the signature box, gives the signature PIN and the SMS code; the back end's stand-in signs.</summary>
    [Collection("Device")]
    public class SignPdfTests : IAsyncLifetime
    {
        private const string Number = "+351 912345678";
        private WebApplication _server;
        private global::Server.State _state;
        private Handset _phone;

        public async Task InitializeAsync()
        {
            _server = global::Server.Program.Create("--urls", "http://127.0.0.1:0");
            await _server.StartAsync();
            _state = _server.Services.GetRequiredService<global::Server.State>();
            _state.AddAccount(new global::Server.Account { Number = Number, Pin = "1234", SignaturePin = "12345678", Nic = "12345678", Name = "Ana Silva" });
            Environment.SetEnvironmentVariable("IXTENO_SERVER_URL", _server.Urls.First());

            // The phone's own database folder and key store, as MainActivity's Forms.Init registers them, in place of those another test registered.
            DependencyService.Register<ISQLite, SQLite_Android>();
            DependencyService.Register<ICredentialService, CredentialService>();
            _phone = new Handset(Directory.CreateTempSubdirectory("ixteno-sign-").FullName);
            _phone.Start();
        }

        public async Task DisposeAsync()
        {
            _phone.Dispose();
            Environment.SetEnvironmentVariable("IXTENO_SERVER_URL", null);
            await _server.DisposeAsync();
        }

        private ScreenItem Item(string text) => _phone.Screen().Items.First(i => i.Text == text || i.Text.StartsWith(text + " ("));

        private void Tap(string text) => _phone.Do("tap " + Item(text).Number);

        private void Type(int entry, string text) => _phone.Do("type " + _phone.Screen().Items.Where(i => i.Kind == "entry").ElementAt(entry).Number + " " + text);

        /// <summary>Lets the app work until the screen shows what the step leads to (the phone may call it idle while a reply is still being read).</summary>
        private Screen Until(Func<Screen, bool> shows)
        {
            for (var end = DateTime.Now.AddSeconds(20); !shows(_phone.Screen()) && DateTime.Now < end;)
                _phone.Pump(TimeSpan.FromMilliseconds(100), true);
            return _phone.Screen();
        }

        private string LastSms() => _state.SmsSent.Last().Text.Split(' ').Last();

        private static string TwoPagePdf()
        {
            var path = Path.Combine(Directory.CreateTempSubdirectory("ixteno-pdf-").FullName, "contrato.pdf");
            using (var file = File.Create(path))
            {
                var document = new Document(PageSize.A4);
                PdfWriter.GetInstance(document, file);
                document.Open();
                document.Add(new Paragraph("Contrato, página 1"));
                document.NewPage();
                document.Add(new Paragraph("Contrato, página 2: assinaturas"));
                document.Close();
            }
            return path;
        }

        [Fact]
        public void TheSignedPdfCarriesTheServersSignatureWhereTheBoxWasAndAnExpiredProcessSignsNothing()
        {
            Tap("JÁ TENHO CHAVE MÓVEL DIGITAL");
            Type(1, "912345678");
            Type(2, "1234");
            Tap("Autenticar");
            Until(screen => screen.Page is ConfirmOtpCode);
            Type(0, LastSms());
            Tap("Validar");
            Until(screen => screen.Texts.Contains("Assinatura Digital"));
            Tap("Assinatura Digital");

            Tap("SEGUINTE");
            _phone.Do("pick " + TwoPagePdf());
            Assert.IsType<PDFPreviewSettingsPage>(_phone.Screen().Page);
            _phone.Do("tap " + _phone.Screen().Items.Where(i => i.Kind == "switch").Last().Number);
            Tap("SEGUINTE");
            _phone.Do("drag " + Item("ImageToDrag.png").Number + " 150 250");
            Tap("SEGUINTE");
            Type(0, "Aceitação");
            Type(1, "Lisboa");
            Tap("SEGUINTE");
            Type(0, "912345678");
            Type(1, "12345678");
            Tap("ASSINAR");
            Until(screen => screen.Page is ConfirmSecurityCodePage);

            // The code reaches the stand-in encrypted for the real service, so it checks the signing process: one older than 5 minutes is refused.
            var code = LastSms();
            _state.Otps.Values.Single(p => p.Kind == "sign").Created = DateTime.Now.AddMinutes(-6);
            Type(0, code);
            Tap("CONFIRMAR");
            Assert.Contains("O código de segurança introduzido não está correto.", Until(screen => screen.Title == "Informação").Texts);
            Tap("OK");
            var downloads = Path.Combine(_phone.DataDirectory, "storage", "Download", "eldeVan");
            Assert.False(Directory.Exists(downloads));

            Tap("VOLTAR");
            Tap("ASSINAR");
            Until(screen => screen.Page is ConfirmSecurityCodePage);
            Type(0, LastSms());
            Tap("CONFIRMAR");
            Until(screen => File.Exists(Path.Combine(downloads, "contrato_Signed.pdf")));

            var reader = new PdfReader(File.ReadAllBytes(Path.Combine(downloads, "contrato_Signed.pdf")));
            var name = (string)reader.AcroFields.GetSignatureNames().Cast<object>().Single();
            var pkcs7 = reader.AcroFields.VerifySignature(name);
            Assert.True(pkcs7.Verify());
            Assert.True(reader.AcroFields.SignatureCoversWholeDocument(name));

            var signer = new X509Certificate2(pkcs7.SigningCertificate.GetEncoded());
            var chain = new X509Chain();
            chain.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
            chain.ChainPolicy.CustomTrustStore.Add(_state.CaCertificate);
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            Assert.True(chain.Build(signer));
            Assert.Equal(_state.Key.ExportParameters(false).Modulus, signer.GetRSAPublicKey().ExportParameters(false).Modulus);

            // The box was dragged to 150, 250 in the 240 x 338 preview of the last page: so its top-left corner on the A4 page.
            var field = reader.AcroFields.GetFieldItem(name);
            var rect = PdfReader.GetNormalizedRectangle(field.GetWidget(0).GetAsArray(PdfName.Rect));
            Assert.Equal(2, field.GetPage(0));
            Assert.Equal(PageSize.A4.Width * 150 / 240, rect.Left, 1);
            Assert.Equal(PageSize.A4.Height * (1 - 250f / 338), rect.Top, 1);
        }
    }
}
