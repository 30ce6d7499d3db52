/*
 * Stands up just enough of Xamarin.Forms off the phone for the data layer to run. A dispatch proxy
 * plays the platform and answers only assembly lookup and the runtime platform. DependencyService
 * then hands out a SQLite folder provider and an in-memory credential store. Init must run before
 * any repository or business class asks DependencyService for these services.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using IxteNo.Data.Interfaces.Credentials;
using IxteNo.Data.Interfaces.Repository;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace IxteNo.Tests.Data
{
    /// <summary>
    /// The smallest platform the data layer needs outside the phone: DependencyService answering
    /// ISQLite with a temporary folder and ICredentialService with an in-memory key store.
    /// </summary>
    public static class DataTestPlatform
    {
        /// <summary>
        /// Serialises Init so test classes running at once do not race on the static
        /// PlatformServices and DependencyService registrations.
        /// </summary>
        private static readonly object Lock = new object();

        /// <summary>Registers both again on each call, in place of those a started app registered.</summary>
        public static void Init()
        {
            lock (Lock)
            {
                // Reading PlatformServices throws InvalidOperationException when Forms was never
                // initialized; only then is the proxy installed, so a real platform already set up
                // is kept.
                try { _ = Device.PlatformServices; }
                catch (InvalidOperationException) { Device.PlatformServices = DispatchProxy.Create<IPlatformServices, AssembliesOnlyPlatform>(); }
                DependencyService.Register<ISQLite, TempFolderSQLite>();
                DependencyService.Register<ICredentialService, MemoryCredentialService>();
            }
        }

        public class AssembliesOnlyPlatform : DispatchProxy
        {
            /// <summary>
            /// GetAssemblies gets the loaded assemblies and the RuntimePlatform getter, matched by
            /// its name get_RuntimePlatform, gets Android. Any other member throws
            /// NotSupportedException naming it, so an unexpected use fails at once.
            /// </summary>
            protected override object Invoke(MethodInfo targetMethod, object[] args) =>
                targetMethod.Name == nameof(IPlatformServices.GetAssemblies)
                    ? AppDomain.CurrentDomain.GetAssemblies()
                    : targetMethod.Name == "get_" + nameof(IPlatformServices.RuntimePlatform) ? Device.Android
                    : throw new NotSupportedException(targetMethod.Name);
        }

        public class TempFolderSQLite : ISQLite
        {
            /// <summary>
            /// Created once, when the class is first used, so every connection in the test run
            /// shares one folder and one database file.
            /// </summary>
            private static readonly string Folder = Directory.CreateTempSubdirectory("ixteno-data-").FullName;
            public string DirectoryDb => Folder;
        }

        /// <summary>One account of properties, kept the way the phone's key store keeps it: a save never overwrites.</summary>
        public class MemoryCredentialService : ICredentialService
        {
            /// <summary>
            /// Set by the first save only; a user name passed to later saves is ignored.
            /// </summary>
            private string _userName;
            private readonly Dictionary<string, string> _properties = new Dictionary<string, string>();

            private string Read(string key) => _properties.TryGetValue(key, out var value) ? value : null;
            public string UserName => _userName;
            public string Password => Read("Password");
            public string Nic => Read("Nic");
            public string DocType => Read("DocType");
            public string DocNumber => Read("DocNumber");
            public string DocNationality => Read("DocNationality");
            public string Guid => Read("Guid");
            public string Brand => Read("Brand");
            public string Model => Read("Model");
            public string OperatingSystem => Read("OperatingSystem");
            public string OperatingSystemVersion => Read("OperatingSystemVersion");
            public string DeviceID => Read("DeviceID");
            public string FingerprintSaved => Read("FingerprintSaved");
            public void DeleteCredentials() { _userName = null; _properties.Clear(); }
            /// <summary>
            /// Only Nic and Password are removed; FingerprintSaved and every other property stay.
            /// </summary>
            public void DeleteCredentialsButFingerprint() { _properties.Remove("Nic"); _properties.Remove("Password"); }
            public void DeletePropertyData(string property) => _properties.Remove(property);
            /// <summary>
            /// Credentials count as present only while a Password property is stored.
            /// </summary>
            public bool DoCredentialsExist() => _properties.ContainsKey("Password");
            public bool DoesFingerprintExist() => _properties.ContainsKey("FingerprintSaved");
            /// <summary>
            /// TryAdd keeps the first value for a property: saving Password twice leaves the first
            /// password, so a test must delete before saving a new one.
            /// </summary>
            public void SavePropertyAndData(string username, string property, string data) { _userName ??= username; _properties.TryAdd(property, data); }
            /// <summary>
            /// Ignored until a save has set the user name; after that it overwrites or adds the
            /// property.
            /// </summary>
            public void UpdatePropertyData(string property, string data) { if (_userName != null) _properties[property] = data; }
        }
    }
}
