/*
 * Holds one parsed line of G/M-code text. It keeps one slot per G-code group and per M-code group,
 * per-axis values with presence flags, and the R, P, N and L words. clear() puts every group slot
 * back to the GCodeGroupDefault.defual marker and drops the presence flags. parse then scans the
 * text with a regular expression and stores each word. It files each G or M code into the slot
 * that the CGMCodeGroupMap lookup gives, and stops with a conflict code when a second code lands
 * in a filled slot. Call clear() before each parse, because the empty-slot test only works on
 * slots that clear() has reset.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace LorveNex
{
    class GmcBlock
    {
        /// <summary>
        /// Values in mapGCodeGroup and GCodeGroupIndex.AppendInstruction index GCodeGroup directly,
        /// so each must stay below this count or parse throws IndexOutOfRangeException.
        /// </summary>
        public const UInt32 G_CODE_GROUP_NUM = 19;
        public const UInt32 M_CODE_GROUP_NUM = 2;

        // classfied
        public int[] GCodeGroup = new int[G_CODE_GROUP_NUM];
        /// <summary>
        /// Indexed by the mapMCodeGroup values, GCodeGroup.M00 and GCodeGroup.M01.
        /// </summary>
        public int[] MCodeGroup = new int[M_CODE_GROUP_NUM];

        // specific
        private CGMCodeGroupMap GmCodeGroupMap;
        /// <summary>
        /// Values survive clear(), so read an entry only where the matching AxisFlog entry is true
        /// for the current block.
        /// </summary>
        public double[] AxisWord;
        public bool[] AxisFlog;

        /// <summary>
        /// I, J and K are stored here at the X, Y and Z axis positions.
        /// </summary>
        public double[] ArcAxisWord;
        public bool[] ArcAxisFlog;

        #region init value

        public double RWord; //double
        public bool RWordFlog;

        public int NWord;     //integer
        public bool NWordFlog;

        public int LWord;     //integer
        public bool LWordFlog;

        public int PWord;     //integer
        public bool PWordFlog;

        #endregion

        /// <summary>
        /// Set only by the sized constructor; the parameterless constructor leaves it 0 even though
        /// its arrays hold six axes.
        /// </summary>
        private UInt32 m_uAxisNumber;

        public GmcBlock()
        {
            AxisWord = new double[6];
            AxisFlog = new bool[6];
            ArcAxisWord = new double[6];
            ArcAxisFlog = new bool[6];

            RWord = 0;
            PWord = 0;
            NWord = 0;
            LWord = 0;

            RWordFlog = false;
            PWordFlog = false;
            NWordFlog = false;
            LWordFlog = false;

            GmCodeGroupMap = new CGMCodeGroupMap();
        }

        /// <summary>
        /// AxesNum must reach every Axes index that parse writes, and be at least four for clear(),
        /// or those calls throw IndexOutOfRangeException.
        /// </summary>
        public GmcBlock(UInt32 AxesNum)
        {
            m_uAxisNumber = AxesNum;
            AxisWord = new Double[m_uAxisNumber];
            AxisFlog = new bool[m_uAxisNumber];

            ArcAxisWord = new Double[m_uAxisNumber];
            ArcAxisFlog = new bool[m_uAxisNumber];

            for (int i = 0; i < m_uAxisNumber; i++)
            {
                AxisWord[i] = 0;
                AxisFlog[i] = false;

                ArcAxisWord[i] = 0;
                ArcAxisFlog[i] = false;
            }

            RWord = 0;
            PWord = 0;
            NWord = 0;
            LWord = 0;

            RWordFlog = false;
            PWordFlog = false;
            NWordFlog = false;
            LWordFlog = false;

            GmCodeGroupMap = new CGMCodeGroupMap();
        }

        /// <summary>
        /// Resets only flag entries 0 to 3 and leaves the stored values as they are. Presence
        /// therefore depends on the flags alone.
        /// </summary>
        public void clear()
        {
            AxisFlog[0] = AxisFlog[1] = AxisFlog[2] = AxisFlog[3] = false; // false means not exist
            ArcAxisFlog[0] = ArcAxisFlog[1] = ArcAxisFlog[2] = ArcAxisFlog[3] = false;

            RWordFlog = false;
            PWordFlog = false;
            NWordFlog = false;
            LWordFlog = false;

            int i = 0;
            while (i < G_CODE_GROUP_NUM)
            {
                // Marks the slot as empty. parse treats any other value as a code already taken in
                // that group.
                GCodeGroup[i] = (int)GCodeGroupDefault.defual;
                i++;
            }
            i = 0;
            while (i < M_CODE_GROUP_NUM)
            {
                MCodeGroup[i] = (int)GCodeGroupDefault.defual;
                i++;
            }

        }

        /// <summary>
        ///  
        /// Return :
        ///    When Error ==> -1, a G or M code is unknown or duplicated within its group.
        ///    When OK    ==> the number of SSPND matches
        /// </summary>
        public int parse(string strCmdText)
        {
            int gmCode;
            double tmp;

            // Matching is case-sensitive, so lowercase words are not found. Spaces may sit between
            // the letter and the number: "X -12.5" yields the number text " -12.5", whose leading
            // space the conversions below accept.
            string expresion;
            // Regular expression find axis-word or g,m-code: '[+|-]' is equivanlent to '[-+]'
            // G10, G28, G53 there's a space before axix word which, need to concern
            expresion = @"((G|M|X|Y|Z|U|V|W|I|J|K|R|P|N|L)([ ]*)([+]|[-])?[0-9]+([.][0-9]*)?)";

            MatchCollection mc = Regex.Matches(strCmdText, expresion); //retrieve all match collections
            string strCode;
            char gmCodeType;

            foreach (Match m in mc)
            {
                strCode = m.ToString();
                // The first character picks the case; the rest is the number text.
                gmCodeType = strCode.ToCharArray()[0];
                strCode = strCode.Substring(1);
                switch (gmCodeType)
                {
                    case 'G':
                        tmp = Convert.ToDouble(strCode, CultureInfo.InvariantCulture);
                        // Scaling keeps one decimal digit in the key: "G17" gives 170 and "G42.1"
                        // gives 421. This lets dotted codes be told apart.
                        gmCode = (int)(tmp * 10); // Multiple 10 will get Integer of Code name
                        if (GmCodeGroupMap.mapGCodeGroup.ContainsKey(gmCode))
                        {
                            // A conflict returns at once, so words parsed earlier in the same text
                            // stay stored in the block.
                            if (GCodeGroup[GmCodeGroupMap.mapGCodeGroup[gmCode]] == (int)GCodeGroupDefault.defual) // Avoid the duplicate G code
                                GCodeGroup[GmCodeGroupMap.mapGCodeGroup[gmCode]] = gmCode; // for check duplicate G code in the same group
                            else
                                return (int)ParserErrorCode.G_CODE_GROUP_CONFLICT;     // Show which group index has the same group with this, m_uGCodeCount count have been parser
                        }
                        else
                        {
                            // For codes that are not in the map, those inside the GAPP range share
                            // one slot and a later one overwrites an earlier one. Any other
                            // unknown G code returns the conflict code.
                            if ((gmCode >= (int)ParserCategory.GAPP_START) && (gmCode <= (int)ParserCategory.GAPP_END))
                                GCodeGroup[(int)GCodeGroupIndex.AppendInstruction] = gmCode; // 2000~3000 into one category
                            else
                                return (int)ParserErrorCode.G_CODE_GROUP_CONFLICT;
                        }
                        break;
                    case 'M':
                        // A decimal here, such as "M1.5", makes Convert.ToInt32 throw
                        // FormatException. Keys are offset from GMCodeWord.M00, so "M30" looks up
                        // M00 + 30. M codes missing from the map are skipped without an error.
                        gmCode = Convert.ToInt32(strCode);
                        if (GmCodeGroupMap.mapMCodeGroup.ContainsKey(gmCode + (int)GMCodeWord.M00)) //M code is integer no double
                        {
                            if (MCodeGroup[GmCodeGroupMap.mapMCodeGroup[gmCode + (int)GMCodeWord.M00]] == (int)GCodeGroupDefault.defual) // Avoid the duplicate M code
                                MCodeGroup[GmCodeGroupMap.mapMCodeGroup[gmCode + (int)GMCodeWord.M00]] = gmCode + (int)GMCodeWord.M00; // for check duplicate G code in the same group
                            else
                                return (int)ParserErrorCode.M_CODE_GROUP_CONFLICT;     // Show which group index has the same group with this, m_uGCodeCount count have been parser
                        }
                        break;
                    case 'X':
                        AxisWord[(int)Axes.axis_x] = Convert.ToDouble(strCode, CultureInfo.InvariantCulture);
                        AxisFlog[(int)Axes.axis_x] = true;
                        break;
                    case 'Y':
                        AxisWord[(int)Axes.axis_y] = Convert.ToDouble(strCode, CultureInfo.InvariantCulture);
                        AxisFlog[(int)Axes.axis_y] = true;
                        break;
                    case 'Z':
                        AxisWord[(int)Axes.axis_z] = Convert.ToDouble(strCode, CultureInfo.InvariantCulture);
                        AxisFlog[(int)Axes.axis_z] = true;
                        break;
                    case 'A':
                        AxisWord[(int)Axes.axis_a] = Convert.ToDouble(strCode, CultureInfo.InvariantCulture);
                        AxisFlog[(int)Axes.axis_a] = true;
                        break;
                    case 'B':
                        AxisWord[(int)Axes.axis_b] = Convert.ToDouble(strCode, CultureInfo.InvariantCulture);
                        AxisFlog[(int)Axes.axis_b] = true;
                        break;
                    case 'C':
                        AxisWord[(int)Axes.axis_c] = Convert.ToDouble(strCode, CultureInfo.InvariantCulture);
                        AxisFlog[(int)Axes.axis_c] = true;
                        break;
                    // Arc words reuse the X, Y and Z indices of the Axes enum.
                    case 'I':
                        ArcAxisWord[(int)Axes.axis_x] = Convert.ToDouble(strCode, CultureInfo.InvariantCulture);
                        ArcAxisFlog[(int)Axes.axis_x] = true;
                        break;
                    case 'J':
                        ArcAxisWord[(int)Axes.axis_y] = Convert.ToDouble(strCode, CultureInfo.InvariantCulture);
                        ArcAxisFlog[(int)Axes.axis_y] = true;
                        break;
                    case 'K':
                        ArcAxisWord[(int)Axes.axis_z] = Convert.ToDouble(strCode, CultureInfo.InvariantCulture);
                        ArcAxisFlog[(int)Axes.axis_z] = true;
                        break;
                    case 'R':
                        RWord = Convert.ToDouble(strCode, CultureInfo.InvariantCulture);
                        RWordFlog = true;
                        break;
                    // P, N and L are integers; a decimal part makes Convert.ToInt32 throw
                    // FormatException.
                    case 'P':
                        PWord = Convert.ToInt32(strCode);
                        PWordFlog = true;
                        break;
                    case 'N':
                        NWord = Convert.ToInt32(strCode);
                        NWordFlog = true;
                        break;
                    case 'L':
                        LWord = Convert.ToInt32(strCode);
                        LWordFlog = true;
                        break;
                    // Letters the expression matches but no case handles, such as U, V and W, are
                    // dropped.
                    default:
                        break;
                }
            }

            #region Advantech define customization

            // Each literal "SSPND" claims the group mapped to AGMC_SS_MODE. A second occurrence,
            // or a code already in that group, returns the conflict code.
            expresion = @"SSPND";
            mc = Regex.Matches(strCmdText, expresion); //retrieve all match collections
            foreach (Match m in mc)
            {
                if (m.Success)
                {
                    if (GCodeGroup[GmCodeGroupMap.mapGCodeGroup[(int)ParserCategory.AGMC_SS_MODE]] == (int)GCodeGroupDefault.defual) // Avoid the duplicate G code
                        GCodeGroup[GmCodeGroupMap.mapGCodeGroup[(int)ParserCategory.AGMC_SS_MODE]] = (int)ParserCategory.AGMC_SS_MODE; // for check duplicate G code in the same group
                    else
                        return (int)ParserErrorCode.G_CODE_GROUP_CONFLICT;     // Show which group index has the same group with this, m_uGCodeCount count have been parser
                }
            }

            #endregion

            // Any second SSPND returns earlier, so a successful parse returns 0 or 1.
            return mc.Count;
        }
    }
}
