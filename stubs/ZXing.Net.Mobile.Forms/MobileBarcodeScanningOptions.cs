// Stands in for ZXing.Net.Mobile's scanning options and camera resolutions.
using System;
using System.Collections.Generic;

namespace ZXing.Mobile
{
    /// <summary>
    /// Unlike ZXing.Net.Mobile's class, only three options are kept here.
    /// </summary>
    public class MobileBarcodeScanningOptions
    {
        public int InitialDelayBeforeAnalyzingFrames { get; set; }

        public int DelayBetweenContinuousScans { get; set; }

        public Func<List<CameraResolution>, CameraResolution> CameraResolutionSelector { get; set; }
    }

    public class CameraResolution
    {
        public int Width { get; set; }

        public int Height { get; set; }
    }
}
