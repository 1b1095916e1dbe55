/*
 * Defines the numeric enumerations for counters, debounce, triggers, pacing, ranges, timestamps,
 * file paths, device models and media operations, with no logic. Many members are distinct bits
 * that can be OR-ed, and several enums reuse the same numbers, so changing a value changes what
 * any stored or cast integer means.
 */
using System;
using System.Text;

namespace galsaren
{
    #region Structures, Enums

    public enum eCountMode
    {
        Totalize = 1,
        AutoReset = 9
    }

    public enum eChanType
    {
        Analog = 0,
        Digital = 2,
        Counter = 4
    }

    /// <summary>
    /// Repeats the numbers of eCountMode, eQuadMode and ePeriodMode, so a cast from any of them
    /// keeps its name: (eCounterOption)eQuadMode._4X is _4X (21).
    /// </summary>
    public enum eCounterOption
    {
        Totalize = 1,
        AutoReset = 9,
        _1X = 5,
        _2X = 13,
        _4X = 21,
        _X1 = 2,
        _X10 = 10,
        _X100 = 18,
        _X1000 = 26
    }

    /// <summary>
    /// Counter option as stored in a counter channel: the eCounterOption numbers.
    /// </summary>
    public enum eCCOption
    {
        Totalize = 1,
        AutoReset = 9,
        _1X = 5,
        _2X = 13,
        _4X = 21,
        X1 = 2,
        X10 = 10,
        X100 = 18,
        X1000 = 26
    }

    /// <summary>
    /// Index (Z) mode as stored in a counter channel: the eZMode numbers.
    /// </summary>
    public enum eIMode
    {
        None = 0,
        LatchCounter = 64,
        GateCounter = 128,
        DecrementCounter = 257,
        ClearCounter = 257+4,
    }

    public enum eCounterSignal
    {
        A_Phase = 0,
        B_Phase = 1,
        Z_Index = 2,
    }

    public enum eQuadMode
    {
        _1X = 5,
        _2X = 13,
        _4X = 21,
    }

    public enum ePeriodMode
    {
        _X1 = 2,
        _X10 = 10,
        _X100 = 18,
        _X1000 = 26,
    }

    public enum eCIMode
    {
        Counter = 1,
        Period = 2,
        PulseWidth = 3,
        Timing = 4,
        Encoder = 5,
        UpDownCounter = 33
    }

    public enum eModuloMode
    {
        Rollover = 0,
        NoRecycle = 1024,
        RangeLimit = 4096
    }

    public enum eZMode
    {
        IgnoreZ = 0,
        LatchOnZ = 64,
        GateOnZ = 128,
        /// <summary>
        /// 261 is DecrementOnZ (257) plus 4, so ClearOnZ contains every bit of DecrementOnZ and a
        /// bitwise test for DecrementOnZ also matches ClearOnZ.
        /// </summary>
        ClearOnZ = 257+4,
        DecrementOnZ = 257,
    }

    public enum eDebounceEdge
    {
        Rising = 0,
        Falling = 32
    }

    public enum eDebounceMode
    {
        AfterStable = 0,
        BeforeStable = 64
    }

    /// <summary>
    /// Values 0 to 15 fit in four bits, below eDebounceEdge.Falling (32) and
    /// eDebounceMode.BeforeStable (64), so the three OR without overlap: 15 | 32 | 64 = 111.
    /// </summary>
    public enum eDebounceTime
    {
        _500ns = 0,
        _1500ns = 1,
        _3500ns = 2,
        _7500ns = 3,
        _15500ns = 4,
        _31500ns = 5,
        _63500ns = 6,
        _127500ns = 7,
        _100us = 8,
        _300us = 9,
        _700us = 10,
        _1500us = 11,
        _3100us = 12,
        _6300us = 13,
        _12700us = 14,
        _25500us = 15
    }

    /// <summary>
    /// Every value keeps bit 2 set and differs only by multiples of 16384: 2, 16384+2, 32768+2,
    /// 49152+2.
    /// </summary>
    public enum eTickSize
    {
        _20ns = 2,
        _200ns = 16386,
        _2000ns = 32770,
        _20us = 49154
    }

    /// <summary>
    /// TwentyFourHour is 0, so HasFlag(TwentyFourHour) is true for every value and it shows only as
    /// the absence of TwelveHour; eDIFormat.Decimal behaves the same way.
    /// </summary>
    public enum eDateTimeFormat
    {
        ShortDate = 1,
        LongDate = 2,
        SortableDate = 4,
        TwelveHour = 16,
        TwentyFourHour = 0,
        GlobalTime = 32
    }

    public enum eDIFormat
    {
        Bitwise = 16,
        Decimal = 0,
        Hexadecimal = 4,
        Binary = 8,
    }

    public enum eVRange
    {
        Bip30Volts = 0,
        Bip10Volts = 1,
        Bip5Volts = 2,
        Bip1Volts = 3,
        GndVolts = 4
    }

    public enum eFilePathMode
    {
        None = 0,
        ByDevice = 1,
        BySerialNo = 2,
        ByHierarchicalDate = 32,
        ByHyphenatedDate = 16,
        ByCompressedDate = 64,
        /// <summary>
        /// Default is 17, the OR of ByDevice (1) and ByHyphenatedDate (16), not a bit of its own.
        /// </summary>
        Default = 17,
    }

    public enum eImportFileType
    {
        TxtFile = 1,
        DatFile= 2,
        CsvFile = 4,
        TdmsFile = 8,
    }

    public enum eAIMode
    {
        Differential = 1,
        SingleEnded = 2,
    }

    public enum eTrigType
    {
        Immediate = 0,
        Digital = 1,
        SingleAnalog = 2,
        MultiChannelAnalog = 3,
        DigitalPattern = 5
    }

    public enum eDAQPacing
    {
        External = 0,
        mHz = 1,
        Hz = 2,
        kHz = 4,
        msec = 16,
        s = 32,
        min = 64,
        hr = 128
    }

    public enum eDAQDuration
    {
        scans = 0,
        msec = 1,
        s = 2,
        min = 4,
        hr = 8
    }

    public enum eAIUnits
    {
        Counts = 0,
        Volts = 1,
        mVolts = 2
    }

    /// <summary>
    /// Numbered opposite to eTrigEdge, where Rising is 0, so casting between the two swaps the
    /// edge.
    /// </summary>
    public enum eDAQEdge
    {
        Falling = 0,
        Rising = 1,
    }

    public enum eTimeStampType
    {
        None = 0,
        RelativeToStart = 1,
        TimeOfDay = 2,
        DateAndTime = 4,
        SortableDateAndTime = 8
    }

    /// <summary>
    /// Each WithLatch member is its base member plus 2: AboveThreshold 0 becomes 2, RisingEdge 4
    /// becomes 6.
    /// </summary>
    public enum eMCTType
    {
        AboveThreshold = 0,
        BelowThreshold = 1,
        AboveThresholdWithLatch = 2,
        BelowThresholdWithLatch = 3,
        RisingEdge = 4,
        FallingEdge = 5,
        RisingEdgeWithLatch = 6,
        FallingEdgeWithLatch = 7
    }

    public enum eMCTLogic
    {
        OR = 0,
        AND = 1
    }

    public enum eTrigEdge
    {
        Rising = 0,
        Falling = 1,
    }

    /// <summary>
    /// UNKNOWN_DEVICE and ANY_DEVICE share 0, so a switch cannot list both as cases and turning 0
    /// into text gives only one of the names.
    /// </summary>
    public enum eDeviceType
    {
        UNKNOWN_DEVICE = 0,
        ANY_DEVICE = 0,
        USB501_0 = 1,
        USB501_1 = 2,
        USB502 = 3,
        USB503_0 = 4,
        USB504_0 = 5,
        USB503_1 = 6,
        USB504_1 = 7,
        USB501_LT = 8,
        USB501_TC = 10,
        USB502_LCD = 12,
        USB502_PLUS = 13,
        USB1616LGRA = 238,
        USB1616LGR = 239,
        LGR_5325 = 250,
        LGR_5327 = 251,
        LGR_5329 = 252,
    }

    public enum eDeviceMediaOp
    {
        DoNothing = 0,
        InstallConfig = 2,
        EditConfig = 1,
        EditDeviceSettings = 16,
        ReadInputs = 8,
        ImportData = 4,
        ClearData = 32
    }

    public enum eDelimiter
    {
        Comma = 0,
        Semicolon = 1,
        Space = 2,
        Tab = 4
    }

    #endregion
}
