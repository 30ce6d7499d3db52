// Stand-in for the resource ids that Xamarin.Android's build generates (Resource.designer.cs); only the ids the code reads.
namespace IxteNo.Mobile.Droid
{
    public partial class Resource
    {
        public partial class Drawable
        {
            public const int notification = 0x7f020000;
        }
    }
}
