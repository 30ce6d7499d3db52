/*
 * The OTP and service provider name as strings, with no status field.
 */
namespace IxteNo.Model.Service
{
    public class GetOtpOnlineResponse
    {
        public string Otp { get; set; }
        public string ServiceProvider { get; set; }
    }
}
