using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Math.Shared.Control;
using Math.Shared.Droid.Renderers;
using Android.Content;
using Android.Views;

[assembly: ExportRenderer(typeof(CustomEntry), typeof(CustomEntryRenderer))]
namespace Math.Shared.Droid.Renderers
{
    public class CustomEntryRenderer : EntryRenderer
    {
        public CustomEntryRenderer(Context context) : base(context)
        {

        }
        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
            {
                return;
            }
            if (Element is CustomEntry)
            {
                //禁止透明度
                Control.Alpha = 1.0f;
                // Swaps in the app's own input background and keeps the field fully opaque, so
                // faded parent styles don't show through.
                Control.Background = Resources.GetDrawable(Resource.Drawable.form_edittext);
                Control.Gravity = GravityFlags.CenterVertical;
            }
            // Applies to every entry handled here, not only CustomEntry, so the keyboard offers
            // Next.
            Control.ImeOptions = Android.Views.InputMethods.ImeAction.Next;
        }
    }
}
