// Stands in for Rg.Plugins.Popup's PopupNavigation: the stack of shown popups; the host (IPopupPlatform) shows them.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        public static PopupNavigation Instance { get; } = new PopupNavigation();

        readonly List<PopupPage> _stack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack => _stack.ToList();

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            _stack.Add(page);
            return DependencyService.Get<IPopupPlatform>()?.AddAsync(page) ?? Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true) =>
            _stack.Count == 0 ? Task.CompletedTask : RemovePageAsync(_stack[_stack.Count - 1], animate);

        public async Task PopAllAsync(bool animate = true)
        {
            while (_stack.Count > 0)
                await PopAsync(animate);
        }

        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (!_stack.Remove(page))
                return Task.CompletedTask;
            return DependencyService.Get<IPopupPlatform>()?.RemoveAsync(page) ?? Task.CompletedTask;
        }
    }
}

// The callers import this namespace; the popup events of the library are not used by them.
namespace Rg.Plugins.Popup.Events
{
    public class PopupNavigationEventArgs : System.EventArgs
    {
    }
}
