/*
 * Each read builds a new Image from the embedded resource DeskSlider.Fader.png.
 */
using System.Drawing;

namespace DeskSlider
{
    internal class Resources
    {
        internal static Image Fader
        {
            get { return Image.FromStream(typeof(Resources).Assembly.GetManifestResourceStream("DeskSlider.Fader.png")); }
        }
    }
}
