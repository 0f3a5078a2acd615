/*
 * Builds a window whose dock panel stacks four labelled sliders along the top and fills the rest
 * with the skull control. Each slider change calls one of the control's rotation methods with the
 * current slider values. Main is marked STAThread because WPF windows and controls must be created
 * on a single-threaded apartment thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SkullWPFControl;

namespace Example
{
    /// <summary>
    /// A host window: the skull control under four sliders that drive it
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Starts the host window
        /// </summary>
        [STAThread]
        public static void Main()
        {
            DockPanel panel = new DockPanel();
            WPFControl skull = new WPFControl();
            Slider nod = AddSlider(panel, "Nod");
            Slider rotate = AddSlider(panel, "Rotate");
            Slider tilt = AddSlider(panel, "Tilt");
            Slider jaw = AddSlider(panel, "Jaw");
            // One shared handler reads all three sliders on any change, so each call passes the
            // full current pose rather than only the slider that moved.
            RoutedPropertyChangedEventHandler<double> turnModel = (sender, e) => skull.RotateModel(nod.Value, rotate.Value, tilt.Value);
            nod.ValueChanged += turnModel;
            rotate.ValueChanged += turnModel;
            tilt.ValueChanged += turnModel;
            jaw.ValueChanged += (sender, e) => skull.RotateJaw(jaw.Value);
            // Added last, so with the DockPanel's default last-child fill the skull takes the
            // space left below the docked slider boxes.
            panel.Children.Add(skull);
            new Application().Run(new Window { Title = "Skull", Width = 640, Height = 640, Content = panel });
        }

        /// <summary>
        /// Adds a labelled slider above the skull
        /// </summary>
        private static Slider AddSlider(DockPanel panel, string name)
        {
            // The range spans a full turn either way, with the slider's default value of 0 in the
            // middle.
            Slider slider = new Slider { Minimum = -180, Maximum = 180 };
            GroupBox box = new GroupBox { Header = name, Content = slider };
            DockPanel.SetDock(box, Dock.Top);
            panel.Children.Add(box);
            return slider;
        }
    }
}
