/*
 * Loads one axis's settings from a section of an INI file into the members of the partial Axis
 * class. LoadConfig reads the keys one at a time in a fixed order. It checks each value against
 * hard-coded ranges, the device type and the Ft… capability values, then assigns it to the
 * matching member. It stops at the first failing key and returns that key's uint code, or returns
 * 0 once every key has passed. The order matters: PPU, CfgMaxVel, CfgMaxAcc and CfgMaxDec are
 * assigned before the later checks that read them back. Any parse or overflow exception from
 * Convert is turned into a single read-error code by the catch.
 */
using System;
using System.IO;
using Advantech.Motion;
namespace Advantech.MotionComponent
{
    public partial class Axis
    {
        /// <summary>
        /// Load configuration data from IniFile to initialize axis members.
        /// </summary>
        public uint LoadConfig( string ConfigPath, string SectionName)
        {
            
            // Configuration is only loaded into an opened axis, meaning a device object is present
            // and the handle is non-zero. Otherwise nothing is read and the method falls through
            // to the else branch at the bottom.
            if (MotionDevice != null && Handle != (IntPtr)0)
            {
                // File.Exists also returns false for a null or empty path, so those inputs return
                // the same code as a missing file.
                if (!File.Exists(ConfigPath))
                {
                    return 0x80000042U;//File not found
                }
                // Every Convert call below runs inside this try. Any text that cannot be parsed,
                // or that overflows the target type, leaves through the catch at the end rather
                // than through the key's own error code. Members assigned before the failing key
                // are not reset by this method, so a failed load can leave the axis partly
                // updated.
                try
                {
                    // Every check below treats an empty string from IniReadValue as a missing key.
                    // Each assignment reads the key a second time instead of reusing Str, so the
                    // stored value is the same text that was just validated.
                    IniFile inifile = new IniFile(ConfigPath);
                    string Str;

                    // PlsPerUnit comes first because PPU scales the velocity and acceleration
                    // checks that follow.
                    Str = inifile.IniReadValue(SectionName, "PlsPerUnit");

                    // Int64 is used so that zero and negative text can be rejected here; for
                    // example "0" gives 0 <= 0 and returns the error. A positive value above
                    // UInt32.MaxValue passes this test, but the ToUInt32 on the next line then
                    // overflows and lands in the catch.
                    if ((Str == "") || (Convert.ToInt64(Str) <= 0))
                    { return 0x82000000; };
                    PPU = Convert.ToUInt32(inifile.IniReadValue(SectionName, "PlsPerUnit"));

                    Str = inifile.IniReadValue(SectionName, "PPUDenominator");
                    // Only the key's presence is checked, so any text that parses as a UInt32,
                    // including "0", is accepted as the denominator.
                    if (Str == "")
                    { return 0x82000035; }
                    PPUDenominator = Convert.ToUInt32(inifile.IniReadValue(SectionName, "PPUDenominator"));

                    Str = inifile.IniReadValue(SectionName, "ModuleRange");
                    // The accepted range is 0 through 8000000 inclusive; for example "8000001"
                    // returns 0x800000E4.
                    if ((Str == "") || (Convert.ToInt64(Str) < 0) || (Convert.ToInt64(Str) > 8000000))
                    { return 0x800000E4; }
                    ModuleRange = Convert.ToUInt32(inifile.IniReadValue(SectionName, "ModuleRange"));

                    Str = inifile.IniReadValue(SectionName, "MaxVel");
                    // MinVel stays 0 for every device type except the two named here, which get a
                    // floor of 8000 pulses per second. The comparison is an exact, case-sensitive
                    // string match on DeviceType.
                    double MinVel = 0; 
                    if (MotionDevice.DeviceType =="PCI1220" || MotionDevice.DeviceType =="PCI1240")
                    {
                        MinVel = 8000;
                    }
                    // MaxVel is given in units and converted to pulses by multiplying by PPU
                    // before it is compared. For example, with PPU 1000 and MaxVel "10", the
                    // result is 10000, which must not exceed FtMaxVel. On the two named devices,
                    // MaxVel "5" gives 5000, which is below 8000 and is rejected.
                    if ((Str == "") || ((Convert.ToDouble(Str) * PPU) > FtMaxVel) || ((Convert.ToDouble(Str) * PPU) < MinVel))
                    { return 0x8000000D; }
                    CfgMaxVel = Convert.ToDouble(inifile.IniReadValue(SectionName, "MaxVel"));

                    Str = inifile.IniReadValue(SectionName, "MaxAcc");
                    // The acceleration bounds default to 1 through FtMaxAcc. They are replaced
                    // below for the two named devices, and the same pair of bounds is reused for
                    // MaxDec.
                    double MinAcc = 1;
                    double MaxAcc = FtMaxAcc;
                    if (MotionDevice.DeviceType =="PCI1220" || MotionDevice.DeviceType =="PCI1240")
                    {
                        // These bounds depend on CfgMaxVel as just assigned, so MaxVel must be
                        // loaded before this point. For example, with CfgMaxVel 10 and PPU 1000,
                        // MinAcc is 125 × 10 × 1000 / 8000 = 156.25 and MaxAcc is 10 × 1000 × 125
                        // = 1250000 pulses.
                        MinAcc = 125.0 * CfgMaxVel * PPU/8000.0;
                        MaxAcc = CfgMaxVel * PPU * 125;
                    }
                    // Like MaxVel, the value is scaled by PPU before the comparison. With PPU 1000
                    // and the bounds from the example above, MaxAcc "100" gives 100000, which lies
                    // within 156.25 to 1250000 and is accepted.
                    if ((Str == "") || ((Convert.ToDouble(Str) * PPU) > MaxAcc) || ((Convert.ToDouble(Str) * PPU) < MinAcc))
                    { return 0x8000000E; }
                    CfgMaxAcc = Convert.ToDouble(inifile.IniReadValue(SectionName, "MaxAcc"));

                    Str = inifile.IniReadValue(SectionName, "MaxDec");
                    // MaxDec is checked against exactly the same MinAcc and MaxAcc bounds as
                    // MaxAcc, but it has its own error code.
                    if ((Str == "") || ((Convert.ToDouble(Str) * PPU) > MaxAcc) || ((Convert.ToDouble(Str) * PPU) < MinAcc))
                    { return 0x8000000F; }
                    CfgMaxDec = Convert.ToDouble(inifile.IniReadValue(SectionName, "MaxDec"));

                    Str = inifile.IniReadValue(SectionName, "MaxJerk");
                    // Jerk only has to be present and not negative; there is no upper bound.
                    if ((Str == "") || Convert.ToDouble(Str) < 0)
                    { return 0x80000010; }
                    CfgMaxJerk = Convert.ToDouble(inifile.IniReadValue(SectionName, "MaxJerk"));

                    string LowVel, HighVel;
                    Str = inifile.IniReadValue(SectionName, "VelLow");
                    LowVel = Str;
                    HighVel = inifile.IniReadValue(SectionName, "VelHigh");
                    // VelLow and VelHigh must both be present, and the low value may equal the
                    // high value but must not exceed it. The check of VelHigh against CfgMaxVel is
                    // done separately below, with its own code.
                    if ((Str == "") || (HighVel == "") || (Convert.ToDouble(LowVel) > Convert.ToDouble(HighVel)))
                    { return 0x80000011; }
                    VelLow = Convert.ToDouble(inifile.IniReadValue(SectionName, "VelLow"));

                    // HighVel still holds the VelHigh text read above. It is compared in units
                    // against CfgMaxVel, with no PPU scaling.
                    if (Convert.ToDouble(HighVel) > CfgMaxVel)
                    { return 0x80000012; }
                    VelHigh = Convert.ToDouble(inifile.IniReadValue(SectionName, "VelHigh"));

                    Str = inifile.IniReadValue(SectionName, "Acc");
                    // TestAcc is the minimum starting acceleration in pulses: 1 by default and 125
                    // for the two named devices.
                    double TestAcc = 1;
                    if (MotionDevice.DeviceType =="PCI1220" || MotionDevice.DeviceType =="PCI1240")
                    {
                        TestAcc = 125.0;
                    }
                    // The upper test compares the raw unit value with CfgMaxAcc, while the lower
                    // test scales it by PPU. For example, with PPU 1000, Acc "0.1" gives 100
                    // pulses, which is below 125 on the two named devices but passes elsewhere.
                    if ((Str == "") || (Convert.ToDouble(Str) > CfgMaxAcc) || ((Convert.ToDouble(Str)*PPU) < TestAcc))
                    { return 0x80000013; }
                    Acc = Convert.ToDouble(inifile.IniReadValue(SectionName, "Acc"));

                    Str = inifile.IniReadValue(SectionName, "Dec");
                    // Dec uses the same scheme as Acc, bounded above by CfgMaxDec, so MaxDec must
                    // have been loaded first.
                    if ((Str == "") || (Convert.ToDouble(Str) > CfgMaxDec) || ((Convert.ToDouble(Str)*PPU) < TestAcc))
                    { return 0x80000014; }
                    Dec = Convert.ToDouble(inifile.IniReadValue(SectionName, "Dec"));

                    Str = inifile.IniReadValue(SectionName, "Jerk");
                    if ((Str == "") || Convert.ToDouble(Str) < 0)
                    { return 0x80000015; }
                    Jerk = Convert.ToDouble(inifile.IniReadValue(SectionName, "Jerk"));

                    Str = inifile.IniReadValue(SectionName, "PlsInMde");
                    // ORing the value with FtPulseInModeMap gives a result larger than the map
                    // only when the value has a bit the map lacks. For example, with a map of 3,
                    // value 2 gives 3 and is accepted, while value 4 gives 7 and is rejected.
                    if ((Str == "") || ((Convert.ToUInt32(Str) | FtPulseInModeMap) > FtPulseInModeMap))
                    { return 0x80000016; }
                    PulseInMode = ((PulseInMode)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "PlsInMde"))));

                    Str = inifile.IniReadValue(SectionName, "PlsInLogic");
                    // Like most enum-valued keys below, this one accepts 0, 1 or 2 and casts the
                    // number straight to the enum type without checking that the enum defines it.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000057; }
                    PulseInLogic = ((PulseInLogic)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "PlsInLogic"))));

                    Str = inifile.IniReadValue(SectionName, "PlsInSrc");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000058; }
                    PulseInSource = ((PulseInSource)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "PlsInSrc"))));

                    Str = inifile.IniReadValue(SectionName, "PlsInMaxFreq");
                    // The maximum input frequency selector accepts 0 through 4.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 4) || Convert.ToInt32(Str) < 0)
                    { return 0x82000001; }
                    PulseInMaxFreq = ((PulseInMaxFreq)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "PlsInMaxFreq"))));

                    Str = inifile.IniReadValue(SectionName, "PlsOutMde");
                    // Uses the same bit-subset test as PlsInMde, this time against
                    // FtPulseOutModeMap.
                    if ((Str == "") || ((Convert.ToUInt32(Str) | FtPulseOutModeMap) > FtPulseOutModeMap))
                    { return 0x80000017; }
                    PulseOutMode = ((PulseOutMode)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "PlsOutMde"))));


                    // The alarm, IN1/IN2/IN4/IN5 stop, in-position, slow-down and limit keys that
                    // follow each accept 0 to 2 and have their own codes, except where noted.
                    Str = inifile.IniReadValue(SectionName, "AlmLogic");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000019; }
                    AlarmLogic = ((AlarmLogic)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "AlmLogic"))));

                    Str = inifile.IniReadValue(SectionName, "AlmReact");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000067; }
                    AlarmReact = ((AlarmReact)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "AlmReact"))));

                    Str = inifile.IniReadValue(SectionName, "AlmEnable");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000018; }
                    AlarmEnable = ((AlarmEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "AlmEnable"))));

                    // The Logic, React and Enable keys for each stop input are read as a group.
                    // Each one fails independently with its own code.
                    Str = inifile.IniReadValue(SectionName, "IN1StopLogic");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000011; }
                    IN1StopLogic = ((IN1StopLogic)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "IN1StopLogic"))));

                    Str = inifile.IniReadValue(SectionName, "IN1StopReact");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000012; }
                    IN1StopReact = ((IN1StopReact)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "IN1StopReact"))));

                    Str = inifile.IniReadValue(SectionName, "IN1StopEnable");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToUInt32(Str) < 0))
                    { return 0x82000010; }
                    IN1StopEnable = ((IN1StopEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "IN1StopEnable"))));

                    Str = inifile.IniReadValue(SectionName, "IN2StopLogic");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000014; }
                    IN2StopLogic = ((IN2StopLogic)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "IN2StopLogic"))));

                    Str = inifile.IniReadValue(SectionName, "IN2StopReact");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000015; }
                    IN2StopReact = ((IN2StopReact)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "IN2StopReact"))));

                    Str = inifile.IniReadValue(SectionName, "IN2StopEnable");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToUInt32(Str) < 0))
                    { return 0x82000013; }
                    IN2StopEnable = ((IN2StopEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "IN2StopEnable"))));

                    Str = inifile.IniReadValue(SectionName, "IN4StopLogic");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000017; }
                    IN4StopLogic = ((IN4StopLogic)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "IN4StopLogic"))));

                    Str = inifile.IniReadValue(SectionName, "IN4StopReact");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000018; }
                    IN4StopReact = ((IN4StopReact)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "IN4StopReact"))));

                    Str = inifile.IniReadValue(SectionName, "IN4StopEnable");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToUInt32(Str) < 0))
                    { return 0x82000016; }
                    IN4StopEnable = ((IN4StopEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "IN4StopEnable"))));

                    Str = inifile.IniReadValue(SectionName, "IN5StopLogic");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8200001A; }
                    IN5StopLogic = ((IN5StopLogic)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "IN5StopLogic"))));

                    Str = inifile.IniReadValue(SectionName, "IN5StopReact");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8200001B; }
                    IN5StopReact = ((IN5StopReact)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "IN5StopReact"))));

                    Str = inifile.IniReadValue(SectionName, "IN5StopEnable");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToUInt32(Str) < 0))
                    { return 0x82000019; }
                    IN5StopEnable = ((IN5StopEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "IN5StopEnable"))));

                    // InpLogic is read before InpEnable. Each has its own error code.
                    Str = inifile.IniReadValue(SectionName, "InpLogic");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8000001B; }
                    InpLogic = ((InPositionLogic)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "InpLogic"))));

                    Str = inifile.IniReadValue(SectionName, "InpEnable");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8000001A; }
                    InpEnable = ((InPositionEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "InpEnable"))));

                    // The slow-down group has four keys, including a latch setting, and each
                    // accepts 0 to 2.
                    Str = inifile.IniReadValue(SectionName, "SdLogic");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8000005E; }
                    SdLogic = ((SDLogic)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "SdLogic"))));

                    Str = inifile.IniReadValue(SectionName, "SdReact");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8000005F; }
                    SdReact = ((SDReact)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "SdReact"))));

                    Str = inifile.IniReadValue(SectionName, "SdLatch");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000060; }
                    SdLatch = ((SDLatch)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "SdLatch"))));

                    Str = inifile.IniReadValue(SectionName, "SdEnable");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8000005D; }
                    SdEnable = ((SDEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "SdEnable"))));

                    // ElLogic is required. The per-direction PelLogic and MelLogic below are
                    // optional depending on FtHELMap.
                    Str = inifile.IniReadValue(SectionName, "ElLogic");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8000001D; }
                    ElLogic = ((HLmtLogic)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "ElLogic"))));

                    Str = inifile.IniReadValue(SectionName, "PelLogic");
                    // PelLogic is required only when bit value 16 is set in FtHELMap. When that
                    // bit is clear, an empty value is allowed and the assignment is skipped, so
                    // PelLogic keeps its previous value. A value that is present must still be 0
                    // to 2. For example, with FtHELMap 16 and no key, the method returns
                    // 0x82000041.
                    if ((((FtHELMap & 16) > 0) && (Str == "")) || ((Str != "") && ((Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))))
                    { return 0x82000041; }
                    if (Str != "")
                        PelLogic = ((HLmtLogic)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "PelLogic"))));

                    Str = inifile.IniReadValue(SectionName, "MelLogic");
                    // MelLogic follows the same rule as PelLogic, tied to bit value 32 of
                    // FtHELMap.
                    if ((((FtHELMap & 32) > 0) && (Str == "")) || ((Str != "") && ((Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))))
                    { return 0x82000042; }
                    if (Str != "")
                        MelLogic = ((HLmtLogic)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "MelLogic"))));

                    Str = inifile.IniReadValue(SectionName, "ElReact");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8000001E; }
                    ElReact = ((HLmtReact)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "ElReact"))));

                    Str = inifile.IniReadValue(SectionName, "ElEnable");
                    // ElEnable, PelEnable and MelEnable all return 0x8000001C, so a caller cannot
                    // tell from the code alone which of the three keys failed.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8000001C; }
                    ElEnable = ((HLmtEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "ElEnable"))));

                    Str = inifile.IniReadValue(SectionName, "PelEnable");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8000001C; }
                    PelEnable = ((HLmtEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "PelEnable"))));

                    Str = inifile.IniReadValue(SectionName, "MelEnable");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8000001C; }
                    MelEnable = ((HLmtEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "MelEnable"))));

                    // GenDoEnable accepts 0 to 2.
                    Str = inifile.IniReadValue(SectionName, "GenDoEnable");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8200000D; }
                    GenDoEnable = ((GenDoEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "GenDoEnable"))));

                    Str = inifile.IniReadValue(SectionName, "PelToleranceValue");
                    // The value is parsed as Int64 so that text above UInt32.MaxValue is reported
                    // with this key's code rather than overflowing in ToUInt32. For example,
                    // "4294967296" returns 0x82000026.
                    if ((Str == "") || (Convert.ToInt64(Str) > UInt32.MaxValue) || (Convert.ToInt64(Str) < 0))
                    { return 0x82000026; }
                    PelToleranceValue = Convert.ToUInt32(inifile.IniReadValue(SectionName, "PelToleranceValue"));

                    Str = inifile.IniReadValue(SectionName, "PelToleranceEnable");
                    // PelToleranceEnable accepts 0 to 2 and is stored independently of the
                    // tolerance value above.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000025; }
                    PelToleranceEnable = ((HLmtToleranceEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "PelToleranceEnable"))));

                    Str = inifile.IniReadValue(SectionName, "MelToleranceValue");
                    // Uses the same Int64 range check as PelToleranceValue, for the negative-side
                    // tolerance.
                    if ((Str == "") || (Convert.ToInt64(Str) > UInt32.MaxValue) || (Convert.ToInt64(Str) < 0))
                    { return 0x82000028; }
                    MelToleranceValue = Convert.ToUInt32(inifile.IniReadValue(SectionName, "MelToleranceValue"));

                    Str = inifile.IniReadValue(SectionName, "MelToleranceEnable");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000027; }
                    MelToleranceEnable = ((HLmtToleranceEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "MelToleranceEnable"))));

                    Str = inifile.IniReadValue(SectionName, "CmpSrc");
                    // The compare group starts here. CmpSrc accepts 0 to 2.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000074; }
                    CompareSource = ((CmpSource)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "CmpSrc"))));

                    Str = inifile.IniReadValue(SectionName, "CmpMethod");
                    // CmpMethod normally accepts 0 to 4.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 4) || (Convert.ToInt32(Str) < 0))
                    { 
                        // A value outside 0 to 4 is still accepted when it equals
                        // MotionIOUnmapped, so that value can be stored even though it is out of
                        // range.
                        if ( Convert.ToUInt32(Str) != MotionIOUnmapped)
                            return 0x80000075; 
                    }
                    CompareMethod = ((CmpMethod)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "CmpMethod"))));
                    
                    Str = inifile.IniReadValue(SectionName, "CmpPulseMode");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000076; }
                    ComparePulseMode = ((CmpPulseMode)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "CmpPulseMode"))));

                    Str = inifile.IniReadValue(SectionName, "CmpPulseLogic");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000077; }
                    ComparePulseLogic = ((CmpPulseLogic)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "CmpPulseLogic"))));

                    Str = inifile.IniReadValue(SectionName, "CmpPulseWidth");
                    // The pulse-width selector accepts 0 through 8.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 8) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000078; }
                    ComparePulseWidth = ((CmpPulseWidth)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "CmpPulseWidth"))));

                    Str = inifile.IniReadValue(SectionName, "CmpPulseWidthEx");
                    // The extended pulse width is a plain number of at most 85899345, stored
                    // without an enum cast.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 85899345) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000024; }
                    ComparePulseWidthEx = Convert.ToUInt32(inifile.IniReadValue(SectionName, "CmpPulseWidthEx"));

                    Str = inifile.IniReadValue(SectionName, "CmpEnable");
                    // CmpEnable accepts 0 to 2.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8200000E; }
                    CompareEnable = ((CmpEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "CmpEnable"))));

                    Str = inifile.IniReadValue(SectionName, "MultiCmpDeviation");
                    // MultiCmpDeviation accepts 0 through 31.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 31) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000043; }
                    MultiCmpDeviation = Convert.ToUInt32(inifile.IniReadValue(SectionName, "MultiCmpDeviation"));

                    // The software limits are read minus-side first for React and Value, then
                    // plus-side. Each key has its own code.
                    Str = inifile.IniReadValue(SectionName, "SwMelReact");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000023; }
                    SwMelReact = ((SwLmtReact)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "SwMelReact"))));

                    Str = inifile.IniReadValue(SectionName, "SwPelReact");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000020; }
                    SwPelReact = ((SwLmtReact)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "SwPelReact"))));

                    Str = inifile.IniReadValue(SectionName, "SwMelValue");
                    // Software limit positions are signed. They are checked in Int64 against the
                    // Int32 range, so an out-of-range value returns this code instead of
                    // overflowing in ToInt32.
                    if ((Str == "") || (Convert.ToInt64(Str) > Int32.MaxValue) || (Convert.ToInt64(Str) < Int32.MinValue))
                    { return 0x80000024; }
                    SwMelValue = Convert.ToInt32(inifile.IniReadValue(SectionName, "SwMelValue"));

                    Str = inifile.IniReadValue(SectionName, "SwPelValue");
                    // Uses the same signed range check as SwMelValue.
                    if ((Str == "") || (Convert.ToInt64(Str) > Int32.MaxValue) || (Convert.ToInt64(Str) < Int32.MinValue))
                    { return 0x80000021; }
                    SwPelValue = Convert.ToInt32(inifile.IniReadValue(SectionName, "SwPelValue"));

                    Str = inifile.IniReadValue(SectionName, "SwMelEnable");
                    // SwMelEnable and SwPelEnable below each accept 0 to 2.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000022; }
                    SwMelEnable = ((SwLmtEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "SwMelEnable"))));

                    Str = inifile.IniReadValue(SectionName, "SwPelEnable");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8000001F; }
                    SwPelEnable = ((SwLmtEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "SwPelEnable"))));

                    Str = inifile.IniReadValue(SectionName, "SwPelToleranceValue");
                    // The software-limit tolerance values use the same Int64 check against 0 to
                    // UInt32.MaxValue as the hardware tolerances.
                    if ((Str == "") || (Convert.ToInt64(Str) > UInt32.MaxValue) || (Convert.ToInt64(Str) < 0))
                    { return 0x8200002A; }
                    SwPelToleranceValue = Convert.ToUInt32(inifile.IniReadValue(SectionName, "SwPelToleranceValue"));

                    Str = inifile.IniReadValue(SectionName, "SwPelToleranceEnable");
                    // SwPelToleranceEnable accepts 0 to 2.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000029; }
                    SwPelToleranceEnable = ((SwLmtToleranceEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "SwPelToleranceEnable"))));

                    Str = inifile.IniReadValue(SectionName, "SwMelToleranceValue");
                    // SwMelToleranceValue is checked against 0 to UInt32.MaxValue.
                    if ((Str == "") || (Convert.ToInt64(Str) > UInt32.MaxValue) || (Convert.ToInt64(Str) < 0))
                    { return 0x8200002C; }
                    SwMelToleranceValue = Convert.ToUInt32(inifile.IniReadValue(SectionName, "SwMelToleranceValue"));

                    Str = inifile.IniReadValue(SectionName, "SwMelToleranceEnable");
                    // SwMelToleranceEnable accepts 0 to 2.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8200002B; }
                    SwMelToleranceEnable = ((SwLmtToleranceEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "SwMelToleranceEnable"))));

                    Str = inifile.IniReadValue(SectionName, "HomeCrossDistance");
                    // The homing parameters begin here. The cross distance may be any non-negative
                    // number.
                    if ((Str == "") || (Convert.ToDouble(Str) < 0))
                    { return 0x82000002; }
                    HomeCrossDistance = Convert.ToDouble(inifile.IniReadValue(SectionName, "HomeCrossDistance"));

                    Str = inifile.IniReadValue(SectionName, "HomeAdjustTime");
                    // HomeAdjustTime is validated as a non-negative double but stored with
                    // ToUInt32.
                    if ((Str == "") || (Convert.ToDouble(Str) < 0))
                    { return 0x80000009; }
                    HomeAdjustTime = Convert.ToUInt32(inifile.IniReadValue(SectionName, "HomeAdjustTime"));

                    Str = inifile.IniReadValue(SectionName, "HomeExSwitchMode");
                    // HomeExSwitchMode accepts 0 through 4.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 4) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000003; }
                    HomeExSwitchMode = ((HomeExSwitchMode)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "HomeExSwitchMode"))));

                    Str = inifile.IniReadValue(SectionName, "OrgLogic");
                    // OrgLogic, OrgReact and EzLogic each accept 0 to 2.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000025; }
                    OrgLogic = ((ORGLogic)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "OrgLogic"))));

                    Str = inifile.IniReadValue(SectionName, "OrgReact");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000004; }
                    OrgReact = ((ORGReact)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "OrgReact"))));

                    Str = inifile.IniReadValue(SectionName, "EzLogic");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000027; }
                    EzLogic = ((EZLogic)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "EzLogic"))));

                    Str = inifile.IniReadValue(SectionName, "HomeOffsetDistance");
                    // Only presence is checked, so the home offset distance may be negative or
                    // zero.
                    if (Str == "")
                    { return 0x82000022; }
                    HomeOffsetDistance = Convert.ToDouble(inifile.IniReadValue(SectionName, "HomeOffsetDistance"));

                    Str = inifile.IniReadValue(SectionName, "HomeOffsetVel");
                    // && binds tighter than ||, so this reads: empty, or (home bit 32 set and
                    // value > CfgMaxVel), or (bit set and value < 0). When bit value 32 of
                    // FtHomeMap is clear, any parseable value is accepted. For example, "-5"
                    // passes with the bit clear and fails with it set.
                    if ((Str == "") || ((FtHomeMap & 32) > 0) && (Convert.ToDouble(Str) > CfgMaxVel) || ((FtHomeMap & 32) > 0) && (Convert.ToDouble(Str) < 0))
                    { return 0x82000023; }
                    HomeOffsetVel = Convert.ToDouble(inifile.IniReadValue(SectionName, "HomeOffsetVel"));

                    Str = inifile.IniReadValue(SectionName, "HomeResetEnable");
                    // HomeResetEnable accepts 0 to 2.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000061; }
                    HomeResetEnable = ((HomeReset)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "HomeResetEnable"))));

                    Str = inifile.IniReadValue(SectionName, "BacklashPulses");
                    // Backlash compensation is limited to 0 through 4095 pulses.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 4095) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000063; }
                    BacklashPulses = Convert.ToUInt32(inifile.IniReadValue(SectionName, "BacklashPulses"));

                    Str = inifile.IniReadValue(SectionName, "BacklashVel");
                    // BacklashVel accepts 0 through 65535.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 65535) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000005; }
                    BacklashVel = Convert.ToUInt32(inifile.IniReadValue(SectionName, "BacklashVel"));

                    Str = inifile.IniReadValue(SectionName, "BacklashEnable");
                    // BacklashEnable accepts 0 to 2.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000062; }
                    BacklashEnable = ((BacklashEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "BacklashEnable"))));

                    Str = inifile.IniReadValue(SectionName, "VibrationReverseTime");
                    // Both vibration times accept 0 through 65535. VibrationEnable follows and
                    // accepts 0 to 2.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 65535) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000065; }
                    VibrationReverseTime = Convert.ToUInt32(inifile.IniReadValue(SectionName, "VibrationReverseTime"));

                    Str = inifile.IniReadValue(SectionName, "VibrationForwardTime");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 65535) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000066; }
                    VibrationForwardTime = Convert.ToUInt32(inifile.IniReadValue(SectionName, "VibrationForwardTime"));

                    Str = inifile.IniReadValue(SectionName, "VibrationEnable");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000064; }
                    VibrationEnable = ((VIBRAEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "VibrationEnable"))));

                    Str = inifile.IniReadValue(SectionName, "ExtMasterSrc");
                    // ExtMasterSrc accepts 0 to 4.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 4) || (Convert.ToInt32(Str) < 0))
                    { 
                        // As with CmpMethod, an out-of-range value that equals MotionIOUnmapped is
                        // allowed through and stored.
                        if ( Convert.ToUInt32(Str) != MotionIOUnmapped)
                            return 0x82000006; 
                    }
                    ExtMasterSrc = ((ExtMasterSrc)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "ExtMasterSrc"))));

                    Str = inifile.IniReadValue(SectionName, "ExtSelEnable");
                    // ExtSelEnable accepts 0 to 2.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000007; }
                    ExtSelEnable = ((ExtSelEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "ExtSelEnable"))));

                    Str = inifile.IniReadValue(SectionName, "ExtPulseInMode");
                    // ExtPulseInMode accepts 0 through 4.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 4) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000008; }
                    ExtPulseInMode = ((ExtPulseInMode)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "ExtPulseInMode"))));

                    Str = inifile.IniReadValue(SectionName, "ExtPulseNum");
                    // ExtPulseNum accepts 0 through 10000.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 10000) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000009; }
                    ExtPulseNum = Convert.ToUInt32(inifile.IniReadValue(SectionName, "ExtPulseNum"));

                    Str = inifile.IniReadValue(SectionName, "ExtPresetNum");
                    // ExtPresetNum has no upper bound here. It is checked as an Int32, so it must
                    // fit in that range, and it is then stored as a UInt32.
                    if ((Str == "") || (Convert.ToInt32(Str) < 0))
                    { return 0x8200000A; }
                    ExtPresetNum = Convert.ToUInt32(inifile.IniReadValue(SectionName, "ExtPresetNum"));

                    Str = inifile.IniReadValue(SectionName, "AuxOutTime");
                    // Unlike the other ranges, zero is rejected here: AuxOutTime must be 1 through
                    // 65535.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 65535) || (Convert.ToInt32(Str) < 1))
                    { return 0x8200000C; }
                    AuxOutTime = Convert.ToUInt32(inifile.IniReadValue(SectionName, "AuxOutTime"));

                    Str = inifile.IniReadValue(SectionName, "AuxOutEnable");
                    // AuxOutEnable accepts 0 to 2.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8200000B; }
                    AuxOutEnable = ((AuxOutEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "AuxOutEnable"))));

                    Str = inifile.IniReadValue(SectionName, "ErcLogic");
                    // ErcLogic accepts 0 to 2.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000059; }
                    ErcLogic = ((ERCLogic)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "ErcLogic"))));

                    Str = inifile.IniReadValue(SectionName, "ErcOnTime");
                    // The ERC timing selectors have different ranges: on-time accepts 0 to 8,
                    // while off-time and enable mode accept 0 to 4.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 8) || (Convert.ToInt32(Str) < 0))
                    { return 0x8000005A; }
                    ErcOnTime = ((ERCOnTime)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "ErcOnTime"))));

                    Str = inifile.IniReadValue(SectionName, "ErcOffTime");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 4) || (Convert.ToInt32(Str) < 0))
                    { return 0x8000005B; }
                    ErcOffTime = ((ERCOffTime)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "ErcOffTime"))));

                    Str = inifile.IniReadValue(SectionName, "ErcEnMde");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 4) || (Convert.ToInt32(Str) < 0))
                    { return 0x8000005C; }
                    ErcEnableMode = ((ERCModeEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "ErcEnMde"))));

                    Str = inifile.IniReadValue(SectionName, "LatchLogic");
                    // LatchLogic accepts 0 to 2.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x80000068; }
                    LatchLogic = ((LatchLogic)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "LatchLogic"))));

                    Str = inifile.IniReadValue(SectionName, "LatchBufMinDist");
                    // LatchBufMinDist and LatchBufEventNum below are checked only for presence.
                    // Their ranges are limited only by what ToUInt32 accepts.
                    if (Str == "")
                    { return 0x8200001D; }
                    LatchBufMinDist = Convert.ToUInt32(inifile.IniReadValue(SectionName, "LatchBufMinDist"));

                    Str = inifile.IniReadValue(SectionName, "LatchBufEventNum");
                    if (Str == "")
                    { return 0x8200001E; }
                    LatchBufEventNum = Convert.ToUInt32(inifile.IniReadValue(SectionName, "LatchBufEventNum"));

                    Str = inifile.IniReadValue(SectionName, "LatchBufSource");
                    // LatchBufSource accepts 0 to 2.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8200001F; }
                    LatchBufSource = ((LatchBufSource)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "LatchBufSource"))));

                    Str = inifile.IniReadValue(SectionName, "LatchBufAxisID");
                    // The axis ID and edge keys accept 0 through 65535 before being cast to their
                    // enum types.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 65535) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000020; }
                    LatchBufAxisID = ((LatchBufAxisID)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "LatchBufAxisID"))));

                    Str = inifile.IniReadValue(SectionName, "LatchBufEdge");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 65535) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000021; }
                    LatchBufEdge = ((LatchBufEdge)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "LatchBufEdge"))));

                    Str = inifile.IniReadValue(SectionName, "LatchBufEnable");
                    // The latch buffer enable and the latch enable are separate keys. Each accepts
                    // 0 to 2.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8200001C; }
                    LatchBufEnable = ((LatchBufEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "LatchBufEnable"))));

                    Str = inifile.IniReadValue(SectionName, "LatchEn");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8200000F; }
                    LatchEnable = ((LatchEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "LatchEn"))));

                    Str = inifile.IniReadValue(SectionName, "CamDOLogic");
                    // CamDOLogic, CamDOCmpSrc, CamDOMode and CamDODir each accept 0 to 2.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8200003A; }
                    CamDOLogic = ((CamDOLogic)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "CamDOLogic"))));

                    Str = inifile.IniReadValue(SectionName, "CamDOCmpSrc");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8200003B; }
                    CamDOCmpSrc = ((CamDOCmpSrc)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "CamDOCmpSrc"))));

                    Str = inifile.IniReadValue(SectionName, "CamDOMode");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8200003C; }
                    CamDOMode = ((CamDOMode)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "CamDOMode"))));

                    Str = inifile.IniReadValue(SectionName, "CamDODir");
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x8200003D; }
                    CamDODir = ((CamDODir)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "CamDODir"))));

                    string SLoLimit,SHiLimit;
                    Str = inifile.IniReadValue(SectionName, "CamDOLoLimit");
                    SLoLimit = Str;
                    SHiLimit = inifile.IniReadValue(SectionName, "CamDOHiLimit");
                    // Both cam DO limits must be present, and the low limit may equal the high
                    // limit but must not exceed it. For example, lo "100" with hi "50" returns
                    // 0x8200003E. Both limits are assigned only after this joint check.
                    if ((Str == "") || (SHiLimit == "") || Convert.ToInt32(SLoLimit) > Convert.ToInt32(SHiLimit))
                    { return 0x8200003E; }
                    CamDOLoLimit = Convert.ToInt32(inifile.IniReadValue(SectionName, "CamDOLoLimit"));
                    CamDOHiLimit = Convert.ToInt32(inifile.IniReadValue(SectionName, "CamDOHiLimit"));

                    Str = inifile.IniReadValue(SectionName, "CamDOEnable");
                    // CamDOEnable accepts 0 to 2.
                    if ((Str == "") || (Convert.ToUInt32(Str) > 2) || (Convert.ToInt32(Str) < 0))
                    { return 0x82000039; }
                    CamDOEnable = ((CamDOEnable)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "CamDOEnable"))));

                    Str = inifile.IniReadValue(SectionName, "SimStartSource");
                    // SimStartSource is masked with FtSimStartSourceMap using & and the result is
                    // compared with the map. Otherwise only presence and parsing are enforced.
                    if ((Str == "") || ((Convert.ToUInt32(Str) & FtSimStartSourceMap) > FtSimStartSourceMap))
                    { return 0x82000040; }
                    SimStartSource = ((SimStartSource)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "SimStartSource"))));

					Str = inifile.IniReadValue(SectionName, "ALMFilterTime");
					// The eight digital-input filter keys that follow all accept 0 through 4 and
					// share the DIFilterTime enum. Each has its own consecutive error code.
					if ((Str == "") || (Convert.ToUInt32(Str) > 4) || (Convert.ToInt32(Str) < 0))
					{ return 0x8200002D; }
					ALMFilterTime = ((DIFilterTime)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "ALMFilterTime"))));

					Str = inifile.IniReadValue(SectionName, "LMTPFilterTime");
					if ((Str == "") || (Convert.ToUInt32(Str) > 4) || (Convert.ToInt32(Str) < 0))
					{ return 0x8200002E; }
					LMTPFilterTime = ((DIFilterTime)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "LMTPFilterTime"))));

					Str = inifile.IniReadValue(SectionName, "LMTNFilterTime");
					if ((Str == "") || (Convert.ToUInt32(Str) > 4) || (Convert.ToInt32(Str) < 0))
					{ return 0x8200002F; }
					LMTNFilterTime = ((DIFilterTime)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "LMTNFilterTime"))));

					Str = inifile.IniReadValue(SectionName, "IN1FilterTime");
					if ((Str == "") || (Convert.ToUInt32(Str) > 4) || (Convert.ToInt32(Str) < 0))
					{ return 0x82000030; }
					IN1FilterTime = ((DIFilterTime)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "IN1FilterTime"))));

					Str = inifile.IniReadValue(SectionName, "IN2FilterTime");
					if ((Str == "") || (Convert.ToUInt32(Str) > 4) || (Convert.ToInt32(Str) < 0))
					{ return 0x82000031; }
					IN2FilterTime = ((DIFilterTime)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "IN2FilterTime"))));

					Str = inifile.IniReadValue(SectionName, "ORGFilterTime");
					if ((Str == "") || (Convert.ToUInt32(Str) > 4) || (Convert.ToInt32(Str) < 0))
					{ return 0x82000032; }
					ORGFilterTime = ((DIFilterTime)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "ORGFilterTime"))));

					Str = inifile.IniReadValue(SectionName, "IN4FilterTime");
					if ((Str == "") || (Convert.ToUInt32(Str) > 4) || (Convert.ToInt32(Str) < 0))
					{ return 0x82000033; }
					IN4FilterTime = ((DIFilterTime)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "IN4FilterTime"))));

					Str = inifile.IniReadValue(SectionName, "IN5FilterTime");
					if ((Str == "") || (Convert.ToUInt32(Str) > 4) || (Convert.ToInt32(Str) < 0))
					{ return 0x82000034; }
					IN5FilterTime = ((DIFilterTime)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "IN5FilterTime"))));

					Str = inifile.IniReadValue(SectionName, "KillDec");
					// KillDec must not exceed CfgMaxDec, so MaxDec must already be loaded. No
					// lower bound is applied here.
					if ((Str == "") || (Convert.ToDouble(Str) > CfgMaxDec))
					{ return 0x8000008B; }
					KillDec = Convert.ToDouble(inifile.IniReadValue(SectionName, "KillDec"));

					Str = inifile.IniReadValue(SectionName, "PulseOutReverse");
					// PulseOutReverse accepts 0 to 2.
					if ((Str == "") || (Convert.ToUInt32(Str) < 0) || (Convert.ToUInt32(Str) > 2))
					{ return 0x82000036; }
					PulseOutReverse = ((PulseOutReverse)(Convert.ToUInt32(inifile.IniReadValue(SectionName, "PulseOutReverse"))));

					Str = inifile.IniReadValue(SectionName, "GantryMaxDiffValue");
                    // Only presence is checked, so the gantry difference may be any parseable
                    // double.
                    if (Str == "")
					{ return 0x82000037; }
					GantryMaxDiffValue = Convert.ToDouble(inifile.IniReadValue(SectionName, "GantryMaxDiffValue"));

                    Str = inifile.IniReadValue(SectionName, "JogVLTime");
                    // JogVLTime must be present and parseable as a UInt32.
                    if ((Str == "") || (Convert.ToUInt32(Str) < 0))
                    { return 0x82000038; }
                    JogVLTime = Convert.ToUInt32(inifile.IniReadValue(SectionName, "JogVLTime"));

                    Str = inifile.IniReadValue(SectionName, "JogVelLow");
                    string JogHigh = inifile.IniReadValue(SectionName, "JogVelHigh");
                    // JogVelLow is compared with both CfgMaxVel and the raw JogVelHigh text read
                    // just above. JogVelHigh's own limit is checked separately next.
                    if ((Str == "") || (Convert.ToDouble(Str) > CfgMaxVel) || (Convert.ToDouble(Str) > Convert.ToDouble(JogHigh)))
                    { return 0x80000086; }
                    JogVelLow = Convert.ToDouble(inifile.IniReadValue(SectionName, "JogVelLow"));

                    Str = inifile.IniReadValue(SectionName, "JogVelHigh");
                    // JogVelHigh must not exceed CfgMaxVel. Together with the previous check, this
                    // keeps JogVelLow ≤ JogVelHigh ≤ CfgMaxVel.
                    if ((Str == "") || (Convert.ToDouble(Str) > CfgMaxVel))
                    { return 0x80000087; }
                    JogVelHigh = Convert.ToDouble(inifile.IniReadValue(SectionName, "JogVelHigh"));

                    Str = inifile.IniReadValue(SectionName, "JogAcc");
                    // Jog acceleration and deceleration are capped by CfgMaxAcc and CfgMaxDec in
                    // units, without PPU scaling or a lower bound.
                    if ((Str == "") || (Convert.ToDouble(Str) > CfgMaxAcc))
                    { return 0x80000088; }
                    JogAcc = Convert.ToDouble(inifile.IniReadValue(SectionName, "JogAcc"));

                    Str = inifile.IniReadValue(SectionName, "JogDec");
                    if ((Str == "") || (Convert.ToDouble(Str) > CfgMaxDec))
                    { return 0x80000089; }
                    JogDec = Convert.ToDouble(inifile.IniReadValue(SectionName, "JogDec"));

                    Str = inifile.IniReadValue(SectionName, "JogJerk");
                    // JogJerk must be present and not negative.
                    if ((Str == "") || (Convert.ToDouble(Str) < 0))
                    { return 0x8000008A; }
                    JogJerk = Convert.ToDouble(inifile.IniReadValue(SectionName, "JogJerk"));

                    Str = inifile.IniReadValue(SectionName, "HomeVelLow");
                    string HomeHigh = inifile.IniReadValue(SectionName, "HomeVelHigh");
                    // The home velocities use the same scheme as the jog velocities: HomeVelLow
                    // must not exceed CfgMaxVel or HomeVelHigh.
                    if ((Str == "") || (Convert.ToDouble(Str) > CfgMaxVel) || (Convert.ToDouble(Str) > Convert.ToDouble(HomeHigh)))
                    { return 0x80000081; }
                    HomeVelLow = Convert.ToDouble(inifile.IniReadValue(SectionName, "HomeVelLow"));

                    Str = inifile.IniReadValue(SectionName, "HomeVelHigh");
                    // HomeVelHigh must not exceed CfgMaxVel.
                    if ((Str == "") || (Convert.ToDouble(Str) > CfgMaxVel))
                    { return 0x80000082; }
                    HomeVelHigh = Convert.ToDouble(inifile.IniReadValue(SectionName, "HomeVelHigh"));

                    Str = inifile.IniReadValue(SectionName, "HomeAcc");
                    // HomeAcc and HomeDec are capped by CfgMaxAcc and CfgMaxDec respectively.
                    if ((Str == "") || (Convert.ToDouble(Str) > CfgMaxAcc))
                    { return 0x80000083; }
                    HomeAcc = Convert.ToDouble(inifile.IniReadValue(SectionName, "HomeAcc"));

                    Str = inifile.IniReadValue(SectionName, "HomeDec");
                    if ((Str == "") || (Convert.ToDouble(Str) > CfgMaxDec))
                    { return 0x80000084; }
                    HomeDec = Convert.ToDouble(inifile.IniReadValue(SectionName, "HomeDec"));

                    Str = inifile.IniReadValue(SectionName, "HomeJerk");
                    // HomeJerk must be present and not negative.
                    if ((Str == "") || (Convert.ToDouble(Str) < 0))
                    { return 0x80000085; }
                    HomeJerk = Convert.ToDouble(inifile.IniReadValue(SectionName, "HomeJerk"));

                    Str = inifile.IniReadValue(SectionName, "MaxErrorCnt");
                    // MaxErrorCnt is the last key. It must be present and not negative.
                    if ((Str == "") || (Convert.ToDouble(Str) < 0))
                    { return 0x80000093; }
                    // Unlike the other keys, this one is stored from the already-validated Str
                    // without reading the key a second time.
                    MaxErrorCnt = Convert.ToDouble(Str);
                    // Zero is returned only after every key above has passed its check and been
                    // assigned.
                    return 0;
                }
                catch (Exception)
                {
                    // This catches every exception thrown while parsing or assigning, and returns
                    // the same value as a missing file.
                    return 0x80000042; //IniFile Read Error.
                }
            }
            else
                return 0x80000005; // Component does not open.
        }

    }
}
