/*
 * A wrapper that nests one ValidateOtpResult under a property of the same name.
 */
namespace IxteNo.Model.Service
{
    public class ValidateOtpInfo
    {
        public ValidateOtpResult ValidateOtpResult { get; set; }
    }
}
