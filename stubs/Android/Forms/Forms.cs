// Stands in for the Forms platform's start-up on Android: Forms.Init hands Forms the platform services of the
// stand-in host (its main loop, timers, named sizes) and registers the renderers, effects and dependencies the
// loaded assemblies export.
using System;
using System.Reflection;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void SetFlags(params string[] flags) => Device.SetFlags(flags);

        public static void Init(Context activity, Bundle bundle)
        {
            // The app's own assemblies are loaded as Android loads the app, so their attributes are found.
            var app = activity.GetType().Assembly;
            foreach (var name in app.GetReferencedAssemblies())
                Assembly.Load(name);
            ResourceManager.Init(app);
            var metrics = activity.Resources.DisplayMetrics;
            Device.SetIdiom(System.Math.Min(metrics.WidthPixels, metrics.HeightPixels) / metrics.Density >= 600 ? TargetIdiom.Tablet : TargetIdiom.Phone);
            Device.PlatformServices = new AndroidPlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            Registrar.Registered.Register(typeof(Label), typeof(LabelRenderer));
            Registrar.Registered.Register(typeof(Entry), typeof(EntryRenderer));
            Registrar.Registered.Register(typeof(WebView), typeof(WebViewRenderer));
            Registrar.Registered.Register(typeof(Switch), typeof(SwitchRenderer));
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}
