// Stand-in for the host program's helper types: the parameters a control lists for the host's
// editor, and value comparison.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace HelperLib
{
    public interface IAttributes
    {
        List<ControlParameter> Parameters { get; }
        string Name { get; set; }
        object getParameter(string name);
        void setParameter(string name, object value);
        Image Icon { get; }
    }

    public class ControlParameter
    {
        public ControlParameter(string name, Type type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; }
        public Type Type { get; }
    }

    public static class EqualContent
    {
        public static new bool Equals(object first, object second)
        {
            return object.Equals(first, second);
        }
    }
}
