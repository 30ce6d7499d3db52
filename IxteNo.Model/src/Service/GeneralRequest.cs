/*
 * A base request with the mobile number and serial key, extended by GetOtpRequest.
 */
namespace IxteNo.Model.Service
{
    public class GeneralRequest
    {
        public string MobileNumber { get; set; }
        public string MobileApplicationSerialKey { get; set; }
    }
}
