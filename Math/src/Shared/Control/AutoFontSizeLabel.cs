/*
 * A Label subclass that adds nothing beyond an empty constructor.
 */
using System;
using Xamarin.Forms;

namespace Math.Shared.Control
{
    public class AutoFontSizeLabel :Label
    {
        public AutoFontSizeLabel()
        {

        }


    }
}
