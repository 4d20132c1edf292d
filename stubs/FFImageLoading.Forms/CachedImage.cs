// Stands in for FFImageLoading.Forms' CachedImage: an image view whose picture load ends with a Finish event.
using System;
using System.Collections.Generic;
using FFImageLoading.Work;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public List<ITransformation> Transformations { get; set; } = new List<ITransformation>();

        public bool FadeAnimationEnabled { get; set; } = true;

        public event EventHandler<CachedImageEvents.FinishEventArgs> Finish;

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // The load of a new source ends later on the main thread, as a real load does.
            if (propertyName == SourceProperty.PropertyName && Source != null && Finish != null)
                Device.BeginInvokeOnMainThread(() => Finish?.Invoke(this, new CachedImageEvents.FinishEventArgs()));
        }
    }

    public static class CachedImageEvents
    {
        public class FinishEventArgs : EventArgs
        {
        }
    }
}
