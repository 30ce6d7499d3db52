/*
 * Builds, stores and checks a device fingerprint made of brand, model, device id, operating system
 * and a Guid. GetFingerprintData reads these fields from the stored device-info record and creates
 * that record from the live device only when none exists. The saved copy lives in the credential
 * store as separate properties. CheckDeviceFingerprintAndOS compares the saved copy with a freshly
 * built one and keeps the stored OS fields current. On a failure or a mismatch it clears session
 * and device-info data, and in most of those paths the credentials too. CreateFingerprint combines
 * these steps: when no fingerprint is saved or the check fails, it wipes credentials, saves a new
 * fingerprint and writes the current OS.
 */
using IxteNo.Model.Entity;
using Plugin.DeviceInfo;
using System;
using IxteNo.Business.Management;
using System.Net.Mail;
using System.Security;
using System.Linq.Expressions;
using Newtonsoft.Json;
namespace IxteNo.Business.Management
{
    public static class AppFingerprintBc
    {
        /// <summary>
        /// Get Fingerprint data
        /// </summary>
        /// <returns><see cref="AppFingerprint"/></returns>
        public static AppFingerprint GetFingerprintData()
        {
           
            // The device fields come from the repository record, not from the live device, so once
            // a record exists every later call returns the values captured when it was inserted.
            // The existence check runs twice, through two separate wrappers, before a record is
            // created.
            DeviceInfoBc deviceInfoBc = new DeviceInfoBc();

            if (!deviceInfoBc.HasAny())
            {
                
                DeviceInfoBc deviceInfoBc2 = new DeviceInfoBc();

                if (!deviceInfoBc2.HasAny())
                {

                    //fazer logout
                    SessionBc sessionBc = new SessionBc();
                    // With no stored device record, the session and the credentials are cleared
                    // before a new record is written from the live device values.
                    sessionBc.DeleteAll();
                    CredentialServiceBc.DeleteCredentials();

                    DeviceInfo deviceInfo = new DeviceInfo
                    {
                        VersionToClean = 2,
                        DeviceId = CrossDeviceInfo.Current.Id,
                        VersionNumber = CrossDeviceInfo.Current.AppVersion,
                        VersionName = CrossDeviceInfo.Current.AppBuild,
                        Manufacturer = CrossDeviceInfo.Current.Manufacturer,
                        Model = CrossDeviceInfo.Current.Model,
                        OperatingSystemVersion = CrossDeviceInfo.Current.Version,
                        OperatingSystem = CrossDeviceInfo.Current.Platform.ToString()
                    };
                    deviceInfoBc.Insert(deviceInfo);
                }
            }

            var manufacturer = deviceInfoBc.Get().Manufacturer;
            var model = deviceInfoBc.Get().Model;
            var deviceId = deviceInfoBc.Get().DeviceId;
            var operatingSystem = deviceInfoBc.Get().OperatingSystem;
            var operatingSystemVersion = deviceInfoBc.Get().OperatingSystemVersion;


            // Only brand and model must be non-empty; device id and the OS fields are not checked.
            // A missing brand or model raises a plain Exception, not InvalidOperationException,
            // and CheckDeviceFingerprintAndOS sends those two exception types to different
            // cleanup.
            if(!string.IsNullOrEmpty(manufacturer) && !string.IsNullOrEmpty(model))
            {
                // A new Guid is generated on every call, so each fingerprint built here has a
                // different Guid.
                AppFingerprint appFingerprint = new AppFingerprint
                {
                    Brand = manufacturer,
                    Model = model,
                    Guid = Guid.NewGuid(),
                    DeviceID = deviceId,
                    OperatingSystem = operatingSystem,
                    OperatingSystemVersion = operatingSystemVersion
                };
                var result = appFingerprint.Guid.ToString();
                return appFingerprint;

            }
            else
            {
                throw new Exception("Impossível obter algum dos dados do telefone -- manunfacturer = " + manufacturer + " model = " + model);
            }
           
        }

        /// <summary>
        /// Get fingerprint from keychain
        /// </summary>
        /// <returns><see cref="AppFingerprint"/></returns>
        public static AppFingerprint GetFingerprintFromKeyChain()
        {
            // Throws InvalidOperationException when the credential store reports no fingerprint;
            // CheckDeviceFingerprintAndOS and NordaVanBc.ValidateMobileNumber catch exactly that
            // type to take their fallback path.
            if(!CredentialServiceBc.DoesFingerprintExist())
            {
                throw new InvalidOperationException("Não existe fingerprint na keychain.. algo está mal -- mudar msg");
            }
            // The Guid constructor throws FormatException when the stored text is not a valid
            // Guid, which is a different type from the InvalidOperationException above.
            return new AppFingerprint()
            {
                Guid = new Guid(CredentialServiceBc.Guid),
                Brand = CredentialServiceBc.Brand,
                Model = CredentialServiceBc.Model,
                DeviceID = CredentialServiceBc.DeviceID,
                OperatingSystem = CredentialServiceBc.OperatingSystem,
                OperatingSystemVersion = CredentialServiceBc.OperatingSystemVersion
                
            };
        }

        /// <summary>
        /// Save fingerprint to keychain
        /// </summary>
        ///<param name="fingerprint"><see cref="AppFingerprint"/></param>
        public static void SaveFingerprintToKeychain(AppFingerprint fingerprint)
        {
            if(fingerprint == null)
            {
                throw new ArgumentNullException("A fingerprint não pode ser null");
            }
            // Each field is saved as its own named property, and these names must match the ones
            // read back through the CredentialServiceBc getters. FingerprintSaved is written last,
            // after the six data properties.
            CredentialServiceBc.SavePropertyAndData("Model", fingerprint.Model);
            CredentialServiceBc.SavePropertyAndData("Brand", fingerprint.Brand);
            CredentialServiceBc.SavePropertyAndData("Guid", fingerprint.Guid.ToString());
            CredentialServiceBc.SavePropertyAndData("DeviceID", fingerprint.DeviceID.ToString());
            CredentialServiceBc.SavePropertyAndData("OperatingSystem", fingerprint.OperatingSystem.ToString());
            CredentialServiceBc.SavePropertyAndData("OperatingSystemVersion", fingerprint.OperatingSystemVersion.ToString());
            CredentialServiceBc.SavePropertyAndData("FingerprintSaved", Model.Enum.FingerprintSavedEnum.Saved.ToString());

        }

        /// <summary>
        /// Update keychain os
        /// </summary>
        ///<param name="OS"></param>
        ///<param name="OSVersion"></param>
        private static void UpdateOS(string OS, string OSVersion)
        {
            // The update happens only when both values are non-empty. If either is null or empty,
            // neither stored property changes, so the two values stay paired.
            if (!string.IsNullOrEmpty(OS) && !string.IsNullOrEmpty(OSVersion))
            {
                CredentialServiceBc.UpdatePropertyData("OperatingSystem", OS);
                CredentialServiceBc.UpdatePropertyData("OperatingSystemVersion", OSVersion);
            }
        }

        /// <summary>
        /// Check if OS has changed
        /// </summary>
        private static void CheckOSVersion()
        {
            if(!CredentialServiceBc.DoesFingerprintExist())
            {  
                throw new InvalidOperationException("Não é possível obter informações na keychain, fazer novo registo");
            }
            // A change in either the platform or the version rewrites both stored values. For
            // example, stored Android and 10 against a device now reporting 11 writes Android and
            // 11.
            if (CredentialServiceBc.OperatingSystem != CrossDeviceInfo.Current.Platform.ToString() || CredentialServiceBc.OperatingSystemVersion != CrossDeviceInfo.Current.Version)
            {
                UpdateOS(CrossDeviceInfo.Current.Platform.ToString(), CrossDeviceInfo.Current.Version);
            }

        }

        /// <summary>
        /// Check if fingerprint from device is the same as the saved one
        /// </summary>
        ///<returns><see cref="bool"/></returns>
        public static bool CheckDeviceFingerprintAndOS()
        {
            // The keychain is read first, so when no fingerprint is saved GetFingerprintData never
            // runs and the device record is neither read nor created.
            AppFingerprint appFingerprintSaved;
            AppFingerprint appFingerprintDevice;
            try
            {
                appFingerprintSaved = GetFingerprintFromKeyChain();
                appFingerprintDevice = GetFingerprintData();
            } 
            catch (InvalidOperationException)
            {
                //fazer logout

                SessionBc sessionBc = new SessionBc();
                // A missing keychain fingerprint clears the session and the device-info record but
                // keeps the credentials; every other failure path below also deletes the
                // credentials.
                sessionBc.DeleteAll();

                DeviceInfoBc deviceInfoBc = new DeviceInfoBc();

                deviceInfoBc.DeleteAll();

                return false;
            
            }
            catch(Exception)
            {
                //fazer logout

                CredentialServiceBc.DeleteCredentials();

                // Any other exception lands here, such as a missing brand or model or an
                // unparsable stored Guid. Credentials were deleted just above, and then session
                // and device data are cleared.
                SessionBc sessionBc = new SessionBc();
                sessionBc.DeleteAll();

                DeviceInfoBc deviceInfoBc = new DeviceInfoBc();

                deviceInfoBc.DeleteAll();

                return false;
            }
            
            // The result depends on AppFingerprint.Equals: the device copy carries the new Guid
            // made in GetFingerprintData, and the saved copy carries the stored one. A match
            // returns true only after CheckOSVersion has updated the stored OS fields.
            if(appFingerprintSaved.Equals(appFingerprintDevice))
            {
                try
                {
                    CheckOSVersion();
                }
                catch (InvalidOperationException)
                {
                    //fazer logout

                    CredentialServiceBc.DeleteCredentials();

                    SessionBc sessionBc = new SessionBc();
                    sessionBc.DeleteAll();

                    DeviceInfoBc deviceInfoBc = new DeviceInfoBc();

                    deviceInfoBc.DeleteAll();

                    return false;
                }
                
                
                return true;
            }
            else
            {
                //fazer logout

                    CredentialServiceBc.DeleteCredentials();

                    // On a mismatch, credentials, session and the device-info record are all
                    // removed and false is returned.
                    SessionBc sessionBc = new SessionBc();
                    sessionBc.DeleteAll();

                    DeviceInfoBc deviceInfoBc = new DeviceInfoBc();

                    deviceInfoBc.DeleteAll();
                    return false;
            }
     
        }

        public static void WriteOsToKeyChain()
        {
            // An existing fingerprint is required, so this must run after
            // SaveFingerprintToKeychain. Unlike UpdateOS, it writes both values without checking
            // them, even when they are empty.
            if (!CredentialServiceBc.DoesFingerprintExist())
            {
                throw new InvalidOperationException("Não é possível obter informações na keychain, fazer novo registo");
            }

            CredentialServiceBc.SavePropertyAndData("OperatingSystem", CrossDeviceInfo.Current.Platform.ToString());
            CredentialServiceBc.SavePropertyAndData("OperatingSystemVersion", CrossDeviceInfo.Current.Version);
        }

        public static void CreateFingerprint()
        {
            // The || short-circuits. When no fingerprint is saved, CheckDeviceFingerprintAndOS is
            // skipped; when one is saved, that check runs first and may already have cleared
            // session, device and credential data before the rebuild.
            if (!CredentialServiceBc.DoesFingerprintExist() || !CheckDeviceFingerprintAndOS())
            {
                try
                {
                    // Credentials are deleted before the rebuild. WriteOsToKeyChain follows
                    // SaveFingerprintToKeychain because it throws unless a saved fingerprint
                    // exists. Exceptions reach the caller through throw, which keeps the original
                    // stack trace.
                    CredentialServiceBc.DeleteCredentials();
                    AppFingerprint appFingerprintDevice = GetFingerprintData();
                    SaveFingerprintToKeychain(appFingerprintDevice);
                    WriteOsToKeyChain();
                }
                catch (Exception)
                {
                    throw;
                }
                
            }
        }



    }

   

}
