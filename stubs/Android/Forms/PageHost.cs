// Stands in for the Forms platform's page presenter on Android. Showing a page (the main page, a navigation push or
// pop, a modal page, a popup) prints "Page: <type>", enables it for the platform, gives each element on it its
// renderer (with its platform effects attached) and sends Appearing; the page it covers gets Disappearing. Alerts
// and action sheets are printed and answered with the accept / first button.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.Content;
using Android.Host;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    class PageHost : INavigation
    {
        static PageHost current;
        static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();
        static readonly ConditionalWeakTable<Element, object> hooked = new ConditionalWeakTable<Element, object>();

        readonly Context context;
        readonly Application application;
        readonly List<Page> modals = new List<Page>();
        Page root, shown;
        bool started;

        PageHost(Context context, Application application)
        {
            this.context = context;
            this.application = application;
        }

        internal static void Load(Context context, Application application)
        {
            current?.Unload();
            var host = current = new PageHost(context, application);
            application.NavigationProxy.Inner = host;
            application.PropertyChanged += host.OnApplicationPropertyChanged;
            MessagingCenter.Subscribe<Page, AlertArguments>(host, "Xamarin.SendAlert", (page, alert) =>
            {
                Output.Print("Alert: " + alert.Title + " | " + alert.Message);
                // The alert is never shown and waits for no one. On the next main-loop turn it
                // resolves true if it has an accept button. On Android a dialog is shown and waits
                // for a tap.
                MainLoop.Post(() => alert.SetResult(alert.Accept != null));
            });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(host, "Xamarin.ShowActionSheet", (page, sheet) =>
            {
                var buttons = sheet.Buttons?.ToList() ?? new List<string>();
                Output.Print("ActionSheet: " + sheet.Title + " | " + string.Join(" | ", buttons));
                // The sheet resolves to the first button, else the destruction text, else the
                // cancel text. On Android it waits for the user's choice.
                MainLoop.Post(() => sheet.SetResult(buttons.FirstOrDefault() ?? sheet.Destruction ?? sheet.Cancel));
            });
            // As on Android, the page appears once the activity has been laid out, after its OnCreate.
            MainLoop.Post(() =>
            {
                host.started = true;
                host.SetRoot(application.MainPage);
            });
        }

        void Unload()
        {
            application.PropertyChanged -= OnApplicationPropertyChanged;
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, "Xamarin.SendAlert");
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, "Xamarin.ShowActionSheet");
        }

        internal static IVisualElementRenderer GetRenderer(VisualElement element) =>
            renderers.TryGetValue(element, out var renderer) ? renderer : null;

        internal static bool SendBackPressed() =>
            current != null && (current.modals.LastOrDefault() ?? current.root)?.SendBackButtonPressed() == true;

        void OnApplicationPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (started && e.PropertyName == nameof(Application.MainPage))
                SetRoot(application.MainPage);
        }

        void SetRoot(Page page)
        {
            Disappear(modals.LastOrDefault() ?? root);
            modals.Clear();
            root = page;
            if (page != null)
                Appear(page, true);
        }

        // The page a NavigationPage shows; any other page (also a carousel or tabbed page) shows itself.
        static Page Leaf(Page page)
        {
            while (page is NavigationPage navigation && navigation.CurrentPage != null)
                page = navigation.CurrentPage;
            return page;
        }

        static void Disappear(Page page)
        {
            if (page == null)
                return;
            page.SendDisappearing();
            Leaf(page).SendDisappearing();
        }

        void Appear(Page page, bool covers)
        {
            var leaf = Leaf(page);
            if (covers)
                shown = leaf;
            Output.Print("Page: " + leaf.GetType().Name);
            for (Element e = leaf; e != null && e != application; e = e.Parent)
            {
                if (e is NavigationPage navigation && !hooked.TryGetValue(navigation, out _))
                {
                    hooked.Add(navigation, null);
                    var controller = (INavigationPageController)navigation;
                    controller.PushRequested += (s, a) => Cover(a.Page);
                    controller.PopRequested += (s, a) => Uncover(a.Page, controller.Peek(1));
                    controller.PopToRootRequested += (s, a) => Cover(a.Page);
                }
                if (e is VisualElement visual)
                    visual.IsPlatformEnabled = true;
            }
            if (!hooked.TryGetValue(leaf, out _))
            {
                hooked.Add(leaf, null);
                leaf.DescendantAdded += (s, a) => Realize(a.Element);
            }
            Realize(leaf);
            page.SendAppearing();
            leaf.SendAppearing();
        }

        void Cover(Page page)
        {
            Disappear(shown);
            Appear(page, true);
        }

        void Uncover(Page page, Page below)
        {
            Disappear(page);
            Appear(below, true);
        }

        // Gives the element and everything on it (also what is added later) a renderer, as the platform does.
        void Realize(Element element)
        {
            foreach (var visual in new[] { element }.Concat(element.Descendants()).OfType<VisualElement>().ToList())
            {
                if (renderers.TryGetValue(visual, out _))
                    continue;
                var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(visual, context) ?? new DefaultRenderer(context);
                renderers.Add(visual, renderer);
                renderer.SetElement(visual);
            }
        }

        internal Task AddPopup(PopupPage page)
        {
            page.Parent = application.MainPage;
            Appear(page, false);
            return Task.CompletedTask;
        }

        internal Task RemovePopup(PopupPage page)
        {
            Disappear(page);
            return Task.CompletedTask;
        }

        // The application's navigation: modal pages. Pushing without a NavigationPage is refused, as on Android.
        public IReadOnlyList<Page> ModalStack => modals.ToList();

        /// <summary>
        /// This is always empty here, whatever NavigationPages the application holds.
        /// </summary>
        public IReadOnlyList<Page> NavigationStack => new List<Page>();

        public Task PushModalAsync(Page page) => PushModalAsync(page, true);

        /// <summary>
        /// The animated flag is ignored and the returned task is already complete. On Android the
        /// task waits for the push animation when animated.
        /// </summary>
        public Task PushModalAsync(Page page, bool animated)
        {
            Disappear(shown);
            modals.Add(page);
            Appear(page, true);
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated)
        {
            var page = modals.Last();
            modals.Remove(page);
            Disappear(page);
            Appear(modals.LastOrDefault() ?? root, true);
            return Task.FromResult(page);
        }

        public Task PushAsync(Page page) => throw NoNavigationPage();

        public Task PushAsync(Page page, bool animated) => throw NoNavigationPage();

        public Task<Page> PopAsync() => throw NoNavigationPage();

        public Task<Page> PopAsync(bool animated) => throw NoNavigationPage();

        public Task PopToRootAsync() => throw NoNavigationPage();

        public Task PopToRootAsync(bool animated) => throw NoNavigationPage();

        public void InsertPageBefore(Page page, Page before) => throw NoNavigationPage();

        public void RemovePage(Page page) => throw NoNavigationPage();

        static Exception NoNavigationPage() => new InvalidOperationException("Page navigation needs a NavigationPage on Android.");

        internal static IPopupPlatform PopupPlatform { get; } = new Popups();

        // Shows and hides popups through the current host; with no application loaded yet they only stay on the stack.
        class Popups : IPopupPlatform
        {
            public Task AddAsync(PopupPage page) => current?.AddPopup(page) ?? Task.CompletedTask;

            public Task RemoveAsync(PopupPage page) => current?.RemovePopup(page) ?? Task.CompletedTask;
        }
    }
}
