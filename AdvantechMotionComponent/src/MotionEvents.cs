/*
 * Packages what a motion event reports into typed arguments, one class per kind, each holding the
 * Axis or SCARA it concerns plus that event's readings. Each constructor copies its arguments into
 * fields, and the public properties only read them back, so a handler sees exactly the values
 * given when the event was built. Each delegate pairs a handler signature with its args class,
 * with an object sender first.
 */
using System;

namespace Advantech.MotionComponent
{
    // Event delegates and data for the Axis, Group and SCARA events that MotionDevice's event
    // loop raises. The only member read inside the library is Ax / Sr (the target object).

    public delegate void MotionDoneEventHandler(object sender, MotionDoneEventArgs e);
    public delegate void PositionCompareEventHandler(object sender, PositionCompareEventArgs e);
    public delegate void PositionLatchEventHandler(object sender, PositionLatchEventArgs e);
    public delegate void ErrorStopEventHandler(object sender, ErrorStopEventArgs e);
    public delegate void VelHighStartEventHandler(object sender, VelHighStartEventArgs e);
    public delegate void VelHighEndEventHandler(object sender, VelHighEndEventArgs e);
    public delegate void LatchBufDoneEventHandler(object sender, LatchBufDoneEventArgs e);
    public delegate void GroupMotionDoneEventHandler(object sender, GroupMotionDoneEventArgs e);
    public delegate void GroupVelHighStartEventHandler(object sender, GroupVelHighStartEventArgs e);
    public delegate void GroupVelHighEndEventHandler(object sender, GroupVelHighEndEventArgs e);
    public delegate void ScaraMotionDoneEventHandler(object sender, ScaraMotionDoneEventArgs e);
    public delegate void ScaraVelHighStartEventHandler(object sender, ScaraVelHighStartEventArgs e);
    public delegate void ScaraVelHighEndEventHandler(object sender, ScaraVelHighEndEventArgs e);

    /// <summary>
    /// Holds the motion I/O status word exactly as given; no bits are decoded here, so a handler
    /// tests them itself.
    /// </summary>
    public class MotionDoneEventArgs : EventArgs
    {
        /// <summary>
        /// Internal, so only code in this assembly can read it; handlers outside see the public
        /// properties alone.
        /// </summary>
        internal Axis Ax;
        private uint m_MotionIOStatus;

        public MotionDoneEventArgs(Axis Axis, uint MotionIOStatus)
        {
            this.Ax = Axis;
            this.m_MotionIOStatus = MotionIOStatus;
        }

        public uint MotionIOStatus
        {
            get { return this.m_MotionIOStatus; }
        }
    }

    /// <summary>
    /// The trigger source, compare source and compared value are kept unchanged for the handler;
    /// nothing here checks or interprets them.
    /// </summary>
    public class PositionCompareEventArgs : EventArgs
    {
        internal Axis Ax;
        private uint m_TrgSource;
        private uint m_CmpSource;
        private double m_CmpData;

        public PositionCompareEventArgs(Axis Axis, uint TrgSource, uint CmpSource, double CmpData)
        {
            this.Ax = Axis;
            this.m_TrgSource = TrgSource;
            this.m_CmpSource = CmpSource;
            this.m_CmpData = CmpData;
        }

        public uint TrgSource
        {
            get { return this.m_TrgSource; }
        }

        public uint CmpSource
        {
            get { return this.m_CmpSource; }
        }

        public double CmpData
        {
            get { return this.m_CmpData; }
        }
    }

    public class PositionLatchEventArgs : EventArgs
    {
        internal Axis Ax;
        /// <summary>
        /// The latched position as it was when the event was built; it is a copied double, so later
        /// changes on the axis do not reach it.
        /// </summary>
        private double m_LatchData;

        public PositionLatchEventArgs(Axis Axis, double LatchData)
        {
            this.Ax = Axis;
            this.m_LatchData = LatchData;
        }

        public double LatchData
        {
            get { return this.m_LatchData; }
        }
    }

    public class ErrorStopEventArgs : EventArgs
    {
        internal Axis Ax;
        /// <summary>
        /// Command position captured for the stop; a plain copy, so a later read from the axis may
        /// differ from it.
        /// </summary>
        private double m_CmdPosition;

        public ErrorStopEventArgs(Axis Axis, double CmdPosition)
        {
            this.Ax = Axis;
            this.m_CmdPosition = CmdPosition;
        }

        public double CmdPosition
        {
            get { return this.m_CmdPosition; }
        }
    }

    public class VelHighStartEventArgs : EventArgs
    {
        internal Axis Ax;
        /// <summary>
        /// The high velocity value passed in by whoever raises the event, stored as given.
        /// </summary>
        private double m_VelHigh;

        public VelHighStartEventArgs(Axis Axis, double VelHigh)
        {
            this.Ax = Axis;
            this.m_VelHigh = VelHigh;
        }

        public double VelHigh
        {
            get { return this.m_VelHigh; }
        }
    }

    public class VelHighEndEventArgs : EventArgs
    {
        internal Axis Ax;

        /// <summary>
        /// Carries no data but the axis, so a handler learns only which axis the event concerns.
        /// </summary>
        public VelHighEndEventArgs(Axis Axis)
        {
            this.Ax = Axis;
        }
    }

    /// <summary>
    /// Same shape as VelHighEndEventArgs: the axis alone.
    /// </summary>
    public class LatchBufDoneEventArgs : EventArgs
    {
        internal Axis Ax;

        public LatchBufDoneEventArgs(Axis Axis)
        {
            this.Ax = Axis;
        }
    }

    /// <summary>
    /// The SCARA classes mirror the axis ones field for field, with the robot held in Sr in place
    /// of Ax.
    /// </summary>
    public class ScaraMotionDoneEventArgs : EventArgs
    {
        internal SCARA Sr;
        private uint m_MotionIOStatus;

        public ScaraMotionDoneEventArgs(SCARA Scara, uint MotionIOStatus)
        {
            this.Sr = Scara;
            this.m_MotionIOStatus = MotionIOStatus;
        }

        public uint MotionIOStatus
        {
            get { return this.m_MotionIOStatus; }
        }
    }

    public class ScaraVelHighStartEventArgs : EventArgs
    {
        internal SCARA Sr;
        private double m_VelHigh;

        public ScaraVelHighStartEventArgs(SCARA Scara, double VelHigh)
        {
            this.Sr = Scara;
            this.m_VelHigh = VelHigh;
        }

        public double VelHigh
        {
            get { return this.m_VelHigh; }
        }
    }

    public class ScaraVelHighEndEventArgs : EventArgs
    {
        internal SCARA Sr;

        public ScaraVelHighEndEventArgs(SCARA Scara)
        {
            this.Sr = Scara;
        }
    }
}
