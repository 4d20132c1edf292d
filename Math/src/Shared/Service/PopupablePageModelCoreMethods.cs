using System.Threading.Tasks;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Math.Shared.Service
{
    /// <summary>
    /// The CoreMethods of every page model (MathApp installs it): a page that is a PopupPage is
    /// pushed on the popup stack, modal or not, and PopPopupPageModel closes it again.
    /// </summary>
    public class PopupablePageModelCoreMethods : PageModelCoreMethods, IPopupableNavigationService
    {
        public PopupablePageModelCoreMethods(Page currentPage, FreshBasePageModel pageModel) : base(currentPage, pageModel)
        {
        }

        protected override Task PushPage(Page page, bool modal, bool animate)
        {
            return page is PopupPage popup ? PushPopupPage(popup, animate) : base.PushPage(page, modal, animate);
        }

        public Task PushPopupPage(PopupPage page, bool animate = true)
        {
            return PopupNavigation.Instance.PushAsync(page, animate);
        }

        public Task PopPopupPage(bool animate = true)
        {
            return PopupNavigation.Instance.PopAsync(animate);
        }

        /// <summary>
        /// Closes the top popup, then hands data (when not null) to the page model that opened
        /// this one, which may itself be a popup.
        /// </summary>
        public async Task PopPopupPageModel(object data = null, bool animate = true)
        {
            await PopPopupPage(animate);
            if (data != null)
                CurrentPageModel.PreviousPageModel?.ReverseInit(data);
        }
    }
}
