// Stands in for the Forms platform's Android activity: LoadApplication shows the application's pages through the
// host (see PageHost), the activity's lifecycle starts, sleeps and resumes the application, and the back button
// goes to the top page.
using Android.App;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        Application application;
        bool started, stopped;

        protected FormsAppCompatActivity()
        {
        }

        /// <summary>The renderer the host made for an element on a shown page, or null.</summary>
        public static IVisualElementRenderer GetRenderer(VisualElement element) => PageHost.GetRenderer(element);

        protected void LoadApplication(Application application)
        {
            this.application = application;
            Application.SetCurrentApplication(application);
            PageHost.Load(this, application);
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (application != null && !started)
            {
                started = true;
                application.SendStart();
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            stopped = true;
            application?.SendSleep();
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (stopped)
            {
                stopped = false;
                application?.SendResume();
            }
        }

        public override void OnBackPressed()
        {
            if (!PageHost.SendBackPressed())
                base.OnBackPressed();
        }
    }
}
