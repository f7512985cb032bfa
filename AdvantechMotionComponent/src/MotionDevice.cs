using System;
using System.Text;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Advantech.Motion;
using System.Threading;
using System.Management;
using AdvMotDrv = Advantech.Motion.Motion;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// MotionDevice inherits Device.It exposes some interfaces to use the devices,all of these devices must be mainboard insert card and medium.
    /// </summary>
    [ToolboxBitmap(typeof(MotionDevice), "Resources.MotionDevice.bmp")]
    public class MotionDevice : Device
    {
      

        // cmd 0
        private uint m_IpoTypeMap;
        // cmd 6
        private uint m_MDAQTypeMap;
        // cmd 7
        private uint m_MDAQTrigMap;
        // cmd 8
        private uint m_MDAQMaxChan;
        // cmd 9
        private uint m_MDAQMaxBufCount;
        // cmd 10
        private uint m_LTCBufMaxCount;
        // cmd 1
        private uint m_AxesCount;
        // cmd 215
        private uint m_DevBelongsTo;
        // cmd 216
        private uint m_MasterDevNum;
        // cmd 220
        private uint m_EmgLogic;
        // cmd 12
        private uint m_EmgMap = 0;
        // cmd 222
        private uint m_EmgFilterTime;
        // cmd 223
        private uint m_MultiCmpAxisEnable;
        // cmd 224
        private uint m_MultiCmpOutChannel;
        // cmd 225
        private uint m_MultiCmpPulseLogic = 1;
        // cmd 226
        private uint m_MultiCmpPulseWidth = 100;
        // cmd 266
        private uint m_MultiTrigPulseMode;
        // cmd 269
        private uint m_MultiTrigAutoEmptyEn;
        private uint m_PulseInMap = 0;
        private uint m_PulseInModeMap = 0;

        /// <summary>
        /// Holds the name as last assigned through DeviceType. The getter shortens it in place
        /// while the handle is open.
        /// </summary>
        private string defaultTypeName = "PCI-1240";

        /// <summary>
        /// Created by a successful Open and set to null by Close.
        /// </summary>
        protected BackgroundWorker BackgroundWorker1;
        /// <summary>
        /// These tables are null until a successful Open and are rebuilt by each one.
        /// </summary>
        protected Axis[] OpenedAxes;
        protected internal List<Group> OpenedGp;
        protected SCARA OpenedScara;

        private System.ComponentModel.IContainer components;

        private uint[] m_slaveDevs = new uint[16];

        public MotionDevice()
        {
            InitializeComponent();
            usDeviceType = (ushort)DevTypeID.PCI1240;            
        }
        /// <summary>
        /// Adding the component to the container disposes it together with the designer's
        /// container.
        /// </summary>
        public MotionDevice(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();

            usDeviceType = (ushort)DevTypeID.PCI1240;            
        }        

        /// <summary>
        /// Initializes a new instance of the <see cref="MotionDevice"/> class.
        /// </summary>
        /// <param name="usDeviceTypeID">The device type ID.</param>
        public MotionDevice(ushort usDeviceTypeID)
            : base(usDeviceTypeID)
        {
        }

        public static string Distinguish64or32System()
        {            
            try
            {
                // The result is the AddressWidth of the last processor returned, as a string such
                // as "64" or "32".
                string objProcessorAddressWidth = string.Empty;

                ConnectionOptions objConnectionOptions = new ConnectionOptions();

                // Use a local machine 
                ManagementScope objManagementScope = new ManagementScope(@"\\localhost", objConnectionOptions);

                // Statement select 
                ObjectQuery objObjectQuery = new ObjectQuery("select AddressWidth from Win32_Processor");

                // Use reported status 
                ManagementObjectSearcher objMOS = new ManagementObjectSearcher(objManagementScope, objObjectQuery);
                ManagementObjectCollection objMOC = objMOS.Get();

                // Read content 
                foreach (ManagementObject objMO in objMOC)
                {
                    // A missing AddressWidth value throws here and ends in the catch, so the
                    // result is an empty string.
                    objProcessorAddressWidth = objMO["AddressWidth"].ToString();
                }

                return objProcessorAddressWidth;
            }
            catch (Exception)
            {
                // Any WMI failure gives an empty string; a machine that reports no processors
                // gives an empty string too.
                return string.Empty;
            }
        }
      
        /// <summary>
        /// Configures the device type for this motion device.
        /// </summary>
        [Description("Configures the device type for this motion device.")]
        [TypeConverter(typeof(DeviceTypes))]
        [DefaultValue("PCI1240")]
        [Category("System")]
        public string DeviceType
        {
            get
            {
                // With the handle open, the getter rewrites defaultTypeName in place, removing the
                // first hyphen and the first bracketed part, and returns that stored string. The
                // open-device checks in Open and the worker compare against this result.
                if (Handle != IntPtr.Zero)
                {
                    int index = defaultTypeName.IndexOf("-");
                    if (index != -1)
                    {
                        defaultTypeName = defaultTypeName.Remove(index, 1);
                    }
                    int firstStringFlag = defaultTypeName.IndexOf(@"(");
                    int secondStringFlag = defaultTypeName.IndexOf(@")");
                    if ((firstStringFlag != -1) && (secondStringFlag != -1))
                    {
                        defaultTypeName = defaultTypeName.Remove(firstStringFlag, secondStringFlag - firstStringFlag + 1);
                    }
                    return defaultTypeName;
                }
                else
                {
                    // While closed, the name comes from the enum member of usDeviceType. For the
                    // PCI1240 ID that is "PCI1240", which equals the DefaultValue, so the designer
                    // does not serialize the default.
                    return ((DevTypeID)usDeviceType).ToString();
                }
            }
            set
            {
                // The raw value is stored first, so a null assignment is kept as the name while
                // the type ID stays as it was.
                defaultTypeName = value;
                if (defaultTypeName == null)
                {
                    return;
                }
                // The name is normalized on a copy: the first hyphen and the first bracketed part
                // are removed, and the bracketed part is read as a board ID.
                string strTemp = defaultTypeName;
                int index = strTemp.IndexOf("-");
                if (index != -1)
                {
                    strTemp = strTemp.Remove(index, 1);
                }
                int firstStringFlag = strTemp.IndexOf(@"(");
                int secondStringFlag = strTemp.IndexOf(@")");
                if ((firstStringFlag != -1) && (secondStringFlag != -1))
                {
                    // subLength counts both brackets. The digits start two characters after the
                    // opening bracket, so one character between the bracket and the digits is
                    // skipped. For example, "PCI-1245(x7)" becomes "PCI1245(x7)". Its brackets are
                    // at 7 and 10, so subLength is 4, the one digit "7" at index 9 becomes board
                    // ID 7, and the name left is "PCI1245". Lengths 5 and 6 read two and three
                    // digits.
                    int subLength = strTemp.Substring(firstStringFlag, secondStringFlag - firstStringFlag + 1).Length;
                    if (subLength == 4)
                    {
                        // Convert.ToUInt32 throws FormatException if the characters read are not
                        // digits. A bracketed part of any other length leaves m_BoardID unchanged
                        // but is still removed.
                        m_BoardID = Convert.ToUInt32(strTemp.Substring(firstStringFlag + 2, 1));
                    }
                    else if (subLength == 5)
                    {
                        m_BoardID = Convert.ToUInt32(strTemp.Substring(firstStringFlag + 2, 2));
                    }
                    else if (subLength == 6)
                    {
                        m_BoardID = Convert.ToUInt32(strTemp.Substring(firstStringFlag + 2, 3));
                    }
                    strTemp = strTemp.Remove(firstStringFlag, secondStringFlag - firstStringFlag + 1);
                }
                // Matching is exact and case-sensitive. Any name not listed becomes
                // DevTypeID.UNDEFINED, which makes Open use the DeviceNumber already set instead of
                // building one.
                switch (strTemp)
                {
                    case "PCI1202":
                        usDeviceType = (ushort)DevTypeID.PCI1202;
                        break;
                    case "PCI1220":
                        usDeviceType = (ushort)DevTypeID.PCI1220;
                        break;
                    case "PCI1240":
                        usDeviceType = (ushort)DevTypeID.PCI1240;
                        break;
                    case "PCI1244":
                        usDeviceType = (ushort)DevTypeID.PCI1244;
                        break;
                    case "PCI1245":
                        usDeviceType = (ushort)DevTypeID.PCI1245;
                        break;
                    case "PCI1265":
                        usDeviceType = (ushort)DevTypeID.PCI1265;
                        break;
                    case "PCI1245E":
                        usDeviceType = (ushort)DevTypeID.PCI1245E;
                        break;
                    case "PCI1245V":
                        usDeviceType = (ushort)DevTypeID.PCI1245V;
                        break;
                    case "PCIE1245":
                        usDeviceType = (ushort)DevTypeID.PCIE1245;
                        break;
                    case "PCIE1245E":
                        usDeviceType = (ushort)DevTypeID.PCIE1245E;
                        break;
                    case "PCIE1245V":
                        usDeviceType = (ushort)DevTypeID.PCIE1245V;
                        break;
                    case "PCM3202":
                        usDeviceType = (ushort)DevTypeID.PCM3202;
                        break;
                    case "PCM3240":
                        usDeviceType = (ushort)DevTypeID.PCM3240;
                        break;
                    case "AMAX2240":
                        usDeviceType = (ushort)DevTypeID.AMAX2240;
                        break;
                    case "AMAX2710":
                        usDeviceType = (ushort)DevTypeID.AMAX2710;
                        break;
                    case "AMAX2730":
                        usDeviceType = (ushort)DevTypeID.AMAX2730;
                        break;
                    case "AMAX2752":
                        usDeviceType = (ushort)DevTypeID.AMAX2752;
                        break;
                    case "AMAX2754":
                        usDeviceType = (ushort)DevTypeID.AMAX2754;
                        break;
                    case "AMAX2756":
                        usDeviceType = (ushort)DevTypeID.AMAX2756;
                        break;
                    case "PCI1285E":
                        usDeviceType = (ushort)DevTypeID.PCI1285E;
                        break;
                    case "PCI1285HT":
                        usDeviceType = (ushort)DevTypeID.PCI1285HT;
                        break;
                    case "PCI1285":
                        usDeviceType = (ushort)DevTypeID.PCI1285;
                        break;
                    case "PCI1245L":
                        usDeviceType = (ushort)DevTypeID.PCI1245L;
                        break;
                    case "PCI1245LIO":
                        usDeviceType = (ushort)DevTypeID.PCI1245LIO;
                        break;
                    case "PCI1245S":
                        usDeviceType = (ushort)DevTypeID.PCI1245S;
                        break;
                    case "PCI1285V":
                        usDeviceType = (ushort)DevTypeID.PCI1285V;
                        break;
                    case "VMCard_PCI1245":
                    // Each virtual card is accepted under both its long and short prefix and maps
                    // to the same type ID.
                    case "V_PCI1245":
                        usDeviceType = (ushort)DevTypeID.V_PCI1245;
                        break;
                    case "VMCard_PCI1245E":
                    case "V_PCI1245E":
                        usDeviceType = (ushort)DevTypeID.V_PCI1245E;
                        break;
                    case "VMCard_PCI1245V":
                    case "V_PCI1245V":
                        usDeviceType = (ushort)DevTypeID.V_PCI1245V;
                        break;
                    case "VMCard_PCI1245S":
                    case "V_PCI1245S":
                        usDeviceType = (ushort)DevTypeID.V_PCI1245S;
                        break;
                    case "VMCard_PCI1245L":
                    case "V_PCI1245L":
                        usDeviceType = (ushort)DevTypeID.V_PCI1245L;
                        break;
                    case "VMCard_PCI1265":
                    case "V_PCI1265":
                        usDeviceType = (ushort)DevTypeID.V_PCI1265;
                        break;
                    case "VMCard_PCI1285":
                    case "V_PCI1285":
                        usDeviceType = (ushort)DevTypeID.V_PCI1285;
                        break;
                    case "VMCard_PCI1285E":
                    case "V_PCI1285E":
                        usDeviceType = (ushort)DevTypeID.V_PCI1285E;
                        break;
                    case "VMCard_PCI1285V":
                    case "V_PCI1285V":
                        usDeviceType = (ushort)DevTypeID.V_PCI1285V;
                        break;
                    case "MIC3245":
                        usDeviceType = (ushort)DevTypeID.MIC3245;
                        break;
                    case "MIC3285":
                        usDeviceType = (ushort)DevTypeID.MIC3285;
                        break;
                    case "PCI1245HP":
                        usDeviceType = (ushort)DevTypeID.PCI1245HP;
                        break;
                    case "MVP3245":
                        usDeviceType = (ushort)DevTypeID.MVP3245;
                        break;
                    case "MVP3245P":
                        usDeviceType = (ushort)DevTypeID.MVP3245P;
                        break;
                    case "PCI1274_12AE":
                    // Only the first hyphen is removed above, so "PCI-1274-12AE" arrives here as
                    // "PCI1274-12AE". Both spellings are listed for that reason.
                    case "PCI1274-12AE":                        
                        usDeviceType = (ushort)DevTypeID.PCI1274_12AE;
                        break;
                    case "PCI1274_16AE":
                    case "PCI1274-16AE":                        
                        usDeviceType = (ushort)DevTypeID.PCI1274_16AE;
                        break;
                    case "PCI1203":
                        usDeviceType = (ushort)DevTypeID.PCI1203;
                        break;
                    case "PCI1203L":
                        usDeviceType = (ushort)DevTypeID.PCI1203L;
                        break;
                    case "PCIE1203":
                        usDeviceType = (ushort)DevTypeID.PCIE1203;
                        break;
                    case "PCIE1203E":
                        usDeviceType = (ushort)DevTypeID.PCIE1203E;
                        break;
                    case "PCIE1203V":
                        usDeviceType = (ushort)DevTypeID.PCIE1203V;
                        break;
                    case "PCIE1203L":
                        usDeviceType = (ushort)DevTypeID.PCIE1203L;
                        break;
                    default:
                        usDeviceType = (ushort)DevTypeID.UNDEFINED;
                        break;
                }
            }

        }
        /// <summary>
        /// The interpolation features supported by this motion device.
        /// </summary>
        [Description("The interpolation features supported by this motion device.")]
        [Category("Features")]
        public uint IPOTypeMap
        {
            get
            {
                uint size;
                // With the handle open the value comes from the driver and is cached in the field.
                // While closed it comes from the per-type table below, so the designer can show
                // features without a card. Types not listed give 0.
                if (Handle != IntPtr.Zero)
                {
                    size = 4;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.FT_DevIpoSpt, ref m_IpoTypeMap, ref size);
                    return m_IpoTypeMap;
                }
                else
                {
                    switch (usDeviceType)
                    {
                        case (ushort)DevTypeID.PCI1240:
                            return 259;
                        case (ushort)DevTypeID.PCI1220:
                            return 257;
                        case (ushort)DevTypeID.PCI1244:
                            return 3;
                        case (ushort)DevTypeID.PCI1245:
                        case (ushort)DevTypeID.PCI1245HP:
                        case (ushort)DevTypeID.PCIE1245:
                        case (ushort)DevTypeID.V_PCI1245:
                        case (ushort)DevTypeID.MVP3245:
                        case (ushort)DevTypeID.MVP3245P:
                            return 17767687;
                        case (ushort)DevTypeID.PCI1265:
                        case (ushort)DevTypeID.V_PCI1265:
                            return 17767711;
                        case (ushort)DevTypeID.PCI1245E:
                        case (ushort)DevTypeID.PCI1245L:
                        case (ushort)DevTypeID.PCI1245LIO:
                        case (ushort)DevTypeID.PCIE1245E:
                        case (ushort)DevTypeID.PCIE1203L:
                        case (ushort)DevTypeID.PCI1203L:
                        case (ushort)DevTypeID.PCI1274_12AE:
                        case (ushort)DevTypeID.PCI1274_16AE:
                        case (ushort)DevTypeID.V_PCI1245E:
                        case (ushort)DevTypeID.V_PCI1245L:
                            return 16842753;
                        case (ushort)DevTypeID.PCI1245V:
                        case (ushort)DevTypeID.PCIE1245V:
                        case (ushort)DevTypeID.V_PCI1245V:
                            return 16843009;
                        case (ushort)DevTypeID.PCI1285E:
                        case (ushort)DevTypeID.PCI1285V:
                        case (ushort)DevTypeID.PCIE1203E:
                        case (ushort)DevTypeID.PCIE1203V:
                        case (ushort)DevTypeID.PCI1285HT:
                        case (ushort)DevTypeID.V_PCI1285E:
                        case (ushort)DevTypeID.V_PCI1285V:
                            return 16842753;
                        case (ushort)DevTypeID.PCI1285:
                        case (ushort)DevTypeID.MIC3285:
                        case (ushort)DevTypeID.MIC3245:
                        case (ushort)DevTypeID.PCI1203:
                        case (ushort)DevTypeID.PCIE1203:
                        case (ushort)DevTypeID.V_PCI1285:
                            return 4178386303;
                    }
                    return 0;
                }                
            }
        }
        /// <summary>
        /// The motion DAQ Type features supported by this motion device.
        /// </summary>
        [Description("The motion DAQ Type features supported by this motion device.")]
        [Category("Features")]
        public uint MDAQTypeMap
        {
            get
            {
                uint size;
                // Same pattern as IPOTypeMap: driver value when open, fixed table per type when
                // closed, 0 for types without support.
                if (Handle != IntPtr.Zero)
                {
                    size = 4;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.FT_DevMDaqTypeSpt, ref m_MDAQTypeMap, ref size);
                    return m_MDAQTypeMap;
                }
                else
                {
                    switch (usDeviceType)
                    {
                        case (ushort)DevTypeID.PCI1265:
                        case (ushort)DevTypeID.PCI1245E:
                        case (ushort)DevTypeID.PCI1245V:
                        case (ushort)DevTypeID.PCI1245:
                        case (ushort)DevTypeID.MIC3245:
                        case (ushort)DevTypeID.PCI1245HP:                        
                        case (ushort)DevTypeID.PCIE1245:
                        case (ushort)DevTypeID.PCIE1245E:
                        case (ushort)DevTypeID.PCIE1245V:
                        case (ushort)DevTypeID.PCI1203L:
                        case (ushort)DevTypeID.PCI1203:
                        case (ushort)DevTypeID.PCIE1203:
                        case (ushort)DevTypeID.PCIE1203E:
                        case (ushort)DevTypeID.PCIE1203V:
                        case (ushort)DevTypeID.PCIE1203L:
                        case (ushort)DevTypeID.V_PCI1245:
                        case (ushort)DevTypeID.V_PCI1265:
                        case (ushort)DevTypeID.V_PCI1245E:
                        case (ushort)DevTypeID.V_PCI1245V:                        
                        case (ushort)DevTypeID.MVP3245:
                        case (ushort)DevTypeID.MVP3245P:
                            return 7;
                        case (ushort)DevTypeID.PCI1285HT:
                        case (ushort)DevTypeID.PCI1245L:
                        case (ushort)DevTypeID.PCI1245LIO:
                        case (ushort)DevTypeID.PCI1285:
                        case (ushort)DevTypeID.PCI1285E:
                        case (ushort)DevTypeID.PCI1285V:
                        case (ushort)DevTypeID.V_PCI1245L:
                        case (ushort)DevTypeID.V_PCI1285:
                        case (ushort)DevTypeID.V_PCI1285E:
                        case (ushort)DevTypeID.V_PCI1285V:
                        case (ushort)DevTypeID.MIC3285:
                        case (ushort)DevTypeID.PCI1274_12AE:
                        case (ushort)DevTypeID.PCI1274_16AE:
                            return 0/*no support*/;
                        default:
                            return 0;
                    }
                }                
            }
        }
        /// <summary>
        /// The motion DAQ Trigger features supported by this motion device.
        /// </summary>
        [Description("The motion DAQ Trigger features supported by this motion device.")]
        [Category("Features")]
        public uint MDAQTrigMap
        {
            get
            {
                uint size;
                if (Handle != IntPtr.Zero)
                {
                    size = 4;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.FT_DevMDaqTrigSpt, ref m_MDAQTrigMap, ref size);
                    return m_MDAQTrigMap;
                }
                else
                {
                    switch (usDeviceType)
                    {
                        case (ushort)DevTypeID.PCI1265:
                        case (ushort)DevTypeID.PCI1245E:
                        case (ushort)DevTypeID.PCI1245V:
                        case (ushort)DevTypeID.PCI1245:
                        case (ushort)DevTypeID.MIC3245:
                        case (ushort)DevTypeID.PCI1245HP:                        
                        case (ushort)DevTypeID.PCIE1245:
                        case (ushort)DevTypeID.PCIE1245E:
                        case (ushort)DevTypeID.PCIE1245V:
                        case (ushort)DevTypeID.PCI1203L:
                        case (ushort)DevTypeID.PCI1203:
                        case (ushort)DevTypeID.PCIE1203:
                        case (ushort)DevTypeID.PCIE1203E:
                        case (ushort)DevTypeID.PCIE1203V:
                        case (ushort)DevTypeID.PCIE1203L:
                        case (ushort)DevTypeID.V_PCI1245:
                        case (ushort)DevTypeID.V_PCI1265:
                        case (ushort)DevTypeID.V_PCI1245E:
                        case (ushort)DevTypeID.V_PCI1245V:
                        case (ushort)DevTypeID.MVP3245:
                        case (ushort)DevTypeID.MVP3245P:
                            return 11;
                        case (ushort)DevTypeID.PCI1285HT:
                        case (ushort)DevTypeID.PCI1245L:
                        case (ushort)DevTypeID.PCI1245LIO:
                        case (ushort)DevTypeID.PCI1285:
                        case (ushort)DevTypeID.PCI1285E:
                        case (ushort)DevTypeID.PCI1285V:
                        case (ushort)DevTypeID.V_PCI1245L:
                        case (ushort)DevTypeID.V_PCI1285:
                        case (ushort)DevTypeID.V_PCI1285E:
                        case (ushort)DevTypeID.V_PCI1285V:
                        case (ushort)DevTypeID.MIC3285:
                        case (ushort)DevTypeID.PCI1274_12AE:
                        case (ushort)DevTypeID.PCI1274_16AE:
                            return 0/*no support*/;
                        default:
                            return 0;
                    }
                }                
            }
        }
        /// <summary>
        /// The motion DAQ max channel features supported by this motion device.
        /// </summary>
        [Description("The motion DAQ max channel features supported by this motion device.")]
        [Category("Features")]
        public uint MDAQMaxChan
        {
            get
            {
                uint size;
                if (Handle != IntPtr.Zero)
                {
                    size = 4;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.FT_DevMDaqMaxChannels, ref m_MDAQMaxChan, ref size);
                    return m_MDAQMaxChan;
                }
                else
                {
                    switch (usDeviceType)
                    {
                        case (ushort)DevTypeID.PCI1265:
                        case (ushort)DevTypeID.PCI1245E:
                        case (ushort)DevTypeID.PCI1245V:
                        case (ushort)DevTypeID.PCI1245:
                        case (ushort)DevTypeID.MIC3245:
                        case (ushort)DevTypeID.PCI1245HP:                        
                        case (ushort)DevTypeID.PCIE1245:
                        case (ushort)DevTypeID.PCIE1245E:
                        case (ushort)DevTypeID.PCIE1245V:
                        case (ushort)DevTypeID.PCI1203L:
                        case (ushort)DevTypeID.PCI1203:
                        case (ushort)DevTypeID.PCIE1203:
                        case (ushort)DevTypeID.PCIE1203E:
                        case (ushort)DevTypeID.PCIE1203V:
                        case (ushort)DevTypeID.PCIE1203L:
                        case (ushort)DevTypeID.V_PCI1245:
                        case (ushort)DevTypeID.V_PCI1265:
                        case (ushort)DevTypeID.V_PCI1245E:
                        case (ushort)DevTypeID.V_PCI1245V:                        
                        case (ushort)DevTypeID.MVP3245:
                        case (ushort)DevTypeID.MVP3245P:
                            return 4;
                        case (ushort)DevTypeID.PCI1285HT:
                        case (ushort)DevTypeID.PCI1245L:
                        case (ushort)DevTypeID.PCI1245LIO:
                        case (ushort)DevTypeID.PCI1285:
                        case (ushort)DevTypeID.PCI1285E:
                        case (ushort)DevTypeID.PCI1285V:
                        case (ushort)DevTypeID.V_PCI1245L:
                        case (ushort)DevTypeID.V_PCI1285:
                        case (ushort)DevTypeID.V_PCI1285E:
                        case (ushort)DevTypeID.V_PCI1285V:
                        case (ushort)DevTypeID.MIC3285:
                        case (ushort)DevTypeID.PCI1274_12AE:
                        case (ushort)DevTypeID.PCI1274_16AE:
                            return 0;/*no support*/
                        default:
                            return 0;
                    }
                }                
            }
        }
        /// <summary>
        /// The motion DAQ max buffer count features supported by this motion device.
        /// </summary>
        [Description("The motion DAQ max buffer count features supported by this motion device.")]
        [Category("Features")]
        public uint MDAQMaxBufCount
        {
            get
            {
                uint size;
                if (Handle != IntPtr.Zero)
                {
                    size = 4;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.FT_DevMDaqMaxBufCount, ref m_MDAQMaxBufCount, ref size);
                    return m_MDAQMaxBufCount;
                }
                else
                {
                    switch (usDeviceType)
                    {
                        case (ushort)DevTypeID.PCI1265:
                        case (ushort)DevTypeID.PCI1245E:
                        case (ushort)DevTypeID.PCI1245V:
                        case (ushort)DevTypeID.PCI1245:
                        case (ushort)DevTypeID.MIC3245:
                        case (ushort)DevTypeID.PCI1245HP:                        
                        case (ushort)DevTypeID.PCIE1245:
                        case (ushort)DevTypeID.PCIE1245E:
                        case (ushort)DevTypeID.PCIE1245V:
                        case (ushort)DevTypeID.PCI1203L:
                        case (ushort)DevTypeID.PCI1203:
                        case (ushort)DevTypeID.PCIE1203:
                        case (ushort)DevTypeID.PCIE1203E:
                        case (ushort)DevTypeID.PCIE1203V:
                        case (ushort)DevTypeID.PCIE1203L:
                        case (ushort)DevTypeID.V_PCI1245:
                        case (ushort)DevTypeID.V_PCI1265:
                        case (ushort)DevTypeID.V_PCI1245E:
                        case (ushort)DevTypeID.V_PCI1245V:                        
                        case (ushort)DevTypeID.MVP3245:
                        case (ushort)DevTypeID.MVP3245P:
                            return 2000;
                        case (ushort)DevTypeID.PCI1285HT:
                        case (ushort)DevTypeID.PCI1245L:
                        case (ushort)DevTypeID.PCI1245LIO:
                        case (ushort)DevTypeID.PCI1285:
                        case (ushort)DevTypeID.PCI1285E:
                        case (ushort)DevTypeID.PCI1285V:
                        case (ushort)DevTypeID.V_PCI1245L:
                        case (ushort)DevTypeID.V_PCI1285:
                        case (ushort)DevTypeID.V_PCI1285E:
                        case (ushort)DevTypeID.V_PCI1285V:
                        case (ushort)DevTypeID.MIC3285:
                        case (ushort)DevTypeID.PCI1274_12AE:
                        case (ushort)DevTypeID.PCI1274_16AE:
                            return 0;/*no support*/
                        default:
                            return 0;
                    }
                }                
            }
        }
        /// <summary>
        /// The maximal count of latch buffer supported by this motion device.
        /// </summary>
        [Description("The maximal count of latch buffer supported by this motion device.")]
        [Category("Features")]
        public uint LTCBufMaxCount
        {
            get
            {
                uint size;
                if (Handle != IntPtr.Zero)
                {
                    size = 4;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.FT_DevLtcBufMaxCount, ref m_LTCBufMaxCount, ref size);
                    return m_LTCBufMaxCount;
                }
                else
                {
                    // Only the listed types report latch buffers while closed; every other type
                    // gives 0.
                    switch (usDeviceType)
                    {                        
                        case (ushort)DevTypeID.PCI1245:
                        case (ushort)DevTypeID.PCI1265:
                        case (ushort)DevTypeID.PCI1285:
                        case (ushort)DevTypeID.MIC3285:
                        case (ushort)DevTypeID.MIC3245:
                        case (ushort)DevTypeID.V_PCI1245:
                        case (ushort)DevTypeID.V_PCI1265:
                        case (ushort)DevTypeID.V_PCI1285:
                        case (ushort)DevTypeID.PCI1285HT:
                        case (ushort)DevTypeID.PCI1245HP:                        
                        case (ushort)DevTypeID.PCIE1245:
                        case (ushort)DevTypeID.MVP3245:
                        case (ushort)DevTypeID.MVP3245P:
                            return 128;
                    }
                    return 0;
                }                
            }
        }
        /// <summary>
        /// The axis number supported by this motion device.
        /// </summary>
        [Description("The axis number supported by this motion device.")]
        [Category("Features")]
        public uint AxesCount
        {
            get
            {
                uint size;
                // With the handle open this read also refreshes m_AxesCount, the count the
                // background loop uses. The values in the closed-handle table are only design-time
                // figures.
                if (Handle != IntPtr.Zero)
                {
                    size = 4;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.FT_DevAxesCount, ref m_AxesCount, ref size);
                    return m_AxesCount;
                }
                else
                {
                    switch (usDeviceType)
                    {
                        case (ushort)DevTypeID.PCI1240:
                            return 4;
                        case (ushort)DevTypeID.PCI1220:
                            return 2;
                        case (ushort)DevTypeID.PCI1244:
                            return 4;
                        case (ushort)DevTypeID.PCI1245:
                        case (ushort)DevTypeID.PCI1245HP:                        
                        case (ushort)DevTypeID.V_PCI1245:
                        case (ushort)DevTypeID.MVP3245:
                        case (ushort)DevTypeID.MVP3245P:
                            return 4;
                        case (ushort)DevTypeID.PCI1265:
                        case (ushort)DevTypeID.V_PCI1265:
                            return 6;
                        case (ushort)DevTypeID.PCI1245E:
                        case (ushort)DevTypeID.PCI1245V:
                        case (ushort)DevTypeID.PCI1245L:
                        case (ushort)DevTypeID.PCI1245LIO:
                        case (ushort)DevTypeID.PCIE1245:                        
                        case (ushort)DevTypeID.PCIE1245E:
                        case (ushort)DevTypeID.PCIE1245V:
                        case (ushort)DevTypeID.PCI1274_12AE:
                        case (ushort)DevTypeID.PCI1274_16AE:                            
                        case (ushort)DevTypeID.V_PCI1245E:
                        case (ushort)DevTypeID.V_PCI1245V:
                        case (ushort)DevTypeID.V_PCI1245L:                        
                            return 4;
                        case (ushort)DevTypeID.PCI1285:
                        case (ushort)DevTypeID.PCI1285E:
                        case (ushort)DevTypeID.PCI1285V:
                        case (ushort)DevTypeID.PCI1285HT:
                        case (ushort)DevTypeID.MIC3285:
                        case (ushort)DevTypeID.MIC3245:
                        case (ushort)DevTypeID.V_PCI1285:
                        case (ushort)DevTypeID.V_PCI1285E:
                        case (ushort)DevTypeID.V_PCI1285V:
                            return 8;
                        case (ushort)DevTypeID.PCI1203:
                        case (ushort)DevTypeID.PCI1203L:
                            return 32;
                        case (ushort)DevTypeID.PCIE1203:
                        case (ushort)DevTypeID.PCIE1203E:
                        case (ushort)DevTypeID.PCIE1203V:
                        case (ushort)DevTypeID.PCIE1203L:
                            return 64;
                    }
                    return 0;
                }                
            }
        }
        /// <summary>
        /// This property used to configure the device belong to master device or not.
        /// </summary>
        public uint DeviceBelongsTo
        {
            set
            {
                m_DevBelongsTo = value;
                // While closed, the value is only kept in the field. This property has no getter.
                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_DevBelongsTo, ref m_DevBelongsTo, size);
                }
            }
        }
        /// <summary>
        /// If this device is a PCI-1220 slave device,this property returns which master device it belongs to.
        /// </summary>
        [Description("If this device is a PCI-1220 slave device,this property returns which master device it belongs to.")]
        [Category("Configures")]
        public uint MasterDeviceNum
        {
            get
            {
                // While closed, this returns the last cached value, which is 0 until a read with
                // an open handle succeeds.
                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevMasterDevNum, ref m_MasterDevNum, ref size);
                }
                return m_MasterDevNum;
            }
        }

        /// <summary>
        /// If this device is a PCI-1220 master device,this property returns all slave devices belong to it.
        /// </summary>
        [Description("If this device is a PCI-1220 master device,this property returns all slave devices belong to it.")]
        [Category("Configuration")]
        public uint[] SlaveDevices
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    // 64 bytes is the size of the 16-entry m_slaveDevs array. Both must change
                    // together.
                    uint size = 64;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevSlaveDevs, m_slaveDevs, ref size);
                }
                // The internal array itself is returned, so callers share it, and the next read
                // with an open handle overwrites what they hold.
                return m_slaveDevs;
            }
        }

        /// <summary>
        /// Configures the active logic for emergency stop signal of this motion device.
        /// </summary>
        [Description("Configures the active logic for emergency stop signal of this motion device.")]
        [Category("Configuration")]
        [DefaultValue(typeof(uint), "0")]
        public uint EmgLogic
        {
            get
            {
                // When bit 0x0800 of FunctionMap is clear, the getter returns 0 without asking the
                // driver. The setter is not gated and always stores and forwards the value.
                if ((FunctionMap & 0x0800) == 0)
                    return 0;

                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevEmgLogic, ref m_EmgLogic, ref size);
                }
                return m_EmgLogic;
            }
            set
            {
                m_EmgLogic = value;
                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_DevEmgLogic, ref m_EmgLogic, size);
                }
            }
        }
        /// <summary>
        /// The emergency stop signal features supported by this motion device
        /// </summary>
        [Category("Features")]
        public uint EmgMap
        {
            get
            {
                uint size;
                if (Handle != IntPtr.Zero)
                {
                    size = 4;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.FT_DevEmgMap, ref m_EmgMap, ref size);
                    return m_EmgMap;
                }
                else
                {
                    switch (usDeviceType)
                    {
                        case (ushort)DevTypeID.PCI1240:
                            return 0;
                        case (ushort)DevTypeID.PCI1220:
                            return 0;
                        case (ushort)DevTypeID.PCI1245:
                        case (ushort)DevTypeID.PCI1245E:
                        case (ushort)DevTypeID.PCI1245V:
                        case (ushort)DevTypeID.PCI1245HP:                        
                        case (ushort)DevTypeID.PCIE1245:
                        case (ushort)DevTypeID.PCIE1245E:
                        case (ushort)DevTypeID.PCIE1245V:
                        case (ushort)DevTypeID.V_PCI1245:
                        case (ushort)DevTypeID.V_PCI1245E:
                        case (ushort)DevTypeID.V_PCI1245V:                        
                        case (ushort)DevTypeID.MVP3245:
                        case (ushort)DevTypeID.MVP3245P:
                            return 3u;
                        case (ushort)DevTypeID.PCI1265:
                        case (ushort)DevTypeID.V_PCI1265:
                            return 3u;
                        case (ushort)DevTypeID.PCI1245L:
                        case (ushort)DevTypeID.PCI1285:
                        case (ushort)DevTypeID.PCI1285E:
                        case (ushort)DevTypeID.PCI1285HT:
                        case (ushort)DevTypeID.PCI1274_12AE:
                        case (ushort)DevTypeID.PCI1274_16AE:
                        case (ushort)DevTypeID.V_PCI1245L:                        
                        case (ushort)DevTypeID.V_PCI1285:
                        case (ushort)DevTypeID.V_PCI1285E:
                        case (ushort)DevTypeID.PCI1285V:
                        case (ushort)DevTypeID.V_PCI1285V:
                        case (ushort)DevTypeID.PCI1245LIO:
                        case (ushort)DevTypeID.MIC3245:
                        case (ushort)DevTypeID.MIC3285:
                            return 3u;
                        case (ushort)DevTypeID.PCI1203:
                        case (ushort)DevTypeID.PCI1203L:
                        case (ushort)DevTypeID.PCIE1203:
                        case (ushort)DevTypeID.PCIE1203E:
                        case (ushort)DevTypeID.PCIE1203V:
                        case (ushort)DevTypeID.PCIE1203L:
                            return 3u;
                    }
                    return 0;
                }                
            }
        }
        /// <summary>
        /// Configures the filter time for emergency stop signal of this motion device
        /// </summary>
        [Category("Configuration")]
        [Description("Configures the filter time for emergency stop signal of this motion device.")]
        [DefaultValue(typeof(uint), "0")]
        public uint EmgFilterTime
        {
            get
            {
                // When bit 0 of EmgMap is clear, the getter returns 0. With the handle open,
                // EmgMap itself queries the driver first. The setter is not gated.
                if ((EmgMap & 0x00000001) == 0)
                {
                    return 0u;
                }
                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevEmgFilter, ref m_EmgFilterTime, ref size);
                }
                return m_EmgFilterTime;
            }
            set
            {
                m_EmgFilterTime = value;
                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_DevEmgFilter, ref m_EmgFilterTime, size);
                }
            }
        }       

        /// <summary>
        /// Enable/Disable the axis of the multi-axis compare function of this motion device.
        /// </summary>
        [Description("Enable/Disable the axis of the multi-axis compare function of this motion device.")]
        [Category("Configuration")]
        [DefaultValue(typeof(uint), "0")]
        public uint MultiCmpAxisEnable
        {
            get
            {
                // With the handle open, each read overwrites the cached field with the driver's
                // value. A value set while closed is only kept in the field, so after opening, the
                // getter shows the driver's setting.
                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevMultiCmpAxisEnable, ref m_MultiCmpAxisEnable, ref size);
                }
                return m_MultiCmpAxisEnable;
            }
            set
            {
                m_MultiCmpAxisEnable = value;
                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_DevMultiCmpAxisEnable, ref m_MultiCmpAxisEnable, size);
                }
            }
        }
        /// <summary>
        /// Specify which axes's OUT5 output pulse when multi-compare match.
        /// </summary>
        [Description("Specify which axes's OUT5 output pulse when multi-compare match.")]
        [Category("Configuration")]
        [DefaultValue(typeof(uint), "0")]
        public uint MultiCmpOutChannel
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevMultiCmpOutput, ref m_MultiCmpOutChannel, ref size);
                }
                return m_MultiCmpOutChannel;
            }
            set
            {
                m_MultiCmpOutChannel = value;
                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_DevMultiCmpOutput, ref m_MultiCmpOutChannel, size);
                }
            }
        }
        /// <summary>
        /// Configures the pulse logic of multi-compare(0:Active Low,1:Active High).
        /// </summary>
        [Description("Configures the pulse logic of multi-compare(0:Active Low,1:Active High).")]
        [Category("Configuration")]
        [DefaultValue(typeof(uint), "1")]
        public uint MultiCmpPulseLogic
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevMultiCmpPulseLogic, ref m_MultiCmpPulseLogic, ref size);
                }
                return m_MultiCmpPulseLogic;
            }
            set
            {
                // The field initializer of 1 matches the DefaultValue of "1". The designer leaves
                // out values equal to DefaultValue, so the two must stay equal.
                m_MultiCmpPulseLogic = value;
                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_DevMultiCmpPulseLogic, ref m_MultiCmpPulseLogic, size);
                }
            }
        }
        /// <summary>
        /// Configures the pulse width of multi-compare(Unit:us).
        /// </summary>
        [Description("Configures the pulse width of multi-compare(Unit:us).")]
        [Category("Configuration")]
        [DefaultValue(typeof(uint), "100")]
        public uint MultiCmpPulseWidth
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevMultiCmpPulseWidth, ref m_MultiCmpPulseWidth, ref size);
                }
                return m_MultiCmpPulseWidth;
            }
            set
            {
                // The field initializer of 100 matches the DefaultValue of "100" for the same
                // reason.
                m_MultiCmpPulseWidth = value;
                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_DevMultiCmpPulseWidth, ref m_MultiCmpPulseWidth, size);
                }
            }
        }
        /// <summary>
        /// Configures the trigger pulse mode of multi-compare(0:Pulse mode,1:Toggle Mode).
        /// </summary>
        [Description("Configures the trigger pulse mode of multi-compare(0:Pulse mode,1:Toggle Mode).")]
        [Category("Configuration")]
        [DefaultValue(typeof(uint), "0")]
        public uint MultiTrigPulseMode
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevMultiTrigPulseMode, ref m_MultiTrigPulseMode, ref size);
                }
                return m_MultiTrigPulseMode;
            }
            set
            {
                m_MultiTrigPulseMode = value;
                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_DevMultiTrigPulseMode, ref m_MultiTrigPulseMode, size);
                }
            }
        }
        /// <summary>
        /// Enable/Disable clear compare data after multi-axis comparison(0:Disable,1:Enable).
        /// </summary>
        [Description("Enable/Disable clear compare data after multi-axis comparison(0:Disable,1:Enable).")]
        [Category("Configuration")]
        [DefaultValue(typeof(uint), "0")]
        public uint MultiTrigAutoEmptyEn
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevMultiTrigAutoEmptyEn, ref m_MultiTrigAutoEmptyEn, ref size);
                }
                return m_MultiTrigAutoEmptyEn;
            }
            set
            {
                m_MultiTrigAutoEmptyEn = value;
                if (Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    AdvMotDrv.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_DevMultiTrigAutoEmptyEn, ref m_MultiTrigAutoEmptyEn, size);
                }
            }
        }
        /// <summary>
        /// The pulse in features supported by this motion device.
        /// </summary>
        [Description("The pulse in features supported by this motion device.")]
        [Category("Features")]
        public uint PulseInMap
        {
            get
            {
                // Always answered from the type table, even when the device is open. Only the
                // PCIE1203 type reports a nonzero value.
                switch (usDeviceType)
                {
                    case (ushort)DevTypeID.PCIE1203:
                        return 15;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// The pulse in modes supported by this motion device.
        /// </summary>
        [Description("The pulse in modes supported by this motion device.")]
        [Category("Features")]
        public uint PulseInModeMap
        {
            get
            {
                switch (usDeviceType)
                {
                    case (ushort)DevTypeID.PCIE1203:
                        return 15;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Close the device if it is opened.
        /// </summary>
        /// <returns>0 if it succeeds, otherwise it returns a non-zero error code.</returns>
        /// <remarks>0 means close successfully and non-zero error code will be returned in failure.</remarks>
        /// <exception cref="InvalidOperationException">if some axes or groups in motion control operation, calling this method will throw the exception</exception>
        public override uint Close()
        {
            // CancelAsync only sets CancellationPending. The worker returns at its next loop pass,
            // or earlier if base.Close clears Handle, because the loop also ends when Handle is
            // zero.
            if (BackgroundWorker1 != null)
            {
                BackgroundWorker1.CancelAsync();
                BackgroundWorker1 = null;
            }
            // The worker is signalled before the base class closes the device.
            return base.Close();
        }
		/// <summary>
        /// Open the motion device,the object must be configured to this device by using Constructor or 
        /// configure the DeviceNumber or deviceType and boardNumber.
        /// After successful open,the sample rate of device(for example two motion device openned by two Process )shall synchronous.
        /// </summary>
        /// <returns>0 if it succeeds, otherwise it returns a non-zero error code.</returns>
        /// <remarks>0 means succeeding open or reopen device successfully,and non-zero error code will be returned in failure.</remarks>
        public override uint Open()
        {
            // DeviceNumber is rebuilt from the type ID and BoardID only when a type is known. A
            // DevTypeID.UNDEFINED type leaves whatever DeviceNumber was set directly. This runs before
            // the already-open check, so DeviceNumber is recomputed even when the call returns
            // early.
            if (usDeviceType != (ushort)DevTypeID.UNDEFINED)
            {
                // Only the low 8 bits of the type ID survive the byte cast; they go in bits 24 to
                // 31, and the board ID goes from bit 12 up. For example, a type ID whose low byte
                // is 0x20 with board 3 gives 0x20000000 + 0x3000 = 0x20003000. A board ID of 4096
                // or more would reach into the type byte.
                DeviceNumber = ((uint)((byte)usDeviceType << 24)) + (uint)(BoardID << 12);
            }
            // A second Open on an open device returns success without re-enabling events or
            // starting another worker. The existing arrays and registrations are kept.
            if (Handle != IntPtr.Zero)
            {
                return (uint)ErrorCode.SUCCESS;
            }            
            uint errorCode = AdvMotDrv.mAcm_DevOpen(DeviceNumber, ref Handle);
            // The driver code 0x8300002B takes the same path as success: the arrays are built,
            // events are enabled and the worker is started. That code is still what the caller
            // gets back, so a caller testing for 0 will treat an open device as a failure.
            if ((errorCode == (uint)ErrorCode.SUCCESS) || (errorCode == 0x8300002B))
            {
                // Reading AxesCount with an open handle queries the driver and also fills
                // m_AxesCount. The background loop uses that field as its axis count, so this read
                // has to happen before the worker starts.
                uint axisCount = AxesCount;
                // With the handle open, DeviceType returns the stored name with its hyphen and
                // bracketed board part removed. Comparisons here and in the worker therefore use
                // names without hyphens, such as "PCI1220".
                if (DeviceType == "PCI1220")
                {
                    // For the PCI1220 type the axis table always has 32 slots, whatever the driver
                    // reports. RegisterAxis indexes this array by PhyID, so a PhyID must be below
                    // its length.
                    OpenedAxes = new Axis[32];
                }
                else
                {
                    OpenedAxes = new Axis[axisCount];
                }
                // A new list on every successful open drops any groups registered against an
                // earlier open. RegisterGroup needs this list, so it can only be used after Open.
                OpenedGp = new List<Group>();
                // Only the SCARA type names get a SCARA object here. For other types OpenedScara
                // stays as it was, and the worker never routes events to it.
                if (DeviceType == "PCI1245S" || DeviceType == "V_PCI1245S")
                {
                    OpenedScara = new SCARA();
                }

                uint[] intrFactorArray = new uint[3];
                // The second read queries the driver again. If the two counts differ, Open stops
                // after showing a message box and returns 0x80000007. In that case the handle
                // stays as the driver opened it, no events are enabled and no worker runs.
                if (axisCount != AxesCount)
                {
                    MessageBox.Show("Get AxesCount Error.", "Advantech.Motion", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return 0x80000007;
                }
                if (DeviceType == "PCI1220")
                {
                    // The event arrays for the PCI1220 type are also sized to 32, matching
                    // OpenedAxes.
                    axisCount = 32;
                }
                uint[] axisArray = new uint[axisCount];
                for (int i = 0; i < axisCount; i++)
                {
                    // 0x7F sets bits 0x01 to 0x40, which are exactly the seven per-axis flags the
                    // worker tests: motion done, compare, latch, error stop, velocity start,
                    // velocity end and latch-buffer done.
                    axisArray[i] = 0x7F;     
                }
                // All bits are enabled in each of the three group words. The worker reads only
                // bits 0 to 7 of each word, one bit per group ID.
                intrFactorArray[0] = 0xFFFFFFFF;
                intrFactorArray[1] = 0xFFFFFFFF;
                intrFactorArray[2] = 0xFFFFFFFF;
                
                // The last argument is the number of group words, 3. It matches the three entries
                // of intrFactorArray here and the 3 passed to mAcm_CheckMotionEvent in the worker.
                AdvMotDrv.mAcm_EnableMotionEvent(Handle, axisArray, intrFactorArray, axisCount, 3);
                // Main loop start!
                BackgroundWorker1 = new BackgroundWorker();
                // Without WorkerReportsProgress, every ReportProgress call in the worker would
                // throw InvalidOperationException.
                BackgroundWorker1.WorkerReportsProgress = true;
                // Without WorkerSupportsCancellation, the CancelAsync call in Close would throw
                // InvalidOperationException.
                BackgroundWorker1.WorkerSupportsCancellation = true;
                // Both handlers are attached before RunWorkerAsync, so no report is raised before
                // a handler exists. Progress reports go through the synchronization context that
                // is current when RunWorkerAsync is called. When Open is called on a Windows Forms
                // thread, the axis, group and SCARA handlers therefore run on that thread and not
                // on the worker thread.
                BackgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(BackgroundWorker1_ProgressChanged);
                BackgroundWorker1.DoWork += new DoWorkEventHandler(BackgroundWorker1_DoWork);
                BackgroundWorker1.RunWorkerAsync();
            }            
            return errorCode;
        }

        /// <summary>
        /// This method handles the progress changed notifications and fires the
        /// appropriate event.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// A <see cref="System.ComponentModel.ProgressChangedEventArgs"/> 
        /// that contains the event data.
        /// </param>
        /// <remarks>
        /// Please no user to call this method.
        /// </remarks>
        public void BackgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Dispatch uses the exact runtime type of UserState, so a subclass of one of these
            // argument types matches no branch and is dropped. The percent value passed to
            // ReportProgress is never read; only the argument type picks the target. UserState
            // must not be null, because GetType would throw; the worker never reports null.
            if (e.UserState.GetType() == typeof(MotionDoneEventArgs))
            {
                MotionDoneEventArgs myArgs = (MotionDoneEventArgs)e.UserState;

                // This runs on the thread that received the progress report, so the axis's
                // handlers may touch that thread's controls.
                myArgs.Ax.OnMotionDone(myArgs);
            }
            if (e.UserState.GetType() == typeof(PositionCompareEventArgs))
            {
                PositionCompareEventArgs myArgs = (PositionCompareEventArgs)e.UserState;

                myArgs.Ax.OnPositionCompare(myArgs);

            }
            if (e.UserState.GetType() == typeof(PositionLatchEventArgs))
            {
                PositionLatchEventArgs myArgs = (PositionLatchEventArgs)e.UserState;

                myArgs.Ax.OnPositionLatch(myArgs);
            }
            if (e.UserState.GetType() == typeof(ErrorStopEventArgs))
            {
                ErrorStopEventArgs myArgs = (ErrorStopEventArgs)e.UserState;

                myArgs.Ax.OnErrorStop(myArgs);
            }
            if (e.UserState.GetType() == typeof(LatchBufDoneEventArgs))
            {
                LatchBufDoneEventArgs myArgs = (LatchBufDoneEventArgs)e.UserState;

                myArgs.Ax.OnLatchBufDone(myArgs);
            }
            if (e.UserState.GetType() == typeof(VelHighStartEventArgs))
            {
                VelHighStartEventArgs myArgs = (VelHighStartEventArgs)e.UserState;

                myArgs.Ax.OnVelHighStart(myArgs);
            }
            if (e.UserState.GetType() == typeof(VelHighEndEventArgs))
            {
                VelHighEndEventArgs myArgs = (VelHighEndEventArgs)e.UserState;

                myArgs.Ax.OnVelHighEnd(myArgs);
            }
            if (e.UserState.GetType() == typeof(GroupVelHighStartEventArgs))
            {
                GroupVelHighStartEventArgs myArgs = (GroupVelHighStartEventArgs)e.UserState;

                // Group events go to the Group object stored in the argument. Which group it is
                // was decided by the worker when it matched GroupID against the bit index.
                myArgs.Gp.OnVelHighStart(myArgs);
            }
            if (e.UserState.GetType() == typeof(GroupVelHighEndEventArgs))
            {
                GroupVelHighEndEventArgs myArgs = (GroupVelHighEndEventArgs)e.UserState;

                myArgs.Gp.OnVelHighEnd(myArgs);
            }
            if (e.UserState.GetType() == typeof(GroupMotionDoneEventArgs))
            {
                GroupMotionDoneEventArgs myArgs = (GroupMotionDoneEventArgs)e.UserState;

                myArgs.Gp.OnMotionDone(myArgs);
            }
            if (e.UserState.GetType() == typeof(ScaraVelHighStartEventArgs))
            {
                ScaraVelHighStartEventArgs myArgs = (ScaraVelHighStartEventArgs)e.UserState;

                // SCARA events are raised only for the SCARA device type names, and only when
                // OpenedScara is not null.
                myArgs.Sr.OnVelHighStart(myArgs);
            }
            if (e.UserState.GetType() == typeof(ScaraVelHighEndEventArgs))
            {
                ScaraVelHighEndEventArgs myArgs = (ScaraVelHighEndEventArgs)e.UserState;

                myArgs.Sr.OnVelHighEnd(myArgs);
            }
            if (e.UserState.GetType() == typeof(ScaraMotionDoneEventArgs))
            {
                ScaraMotionDoneEventArgs myArgs = (ScaraMotionDoneEventArgs)e.UserState;

                myArgs.Sr.OnMotionDone(myArgs);
            }
        }

        /// <summary>
        /// This method handles the motion event abnormal notifications and refreshs 
        /// the AxisState,GroupState.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// A <see cref="System.ComponentModel.DoWorkEventArgs"/> 
        /// that contains the event data.
        /// </param>
        /// <remarks>
        /// Please no user to call this method.
        /// </remarks>
        public void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

            // The loop runs until the handle is cleared or cancellation is requested. Each pass
            // waits in mAcm_CheckMotionEvent for at most the timeout argument of 10, then yields
            // with Sleep(0).
            uint ret;
            // 64 entries cover the largest axis count in the AxesCount table (64). The driver
            // fills only the first m_AxesCount entries.
            uint[] axisArray = new uint[64];
            uint[] intrFactorArray = new uint[3];

            BackgroundWorker worker = (BackgroundWorker)sender;

            while (Handle != IntPtr.Zero)
            {
                // Cancellation is checked once per pass, before the wait, so a stop request can
                // take up to one wait period to be noticed.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // m_AxesCount is the count cached by the last AxesCount read with the handle open.
                // It is not the 32 that Open uses for the PCI1220 type.
                ret = AdvMotDrv.mAcm_CheckMotionEvent(Handle, axisArray, intrFactorArray, m_AxesCount, 3, 10);
                // If the call does not return success (for example because no event arrived within
                // the timeout), this pass reports nothing and the loop polls again.
                if (ret == (uint)ErrorCode.SUCCESS)
                {
                    for (int i = 0; i < m_AxesCount; i++)
                    {
                        // Events on axes that have not been registered through RegisterAxis are
                        // skipped. A zero entry means the axis has no pending events.
                        if (OpenedAxes[i] != null && axisArray[i] != 0)
                        {
                            // Within one pass the flags are reported in a fixed order: compare,
                            // latch, error stop, velocity start, velocity end, motion done,
                            // latch-buffer done. A motion-done event therefore arrives after a
                            // velocity-end event reported in the same pass.
                            if ((axisArray[i] & 0x02) > 0)
                            {
                                // Trigger and compare sources are always reported as 0; only the
                                // compare data is read from the axis.
                                uint trgSource = 0;
                                uint cmpSource = 0;
                                double cmpData = 0;
                                ret = OpenedAxes[i].GetCmpData(ref cmpData);
                                // If the follow-up read fails, the compare, latch, error-stop,
                                // velocity-start and motion-done events are dropped. Velocity-end
                                // and latch-buffer-done carry no extra data and are always
                                // reported.
                                if (ret == (uint)ErrorCode.SUCCESS)
                                {
                                    PositionCompareEventArgs eParm = new PositionCompareEventArgs(OpenedAxes[i], trgSource, cmpSource, cmpData);
                                    BackgroundWorker1.ReportProgress(1, eParm);
                                }
                            }
                            if ((axisArray[i] & 0x04) > 0)
                            {
                                uint ltcBufSrc = 0;
                                // The latch is read from the buffer source currently set on the
                                // axis, so changing LatchBufSource changes which value this event
                                // carries.
                                ltcBufSrc = (uint)OpenedAxes[i].LatchBufSource;
                                double ltcData = 0;
                                ret = OpenedAxes[i].GetLatchData(ltcBufSrc, ref ltcData);
                                if (ret == (uint)ErrorCode.SUCCESS)
                                {
                                    PositionLatchEventArgs eParm = new PositionLatchEventArgs(OpenedAxes[i], ltcData);
                                    BackgroundWorker1.ReportProgress(5, eParm);
                                }
                            }
                            if ((axisArray[i] & 0x08) > 0)
                            {
                                double cmdPos = 0;
                                ret = OpenedAxes[i].GetCmdPosition(ref cmdPos);
                                if (ret == (uint)ErrorCode.SUCCESS)
                                {
                                    ErrorStopEventArgs eParm = new ErrorStopEventArgs(OpenedAxes[i], cmdPos);
                                    BackgroundWorker1.ReportProgress(6, eParm);
                                }
                            }
                            if ((axisArray[i] & 0x10) > 0)
                            {
                                double cmdVel = 0;
                                ret = OpenedAxes[i].GetCmdVelocity(ref cmdVel);
                                if (ret == (uint)ErrorCode.SUCCESS)
                                {
                                    VelHighStartEventArgs eParm = new VelHighStartEventArgs(OpenedAxes[i], cmdVel);
                                    BackgroundWorker1.ReportProgress(2, eParm);
                                }
                            }
                            if ((axisArray[i] & 0x20) > 0)
                            {
                                VelHighEndEventArgs eParm = new VelHighEndEventArgs(OpenedAxes[i]);
                                BackgroundWorker1.ReportProgress(3, eParm);
                            }
                            if ((axisArray[i] & 0x01) > 0)
                            {
                                uint status = 0;
                                ret = OpenedAxes[i].GetMotionIO(ref status);
                                if (ret == (uint)ErrorCode.SUCCESS)
                                {
                                    MotionDoneEventArgs eParm = new MotionDoneEventArgs(OpenedAxes[i], status);
                                    BackgroundWorker1.ReportProgress(4, eParm);
                                }
                            }
                            if ((axisArray[i] & 0x40) > 0)
                            {
                                LatchBufDoneEventArgs eParm = new LatchBufDoneEventArgs(OpenedAxes[i]);
                                BackgroundWorker1.ReportProgress(7, eParm);
                            }
                        }
                    }
                    // Bit i of each group word refers to the group whose GroupID is i. For
                    // example, bit 2 of word 1 raises velocity start for the group with ID 2. Only
                    // group IDs 0 to 7 can receive events.
                    for (int i = 0; i < 8; i++)
                    {
                        // Word 0 means motion done, word 1 velocity start and word 2 velocity end.
                        if ((intrFactorArray[0x00] & (1 << i)) > 0)
                        {
                            // For the SCARA type names, any set group bit goes to the single SCARA
                            // object, whatever the bit index. Eight set bits in one word raise
                            // eight events for it.
                            if (DeviceType == "PCI1245S" || DeviceType == "V_PCI1245S")
                            {
                                if (OpenedScara != null)
                                {
                                    ScaraMotionDoneEventArgs eParm = new ScaraMotionDoneEventArgs(OpenedScara, 0);
                                    BackgroundWorker1.ReportProgress(11, eParm);
                                }
                            }
                            else
                            {
                                // Every registered group with a matching ID gets the event.
                                // RegisterGroup keeps at most one group per ID.
                                foreach (Group Gp in OpenedGp)
                                {
                                    if ((uint)Gp.GroupID == i)
                                    {
                                        // The status buffer is sized from the group's own axis
                                        // count and filled by the group before the event is
                                        // queued.
                                        uint[] gpStatus = new uint[Gp.AxesCount];
                                        Gp.GetMotionIO(gpStatus, Gp.AxesCount);
                                        GroupMotionDoneEventArgs eParm = new GroupMotionDoneEventArgs(Gp, gpStatus);
                                        BackgroundWorker1.ReportProgress(8, eParm);
                                    }
                                }
                            }
                        }
                        if ((intrFactorArray[0x01] & (1 << i)) > 0)
                        {
                            if (DeviceType == "PCI1245S" || DeviceType == "V_PCI1245S")
                            {
                                if (OpenedScara != null)
                                {
                                    double velHighSpeed = 0;
                                    OpenedScara.GetCmdVel(ref velHighSpeed);
                                    ScaraVelHighStartEventArgs eParm = new ScaraVelHighStartEventArgs(OpenedScara, velHighSpeed);
                                    BackgroundWorker1.ReportProgress(12, eParm);
                                }
                            }
                            else
                            {
                                foreach (Group Gp in OpenedGp)
                                {
                                    if ((uint)Gp.GroupID == i)
                                    {
                                        double velHighSpeed = 0;
                                        Gp.GetCmdVel(ref velHighSpeed);
                                        GroupVelHighStartEventArgs eParm = new GroupVelHighStartEventArgs(Gp, velHighSpeed);
                                        BackgroundWorker1.ReportProgress(9, eParm);
                                    }
                                }
                            }
                        }
                        if ((intrFactorArray[0x02] & (1 << i)) > 0)
                        {
                            // velend
                            if (DeviceType == "PCI1245S" || DeviceType == "V_PCI1245S")
                            {
                                if (OpenedScara != null)
                                {                                    
                                    ScaraVelHighEndEventArgs eParm = new ScaraVelHighEndEventArgs(OpenedScara);
                                    BackgroundWorker1.ReportProgress(13, eParm);
                                }
                            }
                            else
                            {
                                foreach (Group Gp in OpenedGp)
                                {
                                    if ((uint)Gp.GroupID == i)
                                    {
                                        GroupVelHighEndEventArgs eParm = new GroupVelHighEndEventArgs(Gp);
                                        BackgroundWorker1.ReportProgress(10, eParm);
                                    }
                                }
                            }
                        }
                    }
                }
                // Sleep(0) gives up the rest of the time slice to other ready threads, so that the
                // loop does not keep a core busy between driver calls.
                System.Threading.Thread.Sleep(0);
            }
        }
        /// <summary>
        /// Sends the CAM table to the controller.
        /// </summary>
        /// <param name="CamTableID">The identifier of CAM table that to downloads to. Valid only 0-3.</param>
        /// <param name="MasterArray">The array of CAM master data. GetDevProfileByIndex type is double. Unit is defined by the feature we supported.</param>
        /// <param name="SlaveArray">The array of the CAM slave data. GetDevProfileByIndex type is double. Unit is defined by the feature we supported.</param>
        /// <param name="PointRangeArray">The Range of all point.GetDevProfileByIndex type is double.Unit is pulse</param>
        /// <param name="PointSlopeArray">Slope of all point the slave axis.Unit is pulse</param>
        /// <param name="ArrayElements">The size (in bytes) of the pFactorList buffer.</param>
        /// <returns>
        /// 0 for success otherwise function fail.
        /// </returns>

        public uint DownloadCAMTable(uint CamTableID, double[] MasterArray, double[] SlaveArray, double[] PointRangeArray, double[] PointSlopeArray, uint ArrayElements)
        {
            // Like the other pass-through methods below, this passes Handle as it is and does not
            // check whether the device is open. The return code is the driver's.
            return AdvMotDrv.mAcm_DevDownloadCAMTable(Handle, CamTableID, MasterArray, SlaveArray, PointRangeArray, PointSlopeArray, ArrayElements);
        }

        /// <summary>
        /// Configure the attribute of CAM Table.
        /// </summary>
        /// <param name="CamTableID">The identifier of CAM table that to deposit. Valid only 0-3.</param>
        /// <param name="Periodic">The cycle of CAM table recycles. 0:no cycle, 1:trigger by command(Default), 2:trigger by master signal</param>
        /// <param name="MasterAbsolute">The Master_Axis coordinate mode. (0:Incremental, 1Absolute: Default)</param>
        /// <param name="SlaveAbsolute">The Slave_Axis coordinate mode. (0:Incremental, 1Absolute: Default)</param>
        /// <returns>
        /// 0 for success otherwise function fail.
        /// </returns>
        ///<remarks>
        ///If periodic is 0,CAM-Table cycles as below:
        ///Master starting point ?/->/->/?ending point  (0:Incremental,start/end/(AbsolutStart+ AbsoluteEnd)/2 ;1Absolute: Default)
        /// </remarks>

        public uint ConfigCAMTable(uint CamTableID, uint Periodic, uint MasterAbsolute, uint SlaveAbsolute)
        {
            return AdvMotDrv.mAcm_DevConfigCAMTable(Handle, CamTableID, Periodic, MasterAbsolute, SlaveAbsolute);
        }

        /// <summary>
        /// Gets the progress of the DSP firmware download.
        /// </summary>
        /// <param name="Percentage">Address which contains the progress value of the DSP firmware download.</param>
        /// <returns>
        /// 0 for success otherwise function fail.
        /// </returns>
        public uint GetDSPFrmWareDwnLoadRate(ref double Percentage)
        {
            return AdvMotDrv.mAcm_GetDSPFrmWareDwnLoadRate(Handle, ref Percentage);
        }

        /// <summary>
        /// Download DSP firmware to the flash ROM of the controller.
        /// </summary>
        /// <returns>
        /// 0 for success otherwise function fail.
        /// </returns>
        /// <remarks>
        /// Note: 
        /// 1.This function is divided into several step functions. 
        /// First,call DownLoadDSPFrmWare_STP1.
        /// Second,call DownLoadDSPFrmWare_STP2.
        /// Third,call DownLoadDSPFrmWare_STP3.
        /// </remarks>
        public uint DownLoadDSPFrmWare_STP1()
        {
            return AdvMotDrv.mAcm_DevDownLoadDSPFrmWare_STP1(Handle);
        }

        /// <summary>
        /// Download DSP firmware to the flash ROM of the controller.
        /// </summary>
        /// <returns>
        /// 0 for success otherwise function fail.
        /// </returns>
        /// <remarks>
        /// Note: 
        /// 1.This function is divided into several step functions. 
        /// First,call DownLoadDSPFrmWare_STP1.
        /// Second,call DownLoadDSPFrmWare_STP2.
        /// Third,call DownLoadDSPFrmWare_STP3.
        /// </remarks>
        public uint DownLoadDSPFrmWare_STP2(string FilePath)
        {
            return AdvMotDrv.mAcm_DevDownLoadDSPFrmWare_STP2(Handle, FilePath);
        }

        /// <summary>
        /// Download DSP firmware to the flash ROM of the controller.
        /// </summary>
        /// <returns>
        /// 0 for success otherwise function fail.
        /// </returns>
        /// <remarks>
        /// Note: 
        /// 1.This function is divided into several step functions. 
        /// First,call DownLoadDSPFrmWare_STP1.
        /// Second,call DownLoadDSPFrmWare_STP2.
        /// Third,call DownLoadDSPFrmWare_STP3.
        /// </remarks>
        public uint DownLoadDSPFrmWare_STP3()
        {
            return AdvMotDrv.mAcm_DevDownLoadDSPFrmWare_STP3(Handle);
        }


        /// <summary>
        /// Loads the CAM table file from file system.
        /// </summary>
        /// <param name="FilePath">LCAM-Table File path</param>
        /// <param name="CamTableID">The identifier of CAM table that to downloads to. Valid only 0-3.</param>
        /// <param name="Range">Returns the count of CAM-Table stroke range value.</param>
        /// <param name="PointsCount">Returns one CAM-Table points.</param>
        /// <returns>
        /// 0 for success otherwise function fail.
        /// </returns>
        public uint LoadCAMTableFile(string FilePath, uint CamTableID, ref uint Range, ref uint PointsCount)
        {                     
            return AdvMotDrv.mAcm_DevLoadCAMTableFile(Handle, FilePath, CamTableID, ref Range, ref PointsCount);
        }

        /// <summary>
        /// Downloads CPLD firmware to the flash ROM of the controller.
        /// </summary>
        /// <param name="CPLDNo">CPLD Number(0,1,...,7).</param>
        /// <returns>0 for success otherwise function fail.</returns>
        /// <remarks>
        /// Note: 
        /// 1.This function is divided into several step functions. 
        /// First,call DownLoadCPLD_ST1.
        /// Second,call DownLoadCPLD_ST2.
        /// </remarks>
        public uint DownLoadCPLD_ST1(UInt16 CPLDNo)
        { 
            return AdvMotDrv.mAcm_DownLoadCPLD_ST1(Handle, CPLDNo);
        }

        /// <summary>
        /// Downloads CPLD firmware to the flash ROM of the controller.
        /// </summary>
        /// <param name="CPLDNo">CPLD Number(0,1,...,7).</param>
        /// <param name="filePath">Path which contains the target file name(DAT only).</param>
        /// <returns>0 for success otherwise function fail.</returns>
        /// <remarks>
        /// Note: 
        /// 1.This function is divided into several step functions. 
        /// First,call DownLoadCPLD_ST1.
        /// Second,call DownLoadCPLD_ST2.
        /// </remarks>
        public uint DownLoadCPLD_ST2(UInt16 CPLDNo, String filePath)
        {
            return AdvMotDrv.mAcm_DownLoadCPLD_ST2(Handle, CPLDNo, filePath);
        }

        /// <summary>
        /// Gets the progress of the CPLD download.
        /// </summary>
        /// <param name="percentage">Progress percentage of CPLD firmware download.(0~1)</param>
        /// <remarks>0 for success otherwise function fail.</remarks>
        public uint GetCPLDDownLoadRate(ref double percentage)
        {            
            return AdvMotDrv.mAcm_GetCPLDDownLoadRate(Handle, ref percentage);
        }

        /// <summary>
        /// This method allows user to set all event conditions of the M-DAQ channel.This method allows user to set source, sample type and number of sample data.      
        /// </summary>
        /// <param name="ChannelID">The M-DAQ channel to configure.({0~3}) .Note,m_MDAQMaxChan minus 1.</param>
        /// <param name="Period">Sampling period in {125~8000}us</param>
        /// <param name="AxisNo">Axis number of the sample source.</param>
        /// <param name="Method">Sample Source.</param>
        /// <param name="ChanType">Trigger type of the sample source.</param>
        /// <param name="Count">Sample count</param>
        /// <remarks>0 for success otherwise function fail.</remarks>
        public uint MDaqConfig(UInt16 ChannelID, UInt32 Period, UInt32 AxisNo, UInt32 Method, UInt32 ChanType, UInt32 Count)
        {
            return AdvMotDrv.mAcm_DevMDaqConfig(Handle, ChannelID, Period, AxisNo, Method, ChanType, Count);
        }

        /// <summary>
        /// This method allows user to start M_DAQ procedure.When the M-DAQ starts, all channels that have configured will start sampling.
        /// </summary>
        /// <remarks>0 for success otherwise function fail.</remarks>
        public UInt32 MDaqStart()
        {
            return (UInt32)AdvMotDrv.mAcm_DevMDaqStart(Handle);
        }

        /// <summary>
        /// This method allows user to stop M_DAQ procedure. During M_DAQ procedure, user can stop the procedure manually by calling this method.
        /// </summary>
        /// <remarks>0 for success otherwise function fail.</remarks>
        public UInt32 MDaqStop()
        {
            return AdvMotDrv.mAcm_DevMDaqStop(Handle);
        }

        /// <summary>
        /// This method allows user to reset M-DAQ channel(s),The configure data will be deleted.
        /// </summary>
        /// <param name="ChannelID">The M-DAQ channel to configure.({0~3}) .Note,m_MDAQMaxChan minus 1.</param>
        /// <remarks>0 for success otherwise function fail.</remarks>
        public UInt32 MDaqReset(UInt16 ChannelID)
        {
            return AdvMotDrv.mAcm_DevMDaqReset(Handle, ChannelID);
        }

        /// <summary>
        /// This method allows user to query M-DAQ channel status and current sample count.   
        /// </summary>
        /// <param name="ChannelID">Channel ID to query. When ChanID is 0 to (m_MDAQMaxChan-1), the method gets the status of that M-DAQ channel. When ChanID is 254, the method queries the number of the M-DAQ channel that generates the event.</param>
        /// <param name="CurrentCnt">Current sample count (point by point) on that M-DAQ channel.</param>
        /// <param name="Status">Channel status: {0:Ready, 1:Start, 2:Busy, 3:Inactive ,255:No Channel}</param>
        /// <remarks>0 for success otherwise function fail.</remarks>
        public uint MDaqGetStatus(UInt16 ChannelID, ref UInt16 CurrentCnt, ref byte Status)
        {
            return AdvMotDrv.mAcm_DevMDaqGetStatus(Handle, ChannelID, ref CurrentCnt, ref Status);
        }

        /// <summary>
        /// This method allows user to get sample data stored in the hardware buffer.    
        /// </summary>
        /// <param name="ChannelID">The M-DAQ channel to configure.({0~3}) .Note,m_MDAQMaxChan minus 1.</param>
        /// <param name="StartIndex">The sample data stored in the buffer to be get start from this index, valid from 0 to 2000 or MDaqMaxBufCount if smaller than 2000.</param>
        /// <param name="MaxCount">Maximum count of the sample data to get.</param>
        /// <param name="DataBuffer">The data buffer to store the sample data result.</param>
        /// <remarks>0 for success otherwise function fail.</remarks>
        public uint MDaqGetData(UInt16 ChannelID, UInt16 StartIndex, UInt16 MaxCount, int[] DataBuffer)
        {
            return AdvMotDrv.mAcm_DevMDaqGetData(Handle, ChannelID, StartIndex, MaxCount, DataBuffer);
        }

        /// <summary>
        /// This method allows user to get M-DAQ configuration data
        /// </summary>
        /// <param name="ChannelID">The M-DAQ channel to configure.({0~3}) .Note,m_MDAQMaxChan minus 1.</param>
        /// <param name="Period">Sampling period in {125~8000}us</param>
        /// <param name="AxisNo">Axis number of the sample source.</param>
        /// <param name="Method">Sample Source.</param>
        /// <param name="ChanType">Trigger type of the sample source.</param>
        /// <param name="Count">Sample count</param>
        /// <returns>0 for success otherwise function fail.</returns>
        public uint MDaqGetConfig(UInt16 ChannelID, ref UInt32 Period, ref UInt32 AxisNo, ref UInt32 Method, ref UInt32 ChanType, ref UInt32 Count)
        {
            return AdvMotDrv.mAcm_DevMDaqGetConfig(Handle, ChannelID, ref Period, ref AxisNo, ref Method, ref ChanType, ref Count);
        }
       

        /// <summary>
        /// Write EEPROM with variable-length password
        /// </summary>
        /// <param name="PrivateID">Internal data field. Should be 0.</param>
        /// <param name="PassWordArray">Variable-Length Password.For default setting is nothing.</param>
        /// <param name="PassArrayCnt">Value of Variable-Length Password.For default setting is 0.</param>
        /// <param name="WriteArray">Internal data field.</param>
        /// <param name="BufferLength">Internal data field</param>
        /// <returns>0 for success otherwise function fail.</returns>
        public uint WriteEEPROM_Ex(UInt16 PrivateID, uint[] PassWordArray, uint PassArrayCnt, uint[] WriteArray, uint BufferLength)
        {
            return AdvMotDrv.mAcm_DevWriteEEPROM_Ex(Handle, PrivateID, PassWordArray, PassArrayCnt, WriteArray, BufferLength);
        }

        /// <summary>
        /// Read EEPROM with variable-length password
        /// </summary>
        /// <param name="PrivateID">Internal data field.Should be 0.</param>
        /// <param name="PassWordArray">Variable-Length Password.For default setting is nothing.</param>
        /// <param name="PassArrayCnt">Value of Variable-Length Password.For default setting is 0.</param>
        /// <param name="ReadArray">Internal data field.</param>
        /// <param name="BufferLength">Internal data field</param>
        /// <returns>0 for success otherwise function fail.</returns>
        public uint ReadEEPROM_Ex(UInt16 PrivateID, uint[] PassWordArray, uint PassArrayCnt, uint[] ReadArray, uint BufferLength)
        {
            return AdvMotDrv.mAcm_DevReadEEPROM_Ex(Handle, PrivateID, PassWordArray, PassArrayCnt, ReadArray, BufferLength);
        }

        /// <summary>
        /// This function is the first step for PCI-1240/PCI-1245/PCI-1265/PCI-1245V/PCI-1285V MCU firmware upgrade.
        /// </summary>
        /// <param name="CPLDNo">CPLD Number(0~2).</param>
        /// <returns>The process status during MCU firmware update.</returns>
        public uint DownLoadMCU_ST1(UInt16 CPLDNo)
        {
            return AdvMotDrv.mAcm_DownLoadMCU_ST1(Handle, CPLDNo);
        }

        /// <summary>
        /// This function is the second step for PCI-1240/PCI-1245/PCI-1265/PCI-1245V/PCI-1285V MCU firmware upgrade.
        /// </summary>
        /// <param name="CPLDNo">CPLD Number(0~2).</param>
        /// <param name="filePath">New firmware file path.(DAT)</param>
        /// <returns>The process status during MCU firmware update.</returns>
        public uint DownLoadMCU_ST2(UInt16 CPLDNo, String filePath)
        {
            return AdvMotDrv.mAcm_DownLoadMCU_ST2(Handle, CPLDNo, filePath);
        }

        /// <summary>
        /// This function provides calling application with the progress during MCU firmware update process.
        /// </summary>
        /// <param name="percentage">Progress percentage of MCU firmware download.(0~1)</param>
        /// <returns>0 for success otherwise function fail.0</returns>
        public uint GetMCUDownLoadRate(ref double percentage)
        {            
            return AdvMotDrv.mAcm_GetMCUDownLoadRate(Handle, ref percentage);
        }

        /// <summary>
        /// This function provides calling application to set the secondary output data (After using DispatchTriggerOutput).
        /// </summary>
        /// <param name="DOValue">The secondary output (Max: 255, Using unsigned bit arithmetic).</param>
        /// <returns>0 for success otherwise function fail.0</returns>
        public uint MultiTrigSetCmpDO(uint DOValue)
        {            
            return AdvMotDrv.mAcm_DevMultiTrigSetCmpDO(Handle, DOValue);
        }

        /// <summary>
        /// This function forces to output secondary trigger signal.
        /// </summary>
        /// <param name="DOValue">The secondary output (Max: 255, Using unsigned bit arithmetic).</param>
        /// <returns>0 for success otherwise function fail.0</returns>
        public uint MultiTrigForceCmpOut(uint DOValue)
        {            
            return AdvMotDrv.mAcm_DevMultiTrigForceCmpOut(Handle, DOValue);
        }

        /// <summary>
        /// This functions is used to obtain slave physical position, vendor ID, board type, DI/DO information.
        /// </summary>
        /// <param name="RingNo">Ethernet port on device ((0,)1,2)</param>
        /// <param name="SlaveID">Slave board ID. Slave0-63, Master 65535.</param>
        /// <param name="SlaveInfo">Use for calling function.</param>
        /// <returns>0 for success otherwise function fail.0</returns>
        public uint GetSlaveInfo(UInt16 RingNo, UInt16 SlaveID, ref ADV_SLAVE_INFO SlaveInfo)
        {
            return AdvMotDrv.mAcm_DevGetSlaveInfo(Handle, RingNo, SlaveID, ref SlaveInfo);
        }

        /// <summary>
        /// This function provides to obtain Ethernet port and slave, vendor ID, board type and physical position information..
        /// </summary>
        /// <param name="RingNo">Ethernet port on device ((0,)1,2).</param>
        /// <param name="SlaveIDInfo">Slave board ID.(Slave0~63)</param>
        /// <param name="SlaveCount">Numbers of slave device found.</param>
        /// <returns>0 for success otherwise function fail.0</returns>
        public uint GetMasInfo(ref UInt16 RingNo, UInt16[] SlaveIDInfo, ref uint SlaveCount)
        {
            return AdvMotDrv.mAcm_DevGetMasInfo(Handle, ref RingNo, SlaveIDInfo, ref SlaveCount);
        }

        /// <summary>
         /// This function can restart and initialize the device, and reset the device to the status just like at power up. 
         /// Unless PCIe-1203,PCIe-1203E,PCIe-1203V did not support.
         /// </summary>
         /// <returns>0 for success otherwise function fail.0</returns>
        public uint ReOpen()
        {
            return AdvMotDrv.mAcm_DevReOpen(Handle);
        }

        /// <summary>
        /// This function can restart and initialize the device, and reset the device to the status just like at power up. 
        /// Unless PCIe-1203,PCIe-1203E,PCIe-1203V did not support.
        /// </summary>
        /// <param name="RingNo">Ethernet port on device ((0,)1,2)</param>
        /// <param name="SlaveIP">Slave board position.(Slave0~63)</param>
        /// <param name="SlaveNewIP">New board ID to the slave board.(Slave0~63)</param>
        /// <returns>0 for success otherwise function fail.0</returns>
        public uint SetSlaveID(UInt16 RingNo, UInt16 SlaveIP, UInt16 SlaveNewIP)
        {
            return AdvMotDrv.mAcm_DevSetSlaveID(Handle, RingNo, SlaveIP, SlaveNewIP);
        }

        /// <summary>
        /// This function provides to obtain all Ethernet port with Modules(0, 1, 2) and Modules ID list.
        /// </summary>
        /// <param name="RingNo">Ethernet port on device ((0,)1,2).</param>
        /// <param name="SlaveID">Slave board ID.(Slave0~63)</param>
        /// <param name="ModuleIDArray">Store Slave ID return from device.</param> 
        /// <param name="ModuleCount">Numbers of slave device found.</param>
        /// <remarks>0 for success otherwise function fail.</remarks>
        public uint GetModuleInfo(UInt16 RingNo, UInt16 SlaveID, uint[] ModuleIDArray, ref uint ModuleCount)
        {
            return AdvMotDrv.mAcm_DevGetModuleInfo(Handle, RingNo, SlaveID, ModuleIDArray, ref ModuleCount);
        }

        /// <summary>
        /// This function updates the firmware of the specified Ethernet port and slave device with the firmware in the file.
        /// </summary>
        /// <param name="RingNo">Ethernet port on device ((0,)1,2).</param>
        /// <param name="Position">Slave board ID.(Slave0~63).</param>
        /// <param name="FileName">New firmware filename for the upgrade process.</param>
        /// <param name="FilePath">New firmware file path for the upgrade process.</param>
        /// <param name="Password">Not Used.Should be 0.</param>
        /// <remarks>0 for success otherwise function fail.</remarks>
        public uint SlaveFwDownload(UInt16 RingNo, UInt16 Position, String FileName, String FilePath, UInt32 Password)
        {
            return AdvMotDrv.mAcm_DevSlaveFwDownload(Handle, RingNo, Position, FileName, FilePath, Password);
        }

        /// <summary>
        /// This function is used to obtain the firmware version of specific Ethernet port and slave device.
        /// </summary>
        /// <param name="RingNo">Ethernet port on device ((0,)1,2).</param>
        /// <param name="SlaveID">The Slave device ID.Slave0~63, Master 65535.</param>
        /// <param name="VersionInfo">Firmware version infomation about specified Ethernet port and slave device.</param>
        /// <remarks>0 for success otherwise function fail.</remarks>
        public uint GetSlaveFwVersion(UInt16 RingNo, UInt16 SlaveID, StringBuilder VersionInfo)
        {
            return AdvMotDrv.mAcm_DevGetSlaveFwVersion(Handle, RingNo, SlaveID, VersionInfo);
        }

        /// <summary>
        /// This function is used to obtain the firmware version of specific Ethernet port and slave device.
        /// </summary>
        /// <param name="RingNo">Ethernet port on device ((0,)1,2).</param>
        /// <param name="SlaveID">The Slave device ID.Slave0~63, Master 65535.</param>
        /// <remarks>0 for success otherwise "Cannot Get Slave FW Version".If succeeded ,Firmware version infomation about specified Ethernet port and slave device is returned.</remarks>
        public string GetSlaveFwVersion(UInt16 RingNo, UInt16 SlaveID)
        {
            // The builder's capacity of 16 is the buffer the driver writes into. On any
            // non-success code the fixed message is returned, so the caller never sees the error
            // code.
            StringBuilder l_VersionInfo = new StringBuilder("", 16);
            String l_Result = "Cannot Get Slave FW Version";
            uint l_Ret = AdvMotDrv.mAcm_DevGetSlaveFwVersion(Handle, RingNo, SlaveID, l_VersionInfo);
            if (l_Ret == (uint)ErrorCode.SUCCESS)
            {
                l_Result = l_VersionInfo.ToString();
            }
            return l_Result;
        }

        /// <summary>
        /// The function provide to move all the axes on the controller Synchronous in interpolation move.
        /// </summary>
        /// <param name="GroupHandles">Address of group handles.</param>
        /// <remarks>0 for success otherwise function fail.</remarks>
        public uint MoveAllPath(IntPtr[] GroupHandles)
        {
            // The count is taken from the array length; a null array throws before the driver is
            // called. This call does not use this device's Handle.
            return AdvMotDrv.mAcm_GpMoveAllPath(GroupHandles, (uint)GroupHandles.Length);
        }
        #region Api functions
        /// <summary>
        /// Gets the slave count of this device.
        /// </summary>
        [Browsable(false)]
        public uint SlaveCount
        {
            get
            {
                // 0 is returned both while closed and when the driver read fails, so 0 does not
                // tell these apart from a real count of zero.
                if (Handle == IntPtr.Zero)
                {
                    return 0;
                }
                uint size = 4;
                uint temp = 0;
                if (AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.RCV_DevSlaveCount, ref temp, ref size) != (uint)ErrorCode.SUCCESS)
                {
                    return 0;
                }
                return temp;
            }
        }

        /// <summary>
        /// Gets the master cycle time of this device.
        /// </summary>
        [Browsable(false)]
        public uint MasCycleTime
        {
            get
            {
                if (Handle == IntPtr.Zero)
                {
                    return 0;
                }
                uint size = 4;
                uint temp = 0;
                if (AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.RCV_DevMasCycleTime, ref temp, ref size) != (uint)ErrorCode.SUCCESS)
                {
                    return 0;
                }
                return temp;
            }
        }

        /// <summary>
        /// Gets the IO cycle time of this device.
        /// </summary>
        [Browsable(false)]
        public uint IoCycleTime
        {
            get
            {
                if (Handle == IntPtr.Zero)
                {
                    return 0;
                }
                uint size = 4;
                uint temp = 0;
                if (AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.RCV_DevIoCycleTime, ref temp, ref size) != (uint)ErrorCode.SUCCESS)
                {
                    return 0;
                }
                return temp;
            }
        }
        

        /// <summary>
        /// Enables or disables the message logging of this device.
        /// </summary>

        [Browsable(false)]
        public bool DevLogMsg
        {
            get
            {
                if (Handle == IntPtr.Zero)
                {
                    return false;
                }
                uint size = 4;
                uint temp = 0;
                // Any nonzero driver value reads as true; a closed device or a failed read gives
                // false.
                if (AdvMotDrv.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevLogMsg, ref temp, ref size) != (uint)ErrorCode.SUCCESS)
                {
                    return false;
                }
                if (temp != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                // While closed, the value is dropped, not cached, unlike the other setters in this
                // class.
                if (Handle == IntPtr.Zero)
                {
                    return;
                }
                uint size = 4;
                uint temp = 0;
                if (value)
                {
                    temp = 1;
                }
                else
                {
                    temp = 0;
                }
                AdvMotDrv.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_DevLogMsg, ref temp, size);
            }
        }
        /// <summary>
        /// Registers an axis to this device.
        /// </summary>
        /// <param name="Ax">The axis.</param>
        /// <remarks>Note: Please NO user call this method.</remarks>
        internal void RegisterAxis(Axis Ax)
        {
            // The axis is stored at its PhyID, replacing any axis already registered at that slot.
            // This needs OpenedAxes from a successful Open, and PhyID must be below its length, or
            // the index throws.
            OpenedAxes[(uint)Ax.PhyID] = Ax;
        }

        /// <summary>
        /// Registers a group to this device.
        /// </summary>
        /// <param name="Gp">The group.</param>
        /// <remarks>Note: Please NO user call this method.</remarks>
        internal void RegisterGroup(Group Gp)
        {
            int i;
            // The loop runs backwards so that RemoveAt does not shift an unvisited entry into the
            // index just checked. At most one group per GroupID remains, and the latest
            // registration wins.
            for (i = OpenedGp.Count - 1; i >= 0; i--)
            {
                if (OpenedGp[i].GroupID.Equals(Gp.GroupID))
                {
                    OpenedGp.RemoveAt(i);
                }
            }
            OpenedGp.Add(Gp);
        }

        /// <summary>
        /// Registers the SCARA.
        /// </summary>
        /// <param name="Sr">The sr.</param>
        /// <remarks>Note: Please NO user call this method.</remarks>
        internal void RegisterScara(SCARA Sr)
        {
            // This replaces the object that Open created, so events go to the last SCARA
            // registered.
            OpenedScara = Sr;
        }

        protected override void Dispose(bool disposing)
        {
            // components exists only when InitializeComponent ran. Otherwise the base dispose
            // still runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// This class used for listed device type under motion device.
        /// </summary>        
        public class DeviceTypes : StringConverter
        {
            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return (true);
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                int result;
                List<string> myTypes = new List<string>();
                DEV_LIST[] DevList = new DEV_LIST[100];
                UInt32 devNums = 0;
                // When the address width is "64", the list is returned empty without asking the
                // driver. Any other result, including an empty string from a failed query, goes on
                // to the driver query.
                String type = Distinguish64or32System();
                if (type == "64")
                {
                    return new StandardValuesCollection(myTypes);
                }
                else
                {
                    // At most 100 devices fit in DevList; devNums is the count the driver reports.
                    result = AdvMotDrv.mAcm_GetAvailableDevs(DevList, 100, ref devNums);
                    String tempName = "";
                    if (result == (int)ErrorCode.SUCCESS)
                    {
                        for (int j = 0; j < devNums; j++)
                        {
                            tempName = DevList[j].DeviceName;
                            // Only the first hyphen is removed and the name is trimmed. After that
                            // all spaces are removed, so for example "AB-12 C" becomes "AB12C",
                            // the hyphen-free form the DeviceType setter matches.
                            int index = tempName.IndexOf("-");
                            if (index != -1)
                            {
                                tempName = tempName.Remove(index, 1);
                                tempName = tempName.Trim();
                            }
                            tempName = tempName.Replace(" ", "");
                            myTypes.Add(tempName);
                            tempName = "";
                        }
                    }                    
                    return new StandardValuesCollection(myTypes);
                }
            }

            public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                // The list is not exclusive, so a name that is not listed can still be typed. The
                // DeviceType setter maps such a name to DevTypeID.UNDEFINED.
                return (false);
            }
        }
        #endregion
    }
}
