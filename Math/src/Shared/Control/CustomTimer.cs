/*
 * Runs a callback repeatedly at a fixed interval on Device.StartTimer until Stop. Stop swaps in a
 * fresh CancellationTokenSource and cancels the old one, so the running loop ends on its next tick
 * and a later Start uses the new token.
 */
using System;
using System.Threading;
using Xamarin.Forms;

namespace Math.Shared.Control
{
    public class CustomTimer
    {
        private readonly TimeSpan timespan;
        private readonly Action callback;
        private CancellationTokenSource cancellation;

        public CustomTimer(TimeSpan timespan, Action callback)
        {
            this.timespan = timespan;
            this.callback = callback;
            this.cancellation = new CancellationTokenSource();
        }

        public void Start()
        {
            CancellationTokenSource cts = this.cancellation; // safe copy
            Device.StartTimer(this.timespan, () =>
            {
                // Returning false ends the device timer.
                if (cts.IsCancellationRequested) return false;
                this.callback();
                return true;
            });
        }

        public void Stop() => Interlocked.Exchange(ref this.cancellation, new CancellationTokenSource()).Cancel();
    }
}
