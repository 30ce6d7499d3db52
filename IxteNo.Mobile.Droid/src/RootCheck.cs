/*
 * Flags a device as rooted when its build tags contain test-keys or when a Superuser package or su
 * binary exists, stopping at the first match; it can also close the app by finishing every
 * activity in the current task.
 */
using System;
using System.IO;
using Android.App;
using IxteNo.Data.Interfaces.RootAndJailbreakCheck;
using Xamarin.Forms;

[assembly: Dependency(typeof(IxteNo.Mobile.Droid.RootCheck))]

namespace IxteNo.Mobile.Droid
{
    public class RootCheck : IRootAndJailbreakCheck
    {
        public bool IsRootedOrJailbroken()
        {
            string buildTags = Android.OS.Build.Tags;
            if (buildTags != null && buildTags.Contains("test-keys"))
            {
                return true;
            }

            string storagePath = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
            // The second argument is rooted, so Path.Combine returns it unchanged and the file
            // probed is the system path itself, not one under external storage.
            string path = Path.Combine(storagePath, "/system/app/Superuser.apk");
            if (File.Exists(path))
            {
                return true;
            }

            path = Path.Combine(storagePath, "/system/xbin/su");
            if (File.Exists(path))
            {
                return true;
            }

            return false;
        }

        public void CloseApplication()
        {
            Activity thisActivity = (Activity)Forms.Context;
            thisActivity.FinishAffinity();
        }
    }
}
