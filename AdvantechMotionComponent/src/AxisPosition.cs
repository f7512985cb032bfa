/*
 * Shows one axis's command and feedback positions in two read-only text boxes and lets the user
 * zero both counters. Refresh and the reset button both go through Position_Refresh, which reads
 * the two positions from the Axis set in the designer and writes them as text. With no axis, or an
 * axis whose Handle is IntPtr.Zero, the boxes show "0" and no device call is made.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    [ToolboxBitmap(typeof(AxisPosition), "Resources.AxisPosition.bmp")]
    [Designer(typeof(MyButtonDesigner))]
    [DefaultProperty("Axis")]
    public partial class AxisPosition : UserControl
    {
        private Axis m_Axis;
        [Category("System")]
        [Description("This AxisPosition belongs to which axis.")]
        public Axis Axis
        {
            get
            {
                return m_Axis;
            }
            set
            {
                m_Axis = value;
            }

        }
        /// <summary>
        /// Holds the two position boxes by index so that Position_Refresh can fill any control's
        /// boxes, not only this one's.
        /// </summary>
        private TextBox[] m_txtPositionArray;
        public override void Refresh()
        {
            Position_Refresh(m_Axis, m_txtPositionArray);
        }
        /// <summary>
        /// Static and fed by its arguments rather than instance fields; index 0 always receives the
        /// command position and index 1 the feedback position.
        /// </summary>
        internal static void Position_Refresh(Axis axis, TextBox[] txtPositionArray)
        {
            if (axis == null || axis.Handle == IntPtr.Zero)
            {
                txtPositionArray[0].Text = "0";
                txtPositionArray[1].Text = "0";
            }
            else
            {
                double m_dData1 = 0;
                double m_dData2 = 0;
                axis.GetCmdPosition(ref m_dData1);
                axis.GetActualPosition(ref m_dData2);
                txtPositionArray[0].Text = m_dData1.ToString();
                txtPositionArray[1].Text = m_dData2.ToString();
            }
        }
        /// <summary>
        /// Zeroes both counters, then re-reads them at once so the boxes show the new values.
        /// Update repaints before the click handler returns.
        /// </summary>
        private void btnResetCounter_Click(object sender, EventArgs e)
        {
            if (m_Axis != null && m_Axis.Handle != IntPtr.Zero)
            {
                m_Axis.SetCmdPosition(0);
                m_Axis.SetActualPosition(0);
                Position_Refresh(m_Axis, m_txtPositionArray);
                this.Update();
            }
        }

        public AxisPosition()
        {
            InitializeComponent();
            // Position_Refresh writes command to index 0 and feedback to index 1, so the enum
            // values used here must follow that same order.
            m_txtPositionArray = new TextBox[2];
            m_txtPositionArray[(int)Axis.AxisPositionEnum.COMMAND] = txtCmdPosition;
            m_txtPositionArray[(int)Axis.AxisPositionEnum.ACTUAL] = txtActPosition;
        }
    }
}
