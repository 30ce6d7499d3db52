/*
 * A SQLite row holding one token string and a connection flag, under an auto-incremented key.
 */
using SQLite;

namespace IxteNo.Model.Entity
{
    public class FcmToken
    {
        [PrimaryKey, AutoIncrement]
        public virtual int Id { get; set; }
        public virtual string Token { get; set; }
        public virtual bool IsDeviceConnected { get; set; }
    }
}
