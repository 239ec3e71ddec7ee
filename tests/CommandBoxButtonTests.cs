/*
 * Checks the desk button's reported values, parameters, identity and placement through its host
 * interfaces. Each fact presses and releases through a subclass, and the constructor records every
 * reported value and changed property name. Because xUnit builds a new instance of the class for
 * each fact, the button and both lists start fresh every time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DeskCommandbutton;
using HelperLib;
using LiveForm;
using SoftDesk;
using Xunit;

namespace Tests
{
    public class CommandBoxButtonTests
    {
        /// <summary>
        /// Raises the mouse events that the host's form would raise on a click.
        /// </summary>
        private class ClickedButton : CommandBoxButton
        {
            /// <summary>
            /// These call the protected mouse handlers directly with a single left click at 0,0, so
            /// no window or real mouse is needed.
            /// </summary>
            public void Press() { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)); }
            public void Release() { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)); }
        }

        private readonly ClickedButton myButton = new ClickedButton();
        private readonly List<object> myReported = new List<object>();
        private readonly List<string> myChangedProperties = new List<string>();

        public CommandBoxButtonTests()
        {
            ISoftpultControl desk = myButton;
            // ControlValue is read inside the handler, so the list holds the value as it stood at
            // each report, in order.
            desk.ControlValueChanged += (sender, e) => myReported.Add(desk.ControlValue);
            desk.PropertyChanged += (sender, propertyName) => myChangedProperties.Add(propertyName);
        }

        [Fact]
        public void MomentaryPressReportsOneThenReleaseReportsZero()
        {
            myButton.Press();
            // In the default momentary mode, a press reports 1 and the release then reports 0.
            Assert.Equal(new object[] { 1 }, myReported);
            myButton.Release();
            Assert.Equal(new object[] { 1, 0 }, myReported);
        }

        [Fact]
        public void RepeatedPressReportsOneAgainAndReleaseAtZeroReportsNothing()
        {
            // A release while the value is already 0 must report nothing. A second press still
            // reports 1 again, even though the value does not change.
            myButton.Release();
            Assert.Empty(myReported);
            myButton.Press();
            myButton.Press();
            Assert.Equal(new object[] { 1, 1 }, myReported);
        }

        [Fact]
        public void TogglePressFlipsAndReleaseKeepsTheState()
        {
            // With Togglemode on, the release keeps the value at 1. The next press flips it back
            // and reports 0.
            myButton.setParameter("Togglemode", true);
            myButton.Press();
            myButton.Release();
            Assert.Equal(new object[] { 1 }, myReported);
            Assert.Equal(1, ((ISoftpultControl)myButton).ControlValue);
            myButton.Press();
            Assert.Equal(new object[] { 1, 0 }, myReported);
        }

        [Fact]
        public void NegativeValueReadsZeroAndTogglePressTurnsItOn()
        {
            // A stored value of -3 reads back as ControlValue 0, and a toggle press from that
            // state reports 1.
            myButton.Value = -3;
            Assert.Equal(0, ((ISoftpultControl)myButton).ControlValue);
            myButton.Togglemode = true;
            myButton.Press();
            Assert.Equal(new object[] { 1 }, myReported);
        }

        [Fact]
        public void SetParameterWritesWhatGetParameterReads()
        {
            IAttributes attributes = myButton;
            // The expected count of 13 must follow any parameter that is added to or removed from
            // the list.
            Assert.Equal(13, attributes.Parameters.Count);
            // Each entry pairs a parameter name with a value that getParameter must return
            // unchanged after setParameter writes it.
            object[][] written = { new object[] { "Text", "GO" }, new object[] { "ActiveColor", Color.Red }, new object[] { "InActiveColor", Color.Blue }, new object[] { "Togglemode", true } };
            foreach (object[] parameter in written)
            {
                attributes.setParameter((string)parameter[0], parameter[1]);
                Assert.Equal(parameter[1], attributes.getParameter((string)parameter[0]));
            }
        }

        [Fact]
        public void ParameterNamesIgnoreCaseUnknownNamesAreIgnoredAndWrongTypesThrow()
        {
            IAttributes attributes = myButton;
            // Names match without regard to case. An unknown name is ignored and reads back as
            // null, and a string given for the bool Togglemode throws InvalidCastException.
            attributes.setParameter("FORECOLOR", Color.Green);
            Assert.Equal(Color.Green, attributes.getParameter("forecolor"));
            attributes.setParameter("Unknown", 1);
            Assert.Null(attributes.getParameter("Unknown"));
            Assert.Throws<InvalidCastException>(() => attributes.setParameter("Togglemode", "yes"));
        }

        [Fact]
        public void NameParameterRaisesVisiblenameOnlyOnARealChange()
        {
            // Writing the same name twice must raise only one PropertyChanged, named
            // "Visiblename".
            myButton.setParameter("name", "Desk1");
            myButton.setParameter("name", "Desk1");
            Assert.Equal("Desk1", ((ISoftpultControl)myButton).VisibleName);
            Assert.Equal(new[] { "Visiblename" }, myChangedProperties);
        }

        [Fact]
        public void IdentityGivesTheEmbeddedIconAndDiscreteValues()
        {
            // The icon comes from the image embedded in the assembly and is expected to be 32 by
            // 32.
            Assert.Equal(new Size(32, 32), ((IAttributes)myButton).Icon.Size);
            Assert.Equal(org.dmxc.lumos.Kernel.Input.EInputChannelType.DISCRETE, ((ISoftpultControl)myButton).ValueType);
        }

        [Fact]
        public void LiveFormPlacesShowsAndHidesTheButton()
        {
            ILiveFormControl live = myButton;
            // Bounds can only be set, so the result is read back through Location and Size.
            live.Bounds = new Rectangle(10, 20, 100, 50);
            Assert.Equal(new Point(10, 20), live.Location);
            Assert.Equal(new Size(100, 50), live.Size);
            live.Hide();
            Assert.False(myButton.Visible);
            live.Show();
            Assert.True(myButton.Visible);
        }
    }
}
