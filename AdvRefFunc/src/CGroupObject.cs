/*
 * Wraps one Advantech motion group so a Windows Forms caller can add and remove axes, start line,
 * arc and path moves, stop the group, reset its errors and tune its speed profile. Speed,
 * acceleration, deceleration and jerk values are cached in fields and written to the device only
 * once the group holds at least one axis; adding the first axis pushes all cached values at once.
 * Every command checks m_bGroupInit first, so axes must be added before moves, stops or resets do
 * anything. Library failures go through ADM_SUCCESS, which shows a message box and turns the code
 * into false.
 */
using System.Windows.Forms;
using System;
using Advantech.Motion;

namespace AdvRefFunc
{
    public class CGroupObject
    {
        /// <summary>
        /// Passed by ref to mAcm_GpAddAxis and mAcm_GpClose, so those calls can write to it; every
        /// other group call only reads it.
        /// </summary>
        public IntPtr       m_GroupHandle;
		/// <summary>
		/// True while AxisCount is above zero; move, stop, reset and state calls check it, and the
		/// property setters only write to the device when it is true.
		/// </summary>
		public  bool		m_bGroupInit;
		public  UInt32		AxisCount;	        //插入軸數量
		public double[]     LineEndArray;       //儲存線性運動終點位置
		public  double[]    CenterArray;	    //儲存圓弧運動中心點位置
		public  double[]    EndArray;	         //儲存圓弧圓/橢圓運動終點位置
		public  Int16       ArcDirection;	      //記錄圓弧方向(CW or CCW)
		public  Int16       m_GpMoveMentMode;    //記錄運動模式(絕對或相對)
		private double      m_GpVelLow;              //記錄啟始速度
        private double      m_GpVelHigh;             //記錄運行速度
        private double      m_GpAcc;                 //記錄加速度
        private double      m_GpDec;                 //記錄減速度
        private double      m_GpJerk;                //記錄急跳度
        private UInt32      m_GpPPU;                 //記錄脈波當量
        /// <summary>
        /// Shared buffer-size field, reset before each property call because mAcm_GetProperty takes
        /// it by ref: 8 for a double, 4 for a UInt32.
        /// </summary>
        private UInt32      m_ParaLengthUint;        //記錄顯示大小
        public IntPtr       m_PathHandle;            //記錄路徑句柄
        /// <summary>
        /// Set by PathMove after a successful load, so GroupClose knows to unload the path before
        /// closing the group.
        /// </summary>
        private bool        m_bPathInit;             //記錄路徑是否已載入

        /// <summary>
        /// CGroupObject : 建構式。
        /// </summary>
        public CGroupObject()
        {
            // Defaults stay in the fields only, because m_bGroupInit is false here; AddAxis sends
            // them to the device when the first axis joins.
            m_GpVelLow=1000;
            m_GpVelHigh=8000;
            m_GpAcc=50000;
            m_GpDec=50000;
            m_GpJerk=0;

            AxisCount=0;
            m_bGroupInit = false;

            // Room for 32 axes, each defaulting to 8000; Line reads only the first AxisCount
            // entries.
            LineEndArray=new double[32];
            for(Int32 i=0;i<LineEndArray.GetLength(0);i++)
            {
                LineEndArray[i]=8000;
            }
            
            // Default arc: centre (8000, 0) and end (16000, 0), so with a start at the origin the
            // arc is a half circle of radius 8000.
            CenterArray = new double[2];
            CenterArray[0] = 8000;
            CenterArray[1] = 0;

            EndArray = new double[2];
            EndArray[0] = 16000;
            EndArray[1] = 0;

            ArcDirection=0;             //圓弧可為0 or 1
            m_GpMoveMentMode=0;         //絕對或相對運動可為0 or 1
        }

        /// <summary>
        /// CGroupObject : 解構式。
        /// </summary> 
        ~CGroupObject()
        {

        }

        /// <summary>
        /// Add Axis : 插軸功能
        /// </summary>
        public bool AddAxis(CAxisObject AxisObject)
        {
            // The count only changes after the library accepts the axis, so a failed add leaves
            // AxisCount and m_bGroupInit unchanged.
            if (!ADM_SUCCESS(Motion.mAcm_GpAddAxis(ref m_GroupHandle, AxisObject.m_AxisHandle)))
            {
                return false;
            }

            AxisCount++;
            if (AxisCount > 0)
            {
                // m_bGroupInit must be true before the setters below run, since each setter writes
                // to the device only when it is set; otherwise the cached values would be stored
                // again but never sent.
                m_bGroupInit = true;
                if (AxisCount == 1)//set the vel for the first command
                {
                    // Each assignment goes through the property setter, which stores the cached
                    // value again and writes it through mAcm_SetProperty. For example, GpVelHigh
                    // set to 5000 before any axis exists is sent here as 5000.
                    this.GpVelLow = this.m_GpVelLow;
                    this.GpVelHigh = this.m_GpVelHigh;
                    this.GpAcc = this.m_GpAcc;
                    this.GpDec = this.m_GpDec;
                    this.GpJerk = this.m_GpJerk;
                }
            }
            return true;
        }

        /// <summary>
        /// Remove Axis : 解除插軸功能
        /// </summary>
        public bool RemoveAxis(CAxisObject AxisObject)
        {
            if (!ADM_SUCCESS(Motion.mAcm_GpRemAxis(m_GroupHandle, AxisObject.m_AxisHandle)))
            {
                return false;
            }

            // When the last axis leaves, the group counts as uninitialised again: later moves and
            // stops return false, and setters go back to caching only.
            AxisCount--;
            if (AxisCount == 0)
            {
                m_bGroupInit = false;
            }
            return true;
        
        }


        public bool GroupClose()
        {
            // The path is unloaded before the group is closed. If the unload fails, the method
            // returns false and the group stays open.
            if ((m_bPathInit == true))
            {
                if (!ADM_SUCCESS(Motion.mAcm_GpUnloadPath(m_GroupHandle,ref  m_PathHandle)))
                {
                    return false;
                }
            }
            if ((m_bGroupInit == true))
            {
                // The close result is compared with 0 directly rather than passed to ADM_SUCCESS,
                // so a failed close returns false without a message box.
                uint result = Motion.mAcm_GpClose(ref m_GroupHandle);
                if (result != 0) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Stop : 停止功能
        /// </summary>
        /// 
        public bool GroupStop()
        {
            if ((m_bGroupInit == false))
            {
                return false;
            }

            if (!ADM_SUCCESS(Motion.mAcm_GpStopDec(m_GroupHandle)))
            {
                return false;
            }
            return true;
        }

        public void GroupResetError()
        {
            if ((m_bGroupInit == false))
            {
                return;
            }
            // The bool result is discarded; a failure shows only the ADM_SUCCESS message box, and
            // the caller cannot tell it apart from success.
            ADM_SUCCESS(Motion.mAcm_GpResetError(m_GroupHandle));
        }

        public UInt32 GroupState() 
        {
            if ((m_bGroupInit == false)) 
            {
                // 0 is returned both for an uninitialised group and as the starting value of
                // State; the mAcm_GpGetState return code is not checked.
                return 0;
            }
            UInt16 State = 0;
            Motion.mAcm_GpGetState(m_GroupHandle, ref State);
            return State;        
        }

        /// <summary>
        /// Line : 直線運動
        /// </summary>
        /// 

        public bool Line(bool GpMoveMentMode)
        {
            // The array is sized from AxisCount before the init check, so it is empty when no axis
            // has been added.
            double[] Position = new double[AxisCount];   

            if ((m_bGroupInit == false))
            {
                return false;
            }

            // LineEndArray has 32 entries, so this copy relies on AxisCount staying at or below
            // 32.
            for (Int32 i = 0; i < AxisCount; i++) 
            {
              Position[i] =  LineEndArray[i];            
            }

            // true selects a move relative to the current position, false an absolute target;
            // AxisCount is passed by ref, so the library call may write to it.
            if (GpMoveMentMode == true)
            {
                if (!ADM_SUCCESS(Motion.mAcm_GpMoveLinearRel(m_GroupHandle, Position, ref AxisCount)))
                {
                    return false;
                }
            }
            else
            {
                if (!ADM_SUCCESS(Motion.mAcm_GpMoveLinearAbs(m_GroupHandle, Position, ref AxisCount)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Arc : 圓弧運動
        /// </summary>
        /// 
        public bool Arc(bool GpMoveMentMode)
        {
            UInt32 Result = 0;
            if ((m_bGroupInit == false))
            {
                return false;
            }
            if ((GpMoveMentMode == true))
            {
                // CenterArray and EndArray each hold two values, with ArcDirection choosing one of
                // two turning senses (0 or 1) as the constructor notes.
                Result = Motion.mAcm_GpMoveCircularRel(m_GroupHandle, CenterArray, EndArray, ref AxisCount, ArcDirection);
                // This code gets its own message box text in place of the generic ADM_SUCCESS one;
                // every other non-zero result falls through to ADM_SUCCESS. The same split is used
                // in the absolute branch and in PathMove.
                if(Result == 0x8000003E)
                {
                    MessageBox.Show("Error Code[0x" + Convert.ToString((Int32)Result, 16) +
                        "]:" + "S-Curve Not Support", "Advantech Motion", MessageBoxButtons.OK,
                        MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return false;
                }
                else if (!ADM_SUCCESS(Result))
                {
                    return false;
                }
            }
            else
            {
                Result = Motion.mAcm_GpMoveCircularAbs(m_GroupHandle, CenterArray, EndArray, ref AxisCount, ArcDirection);
                if (Result == 0x8000003E)
                {
                    MessageBox.Show("Error Code[0x" + Convert.ToString((Int32)Result, 16) +
                        "]:" + "S-Curve Not Support", "Advantech Motion", MessageBoxButtons.OK,
                        MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return false;
                }
                else if (!ADM_SUCCESS(Result))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Path : 運動路徑
        /// </summary>
        /// 
        public bool PathMove(String FilePath, ref UInt32 TotalCount) 
        {
            UInt32 Result = 0;
            
            if((m_bGroupInit == false))
            {
                return false;
            }

            // TotalCount is filled by the loader; on failure m_bPathInit keeps its previous value.
            if (!ADM_SUCCESS(Motion.mAcm_GpLoadPath(m_GroupHandle,FilePath, ref m_PathHandle, ref TotalCount)))
            {
                return false;
            }
            m_bPathInit = true;

            // The move runs the handle just loaded, so every call to PathMove reloads the file
            // before moving.
            Result = Motion.mAcm_GpMovePath(m_GroupHandle, m_PathHandle);

            if (Result == 0x8000003E)
            {
                MessageBox.Show("Error Code[0x" + Convert.ToString((Int32)Result, 16) +
                    "]:" + "S-Curve Not Support", "Advantech Motion", MessageBoxButtons.OK,
                    MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return false;
            }
            else if (!ADM_SUCCESS(Result))
            {
                return false;
            }
            return true;        
        }

        public double GpVelLow
        {
            get
            {
                double dtempValue = 0;
                m_ParaLengthUint = 8;
                
                // The getter reads the live device value and falls back to the cached field when
                // the read fails. It compares with SUCCESS directly, so a failed read shows no
                // message box. The other double properties follow the same pattern with their own
                // property ids.
                if (Motion.mAcm_GetProperty(m_GroupHandle, 701u,
                    ref dtempValue, ref m_ParaLengthUint) == (UInt32)ErrorCode.SUCCESS)
                {
                    return dtempValue;
                }
                else
                {
                    return m_GpVelLow;
                }
            }
            set
            {
                m_ParaLengthUint = 8;
                // The field is updated before the device write, so the cached value survives even
                // when the group is not initialised or the write fails.
                this.m_GpVelLow = value;
                if ((this.m_bGroupInit == true))
                {                    
                    ADM_SUCCESS(Motion.mAcm_SetProperty(this.m_GroupHandle, 701u,
                        ref  m_GpVelLow, m_ParaLengthUint));                    
                } 
            }
        }

        public double GpVelHigh
        {
            get
            {
                double dtempValue = 0;
                m_ParaLengthUint = 8;

                if (Motion.mAcm_GetProperty(m_GroupHandle, 702u,
                    ref dtempValue, ref m_ParaLengthUint) == (UInt32)ErrorCode.SUCCESS)
                {
                    return dtempValue;
                }
                else
                {
                    return m_GpVelHigh;
                }
            }
            set
            {
                m_ParaLengthUint = 8;
                this.m_GpVelHigh = value;
                if ((this.m_bGroupInit == true))
                {
                    ADM_SUCCESS(Motion.mAcm_SetProperty(this.m_GroupHandle, 702u,
                        ref  m_GpVelHigh, m_ParaLengthUint));
                }               
            }
        }

        public double GpAcc
        {
            get
            {
                double dtempValue = 0;
                m_ParaLengthUint = 8;

                if (Motion.mAcm_GetProperty(m_GroupHandle, 703u,
                    ref dtempValue, ref m_ParaLengthUint) == (UInt32)ErrorCode.SUCCESS)
                {
                    return dtempValue;
                }
                else
                {
                    return m_GpAcc;
                }
            }
            set
            {
                m_ParaLengthUint = 8;
                this.m_GpAcc = value;
                if ((this.m_bGroupInit == true))
                {
                    ADM_SUCCESS(Motion.mAcm_SetProperty(this.m_GroupHandle, 703u,
                        ref  m_GpAcc, m_ParaLengthUint));
                }               
            }
        }

        public double GpDec
        {
            get
            {
                double dtempValue = 0;
                m_ParaLengthUint = 8;

                if (Motion.mAcm_GetProperty(m_GroupHandle, 704u,
                    ref dtempValue, ref m_ParaLengthUint) == (UInt32)ErrorCode.SUCCESS)
                {
                    return dtempValue;
                }
                else
                {
                    return m_GpDec;
                }
            }
            set
            {
                m_ParaLengthUint = 8;
                this.m_GpDec = value;
                if ((this.m_bGroupInit == true))
                {
                    ADM_SUCCESS(Motion.mAcm_SetProperty(this.m_GroupHandle, 704u,
                        ref  m_GpDec, m_ParaLengthUint));
                }               
            }
        }

        public double GpJerk
        {
            get
            {
                double dtempValue = 0;
                m_ParaLengthUint = 8;

                if (Motion.mAcm_GetProperty(m_GroupHandle, 705u,
                    ref dtempValue, ref m_ParaLengthUint) == (UInt32)ErrorCode.SUCCESS)
                {
                    return dtempValue;
                }
                else
                {
                    return m_GpJerk;
                }
            }
            set
            {
                m_ParaLengthUint = 8;
                this.m_GpJerk = value;
                if ((this.m_bGroupInit == true))
                {
                    ADM_SUCCESS(Motion.mAcm_SetProperty(this.m_GroupHandle, 705u,
                        ref  m_GpJerk, m_ParaLengthUint));
                }               
            }
        }

        public UInt32 GpPPU
        {
            get
            {
                UInt32 uPluseNum = 0;

                m_ParaLengthUint = 4;
                // Unlike the double properties, GpPPU has no init check and no cached fallback:
                // the getter returns whatever the call leaves in uPluseNum, and both results are
                // ignored.
                Motion.mAcm_GetProperty(m_GroupHandle, 805u,
                            ref uPluseNum, ref m_ParaLengthUint);
                return uPluseNum; 
             }
            set
            {
                m_ParaLengthUint = 4;
                this.m_GpPPU = value;
                // This write is sent even when m_bGroupInit is false, and its return code is not
                // checked.
                Motion.mAcm_SetProperty(this.m_GroupHandle, 805u,
                        ref  m_GpPPU, m_ParaLengthUint);
            }
        }

		/// <summary>
		/// Converts a library return code into a bool. Any non-zero code shows a message box with
		/// the code in hex and its ErrorCode name, then returns false.
		/// </summary>
		private bool ADM_SUCCESS(UInt32 ret)
		{
			if ( ret != (UInt32)ErrorCode.SUCCESS)
			{
				MessageBox.Show("Error Code[0x"+ Convert.ToString((Int32)ret,16) +
					"]:" + (ErrorCode)ret,"Advantech Motion", MessageBoxButtons.OK,
					MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
				return false;
			}
			return true;
		}

    }
}
