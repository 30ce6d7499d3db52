/*
 * Has the fields of AppFingerprint except DeviceID, with default reference equality.
 * AppRegistrationRequest and GetOtpRequest use it for their fingerprint.
 */
using System;

namespace IxteNo.Model.Entity
{
    public class FingerprintData
    {
        public Guid Guid { get; set; }

        public String Brand { get; set; }

        public String Model { get; set; }

        public String OperatingSystem { get; set; }

        public String OperatingSystemVersion { get; set; }
    }
}
