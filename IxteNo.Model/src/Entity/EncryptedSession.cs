/*
 * The string-only counterpart of Session, mapped to the Sessions table. Session instead stores
 * byte[], DateTime?, bool and double? values.
 */
using SQLite;

namespace IxteNo.Model.Entity
{
    /// <summary>
    /// The Table attribute fixes the SQLite table name, so renaming the class does not change the
    /// table.
    /// </summary>
    [Table("Sessions")]
    public class EncryptedSession
    {
        [PrimaryKey, AutoIncrement]
        public virtual int Id { get; set; }
        public virtual string MobileNumber { get; set; }
        public virtual string SecretKey { get; set; }
        public virtual string SecretKeyDate { get; set; }
        public virtual string SerialKey { get; set; }
        public virtual string IsAuthenticated { get; set; }
        public virtual string JsonWebToken { get; set; }
        public virtual string AccessToken { get; set; }
        public string ExpiresIn { get; set; }
        public string ExpiresDate { get; set; }


    }
}
