namespace IxteNo.Data.Interfaces.Repository
{
    public interface ISQLite
    {
        /// <summary>
        /// Folder the local database file is kept in
        /// </summary>
        string DirectoryDb { get; }
    }
}
