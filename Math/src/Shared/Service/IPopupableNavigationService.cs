/*
 * Internal contract for pushing and popping popup pages, animated by default.
 */
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;

namespace Math.Shared.Service
{
    interface IPopupableNavigationService
    {
        Task PushPopupPage(PopupPage page, bool animate = true);
        Task PopPopupPage(bool animate =true);
    }
}
