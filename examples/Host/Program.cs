using System;

namespace Host
{
    /// <summary>
    /// The one short start for the library parts: each mode does the host program's part for one
    /// part of the project and no more.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string mode = args.Length > 0 ? args[0] : "";
            switch (mode)
            {
                case "ecat": return EcatMode.Run(args);
                case "refobj": return RefobjMode.Run(args);
                case "robot": return RobotMode.Run(args);
            }
            Console.Error.WriteLine("usage: mono Host.exe ecat|gcode|motion|robot|refobj");
            return 2;
        }
    }
}
