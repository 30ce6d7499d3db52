/*
 * Secret key bytes and their expiration date, with the date held as text.
 */
using System;

namespace IxteNo.Model.Service
{
    public class CreateAppRegistrationResult
    {
        public byte[] SecretKey { get; set; }
        public String SecretKeyExpirationDate { get; set; }
    }
}
