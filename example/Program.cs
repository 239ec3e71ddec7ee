/*
 * Builds one desk button, drives it through the three host interfaces it implements, sets its
 * parameters from Name=Value arguments, prints every parameter and its identity values, and then
 * hosts it on a form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DeskCommandbutton;
using HelperLib;
using LiveForm;
using SoftDesk;

namespace Example
{
    /// <summary>
    /// Plays the host program's part: creates the button, sets the parameters given as
    /// Name=Value arguments, prints what it reports and shows it on a form.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            CommandBoxButton button = new CommandBoxButton();
            // The same object is held through each host interface, so the calls below exercise the
            // members each interface exposes.
            ISoftpultControl desk = button;
            IAttributes attributes = button;
            ILiveFormControl live = button;

            desk.ControlValueChanged += (sender, e) => Console.WriteLine(desk.VisibleName + " = " + desk.ControlValue);
            desk.PropertyChanged += (sender, propertyName) => Console.WriteLine("changed: " + propertyName);

            foreach (string arg in args)
            {
                // A count of 2 splits only at the first '=', so "Text=A=B" gives "Text" and "A=B";
                // each argument needs an '=' for pair[1] to exist.
                string[] pair = arg.Split(new[] { '=' }, 2);
                ControlParameter parameter = attributes.Parameters.Find(p => string.Equals(p.Name, pair[0], StringComparison.OrdinalIgnoreCase));
                // An unknown name passes the raw string on, while a known one is converted from
                // invariant text to its parameter type, e.g. "Togglemode=true" becomes the bool
                // true.
                object value = parameter == null ? pair[1] : TypeDescriptor.GetConverter(parameter.Type).ConvertFromInvariantString(pair[1]);
                attributes.setParameter(pair[0], value);
            }

            foreach (ControlParameter parameter in attributes.Parameters)
                Console.WriteLine(parameter.Name + ": " + attributes.getParameter(parameter.Name));
            Console.WriteLine("GUID: " + desk.GUID + ", ValueType: " + desk.ValueType + ", GUIDType: " + live.GUIDType);

            Form form = new Form();
            form.Controls.Add(button);
            live.Location = new Point(20, 20);
            live.Size = new Size(120, 60);
            live.Show();
            // Application.Run blocks until the form is closed.
            Application.Run(form);
        }
    }
}
