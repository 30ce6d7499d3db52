/*
 * Checks the shared helpers: the TOTP generators against fixed eight-digit values, the validators
 * for phone prefix, number and PIN, the nullable date parser, and RSA encryption of a value to a
 * certificate. Every test but the last is independent of outside state. The last briefly sets the
 * IXTENO_SERVICE_CERTIFICATE environment variable, and it must be cleared again so later tests
 * encrypt to the certificate they pass.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using IxteNo.Common;
using IxteNo.Common.Generator;
using IxteNo.Common.Utilities;
using IxteNo.Common.Validations;
using Xunit;

namespace IxteNo.Tests.Core
{
    // In the device collection: the encryption reads a setting (an environment variable) that the phone tests set.
    [Collection("Device")]
    public class CommonTests
    {
        // RFC 6238 appendix B vectors (8 digits); the short times check the zero padding of time, 07081804 that of the code
        [Theory]
        [InlineData("SHA1", "23523EC", "07081804")]
        [InlineData("SHA256", "0000000000000001", "46119246")]
        [InlineData("SHA512", "27BC86AA", "47863826")]
        public void TotpMatchesRfc6238Vectors(string algorithm, string time, string expected)
        {
            // The seed is cut to the key size of each hash: its first 20 characters for SHA-1, 32
            // for SHA-256, and all 64 for SHA-512.
            var seed = "1234567890123456789012345678901234567890123456789012345678901234";
            switch (algorithm)
            {
                case "SHA1":
                    // The time argument is the step counter written in hex, not a count of
                    // seconds.
                    Assert.Equal(expected, TOTP.GenerateTOTP(Encoding.ASCII.GetBytes(seed.Substring(0, 20)), time, 8));
                    break;
                case "SHA256":
                    Assert.Equal(expected, TOTP.GenerateTOTP256(Encoding.ASCII.GetBytes(seed.Substring(0, 32)), time, 8));
                    break;
                default:
                    Assert.Equal(expected, TOTP.GenerateTOTP512(Encoding.ASCII.GetBytes(seed), time, 8));
                    break;
            }
        }

        /// <summary>
        /// The cases mark the rule's edges: no value and no plus sign fail, a plus with three
        /// digits passes, and six characters fail.
        /// </summary>
        [Theory]
        [InlineData(null, false)]
        [InlineData("351", false)]
        [InlineData("+351", true)]
        [InlineData("+12345", false)]
        public void PrefixNeedsPlusAndAtMostFiveCharacters(string prefix, bool valid)
        {
            Assert.Equal(valid, ParamValidation.Prefix(prefix));
        }

        [Theory]
        [InlineData(null, false)]
        [InlineData("912345678", true)]
        public void PhoneNumberMustNotBeEmpty(string number, bool valid)
        {
            Assert.Equal(valid, ParamValidation.PhoneNumber(number));
        }

        /// <summary>
        /// Both bounds are inclusive: 4 and 9 characters pass, while 3 and 10 fail, and an empty
        /// string fails like any other short one.
        /// </summary>
        [Theory]
        [InlineData("", false)]
        [InlineData("123", false)]
        [InlineData("1234", true)]
        [InlineData("123456789", true)]
        [InlineData("1234567890", false)]
        public void PinHasFourToNineCharacters(string pin, bool valid)
        {
            Assert.Equal(valid, ParamValidation.Pin(pin));
        }

        /// <summary>
        /// Only the minute-precision form parses; a value with seconds fails instead of being
        /// truncated, and null gives null.
        /// </summary>
        [Theory]
        [InlineData("2024-01-31 23:59", true)]
        [InlineData("2024-01-31 23:59:00", false)]
        [InlineData(null, false)]
        public void TryParseNullReadsOnlyTheAuthorizationDateFormat(string text, bool parsed)
        {
            // The return value is ignored; only the out value is checked, and it must be null
            // whenever parsing fails.
            text.TryParseNull(out DateTime? result);

            Assert.Equal(parsed ? new DateTime(2024, 1, 31, 23, 59, 0) : (DateTime?)null, result);
        }

        [Fact]
        public void EncryptUsesTheCertificatePublicKeyWithPkcs1OrTheServiceCertificateWhenOneIsSet()
        {
            // rsa owns the certificate passed to Encrypt, and service owns the certificate later
            // placed in the environment variable.
            using (var rsa = RSA.Create(2048))
            using (var service = RSA.Create(2048))
            {
                var request = new CertificateRequest("CN=test", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                using (var certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1)))
                {
                    // With no variable set, Encrypt takes the public key from these DER bytes and
                    // returns Base64 that only rsa's private key opens with PKCS#1 v1.5 padding.
                    var encrypted = SecurityGARTARO.Encrypt("1234", certificate.RawData);

                    var decrypted = rsa.Decrypt(Convert.FromBase64String(encrypted), RSAEncryptionPadding.Pkcs1);
                    Assert.Equal("1234", Encoding.UTF8.GetString(decrypted));

                    var serviceRequest = new CertificateRequest("CN=service", service, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                    // The setting holds the certificate as PEM text, not as raw DER bytes.
                    Environment.SetEnvironmentVariable("IXTENO_SERVICE_CERTIFICATE", serviceRequest.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1)).ExportCertificatePem());
                    try
                    {
                        // Same call with the same certificate, but now the certificate from the
                        // environment is used in place of the argument.
                        encrypted = SecurityGARTARO.Encrypt("1234", certificate.RawData);
                    }
                    finally
                    {
                        // Cleared in finally so a throwing Encrypt cannot leave the setting behind
                        // for other tests in the collection.
                        Environment.SetEnvironmentVariable("IXTENO_SERVICE_CERTIFICATE", null);
                    }
                    // Only the service key can decrypt this, which shows the argument certificate
                    // was not used.
                    Assert.Equal("1234", Encoding.UTF8.GetString(service.Decrypt(Convert.FromBase64String(encrypted), RSAEncryptionPadding.Pkcs1)));
                }
            }
        }
    }
}
