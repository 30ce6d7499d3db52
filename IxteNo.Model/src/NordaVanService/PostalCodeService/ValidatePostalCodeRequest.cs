/*
 * Carries a postal code and suffix, plus user, process and biometric ids, for a postal code check.
 */
namespace IxteNo.Model.NordaVanService.PostalCodeService
{
    public class ValidatePostalCodeRequest
    {
        public string postalCode { get; set; }
        public string suffix { get; set; }
        public string userId { get; set; }
        public string processId { get; set; }
        public string biometricId { get; set; }
    }
}
