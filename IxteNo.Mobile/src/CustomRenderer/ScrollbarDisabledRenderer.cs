using Xamarin.Forms;

namespace IxteNo.Mobile.CustomRenderer
{
    /// <summary>
    /// A scroll view that shows no scroll bars.
    /// </summary>
    public class ScrollbarDisabledRenderer : ScrollView
    {
        public ScrollbarDisabledRenderer()
        {
            HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
            VerticalScrollBarVisibility = ScrollBarVisibility.Never;
        }
    }
}
