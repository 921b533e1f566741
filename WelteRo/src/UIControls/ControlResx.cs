using System.Drawing;

namespace WelteRo.UIControls
{
    /// <summary>
    /// Images of the controls. The search icon art is not in the repository, so search is a
    /// blank (transparent) 16x16 placeholder; SearchTextbox.SearchImage can replace it.
    /// </summary>
    internal class ControlResx
    {
        internal static Bitmap search
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
