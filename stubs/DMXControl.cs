// Stand-in for DMXControl's assemblies (SoftDesk, LiveForm, HelperLib, the Lumos kernel),
// which can't be had here: only what DeskSlider uses.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SoftDesk
{
    public delegate void PropertyChanged(object sender, string propertyName);

    public class ControlParameter
    {
        string name;
        Type type;

        public ControlParameter(string name, Type type)
        {
            this.name = name;
            this.type = type;
        }

        public string Name { get { return name; } }
        public Type Type { get { return type; } }
    }

    public interface ISoftpultControl
    {
        string VisibleName { get; set; }
        string GUID { get; }
        bool KeepAspectRatio { get; }
        bool DesignControl { get; }
        List<ControlParameter> Parameters { get; }
        object getParameter(string name);
        void setParameter(string name, object value);
    }

    public interface IAttributes
    {
        event PropertyChanged PropertyChanged;
    }
}

namespace LiveForm
{
    using org.dmxc.lumos.Kernel.Input;

    public enum GUIDType { Slider }

    public interface ILiveFormControl
    {
        Image Icon { get; }
        GUIDType GUIDType { get; }
        object ControlValue { get; set; }
        EInputChannelType ValueType { get; }
        event EventHandler ControlValueChanged;
    }
}

namespace HelperLib
{
    public static class HelperFunctions
    {
        public static object MapValue(double value, double min, double max, double toMin, double toMax, Type type)
        {
            return Convert.ChangeType(toMin + (value - min) * (toMax - toMin) / (max - min), type);
        }
    }
}

namespace org.dmxc.lumos.Kernel.Input
{
    public enum EInputChannelType { }
}
