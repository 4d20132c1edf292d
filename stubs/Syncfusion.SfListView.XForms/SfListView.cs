// Stands in for Syncfusion's SfListView: a list of ItemTemplate views, one per item of ItemsSource, whose items swipe open a RightSwipeTemplate view.
using System.Collections;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public enum SelectionMode
    {
        None,
        Single,
        SingleDeselect,
        Multiple,
    }

    public class SfListView : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfListView),
            propertyChanged: (bindable, oldValue, newValue) => BindableLayout.SetItemsSource(bindable, (IEnumerable)newValue));

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfListView),
            propertyChanged: (bindable, oldValue, newValue) => BindableLayout.SetItemTemplate(bindable, (DataTemplate)newValue));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public DataTemplate RightSwipeTemplate { get; set; }

        public SelectionMode SelectionMode { get; set; }

        public double ItemSize { get; set; }

        public Thickness ItemSpacing { get; set; }

        public bool AllowSwiping { get; set; }

        public double SwipeThreshold { get; set; }

        public double SwipeOffset { get; set; }

        /// <summary>
        /// Swipes the item's view to the left, opening the RightSwipeTemplate view for that item
        /// (null when swiping is off or there is no such template).
        /// </summary>
        public View SwipeItem(object itemData)
        {
            if (!AllowSwiping || RightSwipeTemplate == null)
                return null;
            var view = (View)RightSwipeTemplate.CreateContent();
            view.BindingContext = itemData;
            view.Parent = this;
            return view;
        }
    }
}
