using System;
using System.Text;
using System.ComponentModel;
using System.Design;
using System.Management;

using Advantech.Motion;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Summary description for Device.
    /// </summary>
    /// 
    [DefaultPropertyAttribute("DeviceType")]
    public abstract class Device : System.ComponentModel.Component
    {
        #region Partial private members.
        uint m_DeviceNumber;
        internal DEV_LIST[] DevList = new DEV_LIST[100];
        /// <summary>
        /// The device's type ID, set by the derived device's constructors and DeviceType setter;
        /// the fallback in FunctionMap reads it.
        /// </summary>
        internal ushort usDeviceType;

        uint m_LastError;
        uint m_FunctionMap;
        uint m_OverFlowCntr;

        internal static uint DevCounts = 0; // Record the device counts for the same model.

        // System                  
        string m_DeviceType = "PCI1240";
        internal uint m_BoardID = 0;
        uint m_BaseAddress;
        uint m_Interrupt;
        uint m_BusNumber;
        uint m_SlotNumber;
        // Firmware: each buffer holds the 32 characters the version reads hand to the driver
        StringBuilder m_DriverVersion = new StringBuilder(32);
        StringBuilder m_DllVersion = new StringBuilder(32);
        StringBuilder m_FirmVersion = new StringBuilder(32);
        StringBuilder m_CPLDVersion = new StringBuilder(32);
        StringBuilder m_CPLD1Version = new StringBuilder(32);
        StringBuilder m_LatestFwVersion = new StringBuilder(32);
        uint m_MinorFwVersion;
        #endregion

        #region Controller internal members
        /// <summary>
        /// Zero means not opened. Most properties check it before calling the driver, and Close
        /// resets it only on success.
        /// </summary>
        public IntPtr Handle = IntPtr.Zero;
        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        #region Constructors

        /// <summary>
        /// Construct a new <see cref="Device"/> instance,
        /// </summary>
        public Device()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Construct a new <see cref="Device"/> instance,
        /// the new instance will belong to the specific container.
        /// </summary>
        public Device(System.ComponentModel.IContainer container)
        {
            // Adding to the container lets it dispose this component along with the rest. A null
            // container throws here, before InitializeComponent runs.
            container.Add(this);

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Construct a new <see cref="Device"/> instance
        /// for the specified device type.
        /// </summary>
        public Device(ushort usDeviceTypeID)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            usDeviceType = usDeviceTypeID;
        }

        #endregion

        /// <summary>
        /// Gets or sets the logical device ID number.
        /// </summary>
        [Browsable(false)]
        [Category("System")]
        public uint DeviceNumber
        {
            get
            {
                return m_DeviceNumber;
            }
            set
            {
                m_DeviceNumber = value;
            }
        }

        /// <summary>
        /// Gets/sets the current motion device type of this Device.
        /// </summary>
        [Description("Configures the device type for this motion device.")]
        [DefaultValueAttribute("PCI1240")]
        [Category("System")]
        public string DeviceType
        {
            get
            {
                return m_DeviceType;
            }
            set
            {
                m_DeviceType = value;
            }
        }

        /// <summary>
        /// Gets <see cref="LastError"/> of the current motion device.
        /// </summary>
        [Category("System")]
        [Description("The last error of this device.")]
        public uint LastError
        {
            get
            {
                // With no handle this returns 0, the same value that means no error.
                if (Handle != IntPtr.Zero)
                {
                    m_LastError = Motion.Motion.mAcm_GetLastError(Handle);
                    return m_LastError;
                }
                else
                {
                    return 0;
                }
            }
        }



        /// <summary>
        /// Gets <see cref="FunctionMap"/> of the current motion device.
        /// </summary>
        [Category("Features")]
        public uint FunctionMap
        {
            get
            {
                uint BufLen;

                if (Handle != IntPtr.Zero)
                {
                    BufLen = (uint)sizeof(uint);
                    Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.DRV_ModuleMapFuncIdx, ref m_FunctionMap, ref BufLen);
                    return m_FunctionMap;
                }
                // Before the device is opened, a fixed map is chosen from the device type
                // ID. For example, type 40 gives 0x1B87, type 32 gives 0x0007, and an unlisted
                // type gives 0.
                switch (usDeviceType)
                {
                    case 32:
                    case 37:
                        return 0x0007;
                    case 39:
                    case 41:
                    case 44:
                    case 50:
                    case 64:
                    case 65:
                    case 66:
                    case 167:
                    case 169:
                    case 172:
                        return 0x1807;
                    case 40:
                    case 168:
                    case 209:
                    case 210:
                        return 0x1B87;
                    case 42:
                    case 43:
                    case 45:
                    case 47:
                    case 48:
                    case 49:
                    case 51:
                    case 128:
                    case 129:
                    case 130:
                    case 170:
                    case 171:
                    case 173:
                    case 175:
                        return 0x0807;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Gets <see cref="OverFlowCnter"/>
        /// </summary>
        [Category("Features")]
        public uint OverFlowCnter
        {
            get
            {
                // Without a handle this returns the last cached value, which is 0 until a read has
                // filled it.
                if (Handle != IntPtr.Zero)
                {
                    uint BufLen = (uint)sizeof(uint);
                    Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.DEV_OvfCntr, ref m_OverFlowCntr, ref BufLen);
                }
                return m_OverFlowCntr;
            }
        }

        /// <summary>
        /// Gets/sets the <see cref="BoardID"/> property of this device.
        /// </summary>
        [Category("System")]
        [DefaultValue(typeof(uint), "0")]
        [Description("Configures the board ID for this motion device.")]
        public uint BoardID
        {
            // This value is only stored; nothing in this class sends it to the driver.
            get
            {
                return m_BoardID;
            }
            set
            {
                m_BoardID = value;
            }
        }



        /// <summary>
        /// Gets/sets the <see cref="BaseAddress"/> of this device.
        /// </summary>
        [Browsable(false)]
        public uint BaseAddress
        {
            get
            {
                uint BufLen;
                // A return of 0 stands both for a device that is not open and for a failed driver
                // read. The same holds for Interrupt, BusNumber, SlotNumber and MinorFwVersion.
                if (Handle == IntPtr.Zero)
                    return 0;
                else
                {
                    BufLen = (uint)sizeof(uint);
                    if (Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.DEV_BaseAddress, ref m_BaseAddress, ref BufLen) != 0)
                        return 0;
                    else
                        return m_BaseAddress;
                }
            }
            set
            {
                // The value is ignored once the device is open. Before that it is only cached, and
                // the getter returns 0 while no handle is held, so a value set here is never read
                // back through this property.
                if (Handle != IntPtr.Zero)
                    return;
                else
                    m_BaseAddress = value;
            }
        }

        /// <summary>
        /// Gets the <see cref="Interrupt"/> of this device.
        /// </summary>
        [Browsable(false)]
        public uint Interrupt
        {
            get
            {

                if (Handle == IntPtr.Zero)
                    return 0;
                else
                {
                    uint BufLen = (uint)sizeof(uint);
                    if (Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.DEV_Interrupt, ref m_Interrupt, ref BufLen) != 0)
                        return 0;
                    else
                        return m_Interrupt;
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="BusNumber"/> of this device.
        /// </summary>
        [Browsable(false)]
        public uint BusNumber
        {
            get
            {
                if (Handle == IntPtr.Zero)
                    return 0;
                else
                {
                    uint BufLen = (uint)sizeof(uint);
                    if (Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.DEV_BusNum, ref m_BusNumber, ref BufLen) != 0)
                        return 0;
                    else
                        return m_BusNumber;
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="SlotNumber"/> of this device.
        /// </summary>
        [Browsable(false)]
        public uint SlotNumber
        {
            get
            {
                if (Handle == IntPtr.Zero)
                    return 0;
                else
                {
                    uint BufLen = (uint)sizeof(uint);
                    if (Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.DEV_SlotNum, ref m_SlotNumber, ref BufLen) != 0)
                        return 0;
                    else
                        return m_SlotNumber;
                }
            }

        }


        /// <summary>
        /// Gets the <see cref="DriverVersion"/> of this device.
        /// </summary>
        [Browsable(false)]
        public string DriverVersion
        {
            get
            {
                // The empty string means the device is not open and "Error" means the driver read
                // failed, so callers can tell the two cases apart. CPLDVersion and the other text
                // versions follow the same rule.
                if (Handle == IntPtr.Zero)
                    return "";
                else
                {
                    // 32 is the buffer length handed to the driver for the version text.
                    uint BufLen = 32;
                    if (Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.DRV_Version, m_DriverVersion, ref BufLen) != 0)
                        return "Error";
                    else
                        return m_DriverVersion.ToString();
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="DllVersion"/> of this device.
        /// </summary>
        [Browsable(false)]
        public string DllVersion
        {
            get
            {
                if (Handle == IntPtr.Zero)
                    return "";
                else
                {
                    uint BufLen = 32;
                    if (Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.DRV_DLLversion, m_DllVersion, ref BufLen) != 0)
                        return "Error";
                    else
                        return m_DllVersion.ToString();
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="FirmVersion"/> of this device.
        /// </summary>
        [Browsable(false)]
        public string FirmVersion
        {
            get
            {
                if (Handle == IntPtr.Zero)
                    return "";
                else
                {
                    uint BufLen = 32;
                    if (Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_FirmwareVersion, m_FirmVersion, ref BufLen) != 0)
                        return "Error";
                    else
                        return m_FirmVersion.ToString();
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="ECATVersion"/> of this device.
        /// </summary>
        [Browsable(false)]
        public string ECATVersion
        {
            get
            {
                uint BeckhoffVer = 0x00000000;
                // BufLen starts at 4 bytes and is passed by ref, so the driver may change it; the
                // loop below formats as many bytes as BufLen holds after the call.
                uint BufLen = (uint)sizeof(uint);
                if (Handle == IntPtr.Zero)
                    return "";
                else
                {
                    if (Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.DEV_FwVersion, ref BeckhoffVer, ref BufLen) != 0)
                    {
                        return "Error";
                    }
                    else
                    {
                        string strVersion = "";
                        for (uint ck = BufLen; ck > 0; ck--)
                        {
                            uint VerCk = 0x00000000;
                            VerCk = ((BeckhoffVer >> (((int)ck - 1) * 8)) & 0x000000FF);
                            if(ck>1)
                                strVersion += string.Concat(VerCk , '.');
                            else
                                strVersion += string.Concat(VerCk);
                        }
                        return strVersion;
                    }
                }
            }
        }

        
        /// <summary>
        /// Gets the <see cref="CPLDVersion"/> of this device.
        /// </summary>
        [Browsable(false)]
        public string CPLDVersion
        {
            get
            {
                if (Handle == IntPtr.Zero)
                    return "";
                else
                {
                    uint BufLen = 32;
                    if (Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_CPLDVersion, m_CPLDVersion, ref BufLen) != 0)
                        return "Error";
                    else
                        return m_CPLDVersion.ToString();
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="CPLD1Version"/> of this device.
        /// </summary>
        [Browsable(false)]
        public string CPLD1Version
        {
            get
            {
                if (Handle == IntPtr.Zero)
                    return "";
                else
                {
                    uint BufLen = 32;
                    if (Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_CPLD1Version, m_CPLD1Version, ref BufLen) != 0)
                        return "Error";
                    else
                        return m_CPLD1Version.ToString();
                }
            }
        }


        /// <summary>
        /// Gets the <see cref="LatestFwVersion"/> of this device.
        /// </summary>
        [Browsable(false)]
        public string LatestFwVersion
        {
            get
            {
                if (Handle == IntPtr.Zero)
                    return "0.0.0.0";
                else
                {
                    uint BufLen = 32;
                    if (Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_LatestFirmwareVersion, m_LatestFwVersion, ref BufLen) != 0)
                        return "0.0.0.0";
                    else
                        return m_LatestFwVersion.ToString();
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="MinorFwVersion"/> of this device.
        /// </summary>
        [Browsable(false)]
        public uint MinorFwVersion
        {
            get
            {
                if (Handle == IntPtr.Zero)
                    return 0;
                else
                {
                    uint BufLen = (uint)sizeof(uint);
                    if (Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_MinorVersion, ref m_MinorFwVersion, ref BufLen) != 0)
                        return 0;
                    else
                        return m_MinorFwVersion;
                }
            }
        }


        #region Controller Public functions

        /// <summary>
        /// Open this device.
        /// </summary>
        /// <returns>Return 0, if success.</returns>
        public abstract uint Open();

        /// <summary>
        /// Handle is cleared only when the driver reports success. On failure the handle is kept,
        /// so Close can be called again.
        /// </summary>
        public virtual uint Close()
        {
            uint Result = 0;
            Result = Motion.Motion.mAcm_DevClose(ref Handle);
            if (Result == 0)
                Handle = IntPtr.Zero;
            return Result;
        }

        /// <summary>
        /// Load configuration to restore all runtime properties.
        /// </summary>
        public uint LoadConfig(string ConfigPath)
        {
            // Handle is passed on without a check, so before Open the result is whatever the
            // driver returns for a zero handle. WriteEEPROM and ReadEEPROM behave the same way.
            return Motion.Motion.mAcm_DevLoadConfig(Handle, ConfigPath);
        }

        public uint WriteEEPROM(ushort EEPROMAddr, ushort WriteValue)
        {
            return Motion.Motion.mAcm_DevWriteEEPROM(Handle, EEPROMAddr, WriteValue);
        }

        public uint ReadEEPROM(ushort EEPROMAddr, ref ushort ReaValue)
        {
            return Motion.Motion.mAcm_DevReadEEPROM(Handle, EEPROMAddr, ref ReaValue);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

		protected override void Dispose( bool disposing )
		{
			// Managed members are released only when disposing is true, because on the finalizer
			// path they may already have been collected.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		

    }
}
