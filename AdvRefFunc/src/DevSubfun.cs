/*
 * Manages Windows device nodes through the SetupAPI and configuration-manager calls wrapped by
 * Win32DeviceMgmt: rescanning the device tree, removing a device whose instance ID matches a
 * caller-supplied identifier string, checking whether such a device is present, and printing
 * device classes to the console. The remove and lookup paths share one pattern: build a device
 * information set over all classes, walk it by index with SetupDiEnumDeviceInfo until
 * ERROR_NO_MORE_FILES, fetch each instance ID through GetDeviceInstanceId, and compare upper-cased
 * pieces of it against the upper-cased argument. Each return path taken after a set is obtained
 * destroys that set first. A successful removal may end in a privilege-adjusted system restart.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Advantech.Motion;
using System.Windows.Forms;

namespace AdvRefFunc
{
    public class DevSubfun
    {
        public DevSubfun()
        {
        }
        ~DevSubfun()
        {
        }
        
        /// <summary>
        /// Locates the top-level devnode (a null instance ID) and asks the configuration manager to
        /// re-enumerate the tree beneath it; neither call's result is checked, so this always
        /// returns true.
        /// </summary>
        public static bool AddDevice()
        {          
            uint dwDevNode = 0;

            //使用CM_Locate_DevNode_Ex()制定宿主设备的Instance ID,此处为null指顶层设备
            Win32DeviceMgmt.CM_Locate_DevNode_Ex(ref  dwDevNode, null, Win32DeviceMgmt.CM_LOCATE_DEVNODE_NORMAL, IntPtr.Zero);

            //使用CM_Reenumerate_DevNode_Ex()重新扫描某一个设备树分支的驱动   
            Win32DeviceMgmt.CM_Reenumerate_DevNode_Ex(dwDevNode, 0, IntPtr.Zero);
            return true;
        }

      
        //卸载设备
        public static bool RemoveDevice(string strDevGuid, ref bool IsRegistryRemove)
        {
            // Returns true only after SetupDiRemoveDevice succeeds and no failed reboot follows.
            // IsRegistryRemove is set true when the whole list is walked without a match (the
            // method then returns false), set false when a match is found, and left unchanged if
            // the information set cannot be created.
            IntPtr hClassInfoList = IntPtr.Zero;
            string strDevEnumerator = null;
            IntPtr hwndParent = IntPtr.Zero; 

            //设定要查询的类 
            int Flags = Win32DeviceMgmt.DIGCF_ALLCLASSES;

            IntPtr deviceInfoSet = IntPtr.Zero;
            
            string strDeviceInstanceId = null;
            // Instance IDs are upper-cased too, so the substring tests below ignore letter case.
            strDevGuid = strDevGuid.ToUpper();
      
            //获得设备信息列表句柄
            deviceInfoSet = Win32DeviceMgmt.SetupDiGetClassDevsEx(hClassInfoList, strDevEnumerator, hwndParent, Flags, IntPtr.Zero, strDeviceInstanceId, IntPtr.Zero);
            if (deviceInfoSet == IntPtr.Zero)
            {
                MessageBox.Show("Failed to get device information list", "Motion Device Utility", MessageBoxButtons.OK,MessageBoxIcon.Error);
                return false;
            }
          
            Win32DeviceMgmt.SP_DEVINFO_DATA devInfoData;
            int MemberIndex = 0;
            int result;
            // Each pass either skips to the next index, returns at the end of the list, or breaks
            // with devInfoData holding the matched device, which the removal call below then uses.
            while (true)
            {
                //设定准备好的用来装设备信息的变量
                devInfoData = new Win32DeviceMgmt.SP_DEVINFO_DATA();
                // The enumeration call needs cbSize set to the marshalled size of the struct
                // before it will fill the record.
                devInfoData.cbSize = Marshal.SizeOf(devInfoData);
                devInfoData.ClassGuid = System.Guid.Empty;
                devInfoData.DevInst = 0;
                devInfoData.Reserved = (UIntPtr)0;
                //枚举该集合中的设备
                result = Win32DeviceMgmt.SetupDiEnumDeviceInfo(deviceInfoSet, MemberIndex, ref devInfoData);

                // A zero result with any error other than ERROR_NO_MORE_FILES skips that index
                // instead of ending the walk.
                if (result == 0)
                {
                    int uError = Win32DeviceMgmt.GetLastError();
                    if (uError == Win32DeviceMgmt.ERROR_NO_MORE_FILES)
                    {
                        IsRegistryRemove = true;
                        Win32DeviceMgmt.SetupDiDestroyDeviceInfoList(deviceInfoSet);
                        return false;
                    }
                    MemberIndex++;
                    continue;
                }

                //枚举出来的设备就是插在机器子节点上的，我们需要检查枚举出来的GUID是否符合要删除的设备，但有种情况例外，已经拔出的情况下，如果是这种情况，则进行注册表卸载
                 string deviceId = GetDeviceInstanceId(deviceInfoSet, devInfoData);
                 // Example: for PCI\VEN_ABCD&DEV_1234&SUBSYS_0\4&1A2B&0&E0 the pieces are
                 // VEN_ABCD, DEV_1234 and 4&1A2B&0&E0, and all three must occur in strDevGuid. An
                 // empty ID has no VEN_ and is skipped.
                 deviceId = deviceId.ToUpper();
                 char uSplitChar = '\\';
                 int nSame = 0;
                int last;
                nSame = deviceId.IndexOf("VEN_");
                if (nSame < 0)
                {
                    MemberIndex++;
                    continue;
                }
                // Takes exactly eight characters from the tag's start, so at least that many must
                // remain in the string after the tag begins.
                string deviceId_VEN = deviceId.Substring(nSame, "VEN_XXXX".Length);
                nSame = deviceId.IndexOf("DEV_");
                if (nSame < 0)
                {
                    MemberIndex++;
                    continue;
                }
                string deviceId_DEV = deviceId.Substring(nSame, "DEV_XXXX".Length);
                last = deviceId.LastIndexOf(uSplitChar);
                if (last < 0)
                {
                    MemberIndex++;
                    continue;
                }
                // The segment after the final backslash identifies the device instance under its
                // hardware ID.
                string deviceId_BIA = deviceId.Substring(last + 1, deviceId.Length - last - 1);
                // Each piece only has to appear somewhere in the argument; their order and
                // position within it are not checked.
                if (strDevGuid.IndexOf(deviceId_VEN) >= 0 && strDevGuid.IndexOf(deviceId_DEV) >= 0 && strDevGuid.IndexOf(deviceId_BIA) >= 0)
                {
                        IsRegistryRemove = false;
                        break;
                }
                else
                {
                    MemberIndex++;
                    continue;
                }
            }
            //卸载此节点设备
            result = Win32DeviceMgmt.SetupDiRemoveDevice(deviceInfoSet, ref devInfoData);
            // Success is a result of 1; otherwise the user is warned, the set is freed and false
            // is returned.
            if (result != 1)
            {
                Win32DeviceMgmt.GetLastError();
                MessageBox.Show("Can not remove this card!", "Motion Device Utility", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Win32DeviceMgmt.SetupDiDestroyDeviceInfoList(deviceInfoSet);
                return false;
            }              
            
            //是否要重新启动
            Win32DeviceMgmt.SP_DEVINSTALL_PARAMS devParams = new Win32DeviceMgmt.SP_DEVINSTALL_PARAMS();
            devParams.cbSize = Marshal.SizeOf(typeof(Win32DeviceMgmt.SP_DEVINSTALL_PARAMS));
            Win32DeviceMgmt.SetupDiGetDeviceInstallParams(deviceInfoSet, ref devInfoData, ref devParams);
      
            // The install parameters read back after removal carry DI_NEEDREBOOT when the change
            // only takes effect after a restart, and only then is the user asked.
            if ((devParams.Flags & Win32DeviceMgmt.DI_NEEDREBOOT) != 0)
            {
              if (MessageBox.Show("You need reboot your computer to complete the remove operation,Do you want to reboot now?", "Motion Device Utility", MessageBoxButtons.OKCancel,MessageBoxIcon.Question) == DialogResult.OK)
              {
                  // Cancelling the prompt falls through to the normal cleanup and returns true; a
                  // failed restart returns false even though the device was already removed.
                  if (!RebootComputer())
                  {
                      MessageBox.Show("Failed to reboot computer!", "Motion Device Utility", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                      Win32DeviceMgmt.SetupDiDestroyDeviceInfoList(deviceInfoSet);
                      return false;
                  }
              }
            }
            
            Win32DeviceMgmt.SetupDiDestroyDeviceInfoList(deviceInfoSet);
            return true;
        }
        //重启系统
        private static bool RebootComputer()
        {
            // Opens the current process token with adjust and query rights, looks up the shutdown
            // privilege into the single-entry TOKEN_PRIVILEGES, enables it, then requests the
            // restart. Only the token open and the adjust call can make this return false; true
            // means ExitWindowsEx was called, not that the restart happened.
            bool ret;
            Advantech.Motion.Win32DeviceMgmt.TOKEN_PRIVILEGES tkp;
            IntPtr currProcess = Advantech.Motion.Win32DeviceMgmt.GetCurrentProcess();
            IntPtr hToken = IntPtr.Zero;
            if (!Advantech.Motion.Win32DeviceMgmt.OpenProcessToken(currProcess, Advantech.Motion.Win32DeviceMgmt.TOKEN_ADJUST_PRIVILEGES | Advantech.Motion.Win32DeviceMgmt.TOKEN_QUERY, ref hToken))
                return false;
            // PrivilegeCount of 1 tells AdjustTokenPrivileges to read just the one entry filled in
            // below.
            tkp.PrivilegeCount = 1;
            tkp.Privileges.Luid = 0;
            tkp.Privileges.Attr = Advantech.Motion.Win32DeviceMgmt.SE_PRIVILEGE_ENABLED;
            ret = Advantech.Motion.Win32DeviceMgmt.LookupPrivilegeValue(null, Advantech.Motion.Win32DeviceMgmt.SE_SHUTDOWN_NAME, ref tkp.Privileges.Luid);
            ret = Advantech.Motion.Win32DeviceMgmt.AdjustTokenPrivileges(hToken, false, ref tkp, 0, IntPtr.Zero, IntPtr.Zero);
            if (!ret)
                return false;
            // reboot, forcing applications to close
            Advantech.Motion.Win32DeviceMgmt.ExitWindowsEx(6, 0);
            return true;
        }
      
        //通过GUID查询是否已经有设备
        public static bool IsGuidMatchInstanceID(string strDevGuid)
        {
            // Returns true when some device's DEV_ tag and final instance segment both occur in
            // the argument and the argument also contains superType; returns false when the set
            // cannot be built or the list runs out. Unlike RemoveDevice, the VEN_ tag of the
            // enumerated ID is not compared; the fixed superType string is looked for in the
            // argument instead.
            IntPtr hClassInfoList = IntPtr.Zero;
            string strDevEnumerator = null;
            IntPtr hwndParent = IntPtr.Zero;
            int Flags = Win32DeviceMgmt.DIGCF_ALLCLASSES; //设定要查询的类 
            IntPtr deviceInfoSet = IntPtr.Zero;
            string strDeviceInstanceId = null;

            deviceInfoSet = Win32DeviceMgmt.SetupDiGetClassDevsEx(hClassInfoList, strDevEnumerator, hwndParent, Flags,
                                           IntPtr.Zero, strDeviceInstanceId, IntPtr.Zero);
            if (deviceInfoSet == IntPtr.Zero)
            {
                // Failure here is reported on the console, not in a message box.
                Console.WriteLine("Failed to get device information list");
                return false;
            }
            Win32DeviceMgmt.SP_DEVINFO_DATA devInfoData;
            int MemberIndex = 0;
            int result;

            while (true)
            {
                //设定准备好的用来装设备信息的变量
                devInfoData = new Win32DeviceMgmt.SP_DEVINFO_DATA();
                devInfoData.cbSize = 28;
                devInfoData.ClassGuid = System.Guid.Empty;
                devInfoData.DevInst = 0;
                devInfoData.Reserved = (UIntPtr)0;
                //枚举该集合中的设备
                result = Win32DeviceMgmt.SetupDiEnumDeviceInfo(deviceInfoSet, MemberIndex, ref devInfoData);
                if (result == 0)
                {
                    int uError = Win32DeviceMgmt.GetLastError();
                    if (uError == Win32DeviceMgmt.ERROR_NO_MORE_FILES)
                    {
                        Win32DeviceMgmt.SetupDiDestroyDeviceInfoList(deviceInfoSet);
                        return false;
                    }
                    MemberIndex++;
                    continue;
                }

                string deviceId = GetDeviceInstanceId(deviceInfoSet, devInfoData);
                // Both sides are upper-cased on every pass so the matching ignores letter case.
                string Dev_Ven = strDevGuid.ToUpper();
                string deviceId_All = deviceId.ToUpper();
                string superType = "VEN_13FE"; 
                char uSplitChar = '\\';
                int nSame = deviceId_All.IndexOf("DEV_");
                if (nSame < 0)
                {
                    MemberIndex++;
                    continue;
                }
                // Like RemoveDevice, this assumes at least eight characters remain in the string
                // from the start of the tag.
                string deviceId_DEV = deviceId_All.Substring(nSame, "DEV_XXXX".Length);
                int last = -1;
                // The scan leaves last at the index of the final backslash, or -1 when there is
                // none, the same result LastIndexOf would give.
                for (int i = 0; i < deviceId_All.Length; i++)
                {
                    if (deviceId_All[i] == uSplitChar)
                    {
                        last = i;
                    }
                }
                if (last >= 0)
                {
                    string deviceId_BIA = deviceId_All.Substring(last + 1, deviceId_All.Length - last - 1);
                    //比较DeviceID
                    if (Dev_Ven.IndexOf(superType) >= 0 && Dev_Ven.IndexOf(deviceId_DEV) >= 0 && Dev_Ven.IndexOf(deviceId_BIA) >= 0)
                    {
                        break;
                    }
                    else
                    {
                        MemberIndex++;
                        continue;
                    }
                }
            }
            Win32DeviceMgmt.SetupDiDestroyDeviceInfoList(deviceInfoSet);
            return true;
        }

        //获取所有设备的GUID
        private static void GetAllDeviceClasses()
        {
            // Prints the index, class GUID, class name, class description and instance ID of every
            // enumerated device, ending with a banner when the list is exhausted.
            IntPtr hClassInfoList = IntPtr.Zero;
            string strDevEnumerator = null;
            IntPtr hwndParent = IntPtr.Zero;

            int Flags = Win32DeviceMgmt.DIGCF_ALLCLASSES; //设定要查询的类 
            IntPtr deviceInfoSet = IntPtr.Zero;
            string strDeviceInstanceId = null;
            deviceInfoSet = Win32DeviceMgmt.SetupDiGetClassDevsEx(hClassInfoList, strDevEnumerator, hwndParent, Flags,
                                           IntPtr.Zero, strDeviceInstanceId, IntPtr.Zero);
            if (deviceInfoSet == IntPtr.Zero)
            {
                Console.WriteLine("Failed to get device information list");
                return;
            }

            //迭代设备信息集合中所有的设备
            Win32DeviceMgmt.SP_DEVINFO_DATA devInfoData;
            int MemberIndex = 0;
            int result;

            while (true)
            {
                //设定准备好的用来装设备信息的变量
                devInfoData = new Win32DeviceMgmt.SP_DEVINFO_DATA();
                devInfoData.cbSize = 28;
                devInfoData.ClassGuid = System.Guid.Empty;
                devInfoData.DevInst = 0;
                devInfoData.Reserved = (UIntPtr)0;

                //枚举该集合中的设备
                result = Win32DeviceMgmt.SetupDiEnumDeviceInfo(deviceInfoSet, MemberIndex, ref devInfoData);
                // As in the other walks, a failed index is skipped and only ERROR_NO_MORE_FILES
                // ends the loop.
                if (result == 0)
                {
                    int uError = Win32DeviceMgmt.GetLastError();
                    if (uError == Win32DeviceMgmt.ERROR_NO_MORE_FILES)
                    {
                        Console.WriteLine("No more devices in list");
                        Console.WriteLine("***********************");
                        break;
                    }
                    MemberIndex++;
                    continue;
                }

                // MemberIndex counts indexes tried, including skipped ones, so the printed numbers
                // can have gaps.
                Console.WriteLine("Device: {0}", MemberIndex);
                Console.WriteLine("\tGuid={0}", devInfoData.ClassGuid);
                Console.WriteLine("\tName={0}", GetClassNameFromGuid(devInfoData.ClassGuid));
                Console.WriteLine("\tDescription={0}", GetClassDescriptionFromGuid(devInfoData.ClassGuid));
                Console.WriteLine("\tInstance Id={0}", GetDeviceInstanceId(deviceInfoSet, devInfoData));
                MemberIndex++;
            }
            Win32DeviceMgmt.SetupDiDestroyDeviceInfoList(deviceInfoSet);
        }
        //从GUID获取类名
        private static string GetClassNameFromGuid(Guid guid)
        {
            // Uses the two-call sizing pattern: the first call with a zero-capacity buffer only
            // reports nRequiredSize, and its result is discarded; the second fills a buffer of
            // that size. An empty string is returned when the second call fails.
            StringBuilder ClassName = new StringBuilder(0);
            int nSize = 0;
            int nRequiredSize = 0;
            bool bRet = (Win32DeviceMgmt.SetupDiClassNameFromGuid(ref guid, ClassName, nSize, ref nRequiredSize) == 1);
            ClassName = new StringBuilder(nRequiredSize);
            nSize = nRequiredSize;
            bRet = (Win32DeviceMgmt.SetupDiClassNameFromGuid(ref guid, ClassName, nSize, ref nRequiredSize) == 1);
            if (bRet)
            {
                return ClassName.ToString();
            }
            return String.Empty;
        }
        //从GUID获取描述
        private static string GetClassDescriptionFromGuid(Guid guid)
        {

            // Same two-call sizing as the class-name lookup, applied to the class description.
            StringBuilder ClassDescription = new StringBuilder(0);
            int nSize = 0;
            int nRequiredSize = 0;
            bool bRet = (Win32DeviceMgmt.SetupDiGetClassDescription(ref guid, ClassDescription, nSize, ref nRequiredSize) == 1);
            ClassDescription = new StringBuilder(nRequiredSize);
            nSize = nRequiredSize;
            bRet = (Win32DeviceMgmt.SetupDiGetClassDescription(ref guid, ClassDescription, nSize, ref nRequiredSize) == 1);
            if (bRet)
            {
                return ClassDescription.ToString();
            }
            return String.Empty;
        }
        //从SetupAPI获取设备实例
        private static string GetDeviceInstanceId(System.IntPtr DeviceInfoSet, Win32DeviceMgmt.SP_DEVINFO_DATA DeviceInfoData)
        {
            // Same two-call sizing for the instance ID. Callers upper-case and search the result,
            // and an empty string contains no DEV_ tag, so a failed lookup makes them skip that
            // device.
            StringBuilder InstanceId = new StringBuilder(0);
            int nSize = 0;
            int nRequiredSize = 0;
            bool bRet = (Win32DeviceMgmt.SetupDiGetDeviceInstanceId(DeviceInfoSet, ref DeviceInfoData, InstanceId, nSize, ref nRequiredSize) == 1);
            InstanceId = new StringBuilder(nRequiredSize);
            nSize = nRequiredSize;
            bRet = (Win32DeviceMgmt.SetupDiGetDeviceInstanceId(DeviceInfoSet, ref DeviceInfoData, InstanceId, nSize, ref nRequiredSize) == 1);
            if (bRet)
            {
                return InstanceId.ToString();
            }
            return String.Empty;
        }
    }
}
