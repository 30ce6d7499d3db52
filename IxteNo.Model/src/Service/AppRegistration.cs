/*
 * A registration record of serial key, mobile number, operating system, PIN, registration id and
 * code, all strings, with no fingerprint.
 */
namespace IxteNo.Model.Service
{
    public class AppRegistration
    {
        public string MobileApplicationSerialKey { get; set; }
        public string MobileNumber { get; set; }
        public string OperativeSystem { get; set; }
        public string Pin { get; set; }
        public string RegistrationId { get; set; }
        public string Code{ get; set; }


    }
}
