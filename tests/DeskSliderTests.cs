/*
 * These xUnit facts pin down the slider's contract as seen from its host. They cover the order and
 * types of its parameters, set-then-get round trips, and the width and height swap on
 * reorientation. They also check that renames are announced once per change and that track-bar
 * moves are mapped to a fraction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SoftDesk;
using LiveForm;
using Xunit;

namespace Tests
{
    public class DeskSliderTests
    {
        /// <summary>
        /// xUnit builds a new test-class instance for every fact, so each fact starts from a fresh
        /// slider.
        /// </summary>
        ISoftpultControl control = new DeskSlider.DeskSlider();

        [Fact]
        public void ParametersListEachNameWithItsType()
        {
            List<string> names = new List<string>();
            foreach (ControlParameter parameter in this.control.Parameters)
            {
                names.Add(parameter.Name + ":" + parameter.Type.Name);
            }

            // The sequence is compared in order, so the order of the parameter list is part of
            // what is checked, not just its contents.
            Assert.Equal(new string[] { "Name:String", "BackColor:Color", "ForeColor:Color", "Location:Point", "Orientation:Orientation", "Size:Size",
                "LargeChange:Int32", "SmallChange:Int32", "Maximum:Int32", "Minimum:Int32", "Value:Int32", "TickFrequency:Int32", "TickStyle:TickStyle", "RightToLeft:RightToLeft" }, names);
            // An unknown parameter name reads as null instead of throwing.
            Assert.Null(this.control.getParameter("Nothing"));
        }

        [Fact]
        public void EachParameterReadsBackAsSet()
        {
            // Names and values alternate, which is why both loops step by two.
            object[] values = { "Name", "Master", "BackColor", Color.Red, "ForeColor", Color.Blue, "Location", new Point(3, 4),
                "Orientation", Orientation.Vertical, "Size", new Size(45, 200), "LargeChange", 7, "SmallChange", 2, "Maximum", 255,
                "Minimum", 5, "Value", 128, "TickFrequency", 3, "TickStyle", TickStyle.Both, "RightToLeft", RightToLeft.Yes };

            // All values are set before any is read, so a later set must not disturb an earlier
            // one. Size comes after Orientation here, so the orientation swap cannot change the
            // expected 45 by 200.
            for (int i = 0; i < values.Length; i += 2)
            {
                this.control.setParameter((string)values[i], values[i + 1]);
            }
            for (int i = 0; i < values.Length; i += 2)
            {
                Assert.Equal(values[i + 1], this.control.getParameter((string)values[i]));
            }
        }

        [Fact]
        public void SwitchingOrientationSwapsWidthAndHeight()
        {
            this.control.setParameter("Size", new Size(150, 45));
            // Setting Horizontal must leave a 150 by 45 size as it is. Only the switch to Vertical
            // below swaps the two sides.
            this.control.setParameter("Orientation", Orientation.Horizontal);
            Assert.Equal(new Size(150, 45), this.control.getParameter("Size"));

            this.control.setParameter("Orientation", Orientation.Vertical);
            Assert.Equal(new Size(45, 150), this.control.getParameter("Size"));
        }

        [Fact]
        public void RenamingRaisesPropertyChangedOnce()
        {
            List<string> changes = new List<string>();
            ((IAttributes)this.control).PropertyChanged += delegate(object sender, string propertyName) { changes.Add(propertyName); };

            this.control.VisibleName = "Master";
            this.control.VisibleName = "Master";
            this.control.setParameter("Name", "Dimmer");
            this.control.setParameter("Name", "Dimmer");

            // Four assignments raise only two events, so a repeated, equal name is silent. A
            // rename through the Name parameter is reported as VisibleName.
            Assert.Equal(new string[] { "VisibleName", "VisibleName" }, changes);
            Assert.Equal("Dimmer", this.control.VisibleName);
        }

        [Fact]
        public void MovingTheSliderPassesOnItsValue()
        {
            ILiveFormControl live = (ILiveFormControl)this.control;
            // Maximum is raised before Minimum is set, so the range is 4 to 20. Track-bar value 8
            // then maps to (8 - 4) / (20 - 4) = 0.25.
            this.control.setParameter("Maximum", 20);
            this.control.setParameter("Minimum", 4);
            int changes = 0;
            live.ControlValueChanged += delegate { changes++; };

            ((TrackBar)this.control).Value = 8;

            Assert.Equal(1, changes);
            Assert.Equal(0.25, live.ControlValue);
            // ControlValue can only be read. Writing it throws.
            Assert.Throws<NotSupportedException>(delegate { live.ControlValue = 0.5; });
        }

        [Fact]
        public void IconIsTheEmbeddedImage()
        {
            // The check passes for Image or any subclass, such as Bitmap.
            Assert.IsAssignableFrom<Image>(((ILiveFormControl)this.control).Icon);
        }
    }
}
