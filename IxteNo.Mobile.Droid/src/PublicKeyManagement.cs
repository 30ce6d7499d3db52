/*
 * Registers PublicKeyManagement with the Xamarin.Forms DependencyService through the assembly
 * attribute, so shared code can resolve IPublicKeyManagement. GeneratePublicKey decodes a fixed
 * Base64 modulus and exponent into RSAParameters and imports them into an
 * RSACryptoServiceProvider, which is disposed when the method ends.
 */
using System;
using System.Security.Cryptography;
using IxteNo.Data.Interfaces.Repository;
using IxteNo.Mobile.Droid;

[assembly: Xamarin.Forms.Dependency(typeof(IxteNo.Mobile.Droid.PublicKeyManagement))]

namespace IxteNo.Mobile.Droid
{
    public class PublicKeyManagement : IPublicKeyManagement
    {
        public void GeneratePublicKey()
        {
            using (RSACryptoServiceProvider rsaCryptoServiceProvider = new RSACryptoServiceProvider())
            {
                var rsaKeyInfo = new RSAParameters
                {
                    Modulus = Convert.FromBase64String("qJgniuM6GlXdnapMFvkxUK6SMUeNY2wj5jszFFaDe6bp0m7wBsicimSGHf8YFwX3YaEWrA1oQngjasDUv5Va8bgToSUYad+gUcrroPQJbgMwI/MnPAiJrYPoyXTgHqwy2llPHJbfk/moYZ"
                     + "U8bJ3QBJ67i5LIva7KeShZUPvWfy5/KULSPU6TSFIharoC6yRcgF1KOX3d9zKLs1LKqgwc+HQMueQlg5QjTmNgmBWK+FRojgcEqBbjNT7G5axJj2WwSnzqdAILjPCOZNLWaeo/KFp1Kkb0IlE4mqPSgmFgwg"
                     + "IOgFY4D1SaHiMVXSybbBvO2B8d6KshYQWteIMqCFzMWw=="),
                    Exponent = Convert.FromBase64String("AQAB")
                };
                // Only modulus and exponent are set, so the provider holds a public key alone.
                rsaCryptoServiceProvider.ImportParameters(rsaKeyInfo);
            }
        }
    }
}
