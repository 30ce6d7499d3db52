// Stand-in for Xamarin.Essentials' Connectivity (the served package throws on this platform): the phone's network, as the phone sets it.
namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown = 0,
        None = 1,
        Local = 2,
        ConstrainedInternet = 3,
        Internet = 4
    }

    public static class Connectivity
    {
        // Set by the phone: Internet when its network is on, None when it is off.
        public static NetworkAccess NetworkAccess { get; set; } = NetworkAccess.Internet;
    }
}
