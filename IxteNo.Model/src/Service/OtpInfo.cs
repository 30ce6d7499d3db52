/*
 * A wrapper that nests one OtpResult under a property of the same name.
 */
namespace IxteNo.Model.Service
{
    public class OtpInfo
    {
        public OtpResult OtpResult { get; set; }
    }
}
