/*
 * Wraps a Windows Forms track bar as a desk control whose settings are read and written by name,
 * and reports its position to a live form as a value between 0 and 1. Moving the slider raises the
 * track bar's value change, which is passed on as ControlValueChanged. Renaming it raises
 * PropertyChanged with the property name. Parameters lists the names that getParameter and
 * setParameter accept, and those two match names in any letter case.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using SoftDesk;
using HelperLib;
using LiveForm;
using org.dmxc.lumos.Kernel.Input;

namespace DeskSlider
{
    public class DeskSlider : TrackBar, ISoftpultControl, ILiveFormControl, IAttributes
    {
        /// <summary>
        /// Backs VisibleName, so a new slider reports "Slider" until it is renamed.
        /// </summary>
        string myName = "Slider";

        /// <summary>
        /// Hooks the track bar's own value change, so every change to Value reaches
        /// ControlValueChanged subscribers, whether it comes from the user or from setParameter.
        /// </summary>
        public DeskSlider()
        {
            this.ValueChanged += new EventHandler(DeskSlider_ValueChanged);
        }

        void DeskSlider_ValueChanged(object sender, EventArgs e)
        {
            OnControlValueChanged();
        }

        #region ISoftpultControl Members

        public string VisibleName
        {
            get { return myName; }
            set 
            {
                // Only a real change raises PropertyChanged, so assigning the same name twice
                // notifies once.
                if (myName != value)
                {
                    myName = value;
                    OnPropertyChanged("VisibleName");
                }
            }
        }
   
        /// <summary>
        /// Returns the same constant for every instance, so it identifies the control type, not a
        /// single slider.
        /// </summary>
        public string GUID { get { return "{FAD5844F-48FC-41A8-9713-E337F6B05EB7}"; } }

        public bool KeepAspectRatio { get { return false; } }   
        public bool DesignControl { get { return false; } }
        public List<ControlParameter> Parameters
        {
            get 
            {                
                // Builds a new list on each read, so a caller can change the returned list without
                // affecting later reads. "Name" here maps to VisibleName, not to the control's own
                // Name.
                List<ControlParameter> parameters = new List<ControlParameter>();

                parameters.Add(new ControlParameter("Name", typeof(string)));
                parameters.Add(new ControlParameter("BackColor", typeof(Color)));
                parameters.Add(new ControlParameter("ForeColor", typeof(Color)));
                parameters.Add(new ControlParameter("Location", typeof(Point)));
                parameters.Add(new ControlParameter("Orientation", typeof(Orientation)));
                parameters.Add(new ControlParameter("Size", typeof(Size)));
                parameters.Add(new ControlParameter("LargeChange", typeof(int)));
                parameters.Add(new ControlParameter("SmallChange", typeof(int)));
                parameters.Add(new ControlParameter("Maximum", typeof(int)));
                parameters.Add(new ControlParameter("Minimum", typeof(int)));
                parameters.Add(new ControlParameter("Value", typeof(int)));
                parameters.Add(new ControlParameter("TickFrequency", typeof(int)));
                parameters.Add(new ControlParameter("TickStyle", typeof(TickStyle)));
                parameters.Add(new ControlParameter("RightToLeft", typeof(RightToLeft)));
        
                return parameters;
            }
        }


        public object getParameter(string name)
        {
            // Lower-casing the name lets "BackColor" and "backcolor" reach the same case.
            switch (name.ToLower())
            {
                case "name":
                    return VisibleName;
                case "backcolor":
                    return this.BackColor;
                case "forecolor":
                    return this.ForeColor;
                case "location":
                    return this.Location;
                case "size":
                    return this.Size;
                case "largechange":
                    return this.LargeChange;
                case "smallchange":
                    return this.SmallChange;
                case "maximum":
                    return this.Maximum;
                case "minimum":
                    return this.Minimum;
                case "value":
                    return this.Value;
                case "tickfrequency":
                    return this.TickFrequency;
                case "tickstyle":
                    return this.TickStyle;
                case "righttoleft":
                    return this.RightToLeft;
                case "orientation":
                    return Orientation;
            }

            // A name not listed above gives null rather than an exception.
            return null;
        }


        public void setParameter(string name, object value)
        {
            // Each value is cast straight to the setting's type, so a boxed value of another type
            // throws InvalidCastException. A name not listed here is ignored.
            switch(name.ToLower())
            {
                case "name":
                    VisibleName = (string)value;
                    break;
                case "backcolor":
                    this.BackColor = (Color)value;
                    break;
                case "forecolor":
                    this.ForeColor = (Color)value;
                    break;
                case "location":
                    this.Location = (Point)value;
                     break;
                case "size":
                    this.Size = (Size)value;
                    break;
                case "largechange":
                    this.LargeChange = (int)value;
                    break;
                case "smallchange":
                    this.SmallChange = (int)value;
                    break;
                case "maximum":
                    this.Maximum = (int)value;
                    break;
                case "minimum":
                    this.Minimum = (int)value;
                    break;
                // The track bar rejects a Value outside Minimum..Maximum, so a caller restoring
                // settings should set the range before the value.
                case "value":
                    this.Value = (int)value;
                    break;
                case "tickfrequency":
                    this.TickFrequency = (int)value;
                    break;
                case "tickstyle":
                    this.TickStyle = (TickStyle)value;
                    break;
                case "righttoleft":
                    this.RightToLeft = (RightToLeft)value;
                    break;
                case "orientation":
                    // Changing orientation swaps width and height, so a horizontal slider 200 wide
                    // and 45 high becomes a vertical one 45 wide and 200 high. Setting the current
                    // orientation again leaves the size alone.
                    if ((Orientation)value != Orientation)
                    {
                        // Both sizes are read before Orientation changes, so the swap uses the
                        // values from before the change.
                        int h = this.Width;
                        int w = this.Height;
                        Orientation = (Orientation)value;
                        Width = w;
                        Height =  h;
                    }
                    break;
            }
        }

        #endregion

        #region ILiveFormControl Members

        public Image Icon { get { return Resources.Fader; } }
        public GUIDType GUIDType { get { return LiveForm.GUIDType.Slider; } }
        public object ControlValue
        {
            get 
            {
               // Passes Value, its Minimum..Maximum range and the target range 0 to 1 to MapValue,
               // and asks for a double.
               return HelperFunctions.MapValue(Value, Minimum, Maximum, 0, 1, typeof(double));
            }
            set 
            {
                // The live form can read the slider's position but cannot drive it, because any
                // write throws.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Returns the zero value of the enum.
        /// </summary>
        public EInputChannelType ValueType { get { return default(EInputChannelType); } }

        public event EventHandler ControlValueChanged;
        void OnControlValueChanged()
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a call on null.
            EventHandler ev = ControlValueChanged;
            if (ev != null) ev(this, EventArgs.Empty);
        }

        #endregion

        #region PropertyChanged

        public event SoftDesk.PropertyChanged PropertyChanged;
        void OnPropertyChanged(string propertyName)
        {
            // Uses the same local-copy pattern as OnControlValueChanged.
            SoftDesk.PropertyChanged ev = PropertyChanged;
            if (ev != null) ev(this, propertyName);
        }

        #endregion
    }
}
