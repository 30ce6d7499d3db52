/*
 * Supplies the folder the local database is kept in, looking it up on first read from the
 * platform's Personal special folder and caching the result.
 */
using System;
using IxteNo.Data.Interfaces.Repository;

[assembly: Xamarin.Forms.Dependency(typeof(IxteNo.Mobile.Droid.SQLite_Android))]

namespace IxteNo.Mobile.Droid
{
    public class SQLite_Android : ISQLite
    {
        #region Propriedades

        private string _directoryDb;
        public string DirectoryDb
        {
            get
            {
                // An empty lookup result is not cached, so the lookup runs again on the next read
                // until it yields a path.
                if (string.IsNullOrEmpty(_directoryDb))
                {
                    _directoryDb = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                }
                return _directoryDb;
            }
        }

        #endregion

        #region Construtor
        public SQLite_Android()
        {
        }

        #endregion
    }
}
