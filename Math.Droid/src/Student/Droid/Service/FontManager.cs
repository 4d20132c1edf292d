using System.Collections.Generic;
using Android.Graphics;

namespace Math.Student.Droid.Service
{
    /// <summary>
    /// Typefaces loaded from the app's assets, keyed by font name: the file name without folder and
    /// extension, as FontFamily names it ("Fonts/Segoe MDL2 Assets.ttf" gives "Segoe MDL2 Assets").
    /// </summary>
    public class FontManager
    {
        public static FontManager Current { get; } = new FontManager();

        private readonly Dictionary<string, Typeface> _typefaces = new Dictionary<string, Typeface>();

        public void RegisterTypeFace(string path)
        {
            _typefaces[System.IO.Path.GetFileNameWithoutExtension(path)] = Typeface.CreateFromAsset(Android.App.Application.Context.Assets, path);
        }

        /// <summary>
        /// A name never registered gives the default typeface.
        /// </summary>
        public Typeface GetTypeface(string name)
        {
            return _typefaces.TryGetValue(name, out var typeface) ? typeface : Typeface.Default;
        }
    }
}
