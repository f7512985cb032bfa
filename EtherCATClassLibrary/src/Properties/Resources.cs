using System.Drawing;

namespace EtherCATClassLibrary.Properties
{
    /// <summary>
    /// Lamp images of the module pages: white is off, yellow is on. The art is not shipped, so each
    /// is a plain box of its colour.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap white
        {
            get { return Lamp(Color.White); }
        }

        internal static Bitmap yellow
        {
            get { return Lamp(Color.Yellow); }
        }

        private static Bitmap Lamp(Color color)
        {
            Bitmap bmp = new Bitmap(26, 25);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
                g.DrawRectangle(Pens.Gray, 0, 0, 25, 24);
            }
            return bmp;
        }
    }

    /// <summary>
    /// Input range codes of the analog input modules, in the order of the range selection of the
    /// AI page.
    /// </summary>
    internal enum ADAM_5000_AI_RANGE : byte
    {
        ADAM_INRANGE_10VOLTS = 0,
        ADAM_INRANGE_5VOLTS = 1,
        ADAM_INRANGE_1VOLTS = 2,
        ADAM_INRANGE_500mVOLTS = 3,
        ADAM_INRANGE_150mVOLTS = 4,
        ADAM_INRANGE_20mA = 5,
        ADAM_INRANGE_4_20mA = 6,
    }

    /// <summary>
    /// Input range codes of the AIPUH modules, in the order of that page's range selection.
    /// </summary>
    internal enum ADAM_5000_AI_RANGE6 : byte
    {
        ADAM_INRANGE_20mA = 0,
        ADAM_INRANGE_10VOLTS = 1,
        ADAM_INRANGE_500mVOLTS = 2,
        ADAM_INRANGE_20mA2 = 3,
        ADAM_INRANGE_10VOLTS2 = 4,
    }
}
