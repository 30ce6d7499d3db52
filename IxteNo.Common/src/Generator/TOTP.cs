/*
 * Computes time-based one-time passwords with HMAC-SHA1, HMAC-SHA256 or HMAC-SHA512. Each public
 * method forwards to the private GenerateTOTP with its algorithm. GenerateTOTP pads the hex time
 * value, turns it into bytes and hashes it with the key through GenerateHmacSha. It then truncates
 * the digest to a zero-padded decimal code.
 */
using System;
using System.Linq;
using PCLCrypto;


namespace IxteNo.Common.Generator
{
    public static class TOTP
    {
        /// <summary>
        /// Indexed by codeSize to get 10 to that power, so codeSize must be 0 to 8 or the lookup
        /// throws.
        /// </summary>
        private static int[] DIGITS_POWER = { 1, 10, 100, 1000, 10000, 100000, 1000000, 10000000, 100000000 };


        public static string GenerateTOTP(byte[] secretKey, string time, int codeSize)
        {
            return GenerateTOTP(secretKey, time, codeSize, MacAlgorithm.HmacSha1);
        }

        public static string GenerateTOTP256(byte[] secretKey, string time, int codeSize)
        {
            return GenerateTOTP(secretKey, time, codeSize, MacAlgorithm.HmacSha256);
        }

        public static string GenerateTOTP512(byte[] secretKey, string time, int codeSize)
        {
            return GenerateTOTP(secretKey, time, codeSize, MacAlgorithm.HmacSha512);
        }

        private static byte[] GenerateHmacSha(MacAlgorithm algorithm, byte[] secretKey, byte[] time)
        {
            try
            {
                var provider = WinRTCrypto.MacAlgorithmProvider.OpenAlgorithm(algorithm);

                var hash = provider.CreateHash(secretKey);

                hash.Append(time);

                return hash.GetValueAndReset();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static string GenerateTOTP(byte[] secretKey, string time, int codeSize, MacAlgorithm algorithm)
        {
            // Left-pads the hex counter to 16 digits, which is 8 bytes, so "1A" becomes
            // "000000000000001A".
            while (time.Length < 16)
            {
                time = "0" + time;
            }

            byte[] bTime = HexToBytes(time);
            var hmac = GenerateHmacSha(algorithm, secretKey, bTime);


            
            // The low 4 bits of the last digest byte give an offset from 0 to 15. The four bytes
            // from there form a 31-bit value, with the top bit masked off so it stays
            // non-negative.
            int offset = hmac[hmac.Length - 1] & 0xf;

            int binCode = (hmac[offset] & 0x7f) << 24
                    | (hmac[offset + 1] & 0xff) << 16
                    | (hmac[offset + 2] & 0xff) << 8
                    | (hmac[offset + 3] & 0xff);

            // For example, binCode 1234567890 with codeSize 6 gives 567890, while a remainder of
            // 4321 is padded to 004321.
            int code = binCode % DIGITS_POWER[codeSize];
            string result = code.ToString();
            while(result.Length < codeSize)
            {
                result = "0" + result;
            }
            return result;
        }

        /// <summary>
        /// Reads each pair of characters as one hex byte, so an odd-length string makes the last
        /// Substring throw.
        /// </summary>
        private static byte[] HexToBytes(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        
    }

    
}
