/*
 * Makes one child view per item of ItemsSource from ItemTemplate and flows the visible children
 * left to right in rows. Replacing either property clears and rebuilds all children, while the
 * spacing and row-height properties only invalidate layout. OnMeasure and LayoutChildren both call
 * Arrange, so the measured height follows the same wrapping rules that place the children.
 */
using System.Collections;
using Xamarin.Forms;

namespace Math.Student
{
    /// <summary>
    /// Creates one child from ItemTemplate per item of ItemsSource and flows the children left to
    /// right, wrapping into rows. RowHeight 0 makes each row as high as its highest child.
    /// </summary>
    public class WrapLayout : Layout<View>
    {
        /// <summary>
        /// Replacing the source or the template rebuilds every child. Changes inside the same
        /// collection object do not.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(WrapLayout), null,
            propertyChanged: (b, o, n) => ((WrapLayout)b).CreateChildren());
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(WrapLayout), null,
            propertyChanged: (b, o, n) => ((WrapLayout)b).CreateChildren());
        public static readonly BindableProperty SpacingProperty = BindableProperty.Create(nameof(Spacing), typeof(double), typeof(WrapLayout), 0.0,
            propertyChanged: (b, o, n) => ((WrapLayout)b).InvalidateLayout());
        public static readonly BindableProperty RowSpacingProperty = BindableProperty.Create(nameof(RowSpacing), typeof(double), typeof(WrapLayout), 0.0,
            propertyChanged: (b, o, n) => ((WrapLayout)b).InvalidateLayout());
        /// <summary>
        /// A value above 0 sets the height of every child and row, whatever the child asks for.
        /// </summary>
        public static readonly BindableProperty RowHeightProperty = BindableProperty.Create(nameof(RowHeight), typeof(double), typeof(WrapLayout), 0.0,
            propertyChanged: (b, o, n) => ((WrapLayout)b).InvalidateLayout());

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

        /// <summary>
        /// Horizontal gap between children of a row.
        /// </summary>
        public double Spacing
        {
            get => (double)GetValue(SpacingProperty);
            set => SetValue(SpacingProperty, value);
        }

        public double RowSpacing
        {
            get => (double)GetValue(RowSpacingProperty);
            set => SetValue(RowSpacingProperty, value);
        }

        public double RowHeight
        {
            get => (double)GetValue(RowHeightProperty);
            set => SetValue(RowHeightProperty, value);
        }

        /// <summary>
        /// Clearing first means a null source or template leaves the layout empty. Each child gets
        /// its item as BindingContext, and the cast throws if the template's root is not a View.
        /// </summary>
        private void CreateChildren()
        {
            Children.Clear();
            if (ItemsSource == null || ItemTemplate == null)
                return;
            foreach (var item in ItemsSource)
            {
                var view = (View)ItemTemplate.CreateContent();
                view.BindingContext = item;
                Children.Add(view);
            }
        }

        /// <summary>
        /// Places the children for the given width and returns the height used; when layout is
        /// false only measures.
        /// </summary>
        private double Arrange(double x, double y, double width, bool layout)
        {
            double left = 0, top = 0, rowHeight = 0;
            foreach (var child in Children)
            {
                // Hidden children take neither width nor Spacing.
                if (!child.IsVisible)
                    continue;
                var size = child.Measure(width, double.PositiveInfinity, MeasureFlags.IncludeMargins).Request;
                // Clamping to the row width means a child wider than the row fills exactly one row
                // and does not overflow sideways.
                var childWidth = System.Math.Min(size.Width, width);
                var childHeight = RowHeight > 0 ? RowHeight : size.Height;
                // The left > 0 test keeps a child from wrapping at the start of a row. Example
                // with width 100, Spacing 10 and three children 40 wide: they go at 0 and 50, left
                // becomes 100, and the third fails 100 + 40 <= 100, so it starts the next row.
                if (left > 0 && left + childWidth > width)
                {
                    // The next row starts below the tallest child of the finished row plus
                    // RowSpacing.
                    top += rowHeight + RowSpacing;
                    left = 0;
                    rowHeight = 0;
                }
                if (layout)
                    LayoutChildIntoBoundingRegion(child, new Rectangle(x + left, y + top, childWidth, childHeight));
                left += childWidth + Spacing;
                rowHeight = System.Math.Max(rowHeight, childHeight);
            }
            // With no visible children this is 0. No RowSpacing is added after the last row.
            return top + rowHeight;
        }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            // Reports the whole width constraint as its width, not the widest row's width.
            return new SizeRequest(new Size(widthConstraint, Arrange(0, 0, widthConstraint, false)));
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            // The height argument is not used, so rows past that height still get laid out.
            Arrange(x, y, width, true);
        }
    }
}
