// Stand-in for Xamarin.Essentials' AppInfo (the served package throws on this platform): the installed app's package name.
namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static string PackageName { get; set; } = "pt.ixteno";
    }
}
