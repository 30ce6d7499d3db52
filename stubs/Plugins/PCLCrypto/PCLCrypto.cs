// Stand-in for PCLCrypto (WinRTCrypto, NetFxCrypto): the calls of IxteNo.Common TOTP and IxteNo.DataClient Crypto, handed on to System.Security.Cryptography.
using System.Security.Cryptography;

namespace PCLCrypto
{
    public enum MacAlgorithm
    {
        HmacSha1,
        HmacSha256,
        HmacSha512
    }

    public enum SymmetricAlgorithm
    {
        AesCbcPkcs7
    }

    public static class WinRTCrypto
    {
        public static class MacAlgorithmProvider
        {
            public static MacProvider OpenAlgorithm(MacAlgorithm algorithm)
            {
                return new MacProvider(algorithm);
            }
        }

        public static class CryptographicBuffer
        {
            public static byte[] GenerateRandom(int length)
            {
                return RandomNumberGenerator.GetBytes(length);
            }
        }

        public static class SymmetricKeyAlgorithmProvider
        {
            public static SymmetricKeyProvider OpenAlgorithm(SymmetricAlgorithm algorithm)
            {
                // The argument is ignored and every key is used for AES-CBC with PKCS7 padding,
                // while PCLCrypto offers other symmetric algorithms too.
                return new SymmetricKeyProvider();
            }
        }

        /// <summary>
        /// AES-CBC with PKCS7 padding; without an IV, a zero IV is used, so data encrypted without one decrypts without one
        /// </summary>
        public static class CryptographicEngine
        {
            public static byte[] Encrypt(SymmetricKey key, byte[] data, byte[] iv = null)
            {
                using (var aes = Aes.Create())
                {
                    aes.Key = key.KeyMaterial;
                    return aes.EncryptCbc(data, iv ?? new byte[16], PaddingMode.PKCS7);
                }
            }

            public static byte[] Decrypt(SymmetricKey key, byte[] data, byte[] iv = null)
            {
                using (var aes = Aes.Create())
                {
                    aes.Key = key.KeyMaterial;
                    return aes.DecryptCbc(data, iv ?? new byte[16], PaddingMode.PKCS7);
                }
            }
        }
    }

    public static class NetFxCrypto
    {
        public static class DeriveBytes
        {
            /// <summary>
            /// PBKDF2 with HMAC-SHA1
            /// </summary>
            public static byte[] GetBytes(string password, byte[] salt, int iterations, int countBytes)
            {
                return Rfc2898DeriveBytes.Pbkdf2(password, salt, iterations, HashAlgorithmName.SHA1, countBytes);
            }
        }
    }

    public class MacProvider
    {
        private readonly HashAlgorithmName _name;

        public MacProvider(MacAlgorithm algorithm)
        {
            _name = algorithm == MacAlgorithm.HmacSha1 ? HashAlgorithmName.SHA1
                : algorithm == MacAlgorithm.HmacSha256 ? HashAlgorithmName.SHA256 : HashAlgorithmName.SHA512;
        }

        public MacHash CreateHash(byte[] keyMaterial)
        {
            return new MacHash(IncrementalHash.CreateHMAC(_name, keyMaterial));
        }
    }

    public class MacHash
    {
        private readonly IncrementalHash _hash;

        public MacHash(IncrementalHash hash)
        {
            _hash = hash;
        }

        public void Append(byte[] data)
        {
            _hash.AppendData(data);
        }

        public byte[] GetValueAndReset()
        {
            return _hash.GetHashAndReset();
        }
    }

    public class SymmetricKeyProvider
    {
        public SymmetricKey CreateSymmetricKey(byte[] keyMaterial)
        {
            return new SymmetricKey { KeyMaterial = keyMaterial };
        }
    }

    public class SymmetricKey
    {
        public byte[] KeyMaterial { get; set; }
    }
}
