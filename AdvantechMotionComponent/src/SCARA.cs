using System;
using System.ComponentModel;
using System.Design;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Motion;


namespace Advantech.MotionComponent 
{
    /// <summary>
    /// Summary description for SCARA.
    /// </summary>
    /// 
    [ToolboxBitmap(typeof(SCARA), "Resources.SCARA.bmp")]
    public class SCARA : Robot
    {
        /// <summary>
        /// These defaults of 300 match the DefaultValue attributes, so the designer serializes only
        /// values that differ from 300.
        /// </summary>
        double m_LengthArm1 = 300;
        double m_LengthArm2 = 300;
        double m_LengthArm3 = 300;
        /// <summary>
        /// Per the HandMode summary, 0 is right-handed and 1 is left-handed. No range check is
        /// made, so any uint is passed on to the controller.
        /// </summary>
        uint m_HandMode;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// This field is shared by every setter and by Open, so it holds the result of whichever
        /// driver call ran last.
        /// </summary>
        uint Result;

        #region Constructor
        /// <summary>
        /// Construct a new <see cref="SCARA"/> instance,
        /// </summary>
        public SCARA()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Construct a new <see cref="SCARA"/> instance,
        /// the new instance will belong to the specific container.
        /// </summary>
        public SCARA(System.ComponentModel.IContainer container)
        {
            // Adding to the container lets it dispose this robot along with the rest. A null
            // container throws here, before InitializeComponent runs.
            container.Add(this);

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Gets/sets the <see cref="LengthArm1"/> of this SCARA robot model.
        /// </summary>
        [Description("Set/get length of arm1")]
        [Category("Arm Length")]
        [DefaultValue(typeof(double), "300")]
        public double LengthArm1
        {
            get
            {
                // With an open handle, the controller's value is read into the cache and returned.
                // Without one, the last cached or assigned value is returned. The other arm
                // lengths and HandMode follow the same rule.
                if (RbHandle != IntPtr.Zero)
                {
                    // The driver takes the buffer size in bytes, which is 8 for a double.
                    uint BufLen = (uint)sizeof(double);
                    Motion.Motion.mAcm_GetProperty(RbHandle, (uint)PropertyID.CFG_MCLengthArm1, ref m_LengthArm1, ref BufLen);
                    return m_LengthArm1;
                }
                else
                {
                    return m_LengthArm1;
                }
            }
            set
            {
                // The cache is updated before the controller call, so it keeps the new value even
                // when the controller rejects it. A value set while no handle is held stays only
                // in the cache, since Open does not send it.
                m_LengthArm1 = value;
                if (RbHandle != IntPtr.Zero)
                {
                    uint BufLen = (uint)sizeof(double);
                    Result = Motion.Motion.mAcm_SetProperty(RbHandle, (uint)PropertyID.CFG_MCLengthArm1, ref m_LengthArm1, BufLen);
                    if (Result != 0)
                    {
                        // Failures are shown in a modal box with the code in unpadded lowercase
                        // hex. The setter does not throw, so calling code sees the failure only
                        // through the box.
                        MessageBox.Show("Set LengthArm1 Failed With Error Code:0x"+Convert.ToString(Result,16),
                           "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                else
                { }
            }
        }

        /// <summary>
        /// Gets/sets the <see cref="LengthArm2"/> of this SCARA robot model.
        /// </summary>
        [Description("Set/get length of arm2")]
        [Category("Arm Length")]
        [DefaultValue(typeof(double), "300")]
        public double LengthArm2
        {
            get
            {
                if (RbHandle != IntPtr.Zero)
                {
                    uint BufLen = (uint)sizeof(double);
                    Motion.Motion.mAcm_GetProperty(RbHandle, (uint)PropertyID.CFG_MCLengthArm2, ref m_LengthArm2, ref BufLen);
                    return m_LengthArm2;
                }
                else
                {
                    return m_LengthArm2;
                }
            }
            set
            {
                m_LengthArm2 = value;
                if (RbHandle != IntPtr.Zero)
                {
                    uint BufLen = (uint)sizeof(double);
                    Result = Motion.Motion.mAcm_SetProperty(RbHandle, (uint)PropertyID.CFG_MCLengthArm2, ref m_LengthArm2, BufLen);
                    if (Result != 0)
                    {
                        MessageBox.Show("Set LengthArm2 Failed With Error Code:0x" + Convert.ToString(Result, 16),
                          "Advantech Motion Component",
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Error,
                           MessageBoxDefaultButton.Button1);
                    }
                }
                else
                { }
            }
        }

        /// <summary>
        /// Gets/sets the <see cref="LengthArm3"/> of this SCARA robot model.
        /// </summary>
        [Description("Set/get length of arm3")]
        [Category("Arm Length")]
        [DefaultValue(typeof(double), "300")]
        public double LengthArm3
        {
            get
            {
                if (RbHandle != IntPtr.Zero)
                {
                    uint BufLen = (uint)sizeof(double);
                    Motion.Motion.mAcm_GetProperty(RbHandle, (uint)PropertyID.CFG_MCLengthArm3, ref m_LengthArm3, ref BufLen);
                    return m_LengthArm3;
                }
                else
                {
                    return m_LengthArm3;
                }
            }
            set
            {
                m_LengthArm3 = value;
                if (RbHandle != IntPtr.Zero)
                {
                    uint BufLen = (uint)sizeof(double);
                    Result = Motion.Motion.mAcm_SetProperty(RbHandle, (uint)PropertyID.CFG_MCLengthArm3, ref m_LengthArm3, BufLen);
                    if (Result != 0)
                    {
                        MessageBox.Show("Set LengthArm3 Failed With Error Code:0x" + Convert.ToString(Result, 16),
                         "Advantech Motion Component",
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Error,
                          MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Gets/sets the <see cref="HandMode"/> property of this SCARA robot model.
        /// 
        /// This member is used to set/get the hand mode of SCARA axes motion.
        /// 
        /// The valid values for the this member are as follows: 
        /// 
        /// 0 = right handy.
        /// 1 = left handy.
        /// </summary>
        [Description("Set/get hand mode")]
        [Category("Mode")]
        [DefaultValue(typeof(uint), "0")]
        public uint HandMode
        {
            get
            {
                if (RbHandle != IntPtr.Zero)
                {
                    // sizeof(uint) gives 4 bytes here, unlike the 8 bytes used for the arm
                    // lengths.
                    uint BufLen = (uint)sizeof(uint);
                    Motion.Motion.mAcm_GetProperty(RbHandle, (uint)PropertyID.CFG_MCHandMode, ref m_HandMode, ref BufLen);
                    return m_HandMode;
                }
                else
                {
                    return m_HandMode;
                }
            }
            set
            {
                m_HandMode = value;
                if (RbHandle != IntPtr.Zero)
                {
                    uint BufLen = (uint)sizeof(uint);
                    Result = Motion.Motion.mAcm_SetProperty(RbHandle, (uint)PropertyID.CFG_MCHandMode, ref m_HandMode, BufLen);
                    if (Result != 0)
                    {
                        MessageBox.Show("Set HandMode Failed With Error Code:0x" + Convert.ToString(Result, 16),
                         "Advantech Motion Component",
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Error,
                          MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Open this device.
        /// </summary>
        /// <returns>Return 0, if success.</returns>
        public override uint Open()
        {
            // Opening happens only when no robot handle is held. The robot is opened on
            // MotionDevice.Handle, so it depends on that device handle.
            if (RbHandle == IntPtr.Zero)
            {
                Result = Motion.Motion.mAcm_RbOpen(MotionDevice.Handle, ref RbHandle);
                // This object is registered with MotionDevice only after the driver returns 0.
                if (Result == 0)
                { MotionDevice.RegisterScara(this); }
            }
            return Result;
        }

        /// <summary>
        /// Event that will be raised when a scara motion(uint using "VelocityProfileEx" or "VelocityProfile") done.
        /// Note: 
        ///      1. This event only raise when scara motion under velocity profile control mode done.
        ///  2.  There are two different events "MotionDone" and "MotionStopped", 
        ///        event "MotionDone" only raise when motion complete without any error, 
        ///        event "MotionStopped" only raise when motion aborted by call function 
        ///        "Scara.MotionStop" or motion abort due to wrong limit and some error 
        ///        event occur.
        /// </summary>
        
        public event ScaraMotionDoneEventHandler MotionDone;
        internal virtual void OnMotionDone(ScaraMotionDoneEventArgs e)
        {
            // Copying the delegate first means a handler removed on another thread after the null
            // check cannot cause a NullReferenceException.
            ScaraMotionDoneEventHandler handler = MotionDone;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// This event is raised through OnVelHighEnd, which is internal, so only code in this
        /// assembly can raise it. VelHighStart works the same way.
        /// </summary>
        public event ScaraVelHighEndEventHandler VelHighEnd;
        internal virtual void OnVelHighEnd(ScaraVelHighEndEventArgs e)
        {
            ScaraVelHighEndEventHandler handler = VelHighEnd;
            if (handler != null)
                handler(this, e);
        }
        public event ScaraVelHighStartEventHandler VelHighStart;
        internal virtual void OnVelHighStart(ScaraVelHighStartEventArgs e)
        {
            ScaraVelHighStartEventHandler handler = VelHighStart;
            if (handler != null)
                handler(this, e);
        }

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
