/*
 * OTP and provider strings with an integer status code, spelled statusCode here but statuscode in
 * OtpResult.
 */
using System;

namespace IxteNo.Model.Service
{
    public class ValidateOtpResult
    {
        public String otp { get; set; }
        public string serviceProvider { get; set; }
        public int statusCode { get; set; }
    }
}
