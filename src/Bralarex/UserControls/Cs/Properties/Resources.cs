using System.Drawing;

namespace Bralarex.UserControls.Cs.Properties
{
    /// <summary>
    /// Strongly typed access to the control images. The art is missing, so each image is a blank
    /// (transparent) 16x16 placeholder of the same name.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap SAVE
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap stop
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
