/*
 * A SQLite row that carries a subset of the Miscellaneous fields, each held as a string where
 * Miscellaneous uses DateTime, int or bool. Values must be converted both ways when moving data
 * between the two types.
 */
using SQLite;

namespace IxteNo.Model.Entity
{
    public class EncryptedMiscellaneous
    {
        [PrimaryKey, AutoIncrement]
        public virtual int Id { get; set; }
        public virtual string SecurityCode { get; set; }
        public virtual string InvalidOtp { get; set; }
        public virtual string SecurityCodeTopt { get; set; }
        public virtual string InvalidTopt { get; set; }
        public virtual string ServiceProviderName { get; set; }
        /// <summary>
        /// This counter and the next two values are kept as text here, so parse them before any
        /// comparison or arithmetic.
        /// </summary>
        public virtual string FailedAttemptsPin { get; set; }
        public virtual string IsBlocked { get; set; }
        public virtual string BlockedTime { get; set; }

        // push notification
        public virtual string IsPushNotification { get; set; }
        public virtual string OutdatedPushNotification { get; set; }
    }
}
