/*
 * An OTP reply with the provider, authentication flags and a status.
 */
namespace IxteNo.Model.Service
{
    public class GetOtpResponse
    {
        public string Otp { get; set; }
        public string ServiceProvider { get; set; }
        public Result StatusCode { get; set; }
        /// <summary>
        /// Differs from StatusCode only in case, so C# keeps the two as separate members.
        /// </summary>
        public string statusCode { get; set; }

        public bool HasAuthenticationProcess { get; set; }
        /// <summary>
        /// The type is nullable, so null tells an unset value apart from false.
        /// </summary>
        public bool? isEIDASAuthentication { get; set; }
    }
}
