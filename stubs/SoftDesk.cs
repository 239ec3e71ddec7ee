// Stand-in for the host program's soft desk types: what a desk control offers to the desk.
using System;

namespace SoftDesk
{
    public delegate void PropertyChanged(object sender, string propertyName);

    public interface ISoftpultControl
    {
        object ControlValue { get; }
        event EventHandler ControlValueChanged;
        event PropertyChanged PropertyChanged;
        org.dmxc.lumos.Kernel.Input.EInputChannelType ValueType { get; }
        bool KeepAspectRatio { get; }
        string GUID { get; }
        string VisibleName { get; set; }
        bool DesignControl { get; }
    }
}

namespace org.dmxc.lumos.Kernel.Input
{
    public enum EInputChannelType
    {
        DISCRETE
    }
}
