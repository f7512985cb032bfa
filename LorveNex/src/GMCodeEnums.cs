namespace LorveNex
{
    /// <summary>
    /// G and M words as the parser keys them: a G code is its number times ten and an M code is
    /// 3001 plus its number, the same values as _ADVANTECH_GMCODE_CMD_CODE, which GmcSystem
    /// compares them with.
    /// </summary>
    public enum GMCodeWord
    {
        G00 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G0,
        G01 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G1,
        G02 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G2,
        G03 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G3,
        G04 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G4,
        G10 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G10,
        G17 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G17,
        G18 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G18,
        G19 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G19,
        G20 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G20,
        G21 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G21,
        G27 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G27,
        G28 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G28,
        G29 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G29,
        G40 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G40,
        G41 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G41,
        G42 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G42,
        G42_1 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G421,
        G43 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G43,
        G44 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G44,
        G49 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G49,
        G53 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G53,
        G54 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G54,
        G55 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G55,
        G56 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G56,
        G57 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G57,
        G58 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G58,
        G59 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G59,
        G62 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G62,
        G64 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G64,
        G73 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G73,
        G74 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G74,
        G76 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G76,
        G80 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G80,
        G81 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G81,
        G82 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G82,
        G83 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G83,
        G84 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G84,
        G85 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G85,
        G86 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G86,
        G87 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G87,
        G88 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G88,
        G89 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G89,
        G90 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G90,
        G91 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G91,
        G92 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G92,

        M00 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_M0,
        M01 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_M1,
        M02 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_M2,
        M30 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_M30,
        M96 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_M96,
        M97 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_M97,
        M98 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_M98,
        M99 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_M99,
        M100 = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_MCUSTOM,
    }

    /// <summary>
    /// Modal group slots: gNN is slot NN of GmcBlock.GCodeGroup (see
    /// _ADVANTECH_GMCODE_CMD_GCODE_GROUP); M00 and M01 are the slots of GmcBlock.MCodeGroup.
    /// </summary>
    public enum GCodeGroup
    {
        g00 = 0, g01 = 1, g02 = 2, g03 = 3, g06 = 6, g07 = 7, g08 = 8,
        g12 = 12, g13 = 13, g14 = 14, g15 = 15, g16 = 16, g17 = 17,
        M00 = (int)_ADVANTECH_GMCODE_CMD_MCODE_GROUP.MCODE_MOTION_STOP_INDEX,
        M01 = (int)_ADVANTECH_GMCODE_CMD_MCODE_GROUP.MCODE_MOTION_FLOW_INDEX,
    }

    /// <summary>
    /// An empty group slot. It must be -1, because G0 is stored as 0 and GmcSystem tests a slot
    /// against -1.
    /// </summary>
    public enum GCodeGroupDefault
    {
        defual = -1,
    }

    /// <summary>
    /// GmcBlock.parse returns these on error; callers only test for -1.
    /// </summary>
    public enum ParserErrorCode
    {
        G_CODE_GROUP_CONFLICT = -1,
        M_CODE_GROUP_CONFLICT = -1,
    }

    /// <summary>
    /// GAPP_START..GAPP_END is the custom G range (G200..G300, see CMD_GCUSTOM_START); SSPND is
    /// stored as CMD_SSPND.
    /// </summary>
    public enum ParserCategory
    {
        GAPP_START = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_GCUSTOM_START,
        GAPP_END = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_GCUSTOM_END,
        AGMC_SS_MODE = (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_SSPND,
    }

    public enum GCodeGroupIndex
    {
        AppendInstruction = (int)_ADVANTECH_GMCODE_CMD_GCODE_GROUP.GCODE_CUSTOM_INDEX,
    }

    /// <summary>
    /// Index of an axis word in GmcBlock.AxisWord.
    /// </summary>
    public enum Axes
    {
        axis_x, axis_y, axis_z, axis_a, axis_b, axis_c
    }

    public enum PathTypes
    {
        DashLine, Line, Arc
    }

    public enum ITEMDATATYPE
    {
        NONE, NUMBER, TEXT, IMAGE
    }
}
