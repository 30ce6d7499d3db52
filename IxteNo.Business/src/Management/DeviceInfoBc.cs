/*
 * Wraps the device-info repository so AppFingerprintBc can check for, read, insert and remove the
 * stored device record. Each instance builds its own repository, and every method returns the
 * repository's result unchanged.
 */
using IxteNo.Model.Entity;
using IxteNo.Model.Enum;
using IxteNo.Data;
using IxteNo.Data.Components;
using IxteNo.Business.Management;
using IxteNo.Data.Components.Repository;

namespace IxteNo.Business.Management
{
    public class DeviceInfoBc
    {

        private DeviceInfoRepository DeviceInfoData { get; set; }

        public DeviceInfoBc()
        {
            DeviceInfoData = new DeviceInfoRepository();
        }

        public bool HasAny()
        {
            return DeviceInfoData.HasAny();
        }

        public DeviceInfo Get()
        {
            return DeviceInfoData.Get();
        }

        public int Delete()
        {
            return DeviceInfoData.Delete();
        }

        public int DeleteAll()
        {
            return DeviceInfoData.DeleteAll();
        }

        public int Insert(DeviceInfo deviceInfo)
        {
            return DeviceInfoData.Insert(deviceInfo);
        }

        public int Update(DeviceInfo deviceInfo)
        {
            return DeviceInfoData.Update(deviceInfo);
        }
    }
}
