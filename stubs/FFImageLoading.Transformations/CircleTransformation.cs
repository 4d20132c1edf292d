// Stands in for FFImageLoading.Transformations' CircleTransformation: crops a CachedImage to a bordered circle.
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class CircleTransformation : ITransformation
    {
        public string BorderHexColor { get; set; }

        public double BorderSize { get; set; }
    }
}
