/*
 * A SQLite row of typed app state under an auto-incremented key. It holds OTP and TOTP codes with
 * DateTime fields beside them, the PIN failure count and block state, push notification details,
 * and SAML data with a mobile number.
 */
using IxteNo.Model.Enum;
using SQLite;
using System;

namespace IxteNo.Model.Entity
{
    public class Miscellaneous
    {
        [PrimaryKey, AutoIncrement]
        public virtual int Id { get; set; }
        public virtual string SecurityCode { get; set; }
        /// <summary>
        /// The DateTime fields are not nullable, so when unset they read as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public virtual DateTime InvalidOtp { get; set; }
        public string SecurityCodeTopt { get; set; }
        public virtual DateTime InvalidTopt { get; set; }
        public virtual string ServiceProviderName { get; set; }
        /// <summary>
        /// A plain int counter, while EncryptedMiscellaneous keeps the same value as a string.
        /// </summary>
        public virtual int FailedAttemptsPin { get; set; }
        public virtual bool IsBlocked { get; set; }
        public virtual DateTime BlockedTime { get; set; }

        // push notification
        public virtual bool IsPushNotification { get; set; }
        /// <summary>
        /// sqlite-net stores an enum as its integer value unless told otherwise, so reordering the
        /// enum members changes what stored rows mean.
        /// </summary>
        public virtual PushNotificationType PushNotificationType { get; set; }
        public virtual string PushNotificationRequestNumber { get; set; }
        public virtual DateTime OutdatedPushNotification { get; set; }



        /// SAML
        public virtual string SamlProcessRef { get; set; }
        public virtual string MobileNumber  { get; set; }
    }
}
