// Stands in for CSharpMath.SkiaSharp's MathPainter and SkiaCanvas, and CSharpMath.Structures' Color: formula drawing, plain (nothing is drawn).
using System.IO;
using CSharpMath.Display;
using CSharpMath.Rendering.FrontEnd;
using SkiaSharp;

namespace CSharpMath.Structures
{
    public struct Color
    {
        public Color(byte r, byte g, byte b)
        {
            R = r;
            G = g;
            B = b;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
    }
}

namespace CSharpMath.SkiaSharp
{
    public class MathPainter
    {
        public float FontSize { get; set; } = 20;

        public string LaTeX { get; set; }

        /// <summary>The formula as an image stream: empty, as nothing is drawn.</summary>
        public Stream DrawAsStream() => new MemoryStream();

        public static void DrawDisplay(MathPainter painter, IDisplay display, SKCanvas canvas)
        {
        }
    }

    public class SkiaCanvas : ICanvas
    {
        public SkiaCanvas(SKCanvas canvas, bool antiAlias)
        {
            Canvas = canvas;
        }

        public SKCanvas Canvas { get; }
    }
}
