/*
 * A static facade over the credential store, where every property and method forwards to one
 * shared CredentialServiceData instance. The getters expose username, password, NIC, the document
 * fields used for foreign owners, and the fingerprint fields that AppFingerprintBc saves one
 * property at a time. Writes go through SavePropertyAndData, which adds a fixed first argument, or
 * UpdatePropertyData, which does not.
 */
using IxteNo.Data.Components.Credentials;

namespace IxteNo.Business.Management
{
    public static class CredentialServiceBc
    {
        /// <summary>
        /// Created once, when the class is first used, and shared by all callers; this class reads
        /// the values on each property access and keeps no copy of its own.
        /// </summary>
        private static CredentialServiceData credentialService = new CredentialServiceData();
        public static string Username 
        { 
            get 
            { 
                return credentialService.Username; 
            } 
        }
        public static string Password 
        { 
            get 
            { 
                return credentialService.Password; 
            } 
        }
        public static string Nic 
        { 
            get 
            { 
                return credentialService.Nic; 
            } 
        }

        public static string Guid
        {
            get
            {
                return credentialService.Guid;
            }
        }

        public static string Brand
        {
            get
            {
                return credentialService.Brand;
            }
        }

        public static string Model
        {
            get
            {
                return credentialService.Model;
            }
        }

        public static string OperatingSystem
        {
            get
            {
                return credentialService.OperatingSystem;
            }
        }

        public static string OperatingSystemVersion
        {
            get
            {
                return credentialService.OperatingSystemVersion;
            }
        }

        public static string DeviceID
        {
            get
            {
                return credentialService.DeviceID;
            }
        }

        public static string FingerprintSaved
        {
            get
            {
                return credentialService.FingerprintSaved;
            }
        }

        /// <summary>
        /// DocTypeKey reads the store's DocType value, so the name here differs from the name of
        /// the underlying property.
        /// </summary>
        public static string DocTypeKey
        {
            get
            {
                return credentialService.DocType;
            }
        }

        public static string DocNumber
        {
            get
            {
                return credentialService.DocNumber;
            }
        }

        public static string DocNationality
        {
            get
            {
                return credentialService.DocNationality;
            }
        }

        /// <summary>
        /// Deletes all Credentials from certain device
        /// </summary>
        public static void DeleteCredentials()
        {
            credentialService.DeleteCredentials();
        }

        public static void DeleteCredentialsButFingerprint()
        {
            credentialService.DeleteCredentialsButFingerprint();
        }

        /// <summary>
        /// Delete property data
        /// </summary>
        public static void DeletePropertyData(string property)
        {
            credentialService.DeletePropertyData(property);
        }

        /// <summary>
        /// Check if the credentials exist on this device
        /// </summary>
        public static bool DoCredentialsExist()
        {
            return credentialService.DoCredentialsExist();
        }

        /// <summary>
        /// Save data to the keytool
        /// </summary>
        /// <param name="property">Property to save</param>
        /// <param name="data">Data for that property</param>
        public static void SavePropertyAndData(string property, string data)
        {
            // Every save passes the same fixed first argument to the store along with the property
            // name and value. The property names written by AppFingerprintBc must match the
            // getters above.
            credentialService.SavePropertyAndData("EldeVanMobile", property, data);
        }

        /// <summary>
        /// Update data in the keytool
        /// </summary>
        /// <param name="property">Property to update</param>
        /// <param name="data">Data for that property</param>
        public static void UpdatePropertyData(string property, string data)
        {
            // Passes only the property and the value, without the fixed first argument that
            // SavePropertyAndData adds; AppFingerprintBc.UpdateOS uses this to change the stored
            // OS pair.
            credentialService.UpdatePropertyData(property, data);
        }

        /// <summary>
        /// Checks if the fingerprint data exists in memory
        /// </summary>
        ///<returns><see cref="bool"/>true if exists and no errors occur, otherwise false</returns>
        public static bool DoesFingerprintExist()
        {
            // AppFingerprintBc checks this before reading or rewriting fingerprint properties and
            // throws InvalidOperationException when it returns false.
            return credentialService.DoesFingerprintExist();
        }
    }
}
