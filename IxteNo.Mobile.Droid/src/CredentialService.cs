/*
 * Stores the user's sign-in data and device details as string properties of a single Xamarin.Auth
 * account in the platform account store, and is registered with the Xamarin.Forms
 * DependencyService as the ICredentialService. Each property and each method opens the store again
 * and takes the first account for its service name, so nothing is cached between calls and a
 * change shows on the next read. The read-only properties look the account up under App.AppName.
 * The delete, save and update methods use the "EldeVanMobile" service name, except
 * SavePropertyAndDataForApplication, which takes the service name from the caller.
 */
using IxteNo.Common.Constants;
using IxteNo.Data.Interfaces.Credentials;
using IxteNo.Model.Enum;
using Xamarin.Auth;
using System.Linq;
using Xamarin.Forms;

[assembly: Dependency(typeof(IxteNo.Mobile.Droid.CredentialService))]

namespace IxteNo.Mobile.Droid
{
    public class CredentialService : ICredentialService
    {
        /// <summary>
        /// Returns null when no account is stored; if several accounts exist, only the first one
        /// found is used.
        /// </summary>
        public string UserName
        {
            get
            {
                var account = AccountStore.Create(Forms.Context).FindAccountsForService(App.AppName).FirstOrDefault();
                return account?.Username;
            }
        }
        /// <summary>
        /// Every getter below works the same way: a missing account or a missing key gives null,
        /// and the ContainsKey check keeps the dictionary indexer from throwing on an absent key.
        /// </summary>
        public string Password
        {
            get
            {
                var account = AccountStore.Create(Forms.Context).FindAccountsForService(App.AppName).FirstOrDefault();
                return account?.Properties.ContainsKey("Password") == true ? account?.Properties["Password"] : null;
            }
        }
        public string Nic
        {
            get
            {
                var account = AccountStore.Create(Forms.Context).FindAccountsForService(App.AppName).FirstOrDefault();
                return account?.Properties.ContainsKey("Nic") == true ? account?.Properties["Nic"] : null;
            }
        }
        public string DocType
        {
            get
            {
                var account = AccountStore.Create(Forms.Context).FindAccountsForService(App.AppName).FirstOrDefault();
                return account?.Properties.ContainsKey("DocType") == true ? account?.Properties["DocType"] : null;
            }
        }
        public string DocNumber
        {
            get
            {
                var account = AccountStore.Create(Forms.Context).FindAccountsForService(App.AppName).FirstOrDefault();
                return account?.Properties.ContainsKey("DocNumber") == true ? account?.Properties["DocNumber"] : null;
            }
        }
        public string DocNationality
        {
            get
            {
                var account = AccountStore.Create(Forms.Context).FindAccountsForService(App.AppName).FirstOrDefault();
                return account?.Properties.ContainsKey("DocNationality") == true ? account?.Properties["DocNationality"] : null;
            }
        }
        public string Guid
        {
            get
            {
                var account = AccountStore.Create(Forms.Context).FindAccountsForService(App.AppName).FirstOrDefault();
                return account?.Properties.ContainsKey("Guid") == true ? account?.Properties["Guid"] : null;
            }
        }
        public string Brand
        {
            get
            {
                var account = AccountStore.Create(Forms.Context).FindAccountsForService(App.AppName).FirstOrDefault();
                return account?.Properties.ContainsKey("Brand") == true ? account?.Properties["Brand"] : null;
            }
        }
        public string Model
        {
            get
            {
                var account = AccountStore.Create(Forms.Context).FindAccountsForService(App.AppName).FirstOrDefault();
                return account?.Properties.ContainsKey("Model") == true ? account?.Properties["Model"] : null;
            }
        }
        public string OperatingSystem
        {
            get
            {
                var account = AccountStore.Create(Forms.Context).FindAccountsForService(App.AppName).FirstOrDefault();
                return account?.Properties.ContainsKey("OperatingSystem") == true ? account?.Properties["OperatingSystem"] : null;
            }
        }
        public string OperatingSystemVersion
        {
            get
            {
                var account = AccountStore.Create(Forms.Context).FindAccountsForService(App.AppName).FirstOrDefault();
                return account?.Properties.ContainsKey("OperatingSystemVersion") == true ? account?.Properties["OperatingSystemVersion"] : null;
            }
        }
        public string DeviceID
        {
            get
            {
                var account = AccountStore.Create(Forms.Context).FindAccountsForService(App.AppName).FirstOrDefault();
                return account?.Properties.ContainsKey("DeviceID") == true ? account?.Properties["DeviceID"] : null;
            }
        }
        /// <summary>
        /// Holds the enum name as text; DoesFingerprintExist compares it with
        /// FingerprintSavedEnum.WithFingerprint.ToString().
        /// </summary>
        public string FingerprintSaved
        {
            get
            {
                var account = AccountStore.Create(Forms.Context).FindAccountsForService(App.AppName).FirstOrDefault();
                return account?.Properties.ContainsKey("FingerprintSaved") == true ? account?.Properties["FingerprintSaved"] : null;
            }
        }
        /// <summary>
        /// Removes the whole account, so every property is lost, FingerprintSaved included; does
        /// nothing when no account exists.
        /// </summary>
        public void DeleteCredentials()
        {
            var account = AccountStore.Create(Forms.Context).FindAccountsForService("EldeVanMobile").FirstOrDefault();

            if (account != null)
            {
                AccountStore.Create(Forms.Context).Delete(account, "EldeVanMobile");
            }
        }
        /// <summary>
        /// Keeps the account and its other properties, such as FingerprintSaved and the device
        /// data, and drops only Nic and Password. It runs only after DoCredentialsExist has just
        /// found an account holding Password, which is why account is not null-checked below.
        /// </summary>
        public void DeleteCredentialsButFingerprint()
        {
            bool credentialsExist = DoCredentialsExist();

            if (credentialsExist)
            {
                var accountStore = AccountStore.Create();
                var account = AccountStore.Create(Forms.Context).FindAccountsForService("EldeVanMobile").FirstOrDefault();

                // Each removal is saved on its own, so when both keys exist the account is written
                // twice; after this call DoCredentialsExist returns false.
                if (account.Properties.ContainsKey("Nic"))
                {
                    account.Properties.Remove("Nic");
                    accountStore.Save(account, "EldeVanMobile");
                }
                if (account.Properties.ContainsKey("Password"))
                {
                    account.Properties.Remove("Password");
                    accountStore.Save(account, "EldeVanMobile");
                }
            }
        }
        /// <summary>
        /// Removes one key and saves; a missing account or a missing key leaves the store
        /// untouched.
        /// </summary>
        public void DeletePropertyData(string property)
        {
            var accountStore = AccountStore.Create();
            var account = AccountStore.Create(Forms.Context).FindAccountsForService("EldeVanMobile").FirstOrDefault();

            if (account != null && account.Properties.ContainsKey(property))
            {
                account.Properties.Remove(property);
                accountStore.Save(account, "EldeVanMobile");
            }
        }
        /// <summary>
        /// The Password key decides the result, not the account itself, so an account left behind
        /// by DeleteCredentialsButFingerprint counts as having no credentials.
        /// </summary>
        public bool DoCredentialsExist()
        {
            Xamarin.Auth.Account account = AccountStore.Create(Forms.Context).FindAccountsForService("EldeVanMobile").FirstOrDefault();

            var exists = false;
            if (account != null)
            {
                exists = account.Properties.ContainsKey("Password");
            }

            return exists;
        }
        /// <summary>
        /// True only when the key exists and its value equals the text of
        /// FingerprintSavedEnum.WithFingerprint; the value is read back through the
        /// FingerprintSaved property, which opens the store again under App.AppName.
        /// </summary>
        public bool DoesFingerprintExist()
        {
            Xamarin.Auth.Account account = AccountStore.Create(Forms.Context).FindAccountsForService("EldeVanMobile").FirstOrDefault();

            var exists = false;
            if (account != null)
            {
                exists = account.Properties.ContainsKey("FingerprintSaved") && FingerprintSaved == FingerprintSavedEnum.WithFingerprint.ToString();
            }

            return exists;
        }
        /// <summary>
        /// Adds a property only if it is absent, so a second call for the same key keeps the first
        /// value; use UpdatePropertyData to change a value. A blank username or an empty property
        /// name makes the call do nothing. When no account exists, a new one is created with the
        /// given username; an existing account keeps its own username.
        /// </summary>
        public void SavePropertyAndData(string username, string property, string data)
        {
            if (!string.IsNullOrWhiteSpace(username) && !string.IsNullOrEmpty(property))
            {
                Xamarin.Auth.Account account = AccountStore.Create(Forms.Context).FindAccountsForService("EldeVanMobile").FirstOrDefault();
                if (account == null)
                {
                    account = new Xamarin.Auth.Account
                    {
                        Username = username
                    };
                }

                if (!account.Properties.ContainsKey(property))
                {
                    account.Properties.Add(property, data);
                    // This save stores both a newly created account and the new key; nothing is
                    // written when the key already existed.
                    AccountStore.Create().Save(account, "EldeVanMobile");
                }
            }
        }
        /// <summary>
        /// Same add-if-absent rule as SavePropertyAndData, but the caller's application value is
        /// the service name and also the username of a newly created account, so each application
        /// value gets its own account.
        /// </summary>
        public void SavePropertyAndDataForApplication(string application, string property, string data)
        {
            if (!string.IsNullOrWhiteSpace(application) && !string.IsNullOrEmpty(property))
            {
                Xamarin.Auth.Account account = AccountStore.Create(Forms.Context).FindAccountsForService(application).FirstOrDefault();
                if (account == null)
                {
                    account = new Xamarin.Auth.Account
                    {
                        Username = application
                    };
                }

                if (!account.Properties.ContainsKey(property))
                {
                    account.Properties.Add(property, data);
                    AccountStore.Create().Save(account, application);
                }
            }
        }
        /// <summary>
        /// Replaces a property's value by removing it and adding it again, and also adds it when it
        /// was missing; unlike SavePropertyAndData it never creates an account, so the call has no
        /// effect when none is stored.
        /// </summary>
        public void UpdatePropertyData(string property, string data)
        {
            Xamarin.Auth.Account account = AccountStore.Create(Forms.Context).FindAccountsForService("EldeVanMobile").FirstOrDefault();

            if (account != null)
            {
                if (account.Properties.ContainsKey(property))
                {
                    account.Properties.Remove(property);
                    AccountStore.Create(Forms.Context).Save(account, "EldeVanMobile");
                }

                // After the removal above this condition always holds, so the new value is always
                // written; an existing key therefore costs two saves, first without the key and
                // then with the new value.
                if (!account.Properties.ContainsKey(property))
                {
                    account.Properties.Add(property, data);
                    AccountStore.Create(Forms.Context).Save(account, "EldeVanMobile");
                }
            }
        }
    }
}
