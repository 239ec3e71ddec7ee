/*
 * A command button for a control-desk host, in which mouse presses drive the inherited integer
 * Value and every change is reported through ControlValueChanged as a 0 or 1. In momentary mode a
 * press sets 1 and a release sets 0; in toggle mode each press flips the value and a release
 * leaves it alone. Parameters, getParameter and setParameter let a host list, read and write a
 * fixed set of named properties, matched without regard to case. The explicit ILiveFormControl
 * members pass visibility and geometry straight through to the base control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using LumosControls.Controls;
using LiveForm;
using HelperLib;
using SoftDesk;


namespace DeskCommandbutton
{
    public class CommandBoxButton : CommandButton, ISoftpultControl, ILiveFormControl, IAttributes
    {
        /// <summary>
        /// Backs VisibleName and starts as "Button"; it is separate from the control's own Name.
        /// </summary>
        private string myName = "Button";
        private bool myTogglemode = false;
        private bool myIgnoreSetValue = false;


        public CommandBoxButton()
        {
            InitializeComponent();
            this.MouseDown += new MouseEventHandler(CommandBoxButton_MouseDownEvent);
            this.MouseUp += new MouseEventHandler(CommandBoxButton_MouseUpEvent);

            ManualMode = true;
        }






        /// <summary>
        /// Chooses between toggle behaviour (true) and momentary behaviour (false); a host can also
        /// set it through setParameter("togglemode").
        /// </summary>
        public bool Togglemode
        {
            get { return myTogglemode; }
            set { myTogglemode = value; }
        }

        private void CommandBoxButton_MouseUpEvent(object sender, MouseEventArgs e)
        {
            // Runs for the release of any mouse button, since the mouse button is not checked.
            ButtonReleased();
        }

        private void CommandBoxButton_MouseDownEvent(object sender, MouseEventArgs e)
        {
            if (Togglemode) myIgnoreSetValue = true;
            ButtonPressed();
        }

        /// <summary>
        /// In toggle mode any Value at or below zero becomes 1 and any positive Value becomes 0, so
        /// 0 goes to 1 and back to 0 on successive presses. In momentary mode Value is set to 1 and
        /// the event is raised even if Value was already 1.
        /// </summary>
        private void ButtonPressed()
        {
            if (Togglemode)
            {
                if (Value <= 0)
                    Value = 1;
                else
                    Value = 0;

                OnControlValueChanged();

            }
            else
            {
                Value = 1;
                OnControlValueChanged();
            }
        }
        /// <summary>
        /// Only momentary mode resets the value, so a toggled state survives the release. Example:
        /// a press sets 1, and the release moves 1 to 0 and raises the event; if Value was already
        /// 0, no event is raised.
        /// </summary>
        private void ButtonReleased()
        {
            int oldValue = Value;

            if (!Togglemode)
            {
                Value = 0;

                // Compares the value saved before the reset with the new one, so listeners hear
                // about a release only when it changed something.
                if (!EqualContent.Equals(oldValue, Value))
                {
                    OnControlValueChanged();
                }
            }

        }


        #region ISoftpultControl Members

        /// <summary>
        /// Reduces Value to a boxed 0 or 1 for the host: a Value of 5 reads as 1, and 0 or -3 reads
        /// as 0.
        /// </summary>
        public object ControlValue
        {
            get
            {

                if (Value > 0)
                    return 1;
                else
                    return 0;

            }
        }

        public event EventHandler ControlValueChanged;
        /// <summary>
        /// Raises the event only when there are subscribers, passing this control and empty
        /// arguments.
        /// </summary>
        private void OnControlValueChanged()
        {
            if (ControlValueChanged != null)
            {
                ControlValueChanged(this, EventArgs.Empty);
            }
        }
        public event PropertyChanged PropertyChanged;
        /// <summary>
        /// Passes the property name as a plain string to the PropertyChanged delegate.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, propertyName);
            }
        }

        public org.dmxc.lumos.Kernel.Input.EInputChannelType ValueType
        {
            // Reports a discrete input channel, matching the 0/1 values from ControlValue.
            get { return org.dmxc.lumos.Kernel.Input.EInputChannelType.DISCRETE; }
        }

        public bool KeepAspectRatio
        {
            get { return false; }
        }

        public string GUID
        {
            // Returns the same fixed identifier string for every instance of this control type.
            get { return "{D1B05EE2-6C67-44cc-A656-954DE45AD896}"; }
        }

        public string VisibleName
        {
            get { return myName; }
            set
            {
                // Setting the current name again raises no notification.
                if (myName != value)
                {
                    myName = value;
                    // The name sent is the literal "Visiblename", so a listener that matches on
                    // the string must use this spelling.
                    OnPropertyChanged("Visiblename");
                }
            }
        }

        public bool DesignControl
        {
            get { return false; }
        }

        #endregion

        #region IAttributes Members

        /// <summary>
        /// Builds a new list on each read; each entry's name, lowercased, is a key handled by
        /// getParameter and setParameter.
        /// </summary>
        public List<ControlParameter> Parameters
        {
            get
            {
                List<ControlParameter> parameters = new List<ControlParameter>();
                parameters.Add(new ControlParameter("Name", typeof(string)));
                parameters.Add(new ControlParameter("BackColor", typeof(Color)));
                parameters.Add(new ControlParameter("Font", typeof(Font)));
                parameters.Add(new ControlParameter("ForeColor", typeof(Color)));
                parameters.Add(new ControlParameter("Text", typeof(string)));
                parameters.Add(new ControlParameter("Location", typeof(Point)));
                parameters.Add(new ControlParameter("Size", typeof(Size)));
                parameters.Add(new ControlParameter("ActiveColor", typeof(Color)));
                parameters.Add(new ControlParameter("ActiveImage", typeof(Image)));
                parameters.Add(new ControlParameter("InActiveColor", typeof(Color)));
                parameters.Add(new ControlParameter("InActiveImage", typeof(Image)));
                parameters.Add(new ControlParameter("Style", typeof(DMXCButtonStyle)));
                parameters.Add(new ControlParameter("Togglemode", typeof(Boolean)));

                return parameters;
            }
        }

        /// <summary>
        /// Goes to the base control's Name, which is separate from the "Name" parameter that maps
        /// to VisibleName.
        /// </summary>
        string IAttributes.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        #endregion

        #region IAttributes Members

        /// <summary>
        /// Lowercases the requested name, so "BackColor" and "backcolor" match; unknown names
        /// return null, and a null name throws.
        /// </summary>
        public object getParameter(string name)
        {
            switch (name.ToLower())
            {
                case "name":
                    return VisibleName;
                case "backcolor":
                    return BackColor;
                case "font":
                    return Font;
                case "forecolor":
                    return ForeColor;
                case "text":
                    return Text;
                case "location":
                    return Location;
                case "size":
                    return Size;
                case "activecolor":
                    return ActiveColor;
                case "activeimage":
                    return ActiveImage;
                case "inactivecolor":
                    return InactiveColor;
                case "inactiveimage":
                    return InactiveImage;
                case "style":
                    return Style;
                case "togglemode":
                    return Togglemode;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Each value is cast to the property's type, so a wrongly typed value throws, and null
        /// throws for struct types such as Color or Point. Unknown names are ignored. "name" goes
        /// through VisibleName and can raise PropertyChanged.
        /// </summary>
        public void setParameter(string name, object value)
        {
            switch (name.ToLower())
            {
                case "name":
                    VisibleName = (string)value;
                    break;
                case "backcolor":
                    BackColor = (Color)value;
                    break;
                case "font":
                    Font = (Font)value;
                    break;
                case "forecolor":
                    ForeColor = (Color)value;
                    break;
                case "text":
                    Text = (string)value;
                    break;
                case "location":
                    Location = (Point)value;
                    break;
                case "size":
                    Size = (Size)value;
                    break;
                case "activecolor":
                    ActiveColor = (Color)value;
                    break;
                case "activeimage":
                    ActiveImage = (Image)value;
                    break;
                case "inactivecolor":
                    InactiveColor = (Color)value;
                    break;
                case "inactiveimage":
                    InactiveImage = (Image)value;
                    break;
                case "style":
                    Style = (DMXCButtonStyle)value;
                    break;
                case "togglemode":
                    Togglemode = (Boolean)value;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Returns an image from the project resources to represent the control.
        /// </summary>
        public Image Icon
        {
            get { return Resources.CommandButton; }
        }

        #endregion

        #region ILiveFormControl Members

        /// <summary>
        /// Reports this control as belonging to the Softpult kind.
        /// </summary>
        public GUIDType GUIDType
        {
            get { return GUIDType.Softpult; }
        }

        /// <summary>
        /// The explicit interface members pass each call to the base Control, so host calls act on
        /// the real window.
        /// </summary>
        void ILiveFormControl.Hide() { base.Hide(); }

        void ILiveFormControl.Show() { base.Show(); }

        string ILiveFormControl.Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }

        int ILiveFormControl.Top
        {
            get
            {
                return base.Top;
            }
            set
            {
                base.Top = value;
            }
        }

        int ILiveFormControl.Bottom { get { return base.Bottom; } }

        int ILiveFormControl.Left
        {
            get
            {
                return base.Left;
            }
            set
            {
                base.Left = value;
            }
        }

        int ILiveFormControl.Right { get { return base.Right; } }

        Point ILiveFormControl.Location
        {
            get
            {
                return base.Location;
            }
            set
            {
                base.Location = value;
            }
        }

        int ILiveFormControl.Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                base.Width = value;
            }
        }

        int ILiveFormControl.Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                base.Height = value;
            }
        }

        /// <summary>
        /// Only a setter is given, so the host can place the control but not read its bounds
        /// through this interface.
        /// </summary>
        Rectangle ILiveFormControl.Bounds
        {
            set
            {
                base.Bounds = value;
            }
        }

        Size ILiveFormControl.Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                base.Size = value;
            }
        }

        #endregion

        #region Wrapper

        /// <summary>
        /// Called from the constructor before the mouse handlers are attached; it sets the scaling
        /// dimensions and the control's Name.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CommandBoxButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "CommandBoxButton";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
