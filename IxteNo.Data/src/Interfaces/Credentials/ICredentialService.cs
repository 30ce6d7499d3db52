/*
 * Contract the platform implements for stored credentials: read-only login, identity document,
 * device and fingerprint values, plus calls to check for, save, update or delete single properties
 * or the whole set. CredentialServiceData reaches it through the Xamarin.Forms DependencyService.
 */
namespace IxteNo.Data.Interfaces.Credentials
{
    public interface ICredentialService
    {
        string UserName { get; }
        string Password { get; }
        string Nic { get; }
        string DocType { get; }
        string DocNumber { get; }
        string DocNationality { get; }
        string Guid { get; }
        string Brand { get; }
        string Model { get; }
        string OperatingSystem { get; }
        string OperatingSystemVersion { get; }
        string DeviceID { get; }
        string FingerprintSaved { get; }

        void DeleteCredentials();
        void DeleteCredentialsButFingerprint();
        void DeletePropertyData(string property);
        bool DoCredentialsExist();
        bool DoesFingerprintExist();
        void SavePropertyAndData(string username, string property, string data);
        void UpdatePropertyData(string property, string data);
    }
}
