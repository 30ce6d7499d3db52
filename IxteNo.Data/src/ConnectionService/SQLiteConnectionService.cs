using System.IO;
using IxteNo.Data.Interfaces.Repository;
using SQLite;
using Xamarin.Forms;

namespace IxteNo.Data.ConnectionService
{
    /// <summary>
    /// Hands out the one connection to the local database file, kept in the folder the platform's ISQLite gives
    /// </summary>
    public static class SQLiteConnectionService
    {
        public const string DatabaseFileName = "IxteNo.db3";

        private static readonly object Lock = new object();
        private static SQLiteConnection _connection;

        public static SQLiteConnection GetConnection()
        {
            var path = Path.Combine(DependencyService.Get<ISQLite>().DirectoryDb, DatabaseFileName);

            lock (Lock)
            {
                if (_connection == null || _connection.DatabasePath != path)
                {
                    _connection = new SQLiteConnection(path);
                }
                return _connection;
            }
        }
    }
}
