using System.Linq;
using IxteNo.Data.ConnectionService;
using SQLite;

namespace IxteNo.Data.Context
{
    /// <summary>
    /// One table of the local database: the operations the repositories share
    /// </summary>
    public abstract class DataContext<T> where T : new()
    {
        protected SQLiteConnection Connection { get; }

        protected DataContext()
        {
            Connection = SQLiteConnectionService.GetConnection();
            Connection.CreateTable<T>();
        }

        public bool HasAny()
        {
            return Connection.Table<T>().Count() > 0;
        }

        /// <summary>
        /// First row, or null when the table is empty
        /// </summary>
        public T Get()
        {
            return Connection.Table<T>().FirstOrDefault();
        }

        public int Insert(T item)
        {
            return Connection.Insert(item);
        }

        public int Update(T item)
        {
            return Connection.Update(item);
        }

        public int Delete()
        {
            var item = Get();
            return item == null ? 0 : Connection.Delete(item);
        }

        public int DeleteAll()
        {
            return Connection.DeleteAll<T>();
        }
    }
}
