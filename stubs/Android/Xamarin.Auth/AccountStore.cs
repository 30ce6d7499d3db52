// Stand-in for Xamarin.Auth's account store: accounts per service, saved to a file in the app's folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android;
using Android.Content;

namespace Xamarin.Auth
{
    public class Account
    {
        public string Username { get; set; }
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
    }

    public class AccountStore
    {
        static readonly object gate = new object();

        static string FilePath => Path.Combine(Emulator.DataDirectory, "xa.keystore");

        public static AccountStore Create() => new AccountStore();

        /// <summary>
        /// The context is ignored in this stub, unlike Xamarin.Auth on Android, which opens its
        /// password-protected key store through it; here accounts are written as plain JSON to one
        /// file.
        /// </summary>
        public static AccountStore Create(Context context) => new AccountStore();

        static Dictionary<string, List<Account>> Load() => File.Exists(FilePath)
            ? JsonSerializer.Deserialize<Dictionary<string, List<Account>>>(File.ReadAllText(FilePath))
            : new Dictionary<string, List<Account>>();

        static void Write(Dictionary<string, List<Account>> all)
        {
            Directory.CreateDirectory(Emulator.DataDirectory);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(all));
        }

        public IEnumerable<Account> FindAccountsForService(string serviceId)
        {
            lock (gate)
                return Load().TryGetValue(serviceId ?? "", out var accounts) ? accounts : new List<Account>();
        }

        /// <summary>Saves the account under the service, in place of the service's account with the same user name.</summary>
        public void Save(Account account, string serviceId)
        {
            lock (gate)
            {
                var all = Load();
                var accounts = all.TryGetValue(serviceId, out var list) ? list.Where(a => a.Username != account.Username).ToList() : new List<Account>();
                accounts.Add(account);
                all[serviceId] = accounts;
                Write(all);
            }
        }

        public void Delete(Account account, string serviceId)
        {
            lock (gate)
            {
                var all = Load();
                if (all.TryGetValue(serviceId, out var list))
                    all[serviceId] = list.Where(a => a.Username != account.Username).ToList();
                Write(all);
            }
        }
    }
}
