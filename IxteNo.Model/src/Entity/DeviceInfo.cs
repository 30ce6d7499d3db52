/*
 * A SQLite table row that describes the device and app version under an auto-incremented key.
 * Every member is virtual, so subclasses may override them.
 */
using SQLite;
using System;

namespace IxteNo.Model.Entity
{
    public class DeviceInfo
    {
        /// <summary>
        /// With AutoIncrement, sqlite-net assigns Id on insert, so a new row can leave it at zero.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public virtual int Id { get; set; }
        public virtual int VersionToClean { get; set; }
        public virtual string DeviceId { get; set; }
        public virtual string VersionNumber { get; set; }
        public virtual string VersionName { get; set; }
        public virtual string Manufacturer { get; set; }
        public virtual string Model { get; set; }
        public virtual string OperatingSystemVersion { get; set; }
        public virtual string OperatingSystem { get; set; }
    }
}
