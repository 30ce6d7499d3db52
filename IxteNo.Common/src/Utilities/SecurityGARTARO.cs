/*
 * RSA-encrypts a UTF-8 string with a certificate's public key using PKCS#1 padding and returns the
 * result as Base64. The byte-array overload builds the certificate and delegates to the first
 * method.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Security.Cryptography;
using IxteNo.Model.Configuration;

namespace IxteNo.Common.Utilities
{
    public class SecurityGARTARO
    {
        public static string Encrypt(string plainText, X509Certificate2 certificate)
        {
            // When DeploymentSettings.ServiceCertificate is set, its ASCII bytes replace the
            // certificate the caller passed.
            if (DeploymentSettings.ServiceCertificate != null)
                certificate = new X509Certificate2(Encoding.ASCII.GetBytes(DeploymentSettings.ServiceCertificate));
            var rsaSP = certificate.GetRSAPublicKey();
            // PKCS#1 v1.5 padding limits the plaintext to the key size minus 11 bytes, such as 245
            // bytes for a 2048-bit key, and longer input throws.
            byte[] encryptedText = rsaSP.Encrypt(Encoding.UTF8.GetBytes(plainText), RSAEncryptionPadding.Pkcs1);
            return Convert.ToBase64String(encryptedText);
        }

        public static string Encrypt(string plainText, byte[] certificateRaw)
        {
            var cert = new X509Certificate2(certificateRaw);
            return Encrypt(plainText, cert);
        }

    }
}
