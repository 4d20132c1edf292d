// Stands in for the Forms platform's Android renderers: each element on a shown page gets one; it creates the
// native view, keeps the element's text on it and is the container/control its platform effects attach to.
// No drawing, no layout.
using System.ComponentModel;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Xamarin.Forms.Internals;
using AView = Android.Views.View;
using AWebView = Android.Webkit.WebView;

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable
    {
        VisualElement Element { get; }

        void SetElement(VisualElement element);
    }

    public class ElementChangedEventArgs<TElement> : System.EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public abstract class PlatformEffect : PlatformEffect<ViewGroup, AView>
    {
    }

    public abstract class VisualElementRenderer<TElement> : ViewGroup, IVisualElementRenderer, IEffectControlProvider where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context)
        {
        }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        /// <summary>
        /// Unlike the Forms Android renderer, this creates no renderers for the element's children
        /// and tracks no layout. The host gives each descendant its own renderer.
        /// </summary>
        public void SetElement(TElement element)
        {
            var oldElement = Element;
            if (oldElement != null)
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            Element = element;
            if (element != null)
                element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, element));
            EffectUtilities.RegisterEffectControlProvider(this, oldElement, element);
            if (element != null)
                element.IsPlatformEnabled = true;
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        void IEffectControlProvider.RegisterEffect(Effect effect)
        {
            if (effect is PlatformEffect platformEffect)
            {
                platformEffect.SetContainer(this);
                platformEffect.SetControl(EffectControl);
            }
        }

        internal virtual AView EffectControl => null;
    }

    // The renderer of every element that no exported or built-in renderer serves: a plain container.
    class DefaultRenderer : VisualElementRenderer<VisualElement>
    {
        public DefaultRenderer(Context context) : base(context)
        {
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        protected ViewRenderer(Context context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        internal override AView EffectControl => Control;

        protected virtual TNativeView CreateNativeControl() => default;

        /// <summary>
        /// This only stores the control. The Forms Android renderer also adds it as its child view.
        /// </summary>
        protected void SetNativeControl(TNativeView control) => Control = control;
    }

    public class FormsTextView : TextView
    {
        public FormsTextView(Context context) : base(context)
        {
        }

        public FormsTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class FormsEditText : EditText
    {
        public FormsEditText(Context context) : base(context)
        {
        }
    }

    public class LabelRenderer : ViewRenderer<Label, TextView>
    {
        public LabelRenderer(Context context) : base(context)
        {
        }

        protected override TextView CreateNativeControl() => new FormsTextView(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
                SetNativeControl(CreateNativeControl());
            if (e.NewElement != null)
                Control.Text = e.NewElement.Text;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Label.TextProperty.PropertyName)
                Control.Text = Element.Text;
        }
    }

    public abstract class EntryRendererBase<TControl> : ViewRenderer<Entry, TControl> where TControl : EditText
    {
        protected EntryRendererBase(Context context) : base(context)
        {
        }

        /// <summary>
        /// Text only goes to the native control, and typed edits are not written back to
        /// Entry.Text. Placeholder and keyboard are not applied, unlike the Forms Android renderer.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
                SetNativeControl(CreateNativeControl());
            if (e.NewElement != null)
                Control.Text = e.NewElement.Text;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Entry.TextProperty.PropertyName)
                Control.Text = Element.Text;
        }
    }

    public class EntryRenderer : EntryRendererBase<FormsEditText>
    {
        public EntryRenderer(Context context) : base(context)
        {
        }

        protected override FormsEditText CreateNativeControl() => new FormsEditText(Context);
    }

    public class WebViewRenderer : ViewRenderer<WebView, AWebView>
    {
        public WebViewRenderer(Context context) : base(context)
        {
        }

        protected override AWebView CreateNativeControl() => new AWebView(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
                SetNativeControl(CreateNativeControl());
            // Only a URL source is loaded. An HTML source, which the Forms Android renderer loads
            // as data, shows nothing here.
            if (e.NewElement?.Source is UrlWebViewSource source)
                Control.LoadUrl(source.Url);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == WebView.SourceProperty.PropertyName && Element.Source is UrlWebViewSource source)
                Control.LoadUrl(source.Url);
        }
    }
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
    public class SwitchRenderer : ViewRenderer<Switch, SwitchCompat>
    {
        public SwitchRenderer(Context context) : base(context)
        {
        }

        protected override SwitchCompat CreateNativeControl() => new SwitchCompat(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<Switch> e)
        {
            base.OnElementChanged(e);
            // IsToggled is not set on the native switch and is not updated when the switch is
            // checked. The Forms Android renderer does both.
            if (Control == null)
                SetNativeControl(CreateNativeControl());
        }
    }
}
