using System.Text;
using PCLCrypto;
using System.Security;
using System.Security.Cryptography;

namespace IxteNo.DataClient
{
    /// <summary>
    /// Algoritmo de criptografia
    /// </summary>
    public static class Crypto
    {

        /// <summary>
        /// Obtém um SALT aleatório.
        /// </summary>
        /// <param name="lengthInBytes">Tamanho em bytes a ser gerado.</param>
        /// <returns></returns>
        public static byte[] CreateSalt(int lengthInBytes)
        {
            return WinRTCrypto.CryptographicBuffer.GenerateRandom(lengthInBytes);
        }

        /// <summary>
        /// Cria uma chave de hash a partir do password e dados.
        /// </summary>
        /// <param name="password">Palavra passe para gera a chave de hash</param>
        /// <param name="salt">Dados do SALT para ser aplicado.</param>
        /// <param name="keyLengthInBytes">Tamanho da chave em bytes.</param>
        /// <param name="iterations">Iterações de aplicação.</param>
        /// <returns></returns>
        public static byte[] CreateDerivedKey(string password, byte[] salt, int keyLengthInBytes = 256 / 8, int iterations = 1000)
        {
            byte[] data = PCLCrypto.NetFxCrypto.DeriveBytes.GetBytes(password, salt, iterations, keyLengthInBytes);

            return data;
        }

        /// <summary>
        /// Criptografa os dados.
        /// </summary>
        /// <param name="data">Dados a ser criptografado.</param>
        /// <param name="password">Chave privada</param>
        /// <param name="salt">Salt a ser aplicado</param>
        /// <returns></returns>
        public static byte[] EncryptAes(string data, string password, byte[] salt)
        {

            var secKey = CreateDerivedKey(password, salt, 32, 1000);

            var algProvider = WinRTCrypto.SymmetricKeyAlgorithmProvider.OpenAlgorithm(PCLCrypto.SymmetricAlgorithm.AesCbcPkcs7);
            var key = algProvider.CreateSymmetricKey(secKey);

            byte[] encrypted = null;

            if (data != null)
            {
                encrypted = WinRTCrypto.CryptographicEngine.Encrypt(key, Encoding.UTF8.GetBytes(data));
            }

            return encrypted;
        }

        /// <summary>
        /// Descriptografa os dados.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="password"></param>
        /// <param name="salt">Salt usado na criptografia.</param>
        /// <returns></returns>
        public static string DecryptAes(byte[] data, string password, byte[] salt)
        {
            var secKey = CreateDerivedKey(password, salt, 32, 1000);

            var algProvider = WinRTCrypto.SymmetricKeyAlgorithmProvider.OpenAlgorithm(PCLCrypto.SymmetricAlgorithm.AesCbcPkcs7);
            var key = algProvider.CreateSymmetricKey(secKey);

            var decripted = WinRTCrypto.CryptographicEngine.Decrypt(key, data);

            var decriptedString = UTF8Encoding.UTF8.GetString(decripted, 0, decripted.Length);

            return decriptedString;
        }
    }
}
