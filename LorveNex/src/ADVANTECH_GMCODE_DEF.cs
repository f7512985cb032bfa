using System;
using System.Linq;

namespace LorveNex
{
  /// <summary>
  /// G codes are encoded as the G number times ten, so G1 is 10 and G42 is 420. This leaves the
  /// last digit free for a variant such as CMD_G421 = 421. The leading zeros in literals like 0100
  /// are only for alignment: C# has no octal literals, so 0100 is decimal 100.
  /// </summary>
  public enum _ADVANTECH_GMCODE_CMD_CODE
  {            
    /// <summary>
    /// CMD_START, CMD_G_START and CMD_G0 all have the value 0. Enum.ToString on a duplicated value
    /// may return any of the names that share it, so do not rely on the name coming back from a
    /// value.
    /// </summary>
    CMD_START       = 0,    // Start of commands        
    CMD_G_START     = 0000, // Start of G-code
    CMD_G0          = 0000, // Rapid Position
    CMD_G1          = 0010, // Linear Interpolation
    CMD_G2          = 0020, // Arc Interpolation CW
    CMD_G3          = 0030, // Arc Interpolation CCW
    CMD_G4          = 0040, // Dwell Time
    CMD_G10         = 0100, // Set Coordinate System Offset
    CMD_G17         = 0170, // XY plane
    CMD_G18         = 0180, // XZ plane
    CMD_G19         = 0190, // YZ plane
    CMD_G20         = 0200, // Inch
    CMD_G21         = 0210, // Metric
    CMD_G27         = 0270, // Reference Position Return Check
    CMD_G28         = 0280, // Reference Position Return
    CMD_G29         = 0290, // Back from Reference Position
    CMD_G40         = 0400, // Cancel Cutter Radius Compensation
    CMD_G41         = 0410, // Left cutter radius compensation
    CMD_G42         = 0420, // Right cutter radius compensation
    CMD_G421        = 0421, // Right cutter radius compensation with critical angle / Right tool offset with critical angle
    CMD_G43         = 0430, // Tool length compensation.  This command causes the tool length offset, for the offset number specified in the same block, to be added to the distance to go of the Z axis.
    CMD_G44         = 0440, // Minus Tool length compensation.  This command causes the tool length offset, for the offset number specified in the same block, to be subtracted from the distance to go of the Z axis.
    CMD_G49         = 0490, // Cancel Tool length compensation G43/44
    CMD_G53         = 0530, // Machine Coordinate System
    CMD_G54         = 0540, // 1st work coordinate system is selected.  The tool will become machine zero.
    CMD_G55         = 0550, // 2nd work coordinate system is selected.
    CMD_G56         = 0560, // 3rd work coordinate system is selected.
    CMD_G57         = 0570, // 4th work coordinate system is selected.
    CMD_G58         = 0580, // 5th work coordinate system is selected.
    CMD_G59         = 0590, // 6th work coordinate system is selected.
    CMD_G62         = 0620, // Corner Override
    CMD_G64         = 0640, // To cancel exact stop and change into path mode.
    CMD_G65         = 0650, // Macro call
    CMD_G66         = 0660, // Macro modal call
    CMD_G67         = 0670, // Macro modal call cancel
    CMD_G73         = 0730, // Chip-Breaking Drilling Cycle
    CMD_G74         = 0740, // Counter Tapping Cycle
    CMD_G76         = 0760, // Fine Boring Cycle
    CMD_G80         = 0800, // Cancel Canned Cycle
    CMD_G81         = 0810, // Drilling Cycle, Spot Boring
    CMD_G82         = 0820, // Drilling Cycle, Counter Boring
    CMD_G83         = 0830, // Peck Drilling Cycle
    CMD_G84         = 0840, // Tapping Cycle
    CMD_G85         = 0850, // Boring Cycle
    CMD_G86         = 0860, // Boring Cycle
    CMD_G87         = 0870, // Back Boring Cycle
    CMD_G88         = 0880, // Boring Cycle
    CMD_G89         = 0890, // Boring Cycle
    CMD_G90         = 0900, // absolute programming / axis datum assignment
    CMD_G91         = 0910, // incremental programming
    CMD_G92         = 0920, // CNC Internal Coordinate System Setting.  Program the coordinate data for the tool position on the CNC's current Work Coordinate Frame.
    /// <summary>
    /// CMD_GCUSTOM = 921 sits in the G92 variant slot, inside the G range but below
    /// CMD_GCUSTOM_START.
    /// </summary>
    CMD_GCUSTOM     = 0921, // Customized G code.  G code list assigned with non-standard and parsed.
    /// <summary>
    /// CMD_G200 and CMD_GCUSTOM_START share 2000, and CMD_G300 and CMD_GCUSTOM_END share 3000. G
    /// codes from 200 to 300 therefore map into 2000..3000 under the same times-ten rule.
    /// </summary>
    CMD_G200        = 2000,
    CMD_GCUSTOM_START = 2000, // Start of customized G code command         
    CMD_G300        = 3000,
    CMD_GCUSTOM_END = 3000, // End of customized G code command         

    /// <summary>
    /// M codes are encoded as 3001 plus the M number, so M0 is 3001, M30 is 3031 and M99 is 3100.
    /// The M range begins one past CMD_GCUSTOM_END, which keeps it from overlapping any G code.
    /// </summary>
    CMD_M_START     = 3001, // Start of M-code         
    CMD_M0          = 3001, // Stop
    CMD_M1          = 3002, // Optional Stop -- Stop only if CNC option switch for the optional stop is on
    CMD_M2          = 3003, // End of Program
    CMD_M30         = 3031, // dual pallet change unit
    CMD_M48         = 3049, // Overriding Invalid(Cancel M49)
    CMD_M49         = 3050, // Overriding Valid(Cancel M48)
    CMD_M60         = 3061, // automatic pallet changer
    CMD_M96         = 3097, // Open RALNONO Macro Subprogram. Format: M96 P(Subprogrma Name) L (execution number). This command is used to swift to a subprogram that specified by subprogram name of the current G-code part program file.
    CMD_M97         = 3098, // Exit RALNONO Macro Subprogram.  This command is used to end a RALNONO Macro Subprogram.  Default is to return to G-code command next to M96 and execute G-code command.
    CMD_M98         = 3099, // Call subprogram with GALDALOR extjention that parameter passing is allowed.  Format: M98 P(O9910 to O9919) Q(subprogrma Number) K(Execution times) H9(Variabledefinition) or V10(Variabledefinition)(Variable Definition Format:  Hxx(XX can be 300 to 399) [value] soace Hxx(XX can be 300 to 399) [value] space ... space V10 [value 1] space [value 2] ... [value 10]
    CMD_M99         = 3100, // end of subprogram
    CMD_MCUSTOM     = 3101, // Customized M code.  M code list assigned with non-standard and parsed.
    
    /// <summary>
    /// The values from here on are not derived from a code number. They run consecutively from
    /// 3102, so inserting one shifts every later value and MAX_CMD_CODE.
    /// </summary>
    CMD_AC          = 3102, // Acceleration time command.  This command changes the acceleration time constant of the specified axis.
    CMD_DC          = 3103, // Deceleration time command.  This command changes the deceleration time constant of the specified axis.
    CMD_F           = 3104, // Feedrate time command.       
    CMD_HF          = 3105, // High Frequency Filter Time Command.  This command changes the high frequency filter time constant of the specified axis.
    CMD_LF          = 3106, // Low Frequency Filter Time Command.  This command changes the low frequency filter time constant of the specified axis.
    CMD_JERK        = 3107, // Jerk Time Command.  This command changes the jerk time constant of the specified axis.
    CMD_SSPND       = 3108, // Start of S-curve acceleration/deceleration section.
    CMD_SSVEL       = 3109, // Constant Velocity Range of S-curve acceleration/deceleration.
    CMD_SSTA        = 3110, // Start Range of S-curve acceleration/deceleration.
    CMD_SSTP        = 3111, // Stop Range of S-curve acceleration/deceleration.
    
    CMD_TSV         = 3112, // Look ahead function Velocity command.
    CMD_TIN         = 3113, // Look ahead function Feedrate Increment command.  Specify the acceleration range of the speed that can accelerate within a block.
    CMD_TSTP        = 3114, // Look ahead function Stop command.
    
    CMD_EGSTA       = 3115, // EGear Start command.
    CMD_EGSTP       = 3116, // EGear Stop command.

    CMD_DO          = 3117, // Setting DAC/Digital Output command.
    CMD_WDI         = 3118, // Wait Digital Input command.

    /// <summary>
    /// MAX_CMD_CODE is one past the last real command (CMD_WDI = 3118). It can serve as an
    /// exclusive upper bound for a range check or an array size.
    /// </summary>
    MAX_CMD_CODE       = 3119, // End of commands     
    
    /// <summary>
    /// INVALID_CMD_CODE is the only negative member, so it falls outside the 0..MAX_CMD_CODE range.
    /// </summary>
    INVALID_CMD_CODE   = -1,   // * invalid code  
  }

  /// <summary>
  /// These are modal group indexes, not command codes. Values 4, 5, 9, 10 and 11 are not assigned,
  /// so any table indexed by group must be sized to the largest index plus one (19), not to the
  /// member count.
  /// </summary>
  public enum _ADVANTECH_GMCODE_CMD_GCODE_GROUP
  { 
	//G Codes
        GCODE_NON_MODAL_INDEX                   =  0,  //  G04 G10 G28 G30 G53 G92 G92.1 
        GCODE_MOTION_INDEX                      =  1,  //  G00 G01 G02 G03 G33 G38.x G73 G76 G80 G81 G82 G83 G84 G85 G86 G87 G88 G89
        GCODE_REF_PLANE_INDEX                   =  2,  //  G17 G18 G19
        GCODE_DISTANCE_MODE_INDEX               =  3,  //  G90 G91
        GCODE_UNITS_INDEX                       =  6,  //  G20 G21  
        GCODE_CUTTER_RADIUS_COMPENSATION_INDEX  =  7,  //  G40 G41 G42
        GCODE_TOOL_LENGTH_OFFSET_INDEX          =  8,  //  G43 G49               
        GCODE_COORDINATE_INDEX                  =  12,  //  G54 G55 G56 G57 G58 G59 G59.1 G59.2 G59.3
        GCODE_PATH_MODE_INDEX                   =  13,  //  G61 G61.1 G64
        GCODE_SIMULATE_INDEX                    =  14,  //  G255 G256
        GCODE_TANGENT_INDEX                     =  15,  //  G05.3
        GCODE_EGEAR_INDEX                       =  16,  //  G150 G151
        GCODE_DO_WDI_INDEX                      =  17,  //  Do Wdi
        GCODE_CUSTOM_INDEX                      =  18,  //  G200 -> 299
    }

	//M Codes
	public enum _ADVANTECH_GMCODE_CMD_MCODE_GROUP
	{
        MCODE_MOTION_STOP_INDEX                   =  0,  //  M0 M1 M2 M30
        MCODE_MOTION_FLOW_INDEX                   =  1  //  M98 M99
    }
}
