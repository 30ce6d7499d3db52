/*
 * A device fingerprint whose equality rests only on Brand, Model and DeviceID, so Guid and the
 * operating system fields are ignored when comparing.
 */
using System;

namespace IxteNo.Model.Entity
{
    public class AppFingerprint
    {

        public Guid Guid { get; set; }

        public String Brand { get; set; }
        public String Model { get; set; }
        public String DeviceID { get; set; }
        public String OperatingSystem { get; set; }
        public String OperatingSystemVersion { get; set; }

        /// <summary>
        /// Returns false for null or for any other runtime type, subclasses included. The string ==
        /// compares ordinally and is case-sensitive, so "ABC" and "abc" differ, while two null
        /// values count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj == null || GetType() != obj.GetType())
            {
                return false;
            } else
            {
                AppFingerprint AppFingerprint = (AppFingerprint) obj;
                return AppFingerprint.Brand == Brand && AppFingerprint.Model == Model && AppFingerprint.DeviceID == DeviceID;
            }
        }
    }
}
