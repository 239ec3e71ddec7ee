using System.Drawing;

namespace DeskCommandbutton
{
    /// <summary>
    /// The images embedded in this assembly.
    /// </summary>
    internal static class Resources
    {
        public static Image CommandButton
        {
            get { return Image.FromStream(typeof(Resources).Assembly.GetManifestResourceStream("DeskCommandbutton.CommandButton.png")); }
        }
    }
}
