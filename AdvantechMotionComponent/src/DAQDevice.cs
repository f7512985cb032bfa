/*
 * Wraps a device handle from the Advantech.Motion driver API as a Windows Forms component,
 * exposing digital I/O, analog input and output, calibration, channel properties and map or ENI
 * file loading as thin calls that hand back the driver's status code. The DeviceType setter turns
 * a name string into a numeric device-type code and a board ID. Open combines those two into the
 * device number and stores the handle the driver returns, and the I/O and property members then
 * pass that shared Handle to the driver. Feature and configuration properties read or write single
 * 32-bit driver properties by numeric ID, caching each value in a private field. A nested string
 * converter fills the designer's DeviceType drop-down from the driver's list of available devices,
 * and a separate ListView subclass turns on double buffering.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Motion;
using System.Management;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Gives the component its toolbox icon from the embedded bitmap resource named here.
    /// </summary>
    [ToolboxBitmap(typeof(DAQDevice), "Resources.DAQDevice.bmp")]
    public class DAQDevice : Device
    {
        /// <summary>
        /// Backing fields for the feature and configuration properties below; each getter and
        /// setter passes its field by ref to the driver call, so the field holds the last value
        /// read from or written to the device.
        /// </summary>
        private UInt32 m_FTDiMaxChan;
        private UInt32 m_FTDoMaxChan;
        private UInt32 m_FtAiRangeMap;
        private UInt32 m_FtAoRangeMap;
        private UInt32 m_FtAiMaxSingleChan;
        private UInt32 m_FtAiMaxDiffChan;
        private UInt32 m_FtAiResolution;
        private UInt32 m_FtAoMaxChan;
        private UInt32 m_FtAoResolution;
        private UInt32 m_CfgAiChanType;
        private UInt32 m_CfgAiRanges;
        private UInt32 m_CfgAoRanges_C0;
        private UInt32 m_CfgAoRanges_C1;
        private UInt32 m_CfgAoRanges_C2;
        private UInt32 m_CfgAoRanges_C3;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components ;
        /// <summary>
        /// Holds the last string assigned to DeviceType, as given, hyphens and parentheses
        /// included; it starts as "PCI-1265", which the setter would turn into type code 40, the
        /// same code the constructors set.
        /// </summary>
        private string defaultTypeName = "PCI-1265";
        /// <summary>
        /// Sets usDeviceType to 40 so that an instance whose DeviceType is never assigned still
        /// opens as the type the setter maps "PCI1265" to.
        /// </summary>
        public DAQDevice()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            this.usDeviceType = 40;
        }
        /// <summary>
        /// Designer constructor: registers the component in the container so it is disposed with
        /// it, then applies the same default type code as the parameterless constructor.
        /// </summary>
        public DAQDevice(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            //
            // Required by the Windows Form Designer
            //
            InitializeComponent();
            this.usDeviceType = 40;
        }


        /// <summary> 获取操作系统是64位或者32位
        /// 
        /// </summary>
        public static string Distinguish64or32System()
        {
            try
            {
                // Stays empty when the query yields no processor rows, so callers see the same
                // result as on failure.
                string addressWidth = string.Empty;
                ConnectionOptions mConnection = new ConnectionOptions();
                // Connects to the local machine's default WMI namespace with default connection
                // options.
                ManagementScope mScope = new ManagementScope("\\\\localhost", mConnection);
                ObjectQuery mQuery = new ObjectQuery("select AddressWidth from Win32_Processor");
                ManagementObjectSearcher mSearcher = new ManagementObjectSearcher(mScope, mQuery);
                ManagementObjectCollection mObjectCollection = mSearcher.Get();
                foreach (ManagementObject mObject in mObjectCollection)
                {
                    addressWidth = mObject["AddressWidth"].ToString();
                }

                // Any exception, from connecting, querying or a missing AddressWidth value, is
                // caught below and also yields an empty string.
                return addressWidth;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        #region properties
        /// <summary>
        /// The designer compares the current value with DefaultValue to decide whether to serialize
        /// it; TypeConverter supplies the drop-down list of names from DeviceTypes.
        /// </summary>
        [Category("System")]
        [Description("Configures the device type for this motion device.")]
        [DefaultValue("PCI1265")]
        [TypeConverter(typeof(DeviceTypes))]
        public string DeviceType
        {
            get
            {
                // A non-zero Handle means Open has succeeded, and then the stored name is returned
                // in the same normalized form the setter matches on.
                if (this.Handle != IntPtr.Zero)
                {
                    // Only the first hyphen is removed, and the result is written back into
                    // defaultTypeName, so reading the property also rewrites the stored name:
                    // "PCI-1245(B2)" becomes "PCI1245" after both steps.
                    int i_IndexOne = this.defaultTypeName.IndexOf("-");
                    if (i_IndexOne != -1)
                    {
                        this.defaultTypeName = this.defaultTypeName.Remove(i_IndexOne, 1);
                    }
                    int i_IndexTwo = this.defaultTypeName.IndexOf("(");
                    int i_IndexThree = this.defaultTypeName.IndexOf(")");
                    // The span removed runs from the first "(" through the first ")", brackets
                    // included.
                    if (i_IndexTwo != -1 && i_IndexThree != -1)
                    {
                        this.defaultTypeName = this.defaultTypeName.Remove(i_IndexTwo, i_IndexThree - i_IndexTwo + 1);
                    }
                    return this.defaultTypeName;
                }
                else
                {
                    // Before Open, the name is derived from the numeric type code instead;
                    // Enum.ToString gives the member name, or the number's digits when no
                    // DevTypeID member has that value.
                    return ((DevTypeID)this.usDeviceType).ToString();
                }
            }
            set
            {
                
                // The raw value is kept unchanged for the getter; only the local copy below is
                // normalized for matching.
                this.defaultTypeName = value;
                if (this.defaultTypeName == null)
                {
                    // A null name resets to the default type code 40 and leaves the board ID
                    // untouched.
                    this.usDeviceType = 40;
                    return;
                }
                string deviceName = this.defaultTypeName;
                // Removes only the first hyphen, so "PCI-1274-12AE" becomes "PCI1274-12AE", which
                // is why the switch also lists the hyphenated PCI1274 spellings.
                int index1 = deviceName.IndexOf("-");
                if (index1 != -1)
                {
                    deviceName = deviceName.Remove(index1, 1);
                }
                int index2 = deviceName.IndexOf("(");
                int index3 = deviceName.IndexOf(")");
                if (index2 != -1 && index3 != -1)
                {
                    // n is the length of the bracketed part including both brackets; the board ID
                    // is read from the characters after the first one inside the brackets. For
                    // "(B3)", n is 4 and the single character "3" gives board ID 3; for "(B12)", n
                    // is 5 and "12" gives 12; for "(B123)", n is 6 and "123" gives 123.
                    int n = deviceName.Substring(index2, index3 - index2 + 1).Length;
                    if (n == 4)
                    {
                        // Convert.ToInt32 throws FormatException when the selected characters are
                        // not a number, so the exception leaves the setter before usDeviceType is
                        // changed.
                        this.m_BoardID = (UInt32)System.Convert.ToInt32(deviceName.Substring(index2 + 2, 1));
                    }
                    else if(n == 5)
                    {
                        this.m_BoardID = (UInt32)System.Convert.ToInt32(deviceName.Substring(index2 + 2, 2));
                    }
                    else if(n == 6)
                    {
                        this.m_BoardID = (UInt32)System.Convert.ToInt32(deviceName.Substring(index2 + 2, 3));
                    }
                    
                    // Matching is exact and case-sensitive on the stripped name, so spaces or
                    // other spellings fall through to the default branch.
                    deviceName = deviceName.Remove(index2, index3 - index2 + 1);
                }
                // Maps each recognized name to the numeric type code that Open packs into the
                // device number; some codes are shared by more than one name, and the VMCard_ and
                // V_ spellings map to the same code.
                switch(deviceName)
                {
                    case "PCI1202":
                        this.usDeviceType = 34;
                        break;
                    case "PCI1220":
                        this.usDeviceType = 37;
                        break;
                    case "PCI1240":
                        this.usDeviceType = 32;
                        break;
                    case "PCI1244":
                        this.usDeviceType = 38;
                        break;
                    case "PCI1245":
                        this.usDeviceType = 39;
                        break;
                    case "PCI1265":
                        this.usDeviceType = 40;
                        break;
                    case "PCI1245E":
                        this.usDeviceType = 41;
                        break;
                    case "PCI1245V":
                        this.usDeviceType = 44;
                        break;
                    case "PCIE1245":
                        this.usDeviceType = 39;
                        break;
                    case "PCIE1245E":
                        this.usDeviceType = 65;
                        break;
                    case "PCIE1245V":
                        this.usDeviceType = 66;
                        break;
                    case "PCM3202":
                        this.usDeviceType = 36;
                        break;
                    case "PCM3240":
                        this.usDeviceType = 33;
                        break;
                    case "AMAX2240":
                        this.usDeviceType = 65;
                        break;
                    case "AMAX2710":
                        this.usDeviceType = 66;
                        break;
                    case "AMAX2730":
                        this.usDeviceType = 68;
                        break;
                    case "AMAX2752":
                        this.usDeviceType = 70;
                        break;
                    case "AMAX2754":
                        this.usDeviceType = 67;
                        break;
                    case "AMAX2756":
                        this.usDeviceType = 69;
                        break;
                    case "PCI1285E":
                        this.usDeviceType = 43;
                        break;
                    case "PCI1285HT":
                        this.usDeviceType = 128;
                        break;
                    case "PCI1285":
                        this.usDeviceType = 42;
                        break;
                    case "PCI1245L":
                        this.usDeviceType = 45;
                        break;
                    case "PCI1245LIO":
                        this.usDeviceType = 51;
                        break;
                    case "PCI1245S":
                        this.usDeviceType = 46;
                        break;
                    case "PCI1285V":
                        this.usDeviceType = 47;
                        break;
                    case "VMCard_PCI1245":
                    case "V_PCI1245":
                        this.usDeviceType = 167;
                        break;
                    case "VMCard_PCI1245E":
                    case "V_PCI1245E":
                        this.usDeviceType = 169;
                        break;
                    case "VMCard_PCI1245V":
                    case "V_PCI1245V":
                        this.usDeviceType = 172;
                        break;
                    case "VMCard_PCI1245S":
                    case "V_PCI1245S":
                        this.usDeviceType = 174;
                        break;
                    case "VMCard_PCI1245L":
                    case "V_PCI1245L":
                        this.usDeviceType = 173;
                        break;
                    case "VMCard_PCI1265":
                    case "V_PCI1265":
                        this.usDeviceType = 168;
                        break;
                    case "VMCard_PCI1285":
                    case "V_PCI1285":
                        this.usDeviceType = 170;
                        break;
                    case "VMCard_PCI1285E":
                    case "V_PCI1285E":
                        this.usDeviceType = 171;
                        break;
                    case "VMCard_PCI1285V":
                    case "V_PCI1285V":
                        this.usDeviceType = 175;
                        break;
                    case "MIC3245":
                        this.usDeviceType = 49;
                        break;
                    case "MIC3285":
                        this.usDeviceType = 48;
                        break;
                    case "PCI1245HP":
                        this.usDeviceType = 50;
                        break;
                    case "MVP3245":
                        this.usDeviceType = 209;
                        break;
                    case "MVP3245P":
                        this.usDeviceType = 210;
                        break;
                    case "PCI1274_12AE":
                    case "PCI1274-12AE":
                        this.usDeviceType = 129;
                        break;
                    case "PCI1274_16AE":
                    case "PCI1274-16AE":
                        this.usDeviceType = 130;
                        break;
                    case "PCI1203":
                        this.usDeviceType = 98;
                        break;
                    case "PCI1203L":
                        this.usDeviceType = 103;
                        break;
                    case "PCIE1203":
                        this.usDeviceType = 99;
                        break;
                    case "PCIE1203E":
                        this.usDeviceType = 100;
                        break;
                    case "PCIE1203V":
                        this.usDeviceType = 101;
                        break;
                    case "PCIE1203L":
                        this.usDeviceType = 102;
                        break;
                    default:
                        // Unrecognized names store UInt16.MaxValue; Open still builds a device
                        // number from it, using its low byte 0xFF.
                        this.usDeviceType = UInt16.MaxValue;
                        break;
                }
            }
        }

        /// <summary>
        /// Each feature getter asks the driver for one 32-bit property with buffer length
        /// sizeof(UInt32), which is 4; the driver's return code is not checked, so the getter
        /// returns whatever the backing field holds after the call.
        /// </summary>
        [Category("Features")]
        [Description("The maximum number of DI channels supported by this device")]
        public UInt32 FtDiMaxChan
        {
            get
            {
                // The property ID evaluates to 50; the following feature getters use 51 through 58
                // in the same form.
                uint iStart = 0 * 1000 + 50;
                uint length = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, iStart, ref m_FTDiMaxChan, ref length);
                return this.m_FTDiMaxChan;
            }
        }

        [Category("Features")]
        [Description("The maximum number of DO channels supported by this device")]
        public UInt32 FtDoMaxChan
        {
            get
            {
                uint iStart = 0 * 1000 + 51;
                uint length = sizeof(UInt32);
                // Reads property 51 into m_FTDoMaxChan by ref and returns that field.
                Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, iStart, ref m_FTDoMaxChan, ref length);
                return this.m_FTDoMaxChan;
            }
        }


        [Category("Features")]
        [Description("The AI range supported by this device")]
        public UInt32 FtAiRangeMap
        {
            get
            {
                uint iStart = 0 * 1000 + 52;
                uint length = sizeof(UInt32);
                // Reads property 52; the value is returned as a raw 32-bit number with no decoding
                // here.
                Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, iStart, ref m_FtAiRangeMap, ref length);
                return this.m_FtAiRangeMap;
            }
        }


        [Category("Features")]
        [Description("The AO range supported by this device")]
        public UInt32 FtAoRangeMap
        {
            get
            {
                uint iStart = 0 * 1000 + 53;
                uint length = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, iStart, ref m_FtAoRangeMap, ref length);
                return this.m_FtAoRangeMap;
            }
        }

        [Category("Features")]
        [Description("The maximum single-ended AI channel number of this device.")]
        public UInt32 FtAiMaxSingleChan
        {
            get
            {
                uint iStart = 0 * 1000 + 54;
                uint length = sizeof(UInt32);
                // The single-ended and differential AI channel counts are separate driver
                // properties, 54 and 55.
                Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, iStart, ref m_FtAiMaxSingleChan, ref length);
                return this.m_FtAiMaxSingleChan;
            }
        }

        [Category("Features")]
        [Description("The maximum differential AI channel number of this device.")]
        public UInt32 FtAiMaxDiffChan
        {
            get
            {
                uint iStart = 0 * 1000 + 55;
                uint length = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, iStart, ref m_FtAiMaxDiffChan, ref length);
                return this.m_FtAiMaxDiffChan;
            }
        }

        [Category("Features")]
        [Description("The AI resolution in bit of this device.")]
        public UInt32 FtAiResolution
        {
            get
            {
                uint iStart = 0 * 1000 + 56;
                uint length = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, iStart, ref m_FtAiResolution, ref length);
                return this.m_FtAiResolution;
            }
        }

        [Category("Features")]
        [Description("The maximum number of AO channels supported by this device")]
        public UInt32 FtAoMaxChan
        {
            get
            {
                uint iStart = 0 * 1000 + 57;
                uint length = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, iStart, ref m_FtAoMaxChan, ref length);
                return this.m_FtAoMaxChan;
            }
        }

        [Category("Features")]
        [Description("The AO resolution in bit of this device.")]
        public UInt32 FtAoResolution
        {
            get
            {
                uint iStart = 0 * 1000 + 58;
                uint length = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, iStart, ref m_FtAoResolution, ref length);
                return this.m_FtAoResolution;
            }
        }

        /// <summary>
        /// Configuration properties use IDs 251, 252 and 254 through 257; unlike the feature
        /// properties they also have setters that write the value back to the device.
        /// </summary>
        [Category("Configuration")]
        [Description("Sets the AI Channel type for this device.")]
        public UInt32 CfgAiChanType
        {
            get
            {
                uint iStart = 0 * 1000 + 251;
                uint length = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, iStart, ref m_CfgAiChanType, ref length);
                return m_CfgAiChanType;
            }
            set
            {
                // The value is stored in the field first because mAcm_SetProperty takes it by ref;
                // the setter ignores the driver's return code, so a later get is the way to see
                // what the device accepted.
                this.m_CfgAiChanType = value;
                uint iStart = 0 * 1000 + 251;
                uint iLength = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, iStart, ref m_CfgAiChanType, iLength);
            }
        }


        /// <summary>
        /// Reads or writes property 252 through m_CfgAiRanges, following the same store-then-write
        /// order as CfgAiChanType.
        /// </summary>
        [Category("Configuration")]
        [Description("Sets the AI ranges for this device.")]
        public UInt32 CfgAiRanges
        {
            get
            {
                uint iStart = 0 * 1000 + 252;
                uint length = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, iStart, ref m_CfgAiRanges, ref length);
                return this.m_CfgAiRanges;
            }
            set
            {
                m_CfgAiRanges = value;
                uint iStart = 0 * 1000 + 252;
                uint iLength = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, iStart, ref m_CfgAiRanges, iLength);
            }
        }

        /// <summary>
        /// The four AO range properties differ only in ID, 254 to 257, one per suffix C0 to C3.
        /// </summary>
        [Category("Configuration")]
        [Description("Sets the AO ranges for this device.")]
        public UInt32 CfgAoRanges_C0
        {
            get
            {
                uint iStart = 0 * 1000 + 254;
                uint length = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, iStart, ref m_CfgAoRanges_C0, ref length);
                return this.m_CfgAoRanges_C0;
            }
            set
            {
                m_CfgAoRanges_C0 = value;
                uint iStart = 0 * 1000 + 254;
                uint iLength = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, iStart, ref m_CfgAoRanges_C0, iLength);
            }
        }

        [Category("Configuration")]
        [Description("Sets the AO ranges for this device.")]
        public UInt32 CfgAoRanges_C1
        {
            get
            {
                uint iStart = 0 * 1000 + 255;
                uint length = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, iStart, ref m_CfgAoRanges_C1, ref length);
                return this.m_CfgAoRanges_C1;
            }
            set
            {
                m_CfgAoRanges_C1 = value;
                uint iStart = 0 * 1000 + 255;
                uint iLength = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, iStart, ref m_CfgAoRanges_C1, iLength);
            }
        }

        [Category("Configuration")]
        [Description("Sets the AO ranges for this device.")]
        public UInt32 CfgAoRanges_C2
        {
            get
            {
                uint iStart = 0 * 1000 + 256;
                uint length = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, iStart, ref m_CfgAoRanges_C2, ref length);
                return this.m_CfgAoRanges_C2;
            }
            set
            {
                m_CfgAoRanges_C2 = value;
                uint iStart = 0 * 1000 + 256;
                uint iLength = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, iStart, ref m_CfgAoRanges_C2, iLength);
            }
        }

        [Category("Configuration")]
        [Description("Sets the AO ranges for this device.")]
        public UInt32 CfgAoRanges_C3
        {
            get
            {
                uint iStart = 0 * 1000 + 257;
                uint length = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, iStart, ref m_CfgAoRanges_C3, ref length);
                return this.m_CfgAoRanges_C3;
            }
            set
            {
                m_CfgAoRanges_C3 = value;
                uint iStart = 0 * 1000 + 257;
                uint iLength = sizeof(UInt32);
                Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, iStart, ref m_CfgAoRanges_C3, iLength);
            }
        }

        /// <summary>
        /// Property-grid converter for DeviceType: it offers a drop-down of device names while
        /// still allowing free text, since GetStandardValuesExclusive returns false.
        /// </summary>
        public class DeviceTypes : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
            /// <summary>
            /// Builds the list afresh each time the drop-down opens, by asking the driver for up to
            /// 100 available devices.
            /// </summary>
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                DEV_LIST[] ptDevList = new DEV_LIST[100];
                UInt32 pnDevCount = 0;
                List<string> devType = new List<string>();
                string m_OS = DAQDevice.Distinguish64or32System();
                // When the WMI check reports a 64-bit address width, an empty list is returned
                // without calling the driver; an empty string from a failed check does not count
                // as 64.
                if(m_OS == "64")
                {
                    return new TypeConverter.StandardValuesCollection(devType);
                }

                // The array size and the limit of 100 passed here agree; pnDevCount receives how
                // many entries the driver filled.
                int result = Advantech.Motion.Motion.mAcm_GetAvailableDevs(ptDevList, 100, ref pnDevCount);
                string strInsertItem = "";
                // On any non-zero result the list stays empty rather than raising an error.
                if (result == 0x00)//成功
                {
                    for (int i = 0; i < pnDevCount; i++)
                    {
                        strInsertItem = ptDevList[i].DeviceName;
                        // Normalizes each name the way the DeviceType setter expects: drop the
                        // first hyphen, then strip every space, so "PCI-1245 E" becomes
                        // "PCI1245E".
                        int m_IndexFir = strInsertItem.IndexOf("-");
                        if (m_IndexFir != -1)
                        {
                            strInsertItem = strInsertItem.Remove(m_IndexFir, 1);
                            strInsertItem = strInsertItem.Trim();
                        }
                        strInsertItem = strInsertItem.Replace(" ", "");
                        devType.Add(strInsertItem);
                        strInsertItem = "";
                    }
                }
                
                return new TypeConverter.StandardValuesCollection(devType);
            }

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return false;
            }
        }
        #endregion
        #region methods
        /// <summary>
        /// Must be called before any other device call, because it fills Handle, which the property
        /// and I/O members and the DeviceType getter depend on.
        /// </summary>
        public override uint Open()
        {
            // The low byte of the type code goes into bits 24 to 31 and the board ID is shifted
            // left by 12 bits; for type 40 (0x28) and board 3 this gives 0x28000000 + 0x3000 =
            // 0x28003000.
            DeviceNumber = (UInt32)((uint)((uint)(usDeviceType & 0xff) << 24) + (UInt32)(BoardID << 12));
            // Returns the driver's status code; Handle is written by ref by mAcm_DevOpen.
            return Advantech.Motion.Motion.mAcm_DevOpen(this.DeviceNumber, ref this.Handle);
        }
        #endregion

        #region Access Digital Input/Output
        /// <summary>
        /// Reads one DI channel; like the other single-channel calls it just forwards to the driver
        /// with the current Handle and returns its status code.
        /// </summary>
        public UInt32 DiGetBit(UInt16 DiChannel, ref Byte BitData)
        {
            return Advantech.Motion.Motion.mAcm_DaqDiGetBit(this.Handle, DiChannel, ref BitData);
        }

        // Read digital input  port
        public UInt32 DiGetByte(UInt16 DiPort, ref Byte ByteData)
        {
            return Advantech.Motion.Motion.mAcm_DaqDiGetByte(this.Handle, DiPort, ref ByteData);
        }

        // Read multiple bytes of on the digital input port
        public UInt32 DiGetBytes(UInt16 NumPort, UInt16 StartPort, byte[] ByteDataArray)
        {
            // Reads NumPort consecutive ports starting at StartPort, storing port StartPort + i in
            // ByteDataArray[i]; the array needs at least NumPort elements or indexing throws
            // IndexOutOfRangeException.
            UInt32 result;
            for (UInt16 i = 0; i < NumPort; i++)
            {
                result = Advantech.Motion.Motion.mAcm_DaqDiGetByte(this.Handle, (UInt16)(StartPort + i), ref ByteDataArray[i]);
                // Stops at the first non-zero driver code and returns it; bytes read before that
                // point are already in the array, later ones are left untouched.
                if (result != 0)
                {
                    return result;
                }
            }

            // Zero is returned both when every port succeeded and when NumPort is 0, in which case
            // no driver call is made.
            return 0;
        }

        // Set single digital output channel
        public UInt32 DoSetBit(UInt16 DoChannel, Byte BitData)
        {
            return Advantech.Motion.Motion.mAcm_DaqDoSetBit(this.Handle, DoChannel, BitData);
        }

        // Set entire  byte on a digital output port
        public UInt32 DoSetByte(UInt16 DoPort, Byte ByteData)
        {
            return Advantech.Motion.Motion.mAcm_DaqDoSetByte(this.Handle, DoPort, ByteData);
        }

        // Set multiple bytes of  digital output port
        public UInt32 DoSetBytes(UInt16 NumPort, UInt16 StartPort, byte[] ByteDataArray)
        {
            // Writes ByteDataArray[i] to port StartPort + i for NumPort ports, in ascending port
            // order.
            UInt32 result;
            for (UInt16 i = 0; i < NumPort; i++)
            {
                result = Advantech.Motion.Motion.mAcm_DaqDoSetByte(this.Handle, (UInt16)(StartPort + i), ByteDataArray[i]);
                if (result != 0)
                {
                    // A failure part way leaves the earlier ports already written; the loop does
                    // not undo them.
                    return result;
                }
            }

            return 0;
        }


        // Read single digital output channel value
        public UInt32 DoGetBit(UInt16 DoChannel, ref Byte BitData)
        {
            return Advantech.Motion.Motion.mAcm_DaqDoGetBit(this.Handle, DoChannel, ref BitData);
        }

        // Read  output digital port value
        public UInt32 DoGetByte(UInt16 DoPort, ref Byte ByteData)
        {
            return Advantech.Motion.Motion.mAcm_DaqDoGetByte(this.Handle, DoPort, ref ByteData);
        }

        //Read multiple bytes of the output digital port
        public UInt32 DoGetBytes(UInt16 NumPort, UInt16 StartPort, byte[] ByteDataArray)
        {
            // Reads back the current state of NumPort output ports with the same
            // stop-at-first-error rule as DiGetBytes.
            UInt32 result;
            for (UInt16 i = 0; i < NumPort; i++)
            {
                // The port number is cast to UInt16, so StartPort + i past 65535 wraps around to
                // low port numbers.
                result = Advantech.Motion.Motion.mAcm_DaqDoGetByte(this.Handle, (UInt16)(StartPort + i), ref ByteDataArray[i]);
                if (result != 0)
                {
                    return result;
                }
            }

            return 0;
        }
        #endregion


        #region Access Analog Input
        // 获取通道的raw data
        public UInt32 AiGetRawData(UInt16 AiChannel, ref UInt16 AiData)
        {
            // Returns the unscaled reading; AiGetVoltData and AiGetCurrData below ask the driver
            // for the same channel in volts or current units instead.
            return Advantech.Motion.Motion.mAcm_DaqAiGetRawData(this.Handle, AiChannel, ref AiData);
        }
        // 获取通道的电压数值
        public UInt32 AiGetVoltData(UInt16 AiChannel, ref float AiData)
        {
            return Advantech.Motion.Motion.mAcm_DaqAiGetVoltData(this.Handle, AiChannel, ref AiData);
        }
        // 获取通道的电流数值
        public UInt32 AiGetCurrData(UInt16 AiChannel, ref float AiData)
        {
            return Advantech.Motion.Motion.mAcm_DaqAiGetCurrData(this.Handle, AiChannel, ref AiData);
        }
        #endregion

        // 获取通道的属性
        public uint GetChannelProperty(uint ChannelID, uint PropertyID, ref double Value)
        {
            // Channel and property IDs are passed straight through as numbers; the value travels
            // as a double in both directions.
            return Advantech.Motion.Motion.mAcm_GetChannelProperty(this.Handle, ChannelID, PropertyID, ref Value);
        }

        // 设置通道属性
        public uint SetChannelProperty(uint ChannelID, uint PropertyID, double Value)
        {
            return Advantech.Motion.Motion.mAcm_SetChannelProperty(this.Handle, ChannelID, PropertyID, Value);
        }

        // 获取IO连接点的状态
        public uint GetIOLinkStatus(ref uint IOLinkStatus)
        {
            // Fills IOLinkStatus by ref with the driver's link status word and returns the
            // driver's code.
            return Advantech.Motion.Motion.mAcm_DaqGetIOLinkStatus(Handle, ref IOLinkStatus);
        }

        // 加载AMAX.map文件
        public uint LoadMapFile(string FilePath)
        {
            // The path string is handed to the driver unchanged; any check that the file exists is
            // left to the driver.
            return Advantech.Motion.Motion.mAcm_DevLoadMapFile(this.Handle, FilePath);
        }

        // 上载变量信息
        public uint UpLoadMapInfo(ushort MapType, Advantech.Motion.DEV_IO_MAP_INFO[] MapInfoArray,ref uint ArrayLength)
        {
            // ArrayLength is passed by ref, so the driver can use it both as the array's capacity
            // and to report how many entries it filled.
            return Advantech.Motion.Motion.mAcm_DevUpLoadMapInfo(this.Handle,MapType,MapInfoArray,ref ArrayLength);
        }

        // 获取从站变量的长度
        public uint GetSlaveDataCnt(ushort RingNo, ushort SlaveID, byte DataType, ref uint DataCnt)
        {
            return Advantech.Motion.Motion.mAcm_DevGetSlaveDataCnt(Handle, RingNo, SlaveID, DataType, ref DataCnt);
        }

        // 对AI通道进行Zero校准
        public uint AiZeroCalibration(ushort AiChannel)
        {
            // Zero and span calibration are separate driver calls taking only the channel.
            return Advantech.Motion.Motion.mAcm_DaqAiZeroCalibration(Handle, AiChannel);
        }

        // 对AI通道进行Span校准
        public uint AiSpanCalibration(ushort AiChannel)
        {
            return Advantech.Motion.Motion.mAcm_DaqAiSpanCalibration(Handle, AiChannel);
        }

        // 设置AO通道的raw data
        public uint AoSetRawData(UInt16 AoChannel, UInt16 AoData)
        {
            // Raw, voltage and current AO setters each write one channel; the matching getters
            // read the value back by ref.
            return Advantech.Motion.Motion.mAcm_DaqAoSetRawData(Handle, AoChannel, AoData);
        }

        // 获取AO通道的raw data
        public uint AoGetRawData(UInt16 AoChannel, ref UInt16 AoData)
        {
            return Advantech.Motion.Motion.mAcm_DaqAoGetRawData(Handle, AoChannel, ref AoData);
        }

        // 设置AO通道电压
        public uint AoSetVoltData(UInt16 AoChannel, float AoData)
        {
            return Advantech.Motion.Motion.mAcm_DaqAoSetVoltData(Handle, AoChannel, AoData);
        }

        // 获取AO通道电压
        public uint AoGetVoltData(UInt16 AoChannel, ref float AoData)
        {
            return Advantech.Motion.Motion.mAcm_DaqAoGetVoltData(Handle, AoChannel, ref AoData);
        }

        // 设置AO通道电流
        public uint AoSetCurrData(UInt16 AoChannel, float AoData)
        {
            return Advantech.Motion.Motion.mAcm_DaqAoSetCurrData(Handle, AoChannel, AoData);
        }

        // 获取AO通道电流
        public uint AoGetCurrData(UInt16 AoChannel, ref float AoData)
        {
            return Advantech.Motion.Motion.mAcm_DaqAoGetCurrData(Handle, AoChannel, ref AoData);
        }

        // 获取AI通道状态
        public uint AiGetChannelStatus(UInt16 AiChannel, ref UInt32 ChannelStatus)
        {
            // Returns the channel status word by ref; its bit meanings are the driver's.
            return Advantech.Motion.Motion.mAcm_DaqAiGetChannelStatus(Handle, AiChannel, ref ChannelStatus);
        }

        // 加载ENI文件
        public uint LoadENI(string FileName)
        {
            return Advantech.Motion.Motion.mAcm_LoadENI(Handle, FileName);
        }

        // 设置AO通道为补偿模式
        public uint AoSetCaliType(UInt16 AoChannel, UInt16 TrimType)
        {
            // AoSetCaliType, AoSetCaliValue and AoCaliDone are separate driver calls per channel,
            // and AoCaliDefault applies the default compensation value instead.
            return Advantech.Motion.Motion.mAcm_DaqAoSetCaliType(Handle, AoChannel, TrimType);
        }

        // 设置AO的输出补偿值
        public uint AoSetCaliValue(UInt16 AoChannel, UInt16 AoData)
        {
            return Advantech.Motion.Motion.mAcm_DaqAoSetCaliValue(Handle, AoChannel, AoData);
        }

        // 结束AO补偿模式
        public uint AoCaliDone(UInt16 AoChannel)
        {
            return Advantech.Motion.Motion.mAcm_DaqAoCaliDone(Handle, AoChannel);
        }

        // 使用AO缺省的补偿值
        public uint AoCaliDefault(UInt16 AoChannel)
        {
            return Advantech.Motion.Motion.mAcm_DaqAoCaliDefault(Handle, AoChannel);
        }

        // 获取多通道的属性
        public uint GetMultiChannelProperty(uint PropertyID, uint StartChannelID, uint ChannelCount, double[] ValueArray)
        {
            // ValueArray is passed to the driver for ChannelCount channels starting at
            // StartChannelID, so it should hold at least ChannelCount entries.
            return Advantech.Motion.Motion.mAcm_GetMultiChannelProperty(Handle, PropertyID, StartChannelID, ChannelCount, ValueArray);
        }

        // 设置多通道的属性
        public uint SetMultiChannelProperty(uint PropertyID, uint StartChannelID, uint ChannelCount, double[] ValueArray)
        {
            return Advantech.Motion.Motion.mAcm_SetMultiChannelProperty(Handle, PropertyID, StartChannelID, ChannelCount, ValueArray);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the device handle is not closed by
            // this method, and base.Dispose runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();

            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases; both constructors call it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }

    /// <summary>
    /// ListView that paints through an off-screen buffer so redraws do not flicker.
    /// </summary>
    class CustomListView : ListView
    {
        public CustomListView()
        {
            // AllPaintingInWmPaint and the double-buffer flags are set together, and UpdateStyles
            // applies them to the already created control.
            SetStyle(ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();
        }

    }

}
