using Xamarin.Forms;

namespace IxteNo.Mobile.Views.Helpers
{
    public static class VisualElementExtensions
    {
        /// <summary>
        /// A view's position on the screen: its own X and Y plus those of each ancestor up to the
        /// App (the walk of DragTest.GetScreenCoordinates).
        /// </summary>
        public static (double X, double Y) GetScreenCoordinates(this VisualElement view)
        {
            var absoluteX = view.X;
            var absoluteY = view.Y;
            if (view.Parent.GetType() != typeof(App))
            {
                var parent = (VisualElement)view.Parent;
                while (parent != null)
                {
                    absoluteX += parent.X;
                    absoluteY += parent.Y;
                    if (parent.Parent.GetType() == typeof(App))
                        parent = null;
                    else
                        parent = (VisualElement)parent.Parent;
                }
            }
            return (absoluteX, absoluteY);
        }
    }
}
