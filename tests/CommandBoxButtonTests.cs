using System.Collections.Generic;
using System.Windows.Forms;
using DeskCommandbutton;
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
            public void Press() { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)); }
            public void Release() { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)); }
        }

        private readonly ClickedButton myButton = new ClickedButton();
        private readonly List<object> myReported = new List<object>();

        public CommandBoxButtonTests()
        {
            ISoftpultControl desk = myButton;
            desk.ControlValueChanged += (sender, e) => myReported.Add(desk.ControlValue);
        }

        [Fact]
        public void MomentaryPressReportsOneThenReleaseReportsZero()
        {
            myButton.Press();
            Assert.Equal(new object[] { 1 }, myReported);
            myButton.Release();
            Assert.Equal(new object[] { 1, 0 }, myReported);
        }
    }
}
