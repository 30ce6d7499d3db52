/*
 * Carries a phone prefix and number, the app's AppFingerprint, a MAC address, and two booleans for
 * facial recognition and terms and conditions.
 */
using IxteNo.Model.Entity;

namespace IxteNo.Model.NordaVanService.ValidateMobileNumberService
{
    public class ValidateMobileNumberRequest
    {
        public string Prefix { get; set; }
        public string Number { get; set; }
        public AppFingerprint AppFingerprint { get; set; }
        public bool FacialRecognition { get; set; }
        public bool TermsAndConditions { get; set; }
        public string MacAddress { get; set; }
    }
}
