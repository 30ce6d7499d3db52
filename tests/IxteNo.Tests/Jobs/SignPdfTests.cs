/*
 * Plays one full signing job. After login, the user opens digital signature, picks a generated
 * two-page PDF, places the signature box, and gives reason, location, number, signature PIN and
 * then the SMS code. A wrong signature PIN must create no sign OTP on the server, and a wrong code
 * must create no download folder. With the right code, the signed file is read back with
 * iTextSharp, its PKCS#7 signature and chain to the server's CA are verified, and the box's page
 * and position are checked.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using iTextSharp.text;
using iTextSharp.text.pdf;
using IxteNo.Mobile.Views;
using Xunit;

namespace IxteNo.Tests.Jobs
{
    /// <summary>Signing a PDF as the phone plays it: the user logs in, picks a PDF, places the signature box, gives the signature PIN and the SMS code; the back end's stand-in signs.</summary>
    [Collection("Device")]
    public class SignPdfTests : PhoneTest
    {
        /// <summary>
        /// The SMS code is the last space-separated word of the last SMS the server sent to the
        /// account.
        /// </summary>
        private string LastSms() => Sms().Split(' ').Last();

        /// <summary>
        /// Writes a fresh A4 PDF into its own temporary folder, with one paragraph on each of two
        /// pages, so the box can go on page 2.
        /// </summary>
        private static string TwoPagePdf()
        {
            var path = Path.Combine(Directory.CreateTempSubdirectory("ixteno-pdf-").FullName, "contrato.pdf");
            using (var file = File.Create(path))
            {
                // Closing the document writes the PDF out before the using block closes the file
                // stream.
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
        public void TheSignedPdfCarriesTheServersSignatureWhereTheBoxWasAndAWrongPinOrCodeSignsNothing()
        {
            LogIn();
            Tap("Assinatura Digital");

            Tap("SEGUINTE");
            Phone.Do("pick " + TwoPagePdf());
            Assert.IsType<PDFPreviewSettingsPage>(Phone.Screen().Page);
            // Taps the last switch on the preview settings page; the final check that the field is
            // on page 2 rests on this choice.
            Phone.Do("tap " + Phone.Screen().Items.Where(i => i.Kind == "switch").Last().Number);
            Tap("SEGUINTE");
            // Drags the box to 150, 250 in preview coordinates, the numbers the position checks at
            // the end convert.
            Phone.Do("drag " + Phone.Screen().Items.First(i => i.Text.StartsWith("ImageToDrag.png")).Number + " 150 250");
            Tap("SEGUINTE");
            Type(0, "Aceitação");
            Type(1, "Lisboa");
            Tap("SEGUINTE");
            // Entry 1 gets a signature PIN other than the account's 12345678, so signing must fail
            // before any sign OTP exists.
            Type(0, "912345678");
            Type(1, "87654321");
            Tap("ASSINAR");
            Assert.Contains("PIN de assinatura inválido", Until(screen => screen.Title == "Informação").Texts);
            Tap("OK");
            Assert.DoesNotContain(State.Otps.Values, p => p.Kind == "sign");

            Type(1, "12345678");
            Tap("ASSINAR");
            Until(screen => screen.Page is ConfirmSecurityCodePage);
            Type(0, "000000");
            Tap("CONFIRMAR");
            Assert.Contains("O código de segurança introduzido não está correto.", Until(screen => screen.Title == "Informação").Texts);
            Tap("OK");
            // Signed files land in this folder under the phone's data directory, and it must not
            // exist after the wrong code.
            var downloads = Path.Combine(Phone.DataDirectory, "storage", "Download", "eldeVan");
            Assert.False(Directory.Exists(downloads));

            // The right SMS code lets the app save the signed copy; Until polls until the file
            // exists.
            Type(0, LastSms());
            Tap("CONFIRMAR");
            Until(screen => File.Exists(Path.Combine(downloads, "contrato_Signed.pdf")));

            var reader = new PdfReader(File.ReadAllBytes(Path.Combine(downloads, "contrato_Signed.pdf")));
            // The PDF must carry exactly one signature, since Single throws otherwise.
            var name = (string)reader.AcroFields.GetSignatureNames().Cast<object>().Single();
            var pkcs7 = reader.AcroFields.VerifySignature(name);
            Assert.True(pkcs7.Verify());
            // Verify checks the signature over the signed bytes, and the coverage check shows
            // nothing was appended after signing.
            Assert.True(reader.AcroFields.SignatureCoversWholeDocument(name));

            var signer = new X509Certificate2(pkcs7.SigningCertificate.GetEncoded());
            var chain = new X509Chain();
            // The chain is built against the server's CA alone, with revocation checks off, and
            // the signer's RSA modulus must equal the server key's.
            chain.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
            chain.ChainPolicy.CustomTrustStore.Add(State.CaCertificate);
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            Assert.True(chain.Build(signer));
            Assert.Equal(State.Key.ExportParameters(false).Modulus, signer.GetRSAPublicKey().ExportParameters(false).Modulus);

            // The box was dragged to 150, 250 in the 240 x 338 preview of the last page: so its top-left corner on the A4 page.
            var field = reader.AcroFields.GetFieldItem(name);
            // Normalizing makes Left and Top the smaller x and the larger y, whatever order the
            // corners were stored in.
            var rect = PdfReader.GetNormalizedRectangle(field.GetWidget(0).GetAsArray(PdfName.Rect));
            Assert.Equal(2, field.GetPage(0));
            // A4 is 595 by 842 points: 595 × 150 / 240 ≈ 371.9. PDF y grows upward, so 250 of 338
            // from the top gives 842 × (1 − 250/338) ≈ 219.2. Both are checked to one decimal
            // place.
            Assert.Equal(PageSize.A4.Width * 150 / 240, rect.Left, 1);
            Assert.Equal(PageSize.A4.Height * (1 - 250f / 338), rect.Top, 1);
        }
    }
}
