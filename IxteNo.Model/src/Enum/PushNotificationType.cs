/*
 * Only 0 to 2 are distinct; OnlineOtp, Authentication and Local equal OtpCode 1, and SignatureCC
 * equals Authorization 2.
 */
using System;

namespace IxteNo.Model.Enum
{
    public enum PushNotificationType
    {
        Invalid = 0,
        OtpCode = 1,
        Authorization = 2,
        OnlineOtp = OtpCode,
        Authentication = OtpCode,
        SignatureCC = Authorization,
        Local = OtpCode
    }
}
