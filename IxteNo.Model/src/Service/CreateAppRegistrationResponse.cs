/*
 * Secret key bytes with an expiration date kept as a string, plus a Result status.
 */
using System;

namespace IxteNo.Model.Service
{
    public class CreateAppRegistrationResponse
    {
        public byte[] SecretKey { get; set; }
        public String SecretKeyExpirationDate { get; set; }
        public Result StatusCode { get; set; }


    }
}
