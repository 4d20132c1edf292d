// Stands in for FreshMvvm's FreshPageModelResolver: creates a page model and its page, found by name
// (XxxViewModel gives the page Xxx in the page model's namespace and assembly), and joins them.
using System;
using Xamarin.Forms;

namespace FreshMvvm
{
    public static class FreshPageModelResolver
    {
        // Makes the CoreMethods of each resolved page model; the app may put its own navigation here.
        public static Func<Page, FreshBasePageModel, IPageModelCoreMethods> CoreMethodsFactory { get; set; } =
            (page, pageModel) => new PageModelCoreMethods(page, pageModel);

        public static Page ResolvePageModel<T>(object initData = null) where T : FreshBasePageModel
        {
            return ResolvePageModel(typeof(T), initData, null);
        }

        internal static Page ResolvePageModel(Type pageModelType, object initData, FreshBasePageModel previous)
        {
            var name = pageModelType.FullName.Substring(0, pageModelType.FullName.Length - "ViewModel".Length);
            var pageType = pageModelType.Assembly.GetType(name)
                ?? throw new InvalidOperationException("No page " + name + " for " + pageModelType.FullName);
            var pageModel = (FreshBasePageModel)Activator.CreateInstance(pageModelType);
            var page = (Page)Activator.CreateInstance(pageType);
            pageModel.PreviousPageModel = previous;
            pageModel.CoreMethods = CoreMethodsFactory(page, pageModel);
            pageModel.Init(initData);
            page.BindingContext = pageModel;
            return page;
        }
    }
}
