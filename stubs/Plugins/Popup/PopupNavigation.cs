// Stand-in for Rg.Plugins.Popup (not served): the stack of open popups, each pushed on the modal stack of the navigation that opened it.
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
        private readonly Dictionary<PopupPage, INavigation> _owners = new Dictionary<PopupPage, INavigation>();

        public IReadOnlyList<PopupPage> PopupStack => _popupStack;

        public static Task PopAsync(bool animate = true)
        {
            var top = Instance._popupStack.LastOrDefault();
            return top == null ? Task.CompletedTask : Instance.RemoveAsync(top, animate);
        }

        internal Task PushAsync(INavigation navigation, PopupPage page, bool animate)
        {
            _popupStack.Add(page);
            _owners[page] = navigation;
            return navigation.PushModalAsync(page, animate);
        }

        internal async Task RemoveAsync(PopupPage page, bool animate)
        {
            if (!_popupStack.Remove(page))
            {
                return;
            }
            var navigation = _owners[page];
            _owners.Remove(page);
            // A popup is closed only where it lies on top; anything pushed over it stays.
            if (navigation.ModalStack.LastOrDefault() == page)
            {
                await navigation.PopModalAsync(animate);
            }
        }
    }
}
