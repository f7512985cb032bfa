using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Motion;
using Advantech.MotionComponent;
using LorveNex;

namespace Host
{
    /// <summary>gcode: 006's FrmGMSystem embedded in a window over a motion board (argument 2: its
    /// index in the device list, default the first), with its axes, the host's status bar and a
    /// timer driving TimerProcess.</summary>
    static class GcodeMode
    {
        public static int Run(string[] args)
        {
            // There is room for ten devices, and argument 2 indexes this list.
            var list = new DEV_LIST[10];
            uint count = 0;
            Motion.mAcm_GetAvailableDevs(list, (uint)list.Length, ref count);
            if (count == 0)
            {
                Console.Error.WriteLine("no motion device");
                return 1;
            }
            var device = new MotionDevice { DeviceType = list[args.Length > 1 ? int.Parse(args[1]) : 0].DeviceName };
            uint ret = device.Open();
            if (ret != 0)
            {
                Console.Error.WriteLine("open device: 0x" + ret.ToString("X"));
                return 1;
            }
            uint axisCount = device.AxesCount;
            var axes = new Axis[axisCount];
            for (int i = 0; i < axisCount; i++)
            {
                // PhyID follows the loop index, so axes[i] is physical axis i.
                axes[i] = new Axis { MotionDevice = device, PhyID = (AxID)i };
                axes[i].Open();
            }

            var form = new Form { Text = "G-code", ClientSize = new Size(1000, 722) };
            var status = new StatusBar();
            // TopLevel must be false before a form can be added to another form's controls,
            // otherwise Add throws ArgumentException.
            var gcode = new FrmGMSystem(device.DeviceNumber, device, axisCount, axes, "en-GB") { TopLevel = false, Dock = DockStyle.Fill };
            form.Controls.Add(gcode);
            form.Controls.Add(status);
            gcode.Show();
            // A WinForms timer ticks on the UI thread, so TimerProcess can update the form and
            // status bar directly every 100 ms.
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate { gcode.TimerProcess(status); };
            timer.Start();
            form.FormClosing += delegate
            {
                // The timer stops first so no tick reaches the closed G-code form. The axes close
                // before the device they were opened on.
                timer.Stop();
                gcode.Close();
                foreach (Axis axis in axes)
                    axis.Close();
                device.Close();
            };
            Application.Run(form);
            return 0;
        }
    }
}
