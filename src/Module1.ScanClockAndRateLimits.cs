/*
 * Acquisition settings the settings pages reach through the configuration itself: the edge of
 * the external scan clock, kept in the scan settings block the holder at +376 of the
 * configuration points to, and the scan rate limits the acquisition adapter clamps against.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Lowest scan rate in scans per second that a rate entry may reach (1 mHz, the smallest
    /// pacing unit); slower entries are raised to it, and stored rates below it are refused.
    /// </summary>
    internal static readonly double cys = 0.001;

    /// <summary>
    /// Analog scan budget of the LGR-5325, shared by its enabled analog channels.
    /// </summary>
    internal static readonly double cyt = 100000.0;

    /// <summary>
    /// Analog scan budget of the other models, shared by the enabled analog channels.
    /// </summary>
    internal static readonly double cyu = 200000.0;

    /// <summary>
    /// Budget shared by every enabled channel of any kind.
    /// </summary>
    internal static readonly double cyv = 500000.0;

    /// <summary>
    /// True when the external scan clock counts on its rising edge: the byte at +40 of the scan
    /// settings, which the default builder sets to 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetExtClockRisingEdge(galsaren.lgr5300.USB1616LGRConfig* config)
    {
        return *((byte*)GetDaqScanConfig((boost.SharedAgNode*)((byte*)config + 376)) + 40) != 0;
    }

    /// <summary>
    /// Stores the clock edge and marks the configuration dirty when the stored byte changes.
    /// </summary>
    internal static void SetExtClockRisingEdge(galsaren.lgr5300.USB1616LGRConfig* config, [MarshalAs(UnmanagedType.U1)] bool rising)
    {
        byte* edge = (byte*)GetDaqScanConfig((boost.SharedAgNode*)((byte*)config + 376)) + 40;
        if (*edge != (rising ? 1 : 0))
        {
            SetDirty((galsaren.LocationItem*)config, true);
        }
        *edge = (byte)(rising ? 1 : 0);
    }
}
