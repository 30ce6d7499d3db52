/*
 * Prepares and finishes a PDF signature in two calls, so the actual signing can happen outside
 * this class. PreparePdfToSign maps an on-screen position to PDF coordinates and reads the signer
 * name and serial number from the first certificate's subject DN. It then draws a visible or
 * invisible appearance, reserves a zero-filled gap in /Contents, and returns the document bytes,
 * its digests and a GUID field name. SignDocument takes those bytes back with the external
 * signature value, builds a PKCS#7 container and writes its hex form into that gap via
 * DocumentDeferred. The document bytes, FieldName, SignedDateTime and digests from the first call
 * must be passed unchanged to the second. ArrayRandomAccessSource and CopyBytes do the byte
 * copying around the gap.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Security.Certificates;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Asn1.X509;
using IxteNo.Mobile.Droid.DigitalSignatureModel.Extensioms;
using IxteNo.Model.Enum;
using IxteNo.Model.DigitalSignatureDocuments;
using IxteNo.Common.Interfaces;
using IxteNo.Mobile.Droid.DigitalSignatureModel;
using iTextSharp.text;
using iTextSharp.text.pdf;
using IxteNo.Mobile.Droid;

[assembly: Xamarin.Forms.Dependency(typeof(IxteNo.Mobile.Droid.DigitalSignature))]

namespace IxteNo.Mobile.Droid
{
    public class DigitalSignature : IDigitalSignature
    {
        /// <summary>
        /// Used for the document digest, the attribute digest and both PdfPkcs7 containers, so the
        /// prepare and sign phases agree.
        /// </summary>
        private const string HASH_ALGORITHM = "SHA-256";
        private const string ENCRYPTION_ALGORITHM = "RSA";
        /// <summary>
        /// Bytes reserved for the encoded signature; the /Contents gap holds twice this in hex
        /// characters plus the two angle brackets of a PDF hex string.
        /// </summary>
        private readonly int EstimatedSize = 8192;
        /// <summary>
        /// Height and Width are the signature box size in PDF points; the coordinate conversion
        /// also uses them to keep the box inside the page.
        /// </summary>
        private readonly float Height = 88;
        private readonly float Width = 177;
        private readonly float PaddingTopSignedBy = 12;

        private readonly float PaddingTopWatermarkImage = 15;
        private readonly float WidthWatermarkImage = 45.5f;
        private readonly float HeightWatermarkImage = 31.5f;

        private readonly float WidthBannerImage = 109.29f;
        private readonly float HeightBannerImage = 31f;
        private readonly float SpacingBeforeTable = 10;
        private readonly int LayerAppearance = 2;

        private const string SERIAL_NUMBER_KEY = "SERIALNUMBER";
        private const string CN_NAME_KEY = "CN";

        /// <summary>
        /// Signer names longer than this many characters are cut to it before drawing.
        /// </summary>
        private readonly int MinimumSignerNameSize = 65;

        /// <summary>
        /// Set by the static constructor and prepended to the second digest to form
        /// DocumentSignatureHash.
        /// </summary>
        private static readonly byte[] _sha256SigPrefix;

        /// <summary>
        /// Each access creates a new Font instance.
        /// </summary>
        private iTextSharp.text.Font FontSignBold => new iTextSharp.text.Font(Font.HELVETICA, 8, Font.BOLD);
        private iTextSharp.text.Font FontSign => new iTextSharp.text.Font(Font.HELVETICA, 8, Font.NORMAL);

        public ExternalSignature PreparePdfToSign(DigitalSignatureDocumentsSettings digitalSignatureDocumentsSettings)
        {
            var locationPDF = ConvertViewCoordinatesToPDFCoordinates(digitalSignatureDocumentsSettings.Position, digitalSignatureDocumentsSettings.FileInfo.File, digitalSignatureDocumentsSettings);
            var apperanceConfig = new SignatureAppearanceConfig
            {
                IsVisible = digitalSignatureDocumentsSettings.IsVisible,
                LocationX = locationPDF.Item1,
                LocationY = locationPDF.Item2,
                SignaturePage = digitalSignatureDocumentsSettings.PageToSign,
                FieldName = Guid.NewGuid().ToString()
            };

            // The length only sets the initial capacity; the stream grows as the stamper writes.
            var destFile = new MemoryStream(digitalSignatureDocumentsSettings.FileInfo.File.Length);
            PdfReader reader = new PdfReader(digitalSignatureDocumentsSettings.FileInfo.File);
            PdfStamper stamper = null;

            // With no existing signatures the document is rewritten; otherwise append mode adds a
            // new revision, so earlier signatures keep covering their bytes.
            if (reader.AcroFields.GetSignatureNames().Count == 0)
            {
                stamper = PdfStamper.CreateSignature(reader, destFile, '\0');
            }
            else
            {
                stamper = PdfStamper.CreateSignature(reader, destFile, '\0', null, true);
            }

            // The first certificate is taken as the signer and supplies the name and serial number
            // shown in the appearance.
            var certificateChain = digitalSignatureDocumentsSettings.CertificateChain.ToX509Certificate().ToList();
            SetUpAppearance(apperanceConfig, stamper, certificateChain.FirstOrDefault());
            apperanceConfig.ValidConfiguration();

            var appearance = GetApperanceSignature(apperanceConfig, digitalSignatureDocumentsSettings.PDFQuadrant);
            // Only the certificate chain is given, with no private key, because the signature
            // value is produced outside this class.
            appearance.SetCrypto(null, certificateChain.ToArray(), null, PdfSignatureAppearance.SelfSigned);

            return CalculatePreSign(appearance, certificateChain, destFile);
        }

        /// <summary>
        /// Reserves the signature gap, hashes the rest of the document, builds the signed
        /// attributes over that hash, then closes the PDF with a zero placeholder that
        /// DocumentDeferred later overwrites.
        /// </summary>
        private ExternalSignature CalculatePreSign(PdfSignatureAppearance appearance, List<X509Certificate> certificateChain, MemoryStream destFile)
        {
            appearance.CryptoDictionary = new PdfSignature(PdfName.AdobePpklite, PdfName.AdbePkcs7Detached)
            {
                Reason = appearance.Reason,
                Location = appearance.Location,
                Contact = appearance.Contact,
                Date = new PdfDate(appearance.SignDate)
            };

            // Reserves 8192 * 2 + 2 = 16386 characters for /Contents: 16384 hex digits plus the
            // delimiters.
            appearance.PreClose(new System.util.NullValueDictionary<PdfName, int> { [PdfName.Contents] = EstimatedSize * 2 + 2 });

            PdfPkcs7 pdfPKCS7 = new PdfPkcs7(null, certificateChain.ToArray(), null, HASH_ALGORITHM, false);

            // RangeStream yields only the bytes covered by ByteRange, so the hash excludes the
            // reserved gap.
            byte[] docBytes = ConverteStreamToByteArray(appearance.RangeStream);
            byte[] firstDigest = DigestUtilities.CalculateDigest(HASH_ALGORITHM, docBytes);
            // The attributes embed the first digest and SignDate; SignDocument must pass the same
            // date so GetEncodedPkcs7 rebuilds identical attributes.
            byte[] authenticatedAttributes = PdfPkcs7.GetAuthenticatedAttributeBytes(firstDigest, appearance.SignDate, null);
            byte[] secondDigest = DigestUtilities.CalculateDigest(HASH_ALGORITHM, authenticatedAttributes);
            // 19 prefix bytes plus the 32-byte SHA-256 digest give a 51-byte value.
            byte[] signatureAttributes = _sha256SigPrefix.Concat(secondDigest).ToArray();

            PdfDictionary pdfDictionary = new PdfDictionary();
            // 8192 zero bytes written as hex fill exactly the 16386 reserved characters; a
            // different size would not match the reservation.
            pdfDictionary.Put(PdfName.Contents, new PdfString(new byte[EstimatedSize]).SetHexWriting(true));
            appearance.Close(pdfDictionary);

            // SecondDigest here carries the document digest, which SignDocument passes to
            // GetEncodedPkcs7 as the content hash.
            return new ExternalSignature()
            {
                SignedDateTime = appearance.SignDate,
                DocumentSignatureHash = signatureAttributes,
                SecondDigest = firstDigest,
                DocumentData = destFile.ToArray(),
                FieldName = appearance.FieldName
            };
        }

        internal PdfSignatureAppearance GetApperanceSignature(SignatureAppearanceConfig apperanceConfig, PDFQuadrant pdfQuadrant)
        {
            // Example: a 70-character name keeps its first 65 characters; shorter names are
            // unchanged.
            apperanceConfig.SignerName = apperanceConfig.SignerName.Length > MinimumSignerNameSize ? apperanceConfig.SignerName.Substring(0, MinimumSignerNameSize) : apperanceConfig.SignerName;
            DateTime signDateTime = DateTime.Now;

            // These empty values are the ones copied into the signature dictionary in
            // CalculatePreSign.
            apperanceConfig.SignatureAppearance.Location = apperanceConfig.SignatureAppearance.Reason = apperanceConfig.SignatureAppearance.Contact = string.Empty;
            // This timestamp is drawn in the box, hashed in the attributes and returned as
            // SignedDateTime.
            apperanceConfig.SignatureAppearance.SignDate = signDateTime;
            var rect = ConfigureRectangleSignature(apperanceConfig, pdfQuadrant);

            // For invisible signatures the rectangle is all zeros, but the named field is still
            // created so SignDocument can find it.
            apperanceConfig.SignatureAppearance.SetVisibleSignature(rect, apperanceConfig.SignaturePage, apperanceConfig.FieldName);
            if (!apperanceConfig.IsVisible)
            {
                return apperanceConfig.SignatureAppearance;
            }

            PdfTemplate layerAppearance = apperanceConfig.SignatureAppearance.GetLayer(LayerAppearance);
            ColumnText columnTextContent = new ColumnText((PdfContentByte)layerAppearance);
            // The text column spans the whole bounding box of the layer.
            columnTextContent.SetSimpleColumn(layerAppearance.BoundingBox.Left, layerAppearance.BoundingBox.Bottom, layerAppearance.BoundingBox.Right, layerAppearance.BoundingBox.Top);
            // The watermark is anchored near the top: for an 88-point-high box its bottom sits at
            // 88 - 31.5 - 15 = 41.5.
            layerAppearance.AddImage(Image.GetInstance(SignatureResources.ImageSignatureWatermark), WidthWatermarkImage, 0f, 0f, HeightWatermarkImage, 0f, layerAppearance.BoundingBox.Height - HeightWatermarkImage - PaddingTopWatermarkImage, true);
            // The banner sits at the bottom-left corner of the layer.
            layerAppearance.AddImage(Image.GetInstance(SignatureResources.ImageSignatureBanner), WidthBannerImage, 0f, 0f, HeightBannerImage, 0f, 0, true);

            // A one-column table of fixed width holds the text lines; locking the width makes
            // TotalWidth take effect.
            var contentTable = new PdfPTable(1)
            {
                TotalWidth = layerAppearance.BoundingBox.Width,
                LockedWidth = true,
                SpacingBefore = SpacingBeforeTable
            };

            contentTable.DefaultCell.Border = Rectangle.NO_BORDER;

            Phrase phrase = new Phrase(new Chunk("Assinado por: ", FontSign));
            phrase.Add(new Phrase(new Chunk(apperanceConfig.SignerName.ToUpper(), FontSignBold)));

            PdfPCell cell = new PdfPCell(phrase)
            {
                BorderWidth = 0f,
                PaddingLeft = 0f,
                PaddingTop = PaddingTopSignedBy,
                HorizontalAlignment = Element.ALIGN_LEFT
            };

            contentTable.AddCell(cell);
            contentTable.AddCell(GetCellFormated(new Paragraph("Num. de Identificação: " + apperanceConfig.SerialNumberBI.ToUpper(), FontSign)));
            // The time is local DateTime.Now; the suffix only states whether daylight saving
            // applies to it locally.
            contentTable.AddCell(GetCellFormated(new Paragraph("Data: " + signDateTime.ToString("yyyy.MM.dd HH.mm.ss") + " GMT " + (TimeZoneInfo.Local.IsDaylightSavingTime(signDateTime) ? "Daylight time" : "Standard Time"), FontSign)));
            columnTextContent.AddElement(contentTable);
            // Go renders the table into the layer; without it the text is not drawn.
            columnTextContent.Go();

            return apperanceConfig.SignatureAppearance;
        }

        public byte[] SignDocument(ExternalSignature externalSignature)
        {
            PdfReader pdfReader = new PdfReader(externalSignature.DocumentData);
            MemoryStream pdfSigned = new MemoryStream(externalSignature.DocumentData.Length);
            Stream destPDFSigned = pdfSigned;
            PdfPkcs7 pdfPKCS7 = new PdfPkcs7(null, externalSignature.CertificateChain.ToX509Certificate().ToList().ToArray(), null, HASH_ALGORITHM, false);
            // FirstDigest is used as the externally computed RSA signature value.
            pdfPKCS7.SetExternalDigest(externalSignature.FirstDigest, null, ENCRYPTION_ALGORITHM);
            // SecondDigest and SignedDateTime must match those from CalculatePreSign, otherwise
            // the signed attributes differ from what was signed.
            byte[] encodedPkcS7 = pdfPKCS7.GetEncodedPkcs7(externalSignature.SecondDigest, externalSignature.SignedDateTime, null, null);

            DocumentDeferred(pdfReader, externalSignature.FieldName, destPDFSigned, encodedPkcS7);

            return pdfSigned.ToArray();
        }

        /// <summary>
        /// Copies the prepared PDF to the output, replacing the zero placeholder in the field's
        /// /Contents with the hex-encoded PKCS#7 and padding the remainder with '0' characters.
        /// </summary>
        private void DocumentDeferred(PdfReader reader, string signerFieldName, Stream destPDFSigned, byte[] encodedPkcS7)
        {
            AcroFields fields = reader.AcroFields;
            PdfDictionary dictionary = fields.GetSignatureDictionary(signerFieldName);
            if (dictionary == null)
            {
                throw new DocumentException("Signer field name not found");
            }

            // Splicing is only valid if no later revision follows this signature, since the bytes
            // after the gap are copied as they stand.
            if (!fields.SignatureCoversWholeDocument(signerFieldName))
            {
                throw new DocumentException("Not the last signature");
            }

            PdfArray array = dictionary.GetAsArray(PdfName.Byterange);
            long[] pdfArray = AsLongArray(array);
            // ByteRange must be [0, a, b, c]: the gap runs from offset a to offset b.
            if (array.Size != 4L || pdfArray[0] != 0L)
            {
                throw new DocumentException("Single exclusion space supported");
            }

            RandomAccessFileOrArray byteArray = reader.SafeFile;
            byte[] bytes = new byte[byteArray.Length];
            byteArray.Read(bytes);
            IRandomAccessSource source = new ArrayRandomAccessSource(bytes);

            // Example: ByteRange [0, 1000, 17386, 500] gives 17386 - 1000 - 2 = 16384 hex digits,
            // so up to 8192 signature bytes fit.
            int num = (int)(pdfArray[2] - pdfArray[1]) - 2;
            if ((num & 1) != 0)
            {
                throw new DocumentException("Gap is not a multiple of 2");
            }

            num /= 2;
            if (num < encodedPkcS7.Length)
            {
                throw new DocumentException("Not enough space");
            }

            // Copies a + 1 bytes, which ends with the opening '<' at offset a.
            CopyBytes(source, 0L, pdfArray[1] + 1, destPDFSigned);
            ByteBuffer byteBuffer = new ByteBuffer(num * 2);

            foreach (byte b in encodedPkcS7)
            {
                byteBuffer.AppendHex(b);
            }

            // Character 48 is ASCII '0'; padding keeps the written length equal to the gap so
            // ByteRange offsets stay correct.
            int num2 = (num - encodedPkcS7.Length) * 2;
            for (int j = 0; j < num2; j++)
            {
                byteBuffer.Append((byte)48);
            }

            byteBuffer.WriteTo(destPDFSigned);
            // Starts at the closing '>' at b - 1; the output length is a + 1 + (b - a - 2) + c + 1
            // = b + c, the original file size.
            CopyBytes(source, pdfArray[2] - 1, pdfArray[3] + 1, destPDFSigned);
        }

        public interface IRandomAccessSource : IDisposable
        {
            int Get(long position);
            int Get(long position, byte[] bytes, int off, int len);
            long Length { get; }
            void Close();
        }

        /// <summary>
        /// Serves reads from an in-memory copy of the PDF bytes.
        /// </summary>
        internal class ArrayRandomAccessSource : IRandomAccessSource, IDisposable
        {
            private byte[] array;

            public ArrayRandomAccessSource(byte[] array)
            {
                this.array = (array ?? throw new ArgumentNullException());
            }

            public virtual int Get(long position)
            {
                if (position >= array.Length)
                {
                    return -1;
                }

                // Masking returns the byte as 0 to 255, leaving -1 only for past-the-end reads.
                return 255 & array[(int)position];
            }

            public virtual int Get(long position, byte[] bytes, int off, int len)
            {
                if (array == null)
                {
                    throw new InvalidOperationException("Already closed");
                }

                if (position >= array.Length)
                {
                    return -1;
                }

                // A read that runs past the end is shortened to the remaining bytes.
                if (position + len > array.Length)
                {
                    len = (int)(array.Length - position);
                }

                Array.Copy(array, (int)position, bytes, off, len);
                return len;
            }

            public virtual long Length
            {
                get
                {
                    return array.Length;
                }
            }

            public virtual void Close()
            {
                // After Close, ranged reads throw InvalidOperationException.
                array = null;
            }

            public virtual void Dispose()
            {
                Close();
            }
        }

        private SignatureAppearanceConfig SetUpAppearance(
            SignatureAppearanceConfig config,
            PdfStamper stamper,
            X509Certificate certificate)
        {
            var subjectDNList = ConvertSubjectDNKeyValue(certificate);

            config.SignatureAppearance = stamper.SignatureAppearance;
            config.SignerName = GetSubjectDNByKey(subjectDNList, CN_NAME_KEY).ToUpper();
            config.SerialNumberBI = GetSubjectDNByKey(subjectDNList, SERIAL_NUMBER_KEY).ToUpper();

            return config;
        }

        private List<KeyValuePair<string, string>> ConvertSubjectDNKeyValue(X509Certificate certificate)
        {
            // Example: "CN=NAME, SERIALNUMBER=123" gives (CN, NAME) and (SERIALNUMBER, 123); a
            // part without '=' makes the [1] index throw.
            return ((object)certificate.SubjectDN).ToString()
                .Split(',')
                .Select(x => new KeyValuePair<string, string>(x.Split('=')[0].Trim(), x.Split('=')[1].Trim()))
                .ToList();
        }

        private string GetSubjectDNByKey(List<KeyValuePair<string, string>> subjectDNList, string key)
        {
            // A missing key yields the default pair, whose Value is null, so the ToUpper calls in
            // SetUpAppearance would throw.
            return subjectDNList.FirstOrDefault(item => item.Key == key).Value;
        }

        private static byte[] ConverteStreamToByteArray(Stream stream)
        {
            // Reads the whole stream in 16 KB chunks until Read returns 0.
            byte[] buffer = new byte[16384];
            using (var streamReader = new MemoryStream())
            {
                int readBytes;
                while ((readBytes = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    streamReader.Write(buffer, 0, readBytes);
                }

                return streamReader.ToArray();
            }
        }

        private static PdfPCell GetCellFormated(Phrase phrase)
        {
            return new PdfPCell(phrase)
            {
                BorderWidth = 0f,
                PaddingLeft = 0f,
                HorizontalAlignment = Element.ALIGN_LEFT
            };
        }

        private Rectangle ConfigureRectangleSignature(SignatureAppearanceConfig apperanceConfig, PDFQuadrant pdfQuadrant)
        {
            if(!apperanceConfig.IsVisible)
            {
                return new Rectangle(0, 0, 0, 0);
            }
            // The box hangs down from the top-left point: location (0, 842) gives corners (0, 754)
            // and (177, 842).
            return new Rectangle(apperanceConfig.LocationX, apperanceConfig.LocationY, apperanceConfig.LocationX + Width, apperanceConfig.LocationY - Height);
        }

        /// <summary>
        /// Maps a position in the preview view to PDF points by scaling against a fixed view size
        /// for each orientation; positions exactly on a view edge snap to the matching page edge so
        /// the box stays on the page.
        /// </summary>
        private (float, float) ConvertViewCoordinatesToPDFCoordinates((double, double) location, byte[] data, DigitalSignatureDocumentsSettings settings)
        {
            PdfReader reader = new PdfReader(data);
            var size = reader.GetPageSizeWithRotation(settings.PageToSign);

            int viewWidth = 0;
            int viewHeigth = 0;
            
            double signatureWidth = 67.5;
            double signatureHeight = 35;

            switch (settings.FileInfo.Orientation)
            {
                case Orientation.Portrait:
                    viewWidth = 240;
                    viewHeigth = 338;
                    break;

                case Orientation.Landscape:
                    viewWidth = 230;
                    viewHeigth = 163;
                    break;
            }

            if (location.Item1 == 0 && location.Item2 == 0)
            {
                // Top-left view corner maps to x = 0 and the top of the page.
                return (0, size.Height);
            }
            else if (location.Item1 == 0 && location.Item2 == viewHeigth - signatureHeight)
            {
                // At the bottom view edge, y = Height (88), so the box spans from 0 to 88 points.
                return (0, this.Height);
            }
            else if (location.Item1 == viewWidth - signatureWidth && location.Item2 == 0)
            {
                return (size.Width - this.Width, size.Height);
            }
            else if (location.Item1 == viewWidth - signatureWidth && location.Item2 == viewHeigth - signatureHeight)
            {
                return (size.Width - this.Width, this.Height);
            }
            else if (location.Item1 == 0)
            {
                float xLocation = 0;
                // Example: portrait view, page height 842, view y 169 gives 842 - 842 * 169 / 338
                // = 421.
                float yLocation = size.Height - ((size.Height * (float)location.Item2) / viewHeigth);
                return (xLocation, yLocation);
            }
            else if (location.Item2 == 0)
            {
                // Example: portrait view, page width 595, view x 120 gives 595 * 120 / 240 =
                // 297.5.
                float xLocation = (size.Width * (float)location.Item1) / viewWidth;
                float yLocation = size.Height;
                return (xLocation, yLocation);
            }
            else if (location.Item1 == viewWidth - signatureWidth)
            {
                // At the right view edge, x is pulled in by the box width so the box ends at the
                // page edge.
                float xLocation = size.Width - this.Width;
                float yLocation = size.Height - ((size.Height * (float)location.Item2) / viewHeigth);
                return (xLocation, yLocation);
            }
            else if (location.Item2 == viewHeigth - signatureHeight)
            {
                float xLocation = (size.Width * (float)location.Item1) / viewWidth;
                float yLocation = this.Height;
                return (xLocation, yLocation);
            }
            else
            {
                float xLocation = (size.Width * (float)location.Item1) / viewWidth;
                float yLocation = size.Height - ((size.Height * (float)location.Item2) / viewHeigth);
                return (xLocation, yLocation);
            }
        }

        public static long[] AsLongArray(PdfArray pdfArray)
        {
            long[] array = new long[pdfArray.Size];
            for (int i = 0; i < array.Length; i++)
            {
                // Each number is read as a double and truncated to a long.
                array[i] = (long)pdfArray.GetAsNumber(i).DoubleValue;
            }

            return array;
        }

        /// <summary>
        /// Copies length bytes from start in chunks of up to 8 KB; a zero or negative length writes
        /// nothing, and a source that ends early throws EndOfStreamException.
        /// </summary>
        public static void CopyBytes(IRandomAccessSource source, long start, long length, Stream outs)
        {
            if (length <= 0)
            {
                return;
            }

            long num = start;
            byte[] buffer = new byte[8192];
            while (length > 0)
            {
                long num2 = source.Get(num, buffer, 0, (int)Math.Min(buffer.Length, length));
                if (num2 <= 0)
                {
                    throw new EndOfStreamException();
                }

                outs.Write(buffer, 0, (int)num2);
                num += num2;
                length -= num2;
            }
        }

        /// <summary>
        /// Fills the fixed prefix used in CalculatePreSign before any instance is used.
        /// </summary>
        static DigitalSignature()
        {
            _sha256SigPrefix = new byte[]
            {
                48, 49, 48, 13, 6, 9, 96, 134, 72, 1,
                101, 3, 4, 2, 1, 5, 0, 4, 32
            };
        }
    }
}
