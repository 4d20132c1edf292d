// Stands in for FreshMvvm's IPageModelCoreMethods and PageModelCoreMethods: navigation and alerts of one page model.
using System.Threading.Tasks;
using Xamarin.Forms;

namespace FreshMvvm
{
    public interface IPageModelCoreMethods
    {
        Task DisplayAlert(string title, string message, string cancel);
        Task<bool> DisplayAlert(string title, string message, string accept, string cancel);
        Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons);
        Task PushPageModel<T>(object data = null, bool modal = false, bool animate = true) where T : FreshBasePageModel;
        Task PopPageModel(bool modal = false, bool animate = true);
        Task PopPageModel(object data, bool modal = false, bool animate = true);
        Task PopToRoot(bool animate);
    }

    public class PageModelCoreMethods : IPageModelCoreMethods
    {
        protected readonly Page CurrentPage;
        protected readonly FreshBasePageModel CurrentPageModel;

        public PageModelCoreMethods(Page currentPage, FreshBasePageModel pageModel)
        {
            CurrentPage = currentPage;
            CurrentPageModel = pageModel;
        }

        public Task DisplayAlert(string title, string message, string cancel) =>
            CurrentPage.DisplayAlert(title, message, cancel);

        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel) =>
            CurrentPage.DisplayAlert(title, message, accept, cancel);

        public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons) =>
            CurrentPage.DisplayActionSheet(title, cancel, destruction, buttons);

        /// <summary>
        /// Unlike FreshMvvm, which pushes and pops through the IFreshNavigationService registered
        /// under the page model's navigation service name, this stub pushes and pops on the current
        /// page's own Navigation.
        /// </summary>
        public Task PushPageModel<T>(object data = null, bool modal = false, bool animate = true) where T : FreshBasePageModel
        {
            var page = FreshPageModelResolver.ResolvePageModel(typeof(T), data, CurrentPageModel);
            return PushPage(page, modal, animate);
        }

        // Shows a resolved page: on the navigation stack of this page, or modal.
        protected virtual Task PushPage(Page page, bool modal, bool animate) =>
            modal ? CurrentPage.Navigation.PushModalAsync(page, animate) : CurrentPage.Navigation.PushAsync(page, animate);

        public Task PopPageModel(bool modal = false, bool animate = true) =>
            modal ? CurrentPage.Navigation.PopModalAsync(animate) : CurrentPage.Navigation.PopAsync(animate);

        public async Task PopPageModel(object data, bool modal = false, bool animate = true)
        {
            await PopPageModel(modal, animate);
            if (data != null)
                CurrentPageModel.PreviousPageModel?.ReverseInit(data);
        }

        public Task PopToRoot(bool animate) => CurrentPage.Navigation.PopToRootAsync(animate);
    }
}
