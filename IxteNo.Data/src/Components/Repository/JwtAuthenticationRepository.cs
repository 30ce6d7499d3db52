/*
 * Writes the process id to the JwtAuthentication table. Insert adds a row, and Update's SQL has no
 * WHERE clause, so it sets ProcessId on every row.
 */
using IxteNo.Data.Context;
using IxteNo.Model.AuthenticationEntity;

namespace IxteNo.Data.Components.Repository
{
    public class JwtAuthenticationRepository : DataContext<JwtAuthentication>
    {
        public int Insert(string processId)
        {
            return Insert(new JwtAuthentication { ProcessId = processId });
        }

        public int Update(string processId)
        {
            return Connection.Execute("UPDATE JwtAuthentication SET ProcessId = ?", processId);
        }
    }
}
