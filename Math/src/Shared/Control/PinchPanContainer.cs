/*
 * Scales Content by pinch, never below 1, and shifts it by pan, with every new position clamped by
 * Move.
 */
using Xamarin.Forms;

namespace Math.Shared.Control
{
    /// <summary>
    /// Pinch zooms Content (never below its own size) and pan moves it, within the area the zoom
    /// has added.
    /// </summary>
    public class PinchPanContainer : ContentView
    {
        /// <summary>
        /// Translation when the current pan began; pan totals count from the gesture start, so they
        /// are added to this.
        /// </summary>
        double _x, _y;

        public PinchPanContainer()
        {
            var pinch = new PinchGestureRecognizer();
            pinch.PinchUpdated += OnPinchUpdated;
            var pan = new PanGestureRecognizer();
            pan.PanUpdated += OnPanUpdated;
            GestureRecognizers.Add(pinch);
            GestureRecognizers.Add(pan);
        }

        void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
        {
            if (Content == null || e.Status != GestureStatus.Running)
                return;
            Content.Scale = System.Math.Max(1, Content.Scale * e.Scale);
            // Re-clamps after zooming, because shrinking lowers the limits and the old translation
            // may now be out of range.
            Move(Content.TranslationX, Content.TranslationY);
        }

        void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            if (Content == null)
                return;
            if (e.StatusType == GestureStatus.Started)
            {
                _x = Content.TranslationX;
                _y = Content.TranslationY;
            }
            else if (e.StatusType == GestureStatus.Running)
                Move(_x + e.TotalX, _y + e.TotalY);
        }

        void Move(double x, double y)
        {
            // Scaling is about the centre, so each side gains half the extra size: 200 wide at
            // scale 1.5 allows 50 either way, and scale 1 allows none.
            double limitX = Content.Width * (Content.Scale - 1) / 2, limitY = Content.Height * (Content.Scale - 1) / 2;
            Content.TranslationX = System.Math.Max(-limitX, System.Math.Min(limitX, x));
            Content.TranslationY = System.Math.Max(-limitY, System.Math.Min(limitY, y));
        }
    }
}
