using System;
using Advantech.Motion;

namespace AdvRefFunc
{
    public class CDeviceObject
    {
        public uint m_DeviceNumber; // the device number for this device
        public IntPtr m_DeviceHandle; // the device handle 
        public bool m_bDeviceInit; // whether this device has been initialized
        /// <summary>
        /// m_TempValue and m_ParaLengthUint are shared by every property getter, so concurrent
        /// reads on one object overwrite each other.
        /// </summary>
        private uint m_TempValue; // for reading property only
        public uint MasterDevNum; // the Fieldbus master device number for this Fieldbus slave device
        private uint m_ParaLengthUint;
        private uint[] m_TempSlaveDevs; // for Fieldbus master device

        public CDeviceObject(uint DeviceNumber)
        {
            m_DeviceNumber = DeviceNumber;
            m_bDeviceInit = false;
            m_DeviceHandle = IntPtr.Zero;
            m_TempValue = 0;
            m_ParaLengthUint = 0;
            MasterDevNum = 0;
            // Sixteen slots receive the 64-byte property read. Slot 16 is never written and stays
            // zero, so a scan for a zero entry always stops inside the array.
            m_TempSlaveDevs = new uint[17]; // 16 + 1
        }
        /// <summary>
        /// This constructor leaves m_TempSlaveDevs null and the handle zero. DevAxesCount on a
        /// master and m_SlaveDevNums need the numbered constructor.
        /// </summary>
        public CDeviceObject()
        {
        }

        ~CDeviceObject()
        {
        }

        // Close the device
        public void DeviceClose()
        {
            // m_bDeviceInit is cleared only when the close succeeds. A failed close leaves the
            // object marked open.
            if (ADM_SUCCESS(Motion.mAcm_DevClose(ref m_DeviceHandle)))
                m_bDeviceInit = false;
        }


        // open the device
        public bool DeviceOpen()
        {
            // The driver writes the handle through the ref. All later calls use it, so this must
            // succeed before any property or I/O call.
            if (ADM_SUCCESS(Motion.mAcm_DevOpen(m_DeviceNumber, ref m_DeviceHandle)))
            {
                m_bDeviceInit = true;
                return true;
            }
            else
                return false;
        }

       
        // Get the total number of axes supported by the device
        public uint DevAxesCount
        {
            get
            {
                // For Fieldbus master
                if (((m_DeviceNumber >> 24) & 0xff) == (uint)37)   // means Fieldbus master
                {
                    uint AxesCount = 0;
                    // 64 bytes is 16 uint entries.
                    m_ParaLengthUint = 64;
                    Motion.mAcm_GetProperty(m_DeviceHandle, (uint)PropertyID.FT_CfgNumOfNodesPerRing, ref m_TempSlaveDevs[0], ref m_ParaLengthUint);
                    // Counts leading non-zero entries, at most 16.
                    for (; m_TempSlaveDevs[AxesCount] != 0 && AxesCount < 16; AxesCount++) ;
                    // For example, 3 non-zero entries give 2 * 3 + 2 = 8.
                    return 2 * AxesCount + 2; // since 1 ring is for command and another is for feedback, 2 rings means total slaves
                }
                else
                {
                    // The length is in bytes, 4 for one uint. It is reset before every call
                    // because the driver can write it back.
                    m_ParaLengthUint = 4;
                    Motion.mAcm_GetProperty(m_DeviceHandle, (uint)PropertyID.FT_DevAxisCount, ref m_TempValue, ref m_ParaLengthUint);
                    return m_TempValue;
                }
            }
        }
        // Get the axis allocation map in a bit-wised manner
        public uint DevFunctionMap
        {
            get
            {
                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_DeviceHandle, (uint)PropertyID.FT_DevFunctionMap, ref m_TempValue, ref m_ParaLengthUint);
                return m_TempValue;
            }
        }
        // Get the device's bind board ID.
        public uint DevBoardID
        {
            get
            {
                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_DeviceHandle, (uint)PropertyID.FT_DevBoardID, ref m_TempValue, ref m_ParaLengthUint);
                return m_TempValue;
            }
        }
        // Get the maximum count of digital input channels of card.
        public uint DevDiMaxChan
        {
            get
            {
                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_DeviceHandle, (uint)PropertyID.FT_DevDiMaxChan, ref m_TempValue, ref m_ParaLengthUint);
                return m_TempValue;
            }
        }
        // Get the maximum count of digital output channels of card.
        public uint DevDoMaxChan
        {
            get
            {
                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_DeviceHandle, (uint)PropertyID.FT_DevDoMaxChan, ref m_TempValue, ref m_ParaLengthUint);
                return m_TempValue;
            }
        }
        // Get the Fieldbus master device number for this Fieldbus slave device
        public uint DevMasterNum
        {
            get
            {
                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_DeviceHandle, (uint)PropertyID.FT_CfgRingIndexForSlaveDevice, ref m_TempValue, ref m_ParaLengthUint);
                return m_TempValue;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_TempValue = value;
                // Uses the same property ID as the getter, so a set value reads back through
                // DevMasterNum.
                Motion.mAcm_SetProperty(m_DeviceHandle, (uint)PropertyID.FT_CfgRingIndexForSlaveDevice, ref m_TempValue, m_ParaLengthUint);
            }
        }

        // get the slave device numbers under this Fieldbus master card (including the master device number)
        public uint[] m_SlaveDevNums
        {
            get
            {
                m_ParaLengthUint = 64;
                Motion.mAcm_GetProperty(m_DeviceHandle, (uint)PropertyID.FT_CfgNumOfNodesPerRing, ref m_TempSlaveDevs[0], ref m_ParaLengthUint);
                // Returns the internal array itself, not a copy. The next read of this property or
                // of DevAxesCount overwrites what the caller holds.
                return m_TempSlaveDevs;
            }
        }

        /* general digital I/O API */

        // return true means write DOBit successfully
        public bool DoSetBit(ushort Chan, byte Value)
        {
            if (ADM_SUCCESS(Motion.mAcm_DaqDoSetBit(m_DeviceHandle, Chan, Value)))
                return true;
            else
                return false;
        }

        // return true means write Bytes successfully
        public bool DoSetByte(ushort Port, byte Value)
        {            
            if (ADM_SUCCESS(Motion.mAcm_DaqDoSetByte(m_DeviceHandle, Port, Value)))
                return true;
            else
                return false;
        }

        public bool DoGetByte(ushort Port, ref byte Value)
        {
            if (ADM_SUCCESS(Motion.mAcm_DaqDoGetByte(m_DeviceHandle, Port, ref Value)))
                return true;
            else
                return false;
        }



        // return true means read Bits successfully
        public bool DiGetBit(ushort Chan, ref byte Value)
        {
            if (ADM_SUCCESS(Motion.mAcm_DaqDiGetBit(m_DeviceHandle, Chan, ref Value)))
                return true;
            else
                return false;
        }
        // return true means read Bytes successfully
        public bool DiGetByte(ushort Port, ref byte Value)
        {           
            if (ADM_SUCCESS(Motion.mAcm_DaqDiGetByte(m_DeviceHandle, Port, ref Value)))
                return true;
            else
                return false;
        }

        /******************** for Fieldbus master device ************************/
        public bool MasOpera_StartRing(ushort RingNum)
        {
            return ADM_SUCCESS(Motion.mAcm_MasStartRing(m_DeviceHandle, RingNum));
        }
        public bool MasOpera_StopRing(ushort RingNum)
        {
            return ADM_SUCCESS(Motion.mAcm_MasStopRing(m_DeviceHandle, RingNum));
        }

        public bool MasOpera_SetBaudRate(ushort RingNum, uint BaudRate)
        {
            m_ParaLengthUint = 4;
            // The property ID is offset by RingNum, so ring 0 uses FT_CfgRing1BaudRateMbps and
            // ring 1 the next ID. This relies on the per-ring IDs being consecutive.
            return ADM_SUCCESS(Motion.mAcm_SetProperty(m_DeviceHandle, (uint)(PropertyID.FT_CfgRing1BaudRateMbps + RingNum), ref BaudRate, m_ParaLengthUint));
        }
        public uint MasOpera_GetBaudRate(ushort RingNum)
        {
            // Starts at 0, so a read that writes nothing returns 0.
            uint BaudRate=0;
            m_ParaLengthUint = 4;
            ADM_SUCCESS(Motion.mAcm_GetProperty(m_DeviceHandle, (uint)(PropertyID.FT_CfgRing1BaudRateMbps + RingNum), ref BaudRate, ref m_ParaLengthUint));
            return BaudRate;
        }

        // get the ring communication status: 1=busy, 0=noerror, others:all error code
        public ushort MasOpera_GetComStatus(ushort RingNum)
        {
            ushort Status=0;	// 1=busy
            if (!ADM_SUCCESS(Motion.mAcm_MasGetComStatus(m_DeviceHandle, RingNum, ref Status)))		// get a value
                Status = (ushort)ComStatus.COM_ST_ERROR;
            return Status;
        }

        /************************ for all types ************************/
        // Convert a return code to bool type. 0 means success.
        private bool ADM_SUCCESS(uint ret)
        {
            return (ret==(uint)ErrorCode.SUCCESS);
        }
        public bool ShowFirmWareDownloadDialog(uint DeviceType)
        {            
            // Only these two product codes open the download dialog. Any other type returns false
            // without calling the driver.
            if (DeviceType == (uint)ProductCode.PCI_1203
                || DeviceType == (uint)ProductCode.ISA_1245)
            {
                bool ret = Motion.mAcm_DownloadDialog(DeviceType, m_DeviceHandle);
                return ret;
            }
            return false;
        }
    }
}
