// Stand-in for Rg.Plugins.Popup (not served): the stack of open popups, a layer over the app's pages that Xamarin.Forms' modal stack does not hold.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        public static PopupNavigation Instance { get; } = new PopupNavigation();

        private readonly List<PopupPage> _popupStack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack => _popupStack;

        public static Task PopAsync(bool animate = true)
        {
            var top = Instance._popupStack.LastOrDefault();
            return top == null ? Task.CompletedTask : Instance.RemovePageAsync(top, animate);
        }

        // The popup hangs under the app's main page, so what it pushes goes on the app's modal stack.
        public Task PushAsync(PopupPage page, bool animate = true)
        {
            page.Parent = Application.Current.MainPage;
            _popupStack.Add(page);
            return Task.CompletedTask;
        }

        // The popup leaves the screen at once and is let go on a later turn of the main thread, once its view is gone.
        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            var removed = new TaskCompletionSource<bool>();
            if (!_popupStack.Remove(page))
            {
                return Task.CompletedTask;
            }
            Device.BeginInvokeOnMainThread(() =>
            {
                page.Parent = null;
                removed.SetResult(true);
            });
            return removed.Task;
        }
    }
}
