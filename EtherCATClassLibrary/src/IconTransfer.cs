using System;
using System.Drawing;
using System.IO;

namespace EtherCATClassLibrary
{
    /// <summary>
    /// Turns an ESI ImageData16x14 value (the bytes of a bitmap file written as hex) into an image.
    /// </summary>
    internal static class IconTransfer
    {
        internal static Image StringToBitmap(string hex)
        {
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return new Bitmap(new MemoryStream(data));
        }
    }
}
