/*
 * Adds a FingerprintData to the mobile number and serial key inherited from GeneralRequest.
 */
using IxteNo.Model.Entity;

namespace IxteNo.Model.Service
{
    public class GetOtpRequest : GeneralRequest
    {
        public FingerprintData AppFingerprint { get; set; }
    }
}
