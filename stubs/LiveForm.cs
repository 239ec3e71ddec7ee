// Stand-in for the host program's live form types: how a live form places a control.
using System.Drawing;

namespace LiveForm
{
    public enum GUIDType
    {
        Softpult
    }

    public interface ILiveFormControl
    {
        GUIDType GUIDType { get; }
        void Hide();
        void Show();
        string Name { get; set; }
        int Top { get; set; }
        int Bottom { get; }
        int Left { get; set; }
        int Right { get; }
        Point Location { get; set; }
        int Width { get; set; }
        int Height { get; set; }
        Rectangle Bounds { set; }
        Size Size { get; set; }
    }
}
