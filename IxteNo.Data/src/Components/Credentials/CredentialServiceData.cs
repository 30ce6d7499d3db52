/*
 * Passes every read and write of stored login, document and device values straight through to the
 * platform's ICredentialService and adds no logic of its own. The service is looked up through the
 * Xamarin.Forms DependencyService on each member access rather than held in a field.
 */
using IxteNo.Data.Interfaces.Credentials;
using Xamarin.Forms;

namespace IxteNo.Data.Components.Credentials
{
    public class CredentialServiceData
    {
        /// <summary>
        /// DependencyService.Get returns null when the platform registered no implementation, and
        /// then every member below throws NullReferenceException.
        /// </summary>
        private ICredentialService CredentialService => DependencyService.Get<ICredentialService>();

        #region Propriedades

        /// <summary>
        /// Each getter reads through to the service on every access and nothing is cached here, so
        /// a value saved or deleted by the methods below shows up in whatever the service returns
        /// next.
        /// </summary>
        public string Username => CredentialService.UserName;
        public string Password => CredentialService.Password;
        public string Nic => CredentialService.Nic;
        public string Guid => CredentialService.Guid;
        public string Brand => CredentialService.Brand;
        public string Model => CredentialService.Model;
        public string OperatingSystem => CredentialService.OperatingSystem;
        public string OperatingSystemVersion => CredentialService.OperatingSystemVersion;
        public string DeviceID => CredentialService.DeviceID;
        public string FingerprintSaved => CredentialService.FingerprintSaved;
        public string DocType => CredentialService.DocType;
        public string DocNumber => CredentialService.DocNumber;
        public string DocNationality => CredentialService.DocNationality;

        #endregion

        public void DeleteCredentials()
        {
            CredentialService.DeleteCredentials();
        }

        public void DeleteCredentialsButFingerprint()
        {
            CredentialService.DeleteCredentialsButFingerprint();
        }

        public void DeletePropertyData(string property)
        {
            CredentialService.DeletePropertyData(property);
        }

        public bool DoCredentialsExist()
        {
            return CredentialService.DoCredentialsExist();
        }

        public bool DoesFingerprintExist()
        {
            return CredentialService.DoesFingerprintExist();
        }

        public void SavePropertyAndData(string username, string property, string data)
        {
            CredentialService.SavePropertyAndData(username, property, data);
        }

        public void UpdatePropertyData(string property, string data)
        {
            CredentialService.UpdatePropertyData(property, data);
        }
    }
}
