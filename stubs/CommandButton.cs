// Stand-in for the host program's CommandButton and its button style: a plain button face that
// shows whether Value is active.
using System.Drawing;
using System.Windows.Forms;

namespace LumosControls.Controls
{
    /// <summary>
    /// The host's button styles. The desk button names none of them, so none are written here.
    /// </summary>
    public enum DMXCButtonStyle
    {
    }

    public class CommandButton : UserControl
    {
        private int myValue;

        public bool ManualMode { get; set; }
        public Color ActiveColor { get; set; } = Color.LimeGreen;
        public Image ActiveImage { get; set; }
        public Color InactiveColor { get; set; } = SystemColors.Control;
        public Image InactiveImage { get; set; }
        public DMXCButtonStyle Style { get; set; }

        /// <summary>
        /// Above 0 the button shows as active. Setting it repaints.
        /// </summary>
        public int Value
        {
            get { return myValue; }
            set
            {
                myValue = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            bool active = Value > 0;
            e.Graphics.Clear(active ? ActiveColor : InactiveColor);
            Image image = active ? ActiveImage : InactiveImage;
            if (image != null)
                e.Graphics.DrawImage(image, ClientRectangle);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor);
            base.OnPaint(e);
        }
    }
}
