// Stands in for Rg.Plugins.Popup's platform contract: the host shows and hides popup pages.
using System.Threading.Tasks;

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupPlatform
    {
        Task AddAsync(Rg.Plugins.Popup.Pages.PopupPage page);
        Task RemoveAsync(Rg.Plugins.Popup.Pages.PopupPage page);
    }
}
