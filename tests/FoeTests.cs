/*
 * Starts the firmware-upgrade server as a separate process, reaches its FoeFWUpgrade object
 * through an IPC client proxy, sets the target and the file, and calls StartUpdate, expecting Ret
 * to be 0.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using Advantech.Util;
using Xunit;

namespace Tests
{
    // 005: the firmware-upgrade server, started as `mono out/AdvantechUtil.exe`, called over its IPC channel
    public class FoeTests
    {
        [Fact]
        public void StartUpdateDownloadsFirmwareToAnExistingSlave()
        {
            string firmware = Path.Combine(Path.GetTempPath(), "foe_test_fw.efw");
            File.WriteAllBytes(firmware, new byte[] { 1, 2, 3, 4 });
            // The server is the assembly that contains FoeFWUpgrade.
            Process server = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(FoeFWUpgrade).Assembly.Location + "\"") { UseShellExecute = false });
            try
            {
                // The client channel is registered once per test process, since registering an IPC
                // channel again under the same name throws.
                if (!ChannelServices.RegisteredChannels.Any(c => c is IpcClientChannel))
                    ChannelServices.RegisterChannel(new IpcClientChannel(), false);
                FoeFWUpgrade foe = (FoeFWUpgrade)Activator.GetObject(typeof(FoeFWUpgrade), "ipc://localhost:9090/FoeFWUpgrade.rem");
                // the server needs a moment before it listens
                for (int i = 0; ; i++)
                {
                    // Setting Ret is the first remote call and fails until the server listens. It
                    // is retried 50 times at 200 ms intervals, then the exception is rethrown.
                    try { foe.Ret = 0xFFFFFFFF; break; }
                    catch (Exception) { if (i == 50) throw; Thread.Sleep(200); }
                }
                foe.DeviceNumber = 0x62001000;   // the simulated EtherCAT master card
                foe.RingIndex = 0;
                foe.Position = 2;
                // The name and directory of the firmware file are passed separately.
                foe.Filename = Path.GetFileName(firmware);
                foe.Filepath = Path.GetDirectoryName(firmware);
                foe.Password = 0;
                foe.StartUpdate();
                Assert.Equal(0u, foe.Ret);
            }
            finally
            {
                // The server is killed and the file deleted even if the test fails.
                server.Kill();
                File.Delete(firmware);
            }
        }
    }
}
