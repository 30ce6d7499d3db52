/*
 * A SQLite row in the JoinToCMDData table that holds contact and request details, a photo path and
 * a digital signature flag.
 */
using SQLite;

namespace IxteNo.Model.JoinToCMDEntity
{
    [Table("JoinToCMDData")]
    public class JoinToCMDData
    {
        [PrimaryKey, AutoIncrement]
        public virtual int Id { get; set; }
        public virtual string MobileNumber { get; set; }
        public virtual string Email { get; set; }
        public virtual string Nic { get; set; }
        public virtual string RequestId { get; set; }
        public virtual bool IsDigitalSignature { get; set; }
        /// <summary>
        /// Only a path is stored here, never the image bytes.
        /// </summary>
        public virtual string PhotoPath { get; set; }
    }
}
