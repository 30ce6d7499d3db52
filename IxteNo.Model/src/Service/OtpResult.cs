/*
 * Lowercase fields for the OTP, the service provider and an integer status code.
 */
namespace IxteNo.Model.Service
{
    public class OtpResult
    {
        public string otp { get; set; }
        public string serviceProvider { get; set; }
        public int statuscode { get; set; }
    }
}
