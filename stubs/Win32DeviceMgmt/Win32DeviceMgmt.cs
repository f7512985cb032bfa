// Stand-in for the Windows device-manager API (setupapi.dll, cfgmgr32.dll and the advapi32/user32
// token and shutdown calls) that AdvRefFunc's DevSubfun calls. Windows is not here, so these work
// over a small simulated device table: a removed device leaves the lists until a rescan of its
// branch brings it back, and a reboot request is never carried out.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Advantech.Motion
{
    public static class Win32DeviceMgmt
    {
        public const int DIGCF_ALLCLASSES = 0x00000004;
        public const int ERROR_NO_MORE_FILES = 259;
        public const int ERROR_INVALID_HANDLE = 6;
        public const int ERROR_INSUFFICIENT_BUFFER = 122;
        public const int ERROR_NO_SUCH_DEVINST = unchecked((int)0xE000020B);
        public const int DI_NEEDREBOOT = 0x00000100;
        public const int CM_LOCATE_DEVNODE_NORMAL = 0x00000000;
        public const int CR_SUCCESS = 0;
        public const int CR_NO_SUCH_DEVNODE = 0x0000000D;
        public const int TOKEN_ADJUST_PRIVILEGES = 0x0020;
        public const int TOKEN_QUERY = 0x0008;
        public const int SE_PRIVILEGE_ENABLED = 0x00000002;
        public const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";

        [StructLayout(LayoutKind.Sequential)]
        public struct SP_DEVINFO_DATA
        {
            public int cbSize;
            public Guid ClassGuid;
            public uint DevInst;
            public UIntPtr Reserved;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SP_DEVINSTALL_PARAMS
        {
            public int cbSize;
            public int Flags;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct LUID_AND_ATTRIBUTES
        {
            public long Luid;
            public int Attr;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct TOKEN_PRIVILEGES
        {
            public int PrivilegeCount;
            public LUID_AND_ATTRIBUTES Privileges;
        }

        /// <summary>
        /// One simulated device node. Installed is cleared by SetupDiRemoveDevice and set again by
        /// a rescan; InUse makes its removal ask for a reboot.
        /// </summary>
        private class Device
        {
            public string InstanceId;
            public Guid ClassGuid;
            public string ClassName;
            public string ClassDescription;
            public bool InUse;
            public bool Installed = true;
        }

        private static readonly Guid MultifunctionClass = new Guid("4d36e971-e325-11ce-bfc1-08002be10318");
        private static readonly Guid NetClass = new Guid("4d36e972-e325-11ce-bfc1-08002be10318");
        private static readonly Guid KeyboardClass = new Guid("4d36e96b-e325-11ce-bfc1-08002be10318");

        // Devnode 1 is the root of the tree; device i is devnode i + 2.
        private const uint RootDevNode = 1;

        private static readonly Device[] Devices =
        {
            new Device { InstanceId = @"PCI\VEN_13FE&DEV_1245&SUBSYS_124513FE&REV_00\4&2A6C8E1&0&00E0", ClassGuid = MultifunctionClass, ClassName = "MULTIFUNCTION", ClassDescription = "Multifunction adapters" },
            new Device { InstanceId = @"PCI\VEN_13FE&DEV_1203&SUBSYS_120313FE&REV_00\4&2A6C8E1&0&08E0", ClassGuid = MultifunctionClass, ClassName = "MULTIFUNCTION", ClassDescription = "Multifunction adapters", InUse = true },
            new Device { InstanceId = @"PCI\VEN_8086&DEV_10D3&SUBSYS_00008086&REV_00\3&11583659&0&C8", ClassGuid = NetClass, ClassName = "Net", ClassDescription = "Network adapters" },
            new Device { InstanceId = @"ACPI\PNP0303\4&1D401FB5&0", ClassGuid = KeyboardClass, ClassName = "Keyboard", ClassDescription = "Keyboards" },
        };

        // Open device information sets: handle -> the devices installed when the set was built.
        private static readonly Dictionary<long, List<Device>> InfoSets = new Dictionary<long, List<Device>>();
        private static long m_NextHandle = 0x1000;
        private static int m_LastError;

        /// <summary>
        /// Here one static field holds the error for every thread, and each call that goes through
        /// Result overwrites it, success included; the Win32 GetLastError keeps a separate value
        /// for each thread.
        /// </summary>
        public static int GetLastError()
        {
            return m_LastError;
        }

        /// <summary>
        /// Every argument is ignored, so the set always holds every installed device of every
        /// class; the Windows call filters by ClassGuid, Enumerator and Flags such as
        /// DIGCF_ALLCLASSES, and can fail.
        /// </summary>
        public static IntPtr SetupDiGetClassDevsEx(IntPtr ClassGuid, string Enumerator, IntPtr hwndParent, int Flags, IntPtr DeviceInfoSet, string MachineName, IntPtr Reserved)
        {
            List<Device> set = new List<Device>();
            foreach (Device dev in Devices)
            {
                if (dev.Installed)
                    set.Add(dev);
            }
            long handle = m_NextHandle++;
            InfoSets[handle] = set;
            m_LastError = 0;
            return new IntPtr(handle);
        }

        public static int SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet)
        {
            return Result(InfoSets.Remove(DeviceInfoSet.ToInt64()) ? 0 : ERROR_INVALID_HANDLE);
        }

        /// <summary>
        /// cbSize is neither checked nor set here; Windows fails the call when the caller has not
        /// set DeviceInfoData.cbSize to the structure's size.
        /// </summary>
        public static int SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, int MemberIndex, ref SP_DEVINFO_DATA DeviceInfoData)
        {
            List<Device> set;
            if (!InfoSets.TryGetValue(DeviceInfoSet.ToInt64(), out set))
                return Result(ERROR_INVALID_HANDLE);
            if (MemberIndex < 0 || MemberIndex >= set.Count)
                return Result(ERROR_NO_MORE_FILES);
            DeviceInfoData.ClassGuid = set[MemberIndex].ClassGuid;
            DeviceInfoData.DevInst = (uint)Array.IndexOf(Devices, set[MemberIndex]) + 2;
            return Result(0);
        }

        public static int SetupDiGetDeviceInstanceId(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, StringBuilder DeviceInstanceId, int DeviceInstanceIdSize, ref int RequiredSize)
        {
            Device dev = FindInSet(DeviceInfoSet, DeviceInfoData);
            if (dev == null)
                return Result(ERROR_NO_SUCH_DEVINST);
            return CopyText(dev.InstanceId, DeviceInstanceId, DeviceInstanceIdSize, ref RequiredSize);
        }

        public static int SetupDiRemoveDevice(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData)
        {
            Device dev = FindInSet(DeviceInfoSet, DeviceInfoData);
            if (dev == null || !dev.Installed)
                return Result(ERROR_NO_SUCH_DEVINST);
            dev.Installed = false;
            return Result(0);
        }

        public static int SetupDiGetDeviceInstallParams(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, ref SP_DEVINSTALL_PARAMS DeviceInstallParams)
        {
            Device dev = FindInSet(DeviceInfoSet, DeviceInfoData);
            if (dev == null)
                return Result(ERROR_NO_SUCH_DEVINST);
            // A device removed while in use is only gone after a restart.
            DeviceInstallParams.Flags = (dev.InUse && !dev.Installed) ? DI_NEEDREBOOT : 0;
            return Result(0);
        }

        /// <summary>
        /// Only the classes of the simulated devices are known here, and any other GUID fails;
        /// Windows finds the name of any device setup class registered on the machine.
        /// </summary>
        public static int SetupDiClassNameFromGuid(ref Guid ClassGuid, StringBuilder ClassName, int ClassNameSize, ref int RequiredSize)
        {
            Device dev = FindClass(ClassGuid);
            if (dev == null)
                return Result(ERROR_INVALID_HANDLE);
            return CopyText(dev.ClassName, ClassName, ClassNameSize, ref RequiredSize);
        }

        public static int SetupDiGetClassDescription(ref Guid ClassGuid, StringBuilder ClassDescription, int ClassDescriptionSize, ref int RequiredSize)
        {
            Device dev = FindClass(ClassGuid);
            if (dev == null)
                return Result(ERROR_INVALID_HANDLE);
            return CopyText(dev.ClassDescription, ClassDescription, ClassDescriptionSize, ref RequiredSize);
        }

        /// <summary>
        /// A null device ID locates the root of the tree.
        /// </summary>
        public static int CM_Locate_DevNode_Ex(ref uint pdnDevInst, string pDeviceID, int ulFlags, IntPtr hMachine)
        {
            if (string.IsNullOrEmpty(pDeviceID))
            {
                pdnDevInst = RootDevNode;
                return CR_SUCCESS;
            }
            for (int i = 0; i < Devices.Length; i++)
            {
                if (Devices[i].Installed && string.Equals(Devices[i].InstanceId, pDeviceID, StringComparison.OrdinalIgnoreCase))
                {
                    pdnDevInst = (uint)i + 2;
                    return CR_SUCCESS;
                }
            }
            return CR_NO_SUCH_DEVNODE;
        }

        /// <summary>
        /// Rescans the branch under dnDevInst: every device still plugged in there is installed
        /// again. The root's branch holds every device.
        /// </summary>
        public static int CM_Reenumerate_DevNode_Ex(uint dnDevInst, int ulFlags, IntPtr hMachine)
        {
            if (dnDevInst != RootDevNode && (dnDevInst < 2 || dnDevInst - 2 >= Devices.Length))
                return CR_NO_SUCH_DEVNODE;
            for (int i = 0; i < Devices.Length; i++)
            {
                if (dnDevInst == RootDevNode || dnDevInst == i + 2)
                    Devices[i].Installed = true;
            }
            return CR_SUCCESS;
        }

        public static IntPtr GetCurrentProcess()
        {
            return new IntPtr(-1);
        }

        /// <summary>
        /// This always succeeds and ignores DesiredAccess, giving a new number as the token;
        /// Windows can refuse the requested access.
        /// </summary>
        public static bool OpenProcessToken(IntPtr ProcessHandle, int DesiredAccess, ref IntPtr TokenHandle)
        {
            TokenHandle = new IntPtr(m_NextHandle++);
            return true;
        }

        /// <summary>
        /// Only the shutdown privilege name is looked up here, and it always gets the same fixed
        /// LUID; Windows resolves any privilege name to the LUID the system assigned.
        /// </summary>
        public static bool LookupPrivilegeValue(string lpSystemName, string lpName, ref long lpLuid)
        {
            if (lpName != SE_SHUTDOWN_NAME)
                return false;
            lpLuid = 19;
            return true;
        }

        /// <summary>
        /// Any non-zero token "succeeds" here and nothing is enabled; Windows enables the
        /// privileges in NewState on the token.
        /// </summary>
        public static bool AdjustTokenPrivileges(IntPtr TokenHandle, bool DisableAllPrivileges, ref TOKEN_PRIVILEGES NewState, int BufferLength, IntPtr PreviousState, IntPtr ReturnLength)
        {
            return TokenHandle != IntPtr.Zero;
        }

        /// <summary>
        /// The machine is not shut down.
        /// </summary>
        public static bool ExitWindowsEx(int uFlags, int dwReason)
        {
            return true;
        }

        private static int Result(int error)
        {
            m_LastError = error;
            return error == 0 ? 1 : 0;
        }

        private static Device FindInSet(IntPtr DeviceInfoSet, SP_DEVINFO_DATA DeviceInfoData)
        {
            List<Device> set;
            if (!InfoSets.TryGetValue(DeviceInfoSet.ToInt64(), out set) || DeviceInfoData.DevInst < 2 || DeviceInfoData.DevInst - 2 >= Devices.Length)
                return null;
            Device dev = Devices[DeviceInfoData.DevInst - 2];
            return set.Contains(dev) ? dev : null;
        }

        private static Device FindClass(Guid ClassGuid)
        {
            foreach (Device dev in Devices)
            {
                if (dev.ClassGuid == ClassGuid)
                    return dev;
            }
            return null;
        }

        /// <summary>
        /// Writes text and its terminating null into a buffer of Size characters; a buffer too
        /// small only reports the size needed.
        /// </summary>
        private static int CopyText(string text, StringBuilder Buffer, int Size, ref int RequiredSize)
        {
            RequiredSize = text.Length + 1;
            if (Buffer == null || Size < RequiredSize)
                return Result(ERROR_INSUFFICIENT_BUFFER);
            Buffer.Clear();
            Buffer.Append(text);
            return Result(0);
        }
    }
}
