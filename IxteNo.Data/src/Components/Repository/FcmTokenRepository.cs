/*
 * Writes the FcmToken table from a token and a connection flag, either as a new row or over
 * existing ones.
 */
using IxteNo.Data.Context;
using IxteNo.Model.Entity;

namespace IxteNo.Data.Components.Repository
{
    public class FcmTokenRepository : DataContext<FcmToken>
    {
        public int Insert(string token, bool isDeviceConnected)
        {
            return Insert(new FcmToken { Token = token, IsDeviceConnected = isDeviceConnected });
        }

        public int Update(string token, bool isDeviceConnected)
        {
            // With no WHERE clause, every row is rewritten; the result is the number of rows
            // changed.
            return Connection.Execute("UPDATE FcmToken SET Token = ?, IsDeviceConnected = ?", token, isDeviceConnected);
        }
    }
}
