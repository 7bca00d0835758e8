/*
 * Runs the slider outside its host. It builds one DeskSlider and uses it through four views: the
 * softpult interface, the live-form interface, the attribute events and the WinForms control. Both
 * handlers are attached before the arguments are applied, so a Name argument already retitles the
 * form. Each "name=value" argument is parsed into its parameter's declared type. Bad arguments are
 * skipped. The current state is printed before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SoftDesk;
using LiveForm;

namespace Example
{
    // Does DMXControl's part: creates the slider, applies its parameters, lists them,
    // shows it and passes its value on.
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // The casts to ILiveFormControl, IAttributes and Control below all rely on this one
            // object.
            ISoftpultControl control = new DeskSlider.DeskSlider();
            ILiveFormControl live = (ILiveFormControl)control;
            Form form = new Form();
            form.AutoSize = true;
            form.Text = control.VisibleName;
            ((IAttributes)control).PropertyChanged += delegate { form.Text = control.VisibleName; };
            live.ControlValueChanged += delegate { Console.WriteLine("value: " + live.ControlValue); };

            foreach (string arg in args)
            {
                // The limit of two keeps later '=' in the value, so "Name=a=b" gives "Name" and
                // "a=b". An argument without '=' gives one element, which is rejected below.
                string[] pair = arg.Split(new char[] { '=' }, 2);
                // Matches the exact, case-sensitive name and gives null when none matches.
                ControlParameter parameter = control.Parameters.Find(delegate(ControlParameter p) { return p.Name == pair[0]; });
                try
                {
                    if (parameter == null || pair.Length < 2) throw new ArgumentException("no such parameter");
                    // The converter for the parameter's own type parses the text
                    // culture-independently, so "Maximum=255" becomes the Int32 255.
                    control.setParameter(parameter.Name, TypeDescriptor.GetConverter(parameter.Type).ConvertFromInvariantString(pair[1]));
                }
                catch (Exception e)
                {
                    // Unknown names, unparsable text and values rejected by setParameter are
                    // reported, and the loop goes on with the next argument.
                    Console.Error.WriteLine(arg + ": " + e.Message);
                }
            }

            Console.WriteLine("VisibleName: " + control.VisibleName);
            Console.WriteLine("GUID: " + control.GUID);
            Console.WriteLine("GUIDType: " + live.GUIDType);
            Console.WriteLine("Icon: " + live.Icon.Size);
            foreach (ControlParameter parameter in control.Parameters)
            {
                Console.WriteLine(parameter.Name + " (" + parameter.Type.Name + "): " + control.getParameter(parameter.Name));
            }

            form.Controls.Add((Control)control);
            // Blocks until the form is closed.
            Application.Run(form);
        }
    }
}
