namespace Advantech.Motion
{
    /// <summary>
    /// The driver's status codes. SUCCESS is 0; every failure has the top bit set. The two codes
    /// that property setters pass over silently (the card or axis has no such parameter or
    /// feature) are DevNotParameterSupport (0x8000000A) and GetFeatureNotSupport (0x80005002);
    /// the callers name that pair differently from file to file, so those names alias the pair.
    /// </summary>
    public enum ErrorCode : uint
    {
        SUCCESS = 0,
        AdxMotSucceed = SUCCESS,
        SaSuccess = SUCCESS,

        InvalidInputParam = 0x80000001,
        ErrorBoardClosed = 0x80000002,
        ERR_DeviceHandleInvalid = 0x80000003,
        DeviceNotExist = 0x80000004,
        InvalidAxesCount = 0x80000007,
        DevNotParameterSupport = 0x8000000A,
        ERR_ConfigFile = 0x80000010,
        SCurveNotSupport = 0x8000003E,
        FileNotExist = 0x80000042,
        InvalidState = 0x80000050,
        WaitEventTimeout = 0x80000051,
        GetFeatureNotSupport = 0x80005002,
        GmBufferTooSmall = 0x81000204,
        GmSyntaxError = 0x81000205,
        SlaveNotExist = 0x83000001,
        DevSlaveCountChanged = 0x8300002B,

        DeviceNotInitialized = DevNotParameterSupport,
        WarningOperateNotApplicable = GetFeatureNotSupport,
        AxisNotInitializeError = GetFeatureNotSupport,
        ERR_ConfigFail = DevNotParameterSupport,
        ERR_ReadOnlyProperty = GetFeatureNotSupport,
        AdxMotNotImplement = DevNotParameterSupport,
        AdxMotNoChanged = GetFeatureNotSupport,
        ErrorPropertyReadOnly = DevNotParameterSupport,
        ErrorUndefinedParameter = GetFeatureNotSupport,
        WarningParamOutOfRange = DevNotParameterSupport,
        WarningParamConfilct = GetFeatureNotSupport,
        ERR_AlreadyOpened = DevNotParameterSupport,
        ERR_DigitalIOChannelNotOpened = GetFeatureNotSupport,

        ERR_InvalidPulseInMode = 0x80001001,
        ERR_InvalidPulseInLogic = 0x80001002,
        ERR_InvalidPulseInMaxFreq = 0x80001003,
        ERR_InvalidExtPulseInMode = 0x80001004,
        ERR_InvalidExtPulseNum = 0x80001005,
        ERR_InvalidCmpDoEnable = 0x80001010,
        ERR_InvalidCmpDoLogic = 0x80001011,
        ERR_InvalidCmpDoOutputMode = 0x80001012,
        ERR_InvalidCmpDoPulseWidth = 0x80001013,
        ERR_InvalidMultiCmpDeviation = 0x80001014,
        ERR_InvalidLatchEnable = 0x80001020,
        ERR_InvalidLatchLogic = 0x80001021,
        ERR_InvalidLatchBufEdge = 0x80001022,
        ERR_InvalidLatchBufMinDist = 0x80001023,
    }
}
