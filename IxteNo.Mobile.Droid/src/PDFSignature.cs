/*
 * Prepares a PDF for an external signature using iTextSharp and BouncyCastle. SetUpAppearance
 * reads CN and SERIALNUMBER from the certificate's subject DN into a SignatureAppearanceConfig,
 * and ValidConfiguration checks them. GetApperanceSignature then sets the field and, if the
 * signature is visible, draws the stamp. CalculateSignatureMetadata reserves space for the
 * signature, hashes the document, builds the authenticated attributes and closes the document with
 * an empty placeholder. It returns the bytes to sign, the document digest and the prepared PDF.
 * The last two methods need the stamper's SignatureAppearance that SetUpAppearance stores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using IxteNo.Common.Interfaces;
using IxteNo.Data.Interfaces.Repository;
using IxteNo.Mobile.Droid;
using IxteNo.Mobile.Droid.DigitalSignatureModel;
using IxteNo.Mobile.Droid.DigitalSignatureModel.Extensioms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace IxteNo.Mobile.Droid
{
    public class PDFSignature : IPDFSignature
    {
        #region Attributes
        /// <summary>
        /// Bytes reserved for the signature; PreClose reserves twice this plus 2 because the
        /// contents are written as a hex string between two delimiters.
        /// </summary>
        private readonly int EstimatedSize = 8192;
        /// <summary>
        /// Stamp size in PDF points: a visible field is 177 wide and 88 high from (LocationX,
        /// LocationY).
        /// </summary>
        private readonly float Height = 88;
        private readonly float Width = 177;
        private readonly float PaddingTopWatermarkImage = 15f;
        private readonly float WidthWatermarkImage = 45.5f;
        private readonly float HeightWatermarkImage = 31.5f;
        private readonly float WidthBannerImage = 109.29f;
        private readonly float HeightBannerImage = 31f;
        private readonly float SpacingBeforeTable = 10f;
        /// <summary>
        /// iText draws the text of a signature appearance on layer 2, so the stamp table goes
        /// there.
        /// </summary>
        private readonly int LayerAppearance = 2;
        /// <summary>
        /// Used as the maximum: longer signer names are cut to this many characters.
        /// </summary>
        private readonly int MinimumSignerNameSize = 65;
        /// <summary>
        /// Overwritten with the signing time on each call to GetApperanceSignature.
        /// </summary>
        private DateTime DateTimeSigned;
        private PdfStamper GlobalStamper;
        private PdfReader GlobalReader;
        private string FieldId;
        private MemoryStream GlobalStream;
        private const string HASH_ALGORITHM = "SHA-256";
        private const string ENCRYPTION_ALGORITHM = "RSA";
        private const string SERIAL_NUMBER_KEY = "SERIALNUMBER";
        private const string CN_NAME_KEY = "CN";
        /// <summary>
        /// Nineteen fixed bytes placed before the 32-byte hash of the authenticated attributes in
        /// CalculateSignatureMetadata.
        /// </summary>
        private static readonly byte[] _sha256SigPrefix = new byte[] { 48, 49, 48, 13, 6, 9, 96, 134, 72, 1, 101, 3, 4, 2, 1, 5, 0, 4, 32 };
        #endregion

        #region Properties
        /// <summary>
        /// Each read returns a new 8-point bold Helvetica font.
        /// </summary>
        private Font FontSignBold
        {
            get
            {
                return new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD);
            }
        }
        private Font FontSign
        {
            get
            {
                return new Font(Font.FontFamily.HELVETICA, 8, Font.NORMAL);
            }
        }
        #endregion

        #region Classes
        /// <summary>
        /// Caller sets visibility, page, position and field name; SetUpAppearance fills the
        /// internal members that ValidConfiguration then checks.
        /// </summary>
        public class SignatureAppearanceConfig
        {
            private int _SignaturePage = 0;

            internal string SignerName { get; set; }
            internal string SerialNumberBI { get; set; }
            internal PdfSignatureAppearance SignatureAppearance { get; set; }
            public bool IsVisible { get; set; }
            public int SignaturePage
            {
                get { return _SignaturePage; }
                // Values of zero or below become page 1, so 0 and -3 both select the first page.
                set { _SignaturePage = value <= 0 ? 1 : value; }
            }
            public float LocationX { get; set; }
            public float LocationY { get; set; }
            public string FieldName { get; set; }

            /// <summary>
            /// Throws on the first missing item, checking appearance, then name, then serial
            /// number.
            /// </summary>
            public void ValidConfiguration()
            {
                if (SignatureAppearance == null)
                    throw new Exception("Signature appearance not found");

                if (string.IsNullOrWhiteSpace(SignerName))
                    throw new Exception("Signer name not found");

                if (string.IsNullOrWhiteSpace(SerialNumberBI))
                    throw new Exception("Serial number of edentity card not found");
            }
        }
        #endregion

        #region MyRegion
        /// <summary>
        /// Splits PEM text at each end marker and skips blank pieces. It re-adds the marker so .NET
        /// can parse each certificate, then converts it to BouncyCastle; ToArray parses them all
        /// here.
        /// </summary>
        private IEnumerable<X509Certificate> GetCertificateCMD(string certificatesStr)
        {
            IEnumerable<X509Certificate> certificates = certificatesStr
                .Split(new string[] { "-----END CERTIFICATE-----" }, StringSplitOptions.None)
                .Where(cert => !String.IsNullOrWhiteSpace(cert))
                .Select(cert => DotNetUtilities.FromX509Certificate(new System.Security.Cryptography.X509Certificates.X509Certificate(System.Text.Encoding.ASCII.GetBytes(cert + "-----END CERTIFICATE-----"))))
                .ToArray();
            return certificates;
        }
        /// <summary>
        /// Takes the appearance from the stamper; if CN or SERIALNUMBER is absent, the lookup gives
        /// null and ToUpper throws.
        /// </summary>
        private SignatureAppearanceConfig SetUpAppearance(SignatureAppearanceConfig config, PdfStamper stamper, X509Certificate certificate)
        {
            List<KeyValuePair<String, String>> subjectDNList = this.ConvertSubjectDNKeyValue(certificate);

            config.SignatureAppearance = stamper.SignatureAppearance;
            config.SignerName = GetSubjectDNByKey(subjectDNList, CN_NAME_KEY).ToUpper();
            config.SerialNumberBI = GetSubjectDNByKey(subjectDNList, SERIAL_NUMBER_KEY).ToUpper();
            return config;
        }
        private string GetSubjectDNByKey(List<KeyValuePair<String, String>> subjectDNList, string key)
        {
            // KeyValuePair is a struct, so no match yields a default pair whose Value is null;
            // with duplicate keys the first wins.
            return subjectDNList.FirstOrDefault(item => item.Key == key).Value;
        }
        private List<KeyValuePair<string, string>> ConvertSubjectDNKeyValue(X509Certificate certificate)
        {
            // "CN=ANA, SERIALNUMBER=12" becomes (CN, ANA) and (SERIALNUMBER, 12); a piece without
            // '=' throws, and text after a second '=' is dropped.
            return certificate.SubjectDN.ToString().Split(',')
                        .Select(x => new KeyValuePair<string, string>(x.Split('=')[0].Trim(), x.Split('=')[1].Trim())).ToList();
        }
        public void SignDocument()
        {

        }
        /// <summary>
        /// Strips the begin marker from each non-empty piece and Base64-decodes it, giving raw DER
        /// bytes per certificate.
        /// </summary>
        private IEnumerable<byte[]> CertificatesToBytes(string str)
        {
            int count = 0;
            List<byte[]> list = new List<byte[]>();
            foreach (var item in Regex.Split(str, @"-----END CERTIFICATE-----"))
            {
                if (!string.IsNullOrEmpty(item))
                {
                    list.Add(Convert.FromBase64String(item.Replace("-----BEGIN CERTIFICATE-----", "")));
                    count++;
                }
            }
            return list;
        }
        /// <summary>
        /// PreClose runs outside the try, so its exceptions reach the caller; anything failing
        /// after it yields three nulls. The document bytes are copied only after Close has finished
        /// writing.
        /// </summary>
        private (byte[] bytes, byte[] hashesBytes, byte[] docBytes) CalculateSignatureMetadata(PdfSignatureAppearance appearance, string certificate, MemoryStream destFile)
        {
            appearance.CryptoDictionary = new PdfSignature(PdfName.ADOBE_PPKLITE, PdfName.ADBE_PKCS7_DETACHED)
            {
                Reason = appearance.Reason,
                Location = appearance.Location,
                Contact = appearance.Contact,
                Date = new PdfDate(appearance.SignDate)
            };

            // The placeholder at Close must fit here: 8192 bytes in hex is 16384 characters plus 2
            // delimiters, 16386.
            appearance.PreClose(new Hashtable() { [PdfName.CONTENTS] = (int)(EstimatedSize * 2 + 2) });

            try
            {
                // Built without a private key, so this object only supplies the chain for the
                // attributes; no signing happens here.
                var pk7 = new PdfPKCS7(null, certificate.ToX509Certificate().ToList().ToArray(), null, HASH_ALGORITHM, false);
                // RangeStream yields the document bytes on both sides of the reserved contents
                // gap, which are what the signature covers.
                byte[] range = ConverteStreamToByteArray(appearance.RangeStream);

                var hashesByte = DigestUtilities.CalculateDigest(HASH_ALGORITHM, range);
                // The document digest and SignDate go into the signed attributes, so the same
                // SignDate must appear in the final signature.
                var authAttrs = pk7.GetAuthenticatedAttributeBytes(hashesByte, appearance.SignDate, null);
                var authAttrsHash = DigestUtilities.CalculateDigest(HASH_ALGORITHM, authAttrs);
                // 19 prefix bytes plus a 32-byte SHA-256 hash give 51 bytes for the external
                // signer.
                var bytes = _sha256SigPrefix.Concat(authAttrsHash).ToArray();

                //Field container & Fill & Close doc
                var container = new PdfDictionary();
                // A zero-filled block of EstimatedSize bytes keeps the space that the real
                // signature replaces later.
                container.Put(PdfName.CONTENTS, new PdfString(new byte[EstimatedSize]).SetHexWriting(true));
                appearance.Close(container);
                return (bytes, hashesByte, destFile.ToArray());
            }
            catch (Exception)
            {
            }
            return (null, null, null);
        }
        private PdfSignatureAppearance GetApperanceSignature(SignatureAppearanceConfig apperanceConfig)
        {
            // A 70-character name keeps its first 65 characters.
            apperanceConfig.SignerName = apperanceConfig.SignerName.Length > MinimumSignerNameSize ? apperanceConfig.SignerName.Substring(0, MinimumSignerNameSize) : apperanceConfig.SignerName;
            DateTime currentDateTime = DateTime.Now;
            DateTimeSigned = currentDateTime;
            PdfSignatureAppearance appearance = apperanceConfig.SignatureAppearance;
            // All three are emptied; CalculateSignatureMetadata copies them into the crypto
            // dictionary.
            apperanceConfig.SignatureAppearance.Location = apperanceConfig.SignatureAppearance.Reason = apperanceConfig.SignatureAppearance.Contact = string.Empty;
            // One timestamp feeds the stamp text, SignDate, the PdfDate and the signed attributes.
            apperanceConfig.SignatureAppearance.SignDate = currentDateTime;

            //Cordenadas onde será desenhado o rectangulo que receberá a asssinatura
            //0 0 0 0 significa assinatura invisivel
            Rectangle locationRect = apperanceConfig.IsVisible ? new Rectangle(apperanceConfig.LocationX, apperanceConfig.LocationY, apperanceConfig.LocationX + Width, apperanceConfig.LocationY + Height) : new Rectangle(0, 0, 0, 0);
            //Codição: para assinatura invisivel, o campo currentPage não pode ser menor que 1.
            apperanceConfig.SignatureAppearance.SetVisibleSignature(locationRect, apperanceConfig.SignaturePage, apperanceConfig.FieldName);

            // Invisible fields get the 0,0,0,0 rectangle and no drawing; visible ones span (X, Y)
            // to (X+177, Y+88), e.g. 36,36 gives 36,36,213,124.
            if (!apperanceConfig.IsVisible)
                return apperanceConfig.SignatureAppearance;

            PdfTemplate template = apperanceConfig.SignatureAppearance.GetLayer(LayerAppearance);
            ColumnText columnText = new ColumnText(template);
            // The column covers the whole layer, so the table is laid out inside the stamp bounds.
            columnText.SetSimpleColumn(template.BoundingBox.Left, template.BoundingBox.Bottom, template.BoundingBox.Right, template.BoundingBox.Top);

            //Table with Info
            PdfPTable table;
            {
                table = new PdfPTable(1);
                table.DefaultCell.Border = Rectangle.NO_BORDER;
                // Locking the width to the template makes the single column as wide as the stamp.
                table.TotalWidth = template.BoundingBox.Width;
                table.LockedWidth = true;
                table.SpacingBefore = SpacingBeforeTable;
            }

            //Signed by:
            Phrase phrase;
            PdfPCell pdfPCell;
            {
                phrase = new Phrase(new Chunk("Assinado por: ", FontSign));
                // The name follows the "Assinado por: " label in bold.
                phrase.Add(new Phrase(new Chunk($"{apperanceConfig.SignerName.ToUpper()}", FontSignBold)));
                pdfPCell = new PdfPCell(phrase)
                {
                    BorderWidth = 0,
                    PaddingLeft = 0,
                    PaddingTop = 12,
                    HorizontalAlignment = Element.ALIGN_LEFT
                };
                table.AddCell(pdfPCell);
            }

            //BI
            table.AddCell(GetCellFormated(new Paragraph($"Num. de Identificação: {apperanceConfig.SerialNumberBI.ToUpper()}", FontSign)));

            //Date
            table.AddCell(GetCellFormated(new Paragraph($"Data: {currentDateTime.ToString("yyyy.MM.dd HH.mm.ss")} GMT { (TimeZoneInfo.Local.IsDaylightSavingTime(currentDateTime) ? "Daylight time" : "Standard Time")}", FontSign)));

            // Rows: signer, ID number, and local time as yyyy.MM.dd HH.mm.ss with a daylight or
            // standard label.
            columnText.AddElement(table);
            // Go writes the queued table into the layer template.
            columnText.Go();
            return apperanceConfig.SignatureAppearance ?? null;
        }
        /// <summary>
        /// Borderless, left-aligned cell with no left padding, used for the ID and date rows.
        /// </summary>
        private static PdfPCell GetCellFormated(Phrase phrase)
        {
            return new PdfPCell(phrase)
            {
                BorderWidth = 0,
                PaddingLeft = 0,
                HorizontalAlignment = Element.ALIGN_LEFT
            };
        }
        /// <summary>
        /// Reads in 16 KB chunks until Read returns 0, from the current position; the stream is not
        /// rewound or closed.
        /// </summary>
        private static byte[] ConverteStreamToByteArray(Stream stream)
        {
            var buffer = new byte[16384];
            using (var ms = new MemoryStream())
            {
                while (true)
                {
                    var read = stream.Read(buffer, 0, buffer.Length);
                    if (read <= 0)
                        return ms.ToArray();
                    ms.Write(buffer, 0, read);
                }
            }
        }
        /// <summary>
        /// Each number is cast from double, dropping fractions: [0, 12.7] becomes [0, 12].
        /// </summary>
        public static long[] AsLongArray(PdfArray pdfArray)
        {
            var ll = new long[pdfArray.Size];
            for (var f = 0; f < ll.Length; ++f)
                ll[f] = (long)pdfArray.GetAsNumber(f).DoubleValue;
            return ll;
        }
        /// <summary>
        /// Copies in 8 KB reads; a length of 20000 reads 8192, 8192 and 3616 bytes. Zero or
        /// negative length copies nothing.
        /// </summary>
        private static void CopyBytes(IRandomAccessSource source, long start, long length, Stream outs)
        {
            if (length <= 0) return;

            long idx = start;
            var buf = new byte[8192];
            while (length > 0)
            {
                var r = source.Get(idx, buf, 0, (int)Math.Min(buf.Length, length));
                if (r <= 0)
                    throw new EndOfStreamException(); // the InputStream should always return as many bytes as we expect
                outs.Write(buf, 0, (int)r);
                idx += r;
                length -= r;
            }
        }
        #endregion
    }
}
