/*
 * Downloads slave firmware through a motion device: callers set the public fields, call
 * StartUpdate, then poll Running and Ret, which ends holding the download's status.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using Advantech.Motion;

namespace Advantech.Util
{
    using Motion = Advantech.Motion.Motion;

    public class FoeFWUpgrade : MarshalByRefObject
    {
        private IntPtr handle;
        public UInt32 DeviceNumber;
        public String Filepath;
        public String Filename;
        public UInt32 Password;
        public UInt32 Position;
        public UInt16 RingIndex;
        public UInt32 Ret;
        public Boolean Running = false;

        public void StartUpdate()
        {
            Running = true;
            Ret = Motion.mAcm_DevOpen(DeviceNumber, ref handle);
            // Fixed ten-second pause between opening the device and starting the download.
            System.Threading.Thread.Sleep(10000);
            // Position is cast to ushort, so values above 65535 wrap.
            Ret = Motion.mAcm_DevSlaveFwDownload(handle, RingIndex, (ushort)Position, Filename, Filepath, Password);
            Running = false;
            Motion.mAcm_DevClose(ref handle);
        }
    }
}
