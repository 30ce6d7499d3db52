/*
 * A registration request with serial key, mobile number and operating system. Its AppFingerprint
 * property is typed FingerprintData, not AppFingerprint.
 */
using IxteNo.Model.Entity;

namespace IxteNo.Model.Service
{
    public class AppRegistrationRequest
    {
        public string MobileApplicationSerialKey { get; set; }
        public string MobileNumber { get; set; }
        public string OperativeSystem { get; set; }
        public FingerprintData AppFingerprint { get; set; }
    }
}
