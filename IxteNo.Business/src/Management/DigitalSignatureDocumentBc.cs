/*
 * Prepares requests for a remote signing service and passes them to a
 * DigitalSignatureDocumentService instance. Each public method fills one request model with the
 * application id and the caller's values. User id, PIN and security code are first passed to
 * SecurityGARTARO.Encrypt together with a certificate built from the embedded PEM text. Hashes are
 * sent as Base64 and other identifiers as plain text. Each method awaits the matching service call
 * and returns its result unchanged.
 */
using IxteNo.Business.Interfaces;
using IxteNo.Common.Utilities;
using IxteNo.DataClient.Clients;
using IxteNo.Model.DigitalSignatureDocuments;
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace IxteNo.Business.Management
{
    /// <summary>
    /// Holds no per-call state; the only instance field is the service client shared by all four
    /// methods.
    /// </summary>
    public class DigitalSignatureDocumentBc : IDigitalSignatureDocumentBc
    {
        /// <summary>
        /// Every encryption call builds a new X509Certificate2 from the ASCII bytes of this PEM
        /// text, so no certificate object is kept between calls.
        /// </summary>
        private const string ServiceCertificatePem = "-----BEGIN CERTIFICATE-----\nMIIFjDCCBHSgAwIBAgITTQAABPQ3EcjtC0ey5QABAAAE9DANBgkqhkiG9w0BAQsF\nADA8MRIwEAYKCZImiZPyLGQBGRYCcHQxEjAQBgoJkiaJk/IsZAEZFgJsYzESMBAG\nA1UEAxMJbGMtQU1BLUNBMB4XDTIxMDMxMjE1MzAzOFoXDTIzMDMxMjE1NDAzOFow\nYzELMAkGA1UEBhMCUFQxDzANBgNVBAgTBkxpc2JvbjEPMA0GA1UEBxMGTGlzYm9u\nMQwwCgYDVQQKEwNBTUExCzAJBgNVBAsTAklUMRcwFQYDVQQDEw5DTUQuYXNzaW5h\ndHVyYTCCASIwDQYJKoZIhvcNAQEBBQADggEPADCCAQoCggEBAMytTBfxV2ezp2lA\nsAJvv8lH3SdEuNJ57bCUbGF6OcGRUoIj5vVpaKFBZgTOgudfGopXp2lTyaO/EksH\nqQYhrTcH/eYwlNvtjwEdrn+WR+X0m5CmUvODuSnpbJH/gEKHk+eeYkmUxVqLgvrZ\njEXK7SRwYUYeJydIj5zUC7/at7NDXTCqjnKQjG2g0CMX12SPZHMeJPE70/+DcQTq\n0UwxbPWqIyWWlTG+Ikmzdhh2NYt6z2KNSV9K7VEvnh/zkntfhyUOsm0ffK6lnSES\nDBoKLGD2Ir23bPBZBetL8lr6RLNr9PqqoBfrLf4BpO/nodDswLChX2+pC+6wBeQL\nQ77F+jkCAwEAAaOCAl4wggJaMAsGA1UdDwQEAwIFoDAZBgNVHREEEjAQgg5DTUQu\nYXNzaW5hdHVyYTAdBgNVHQ4EFgQU4eY2mJ9uWi0f6UY6qkwQOiqIx70wHwYDVR0j\nBBgwFoAUDRL+iKznvFH40rD7nAJ30V5HBZAwgcYGA1UdHwSBvjCBuzCBuKCBtaCB\nsoaBr2xkYXA6Ly8vQ049bGMtQU1BLUNBKDEpLENOPUFTMDFQUkRDQSxDTj1DRFAs\nQ049UHVibGljJTIwS2V5JTIwU2VydmljZXMsQ049U2VydmljZXMsQ049Q29uZmln\ndXJhdGlvbixEQz1sYyxEQz1wdD9jZXJ0aWZpY2F0ZVJldm9jYXRpb25MaXN0P2Jh\nc2U/b2JqZWN0Q2xhc3M9Y1JMRGlzdHJpYnV0aW9uUG9pbnQwgbUGCCsGAQUFBwEB\nBIGoMIGlMIGiBggrBgEFBQcwAoaBlWxkYXA6Ly8vQ049bGMtQU1BLUNBLENOPUFJ\nQSxDTj1QdWJsaWMlMjBLZXklMjBTZXJ2aWNlcyxDTj1TZXJ2aWNlcyxDTj1Db25m\naWd1cmF0aW9uLERDPWxjLERDPXB0P2NBQ2VydGlmaWNhdGU/YmFzZT9vYmplY3RD\nbGFzcz1jZXJ0aWZpY2F0aW9uQXV0aG9yaXR5MD0GCSsGAQQBgjcVBwQwMC4GJisG\nAQQBgjcVCIKy7XCCsf0SgZGXJ4aZ6gKCsexZgVmCl+1x6LooAgFkAgEGMBMGA1Ud\nJQQMMAoGCCsGAQUFBwMBMBsGCSsGAQQBgjcVCgQOMAwwCgYIKwYBBQUHAwEwDQYJ\nKoZIhvcNAQELBQADggEBAHa5Woelgq9Agj90hwFTEK7FFPO0eyGYL4+wztbJXGut\ni99QRPXsH5/2Uzy2O8z6b0A6/ik4UMo1eW19HBd0mdxtytKUuCgavPhxYP9znJLe\n53gYDskyN4MzDuFJMXDa1HKqkuvVs7eUvuThX+IrMAcxXASAc/S/wlIVQFYtMJl1\nKoBsTcalgEzayZEPhOuR7eu356Gy+0qsKLeunHbWu5x4giVdS2yi1aicbMCNQ21O\nz+Qh7Kfgx9dy4o2M8v8gmaz8/fxDShJg9Uss6VmB1IbRXeXgeiJ9MSsWeQN+7/TQ\ngmmiev6vPN5H8/eerhOZZ1ctyAWZqR6WZommyzJm0gc=\n-----END CERTIFICATE-----";

        /// <summary>
        /// Created once with this object; every method forwards its request and optional
        /// errorHandler to the same-named method here.
        /// </summary>
        readonly DigitalSignatureDocumentService digitalDocumentSigningService = new DigitalSignatureDocumentService();

        /// <summary>
        /// Converts the raw hash to Base64, so a 32-byte hash becomes a 44-character string (11
        /// groups of 3 bytes, 4 characters each). The PIN and user id are encrypted separately,
        /// each with its own certificate instance, while docName is sent unchanged.
        /// </summary>
        public async Task<SignStatus> SCMDSign(byte[] hash, string userId, string pin, string docName, Action<string> errorHandler = null)
        {
            // Build Request
            var signRequest = new SignRequest()
            {
                Hash = Convert.ToBase64String(hash),
                Pin = SecurityGARTARO.Encrypt(pin, new X509Certificate2(
                    Encoding.ASCII.GetBytes(ServiceCertificatePem))),
                ApplicationId = "YOUR_APPLICATION_ID",
                UserId = SecurityGARTARO.Encrypt(userId, new X509Certificate2(
                    Encoding.ASCII.GetBytes(ServiceCertificatePem))),
                DocName = docName
            };

            // Whatever the service returns or reports through errorHandler, which may be null,
            // reaches the caller directly.
            return await digitalDocumentSigningService.SCMDSign(signRequest, errorHandler);

        }

        /// <summary>
        /// Accepts one hash and wraps it as the only entry of a documents list; unlike SCMDSign, no
        /// document name is attached.
        /// </summary>
        public async Task<SignStatus> SCMDMultipleSign(byte[] hash, string userId, string pin, Action<string> errorHandler = null)
        {
            // Build Request
           
            var multipleSignRequest = new SCMDMultipleSignRequest()
            {
                Documents = new List<DocumentInfo>
                {
                    new DocumentInfo
                    {
                        // Only the Base64 hash is set on this DocumentInfo; its other members keep
                        // their defaults.
                        Hash = Convert.ToBase64String(hash)
                    }
                },
                User = new UserInfo
                {
                    ApplicationId = "YOUR_APPLICATION_ID",
                    Pin = SecurityGARTARO.Encrypt(pin, new X509Certificate2(
                    Encoding.ASCII.GetBytes(ServiceCertificatePem))),
                    UserId = SecurityGARTARO.Encrypt(userId, new X509Certificate2(
                    Encoding.ASCII.GetBytes(ServiceCertificatePem))),
                }
            };

            // Same forwarding as SCMDSign, but to the multiple-sign call.
            return await digitalDocumentSigningService.SCMDMultipleSign(multipleSignRequest, errorHandler);

        }

        /// <summary>
        /// Encrypts only the user id; the returned string is passed through as the service gives
        /// it.
        /// </summary>
        public async Task<string> GetCertificate(string userId, Action<string> errorHandler = null)
        {
            // Build Request
            var getCertificateRequest = new GetCertificateRequest()
            {
                ApplicationId = "YOUR_APPLICATION_ID",
                UserId = SecurityGARTARO.Encrypt(userId, new X509Certificate2(
                    Encoding.ASCII.GetBytes(ServiceCertificatePem)))
            };

            return await digitalDocumentSigningService.GetCertificate(getCertificateRequest, errorHandler);
        }

        /// <summary>
        /// Encrypts only the security code; processId is sent as given, and UserId is the fixed
        /// literal "Retirar" rather than a caller value.
        /// </summary>
        public async Task<SignResponse> ValidateOtp(string securityCode, string processId, Action<string> errorHandler = null)
        {
            // Build Request
            var validateOtpRequest = new ValidateOtpRequest()
            {
                ApplicationId = "YOUR_APPLICATION_ID",
                Code = SecurityGARTARO.Encrypt(securityCode, new X509Certificate2(
                    Encoding.ASCII.GetBytes(ServiceCertificatePem))),
                ProcessId = processId,
                UserId = "Retirar"
            };

            // The SignResponse from the service is returned without checking.
            return await digitalDocumentSigningService.ValidateOtp(validateOtpRequest, errorHandler);
        }
    }
}
