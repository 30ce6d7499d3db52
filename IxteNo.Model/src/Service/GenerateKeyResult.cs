/*
 * Secret key bytes with an expiration date stored as a string.
 */
using System;

namespace IxteNo.Model.Service
{
    public class GenerateKeyResult
    {
        public byte[] SecretKey { get; set; }
        public String SecretKeyExpirationDate { get; set; }
    }
}
