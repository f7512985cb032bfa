/*
 * Turns a list of G-code text lines into a drawable 2D tool path. GetPath first indexes N labels
 * with NotedNWord, then steps through the rows one at a time. For each row, GetTextLine parses it
 * into the shared gmcBlock, and the modal setters update units, coordinate system, distance mode
 * and offsets. SetMotionToBe then picks the motion, FindEnds computes end points, and AddPath
 * draws the segment on the chosen pair of axes and moves the tracked position there. ProgramJump
 * picks the next row from the row's M codes, handling program ends, jumps, counted loops and
 * subroutine calls. All these methods share the class's position, offset and modal fields, so per
 * row they must run in this order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Advantech.Motion;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LorveNex
{
    /// <summary>
    /// Keeps two frames: CurrentLocation is relative to the active origin offset, while AxisEnds
    /// and all drawn coordinates are that value plus OriginOffset.
    /// </summary>
    class GmcSystem
    {
        public const bool UNITS_MM = true;
        public const bool UNITS_INCHES = false;
        public const bool MODE_NONCONTINUE = true;
        public const bool MODE_CONTINUE = false;
        public const bool MODE_ABSOLUTE = true;
        public const bool MODE_INCREMENTAL = false;
        /// <summary>
        /// Label numbers must be below JOB_MAX_ROW; the label and jump tables have exactly this
        /// many entries.
        /// </summary>
        public const int JOB_MAX_ROW = 9999;
        /// <summary>
        /// Capacity of the counted-loop table and of the subroutine return stack; running out of
        /// either ends path building.
        /// </summary>
        public const int LOOP_NUM_BUF = 99;
        public const int STACK_NUM_BUF = 99;

        private const double INCH_PER_MM = (1 / 25.4);
        private const double MM_PER_INCH = 25.4;

        private uint AXIS_NUM = 6;
        /// <summary>
        /// Index into the Lines array of the row being processed.
        /// </summary>
        private int CurrentRow; 
        private bool LengthUnits;
        /// <summary>
        /// Position of each axis in the active work coordinates; adding OriginOffset gives the
        /// absolute position used for drawing.
        /// </summary>
        public double[] CurrentLocation;
        /// <summary>
        /// Offset table: axis i of coordinate system k (1 for G54 up to 6 for G59) lives at 5201 +
        /// k*20 + i, e.g. G55 axis 2 at 5243.
        /// </summary>
        private double[] Parameters=new double[5400];
        /// <summary>
        /// Offset of the active coordinate system, copied from Parameters when that system is
        /// selected.
        /// </summary>
        private double[] OriginOffset;
        /// <summary>
        /// Absolute end point of the current block per axis, filled by FindEnds and consumed by
        /// AddPath.
        /// </summary>
        private double[] AxisEnds;
        /// <summary>
        /// Intermediate point recorded by the last G28 for its flagged axes; G29 draws through it.
        /// </summary>
        private double[] G28Location;
        private int OriginIndex;
        private bool DistanceMode;
        /// <summary>
        /// Motion code for the current block, or -1 when the block moves nothing.
        /// </summary>
        private int MotionToBe;
        /// <summary>
        /// Last executed motion code, reused by blocks that give axis words without a motion code.
        /// </summary>
        private int MotionMode;

        private GmcBlock gmcBlock;
        private string CurrentText;
        /// <summary>
        /// Maps an N label number to the row where it starts, or -1 when the label was not seen.
        /// </summary>
        private int[] NWordToRow;
        /// <summary>
        /// Marks rows whose M96 has already jumped backward once.
        /// </summary>
        private bool[] JumpedRow;
        /// <summary>
        /// Each slot holds [row of the M97, remaining count]; a row of -1 marks a free slot.
        /// </summary>
        private int[ , ] LoopBuf;
        /// <summary>
        /// Return rows pushed by M98 and popped by M99; StackTopper is the number of entries in
        /// use.
        /// </summary>
        private int[] StackBuf;
        private int StackTopper;

        private uint RefPlane;

        /// <summary>
        /// Sizes every per-axis array by AxesNum and starts with an empty return stack; the label,
        /// jump and loop tables are filled later by GetPath and NotedNWord.
        /// </summary>
        public GmcSystem(uint AxesNum)
        {
            gmcBlock = new GmcBlock(Math.Max(AxesNum, 4)); // the block reads flags 0 to 3
            AXIS_NUM = AxesNum;
            NWordToRow = new int[JOB_MAX_ROW];
            JumpedRow = new bool[JOB_MAX_ROW];
            LoopBuf = new int[LOOP_NUM_BUF,2];
            StackBuf = new int[STACK_NUM_BUF];
            CurrentLocation = new double[AXIS_NUM];
            OriginOffset = new double[AXIS_NUM];
            AxisEnds = new double[AXIS_NUM];
            G28Location = new double[AXIS_NUM];
            StackTopper = 0;
        }

        /// <summary>
        /// Draws the path for Lines onto Path, projecting each segment onto the axes with indices
        /// AbscissaAxis and OrdinateAxis. Modal state is reset to mm, absolute distance, G1 motion
        /// and coordinate system 1. CurrentLocation, G28Location and the return stack are not reset
        /// here and carry over from an earlier call.
        /// </summary>
        public void GetPath(string[] Lines, GmcPathList Path, int AbscissaAxis, int OrdinateAxis)
        {
            CurrentRow = 0;
            LengthUnits = UNITS_MM;
            for (int i = 0; i < AXIS_NUM; ++i)
            {
                // 5221 + i is the slot for system 1 (G54), so its offsets start at zero, like the
                // active OriginOffset.
                Parameters[5221 + i] = 0;
                OriginOffset[i] = 0;
            }
            for (int i = 0; i < LOOP_NUM_BUF; ++i)
            {
                LoopBuf[i,0] = -1;
                LoopBuf[i,1] = -1;
            }
            OriginIndex = 1;
            DistanceMode = MODE_ABSOLUTE;
            MotionMode = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G1;
            // Labels must be indexed before the loop, since a jump can target a row not yet
            // reached.
            NotedNWord(Lines);

            CurrentRow = 0;
            while (CurrentRow < Lines.Length)
            {
                // A -1 returned by parsing also skips the row, so that row neither moves nor
                // reaches ProgramJump.
                if (GetTextLine(Lines[CurrentRow]) == -1) //if null line then go on
                {
                    CurrentRow++;
                    continue;
                }

                // Units are applied first, so positions and offsets are already converted before
                // this block's words are used.
                if (gmcBlock.GCodeGroup[6] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G20)
                {
                    SetLengthUnits(UNITS_INCHES);
                }
                else if (gmcBlock.GCodeGroup[6] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G21)
                {
                    SetLengthUnits(UNITS_MM);
                }
                if (gmcBlock.GCodeGroup[12] >= (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G54 &&
                    gmcBlock.GCodeGroup[12] <= (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G59)
                {
                   SelectCoordinate(gmcBlock.GCodeGroup[12]);
                }
                if (gmcBlock.GCodeGroup[3] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G90)
                    SetDistanceMode(MODE_ABSOLUTE);
                else if (gmcBlock.GCodeGroup[3] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G91)
                    SetDistanceMode(MODE_INCREMENTAL);

                // G10 writes offsets only when a P word is present; G92 overwrites the tracked
                // position instead.
                if (gmcBlock.GCodeGroup[0] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G10 && gmcBlock.PWordFlog)
                    SetCoordinate(gmcBlock.PWord, gmcBlock.AxisFlog, gmcBlock.AxisWord);
                else if (gmcBlock.GCodeGroup[0] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G92)
                    SetAbsoluteCoordinate(gmcBlock.AxisFlog, gmcBlock.AxisWord);

                SetMotionToBe(gmcBlock.GCodeGroup, gmcBlock.AxisFlog);
                // With -1 nothing is drawn and the tracked position stays unchanged.
                if(MotionToBe != -1)
                {
                    FindEnds(gmcBlock.GCodeGroup, gmcBlock.AxisFlog,gmcBlock.AxisWord);
                    AddPath(Path, AbscissaAxis, OrdinateAxis);
                }
                // ProgramJump returns the next row; -1 ends the run, e.g. after M2 or M30 or a
                // jump to an unknown label.
                CurrentRow = ProgramJump();
                if (CurrentRow == -1)
                    return;
            }
        }

        /// <summary>
        /// Builds NWordToRow from labels at the very start of a row once whitespace is removed. A
        /// label repeated on several rows keeps the last of those rows, and numbers of JOB_MAX_ROW
        /// or more are ignored. It also clears JumpedRow for a new run.
        /// </summary>
        public void NotedNWord(string[] Lines)
        {
            for (int i = 0; i < JOB_MAX_ROW; ++i)
            {
                NWordToRow[i] = -1;
                JumpedRow[i] = false;
            }
            string pattern = @"^N[0-9]+";
            Regex r;
            Match m;
            int RowPoint;
            for (int i = 0; i < Lines.Length; ++i)
            {
                CurrentText = Lines[i].ToUpper();
                CurrentText = CurrentText.Replace("\r", "");
                CurrentText = CurrentText.Replace("\t", "");
                CurrentText = CurrentText.Replace(" ", "");
                r = new Regex(pattern);
                m = r.Match(CurrentText);
                if (m.Success)
                {
                    // A bare "N" with no digits is no label.
                    RowPoint = Convert.ToInt32(m.ToString().Substring(1));
                    if(RowPoint < JOB_MAX_ROW)
                        NWordToRow[RowPoint] = i;
                }
            }
        }

        /// <summary>
        /// Prepares one row for the shared gmcBlock: upper-cases it, drops everything from the
        /// first ';', and removes CR, tab and space characters. It returns -1 for an empty result,
        /// otherwise whatever parse returns. The cleaned text stays in CurrentText, where
        /// GetJumpNum later reads it.
        /// </summary>
        public int GetTextLine(string Line)
        {
            // Clearing first keeps words from the previous row out of this block.
            gmcBlock.clear();
            CurrentText = Line.ToUpper();
            int Point = CurrentText.IndexOf(';');
            if (Point != -1)
                CurrentText = CurrentText.Remove(Point);
            CurrentText = CurrentText.Replace("\r", "");
            CurrentText = CurrentText.Replace("\t", "");
            CurrentText = CurrentText.Replace(" ", "");
            if (CurrentText.Length > 0)
                return gmcBlock.parse(CurrentText);
            else
                return -1;
        }

        /// <summary>
        /// Converts the tracked position and the active offset only on a real change, e.g. 25.4 mm
        /// becomes 1 inch; switching to the units already in use leaves both as they are.
        /// </summary>
        public void SetLengthUnits(bool bUnits)
        {
            if (bUnits == UNITS_INCHES && LengthUnits == UNITS_MM)
                for (int i = 0; i < AXIS_NUM; ++i)
                {
                    CurrentLocation[i] = CurrentLocation[i] * INCH_PER_MM;
                    OriginOffset[i] = OriginOffset[i] * INCH_PER_MM;
                }
            else if (bUnits == UNITS_MM && LengthUnits == UNITS_INCHES)
                for (int i = 0; i < AXIS_NUM; ++i)
                {
                    CurrentLocation[i] = CurrentLocation[i] * MM_PER_INCH;
                    OriginOffset[i] = OriginOffset[i] * MM_PER_INCH;
                }
            LengthUnits = bUnits;
        }

        /// <summary>
        /// Switches the active coordinate system while keeping the absolute position. For current
        /// 10 with old offset 5 (absolute 15) and new offset 20, CurrentLocation becomes -5.
        /// Selecting the already active system does nothing.
        /// </summary>
        public void SelectCoordinate(int CoordinateNum)
        {
            // CMD_G54 maps to index 1 and CMD_G59 to 6 (the codes step by 10); any other code falls
            // outside 1..6 and is ignored.
            int CoordinateIndex = (CoordinateNum - (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G54 + 10) / 10;
            if (CoordinateIndex >= 1 && CoordinateIndex <= 6 && OriginIndex != CoordinateIndex)
            {
                OriginIndex = CoordinateIndex;
                for (uint i = 0; i < AXIS_NUM; ++i)
                {
                    CurrentLocation[i] = CurrentLocation[i] + OriginOffset[i];
                    OriginOffset[i] = Parameters[5201 + CoordinateIndex * 20 + i];
                    CurrentLocation[i] = CurrentLocation[i] - OriginOffset[i];
                }
            }
        }

        public void SetPathMode(bool bPathMode)
        {
         
        }

        public void SetDistanceMode(bool bDistanceMode)
        {
            DistanceMode = bDistanceMode;
        }
        /// <summary>
        /// Stores the flagged axis values as offsets of the system that CoordinateNum maps to,
        /// using the same formula as SelectCoordinate; a number that maps outside 1..6 changes
        /// nothing. When that system is the active one, each axis is re-based on the new offset so
        /// its absolute position is kept.
        /// </summary>
        public void SetCoordinate(int CoordinateNum, bool[] AxisFlog,double[] AxisVaule)
        {
            int CoordinateIndex = (CoordinateNum - (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G54 + 10) / 10;
            if (CoordinateIndex >= 1 && CoordinateIndex <= 6)
            {
                for (uint i = 0; i < AXIS_NUM; ++i)
                {
                    if (AxisFlog[i])
                        Parameters[5201 + CoordinateIndex * 20 + i] = AxisVaule[i];
                    if (OriginIndex == CoordinateIndex)
                    {
                        CurrentLocation[i] = CurrentLocation[i] + OriginOffset[i];
                        OriginOffset[i] = Parameters[5201 + CoordinateIndex * 20 + i];
                        CurrentLocation[i] = CurrentLocation[i] - OriginOffset[i];
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites the work position of each flagged axis with the given value and leaves
        /// offsets untouched, so the absolute position becomes the value plus OriginOffset.
        /// </summary>
        public void SetAbsoluteCoordinate(bool[] AxisFlog, double[] AxisVaule)
        {
            for (uint i = 0; i < AXIS_NUM; i++)
                if (AxisFlog[i])
                    CurrentLocation[i] = AxisVaule[i];
        }


        /// <summary>
        /// An explicit motion code in group 1 wins. Otherwise, a block with a word on any of axes 0
        /// to 3 that is not G10 or G92 repeats the modal motion. After G27 this becomes G0, after
        /// G28 or G29 it becomes G1, and a CMD_SSPND code in group 14 is used instead of
        /// MotionMode. Every other block gets -1.
        /// </summary>
        public void SetMotionToBe(int[] GCodeGroup, bool[] AxisFlog)
        {
            if (GCodeGroup[1] != -1)
                MotionToBe = GCodeGroup[1];
            else 
                if ((AxisFlog[0] || AxisFlog[1] || AxisFlog[2] || AxisFlog[3]) &&
                GCodeGroup[0] != (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G10 &&
                GCodeGroup[0] != (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G92)
                {
                    if (MotionMode == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G27)
                        MotionToBe = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G0;
                    else if (MotionMode == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G28 ||
                        MotionMode == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G29)
                        MotionToBe = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G1;
                    else if (GCodeGroup[14] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_SSPND)
                        MotionToBe = GCodeGroup[14];
                    else
                        MotionToBe = MotionMode;
                }
                else 
                    MotionToBe = -1;
        }

        /// <summary>
        /// Computes absolute end points. G53 takes the words as absolute values, absolute mode adds
        /// the offset, and incremental mode also adds the current position. Example: incremental,
        /// current 3, offset 10, word 2 gives 15. Unflagged axes keep their start position plus
        /// offset.
        /// </summary>
        public void FindEnds(int[] GCodeGroup,bool[] AxisFlog,double[] AxisVaule)
        {
            if (gmcBlock.GCodeGroup[0] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G53)
                for (int i = 0; i < AXIS_NUM; ++i)
                    AxisEnds[i] = AxisFlog[i]? AxisVaule[i] : CurrentLocation[i] + OriginOffset[i];
            else if (DistanceMode)
                for (int i = 0; i < AXIS_NUM; ++i)
                    AxisEnds[i] = AxisFlog[i] ? AxisVaule[i] + OriginOffset[i] : CurrentLocation[i] + OriginOffset[i];
            else if (!DistanceMode)
                for (int i = 0; i < AXIS_NUM; ++i)
                    AxisEnds[i] = AxisFlog[i] ? AxisVaule[i] + CurrentLocation[i] +OriginOffset[i] : CurrentLocation[i] + OriginOffset[i];
        }

        /// <summary>
        /// Draws the segment for MotionToBe from the start (CurrentLocation plus offset) to
        /// AxisEnds. CMD_START and G27 draw dashed lines, and codes without a case draw nothing. In
        /// every case the position then moves to the end, converted back to work coordinates, and
        /// the code becomes the new MotionMode.
        /// </summary>
        public void AddPath(GmcPathList Path, int AbscissaAxis, int OrdinateAxis)
        {
            switch ((_ADVANTECH_GMCODE_CMD_CODE)MotionToBe)
            {
                case _ADVANTECH_GMCODE_CMD_CODE.CMD_START:
                    Path.AddDashLine((float)CurrentLocation[AbscissaAxis]+(float)OriginOffset[AbscissaAxis],(float)CurrentLocation[OrdinateAxis]+(float)OriginOffset[OrdinateAxis],
                                 (float)AxisEnds[AbscissaAxis],(float)AxisEnds[OrdinateAxis]);
                    break;
                case _ADVANTECH_GMCODE_CMD_CODE.CMD_G1:
                    Path.AddLine((float)CurrentLocation[AbscissaAxis] + (float)OriginOffset[AbscissaAxis], (float)CurrentLocation[OrdinateAxis] + (float)OriginOffset[OrdinateAxis],
                                 (float)AxisEnds[AbscissaAxis], (float)AxisEnds[OrdinateAxis]);
                    break;
                case _ADVANTECH_GMCODE_CMD_CODE.CMD_G2:
                case _ADVANTECH_GMCODE_CMD_CODE.CMD_G3:
                    // An arc needs an axis word or arc-centre word on at least one of the two
                    // drawn axes.
                    bool AbscissaFlog = gmcBlock.AxisFlog[AbscissaAxis] || gmcBlock.ArcAxisFlog[AbscissaAxis];
                    bool OrdinateFlog = gmcBlock.AxisFlog[OrdinateAxis] || gmcBlock.ArcAxisFlog[OrdinateAxis];
                    if (AbscissaFlog || OrdinateFlog)
                    {
                        System.Drawing.RectangleF rectf = new System .Drawing.RectangleF();
                        float startAngle = 0, sweepAngle = 0;
                        PointF MaxPoint = new PointF(), MinPoint = new PointF();
                        GetCenter(MotionToBe, AbscissaAxis, OrdinateAxis, gmcBlock.RWordFlog, gmcBlock.RWord, ref rectf, ref startAngle, ref sweepAngle, ref MaxPoint, ref MinPoint);
                        // With only one plane axis given, the arc is drawn as a straight line
                        // spanning GetCenter's bounding extremes along that axis.
                        if (AbscissaFlog && OrdinateFlog == true)
                            Path.AddArc(rectf, startAngle, sweepAngle, MaxPoint, MinPoint);
                        else if(AbscissaFlog)
                            Path.AddLine((float)MaxPoint.X, (float)CurrentLocation[OrdinateAxis],
                                    (float)MinPoint.X, (float)AxisEnds[OrdinateAxis]);
                        else if(OrdinateFlog)
                            Path.AddLine((float)CurrentLocation[AbscissaAxis], (float)MaxPoint.Y,
                                        (float)AxisEnds[AbscissaAxis], (float)MinPoint.Y);
                    }

                    break;
                case _ADVANTECH_GMCODE_CMD_CODE.CMD_G27:
                    Path.AddDashLine((float)CurrentLocation[AbscissaAxis] + (float)OriginOffset[AbscissaAxis], (float)CurrentLocation[OrdinateAxis] + (float)OriginOffset[OrdinateAxis],
                                 (float)AxisEnds[AbscissaAxis], (float)AxisEnds[OrdinateAxis]);
                    break;
                case _ADVANTECH_GMCODE_CMD_CODE.CMD_G28:
                    Path.AddLine((float)CurrentLocation[AbscissaAxis] + (float)OriginOffset[AbscissaAxis], (float)CurrentLocation[OrdinateAxis] + (float)OriginOffset[OrdinateAxis],
                                 (float)AxisEnds[AbscissaAxis], (float)AxisEnds[OrdinateAxis]);
                    // Flagged axes record the intermediate point for G29 and then end at 0;
                    // unflagged axes end where the block started.
                    for (int i = 0; i < AXIS_NUM; ++i)
                    {
                        if (gmcBlock.AxisFlog[i])
                        {
                            G28Location[i] = AxisEnds[i];
                            AxisEnds[i] = 0;
                        }
                        else
                        {
                            G28Location[i] = G28Location[i];
                            AxisEnds[i] = CurrentLocation[i] + OriginOffset[i];
                        }
                    }
                    // The second leg goes from the recorded intermediate point to the final end
                    // point.
                    Path.AddLine((float)G28Location[AbscissaAxis], (float)G28Location[OrdinateAxis],
                                 (float)AxisEnds[AbscissaAxis], (float)AxisEnds[OrdinateAxis]);
                    break;
                // Passes through the point stored by the last G28 before reaching this block's
                // end.
                case _ADVANTECH_GMCODE_CMD_CODE.CMD_G29:
                    Path.AddLine((float)CurrentLocation[AbscissaAxis] + (float)OriginOffset[AbscissaAxis], (float)CurrentLocation[OrdinateAxis] + (float)OriginOffset[OrdinateAxis],
                                 (float)G28Location[AbscissaAxis], (float)G28Location[OrdinateAxis]);
                    Path.AddLine((float)G28Location[AbscissaAxis], (float)G28Location[OrdinateAxis],
                                 (float)AxisEnds[AbscissaAxis], (float)AxisEnds[OrdinateAxis]);

                    break;
                case _ADVANTECH_GMCODE_CMD_CODE.CMD_SSPND:
                     Path.AddLine((float)CurrentLocation[AbscissaAxis] + (float)OriginOffset[AbscissaAxis], (float)CurrentLocation[OrdinateAxis] + (float)OriginOffset[OrdinateAxis],
                                 (float)AxisEnds[AbscissaAxis], (float)AxisEnds[OrdinateAxis]);
                    break;
            }
            // This must come after drawing, since every case above reads the start point from
            // CurrentLocation.
            for (int i = 0; i < AXIS_NUM; ++i)
                CurrentLocation[i] = AxisEnds[i] - OriginOffset[i];
            MotionMode = MotionToBe;
        }

        /// <summary>
        /// Finds the arc centre and returns the bounding square of its circle, the start and sweep
        /// angles in degrees, and the arc's bounding corners. With an R word the centre lies on the
        /// perpendicular bisector of the chord. Otherwise the centre comes from the arc words,
        /// taken as absolute in absolute mode and relative to the start in incremental mode.
        /// </summary>
        public void GetCenter(int MotionToBe, int AbscissaAxis, int OrdinateAxis, bool Flog, double Radius, ref RectangleF rectf, ref float startAngle, ref float sweepAngle, ref PointF MaxPoint, ref PointF MinPoint)
        {
            double x, y;

            double spX = CurrentLocation[AbscissaAxis] + OriginOffset[AbscissaAxis];
            double epX = AxisEnds[AbscissaAxis];
            double spY = CurrentLocation[OrdinateAxis] + OriginOffset[OrdinateAxis];
            double epY = AxisEnds[OrdinateAxis];
            x = 0; y = 0;
            if (Flog)
            {
                double drawRadius = Math.Abs(Radius);
                double BetweenX = (epX + spX) / 2;
                double BetweenY = (epY + spY) / 2;
                // t3 is half the chord; a ratio just over 1 from rounding is clamped so that Asin
                // does not return NaN.
                double t3 = Math.Sqrt((BetweenX - epX) * (BetweenX - epX) + (BetweenY - epY) * (BetweenY - epY));
                if ((t3 / drawRadius) > 0.999999999999)
                    t3 = drawRadius;
                double angle;
                // Which side of the chord holds the centre depends on direction and radius sign:
                // G2 with positive R, or G3 with negative R, turns the chord direction by -90
                // degrees.
                if ((MotionToBe == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G2 && Radius > 0.0) ||
                    (MotionToBe == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G3 && Radius < 0.0))
                { angle = Math.Atan2(epY - spY, epX - spX) - (Math.PI / 2.0); }
                else { angle = Math.Atan2(epY - spY, epX - spX) + (Math.PI / 2.0); }
                double t1 = Math.Asin(t3 / drawRadius);

                // t4 = r*cos(asin(t3/r)) is the distance from the chord midpoint to the centre.
                // Example: start (0,0), end (10,0) and R 5 give t3 5, t4 0 and centre (5,0).
                double t4 = drawRadius * Math.Cos(t1);

                x = BetweenX + t4 * Math.Cos(angle);
                y = BetweenY + t4 * Math.Sin(angle);
            }
            else
            {
                x = gmcBlock.ArcAxisWord[AbscissaAxis] + OriginOffset[AbscissaAxis] + (DistanceMode ? 0 : CurrentLocation[AbscissaAxis]);
                y = gmcBlock.ArcAxisWord[OrdinateAxis] + OriginOffset[OrdinateAxis] + (DistanceMode ? 0 : CurrentLocation[OrdinateAxis]);
            }

            // The radius is measured from the centre to the start, so the drawn circle passes
            // through the start point.
            double drawRadius1 = Math.Sqrt(Math.Abs((x - spX) * (x - spX) + (y - spY) * (y - spY)));

            rectf.X = (float)(x - drawRadius1);
            rectf.Y = (float)(y - drawRadius1);
            startAngle = (float)(180 * (Math.Atan2(spY - y, spX - x) / Math.PI));
            float endAngle = (float)(180 * (Math.Atan2(epY - y, epX - x) / Math.PI));
            rectf.Width = (float)(2 * drawRadius1);
            rectf.Height = (float)(2 * drawRadius1);
            sweepAngle = endAngle - startAngle;
            // Forces the sweep sign by direction. With the axes in ascending order, G2 gets a
            // negative and G3 a positive sweep, and the rule flips when the axes are passed in
            // descending order. Example: start 90 and end 0 give -90, kept for G2 and turned into
            // 270 for G3.
            if (AbscissaAxis < OrdinateAxis)
            {
                if (MotionToBe == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G2
                    && sweepAngle >= 0)
                    sweepAngle -= 360;
                if (MotionToBe == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G3
                    && sweepAngle <= 0)
                    sweepAngle += 360;
            }
            else
            {
                if (MotionToBe == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G3
                    && sweepAngle >= 0)
                    sweepAngle -= 360;
                if (MotionToBe == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G2
                    && sweepAngle <= 0)
                    sweepAngle += 360;
            }
            
            // Each test below checks whether the sweep crosses one compass angle, by shifting the
            // start into 0..360 and seeing if start plus sweep leaves that range. Crossing 0
            // degrees means the arc reaches the circle's right edge; otherwise the endpoints bound
            // it. Example: start 350 and sweep 20 give 370, so MaxPoint.X is the right edge.
            float tempEndAngle = startAngle;
            if (tempEndAngle < 0)
                tempEndAngle += 360;

            if (((tempEndAngle + sweepAngle) > 360) || ((tempEndAngle + sweepAngle) < 0))
            {
                MaxPoint.X = rectf.Location.X + rectf.Width;
            }
            else
            {
                MaxPoint.X = (float)Math.Max(spX, epX);
            }
            // Shifting the start back 90 degrees makes the same test check for crossing 90
            // degrees, the maximum Y.
            tempEndAngle -= 90;
            if (tempEndAngle < 0)
                tempEndAngle += 360;
            if (((tempEndAngle + sweepAngle) > 360) || ((tempEndAngle + sweepAngle) < 0))
            {
                MaxPoint.Y = rectf.Location.Y + rectf.Height;
            }
            else
            {
                MaxPoint.Y = (float)Math.Max(spY, epY);
            }
            // Another 90 degrees makes it test 180 degrees, the minimum X.
            tempEndAngle -= 90;
            if (tempEndAngle < 0)
                tempEndAngle += 360;
            if (((tempEndAngle + sweepAngle) > 360) || ((tempEndAngle + sweepAngle) < 0))
            {
                MinPoint.X = rectf.Location.X;
            }
            else
            {
                MinPoint.X = (float)Math.Min(spX, epX);
            }
            // The last shift tests 270 degrees, the minimum Y.
            tempEndAngle -= 90;
            if (tempEndAngle < 0)
                tempEndAngle += 360;
            if (((tempEndAngle + sweepAngle) > 360) || ((tempEndAngle + sweepAngle) < 0))
            {
                MinPoint.Y = rectf.Location.Y;
            }
            else
            {
                MinPoint.Y = (float)Math.Min(spY, epY);
            }
        }

        /// <summary>
        /// Returns the next row: CurrentRow + 1 by default, or -1 after M2 or M30. The group 1 M
        /// code can then override this, and an N target that was never indexed maps to -1, which
        /// ends the run.
        /// </summary>
        public int ProgramJump()
        {
            int inEvent, NJumpNum;
            inEvent = CurrentRow + 1;
            if (gmcBlock.MCodeGroup[0] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_M2 ||
                gmcBlock.MCodeGroup[0] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_M30)
                inEvent = -1;

            switch (gmcBlock.MCodeGroup[1])
            {
                // M96 jumps to the label. A backward jump is allowed once per row, and a second
                // arrival at that row ends the run, so a backward jump cannot repeat forever.
                case (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_M96:
                    NJumpNum = GetJumpNum();
                    if (NJumpNum != -1)
                    {
                        inEvent = NWordToRow[NJumpNum];
                        if (inEvent < CurrentRow)
                        {
                            if (JumpedRow[CurrentRow])
                                inEvent = -1;
                            else
                                JumpedRow[CurrentRow] = true;
                        }
                    }
                    break;
                case (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_M97:
                    NJumpNum = GetJumpNum();
                    if (NJumpNum != -1)
                    {
                        // A missing L counts as 1, and L 0 skips the jump.
                        if (!gmcBlock.LWordFlog) gmcBlock.LWord = 1;
                        if (gmcBlock.LWord == 0)
                        { 
                            inEvent = CurrentRow + 1;
                            break;
                        }
                        // Looks for this row's active loop slot while remembering the first free
                        // slot. Each later arrival decrements the count and jumps until the count
                        // reaches 0, then frees the slot. Example: L 3 jumps on the first three
                        // arrivals and falls through on the fourth.
                        int i, Blank = -1;
                        for (i = 0; i < LOOP_NUM_BUF; ++i)
                        {
                            if (LoopBuf[i, 0] == CurrentRow)
                            { 
                                if ((--LoopBuf[i, 1]) != 0)
                                    inEvent = NWordToRow[NJumpNum];
                                else
                                {
                                    LoopBuf[i, 0] = -1;
                                    inEvent = CurrentRow + 1;
                                }
                                break;
                            }
                            if (Blank == -1 && LoopBuf[i, 0] == -1)
                                Blank = i;
                        }
                        // On the first arrival, claims the free slot with count L and jumps, or
                        // ends the run when all slots are in use.
                        if (i >= LOOP_NUM_BUF)
                        { 
                            if (Blank == -1)
                                inEvent = -1;
                            else
                            { 
                                LoopBuf[Blank,0] = CurrentRow;
                                LoopBuf[Blank,1] = gmcBlock.LWord;
                                inEvent = NWordToRow[NJumpNum];
                            }
                        }
                    }
                    break;
                case (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_M98:
                    NJumpNum = GetJumpNum();
                    if (NJumpNum != -1)
                    {
                        // Pushes the row after the call so that M99 resumes there; a full stack
                        // ends the run.
                        if (StackTopper < STACK_NUM_BUF)
                        {
                            StackBuf[StackTopper++] = CurrentRow + 1;
                            inEvent = NWordToRow[NJumpNum];
                        }
                        else
                            inEvent = -1;
                    }
                    break;
                case (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_M99:
                    // With an empty stack, M99 just continues to the next row.
                    if (StackTopper > 0)
                            inEvent = StackBuf[--StackTopper];
                    break;
            }
            return inEvent;
        }
        /// <summary>
        /// Reads the target label from the cleaned text of the current row, skipping its first
        /// character so that a label at the very start of the row is not taken as the target.
        /// Returns -1 when no N word follows or the number is JOB_MAX_ROW or more.
        /// </summary>
        public int GetJumpNum()
        {
            int RowPoint=-1;
            string pattern = @"N[0-9]*";
            Regex r;
            Match m;
            r = new Regex(pattern);
            m = r.Match(CurrentText.Substring(1));
            if (m.Success)
            {
                RowPoint = Convert.ToInt32(m.ToString().Substring(1));
                if (RowPoint >= JOB_MAX_ROW)
                    RowPoint = -1;
            }
            return RowPoint;
        }
    }
}
