// Stands in for CarouselView.FormsPlugin's CarouselViewControl: pages through ItemsSource, one ItemTemplate view per item, with page indicators.
using System.Collections;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    public enum IndicatorsShape
    {
        Circle,
        Square,
    }

    public class CarouselViewControl : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselViewControl));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>
        /// A plain property in this stub, so it takes no binding, unlike the plugin's bindable
        /// ItemTemplate.
        /// </summary>
        public DataTemplate ItemTemplate { get; set; }

        public bool ShowIndicators { get; set; }

        public IndicatorsShape IndicatorsShape { get; set; }

        public Color IndicatorsTintColor { get; set; }

        public Color CurrentPageIndicatorTintColor { get; set; }
    }
}
