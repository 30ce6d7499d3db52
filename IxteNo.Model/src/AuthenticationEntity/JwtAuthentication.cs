/*
 * A sqlite-net table row that stores one process id; AutoIncrement lets the database assign Id on
 * insert.
 */
using SQLite;

namespace IxteNo.Model.AuthenticationEntity
{
    public class JwtAuthentication
    {
        [PrimaryKey, AutoIncrement]
        public virtual int Id { get; set; }
        public virtual string ProcessId { get; set; }
    }
}
