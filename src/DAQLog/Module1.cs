/*
 * Turns numbered input ranges and unit codes into signed limits and per-count scale factors, and
 * reads device-change broadcast headers. GetRangeMinimum is the one table the other helpers use:
 * maxima are its negation, and the scale spreads that magnitude over 32768 counts.
 */
using System;
using System.Runtime.InteropServices;

namespace DAQLog
{
    internal partial class Module1
    {
        private const int DeviceTypeVolume = 2;

        private const double CountsPerHalfRange = 32768d;

        internal static void OnDeviceBroadcast(IntPtr header, bool add)
        {
            // The device type is read at byte offset 4 and the unit mask at offset 12; only
            // volume-type broadcasts pass the mask on.
            int deviceType = Marshal.ReadInt32(header, 4);
            if (deviceType == DeviceTypeVolume)
            {
                uint unitMask = (uint)Marshal.ReadInt32(header, 12);
                global::Module1.FirstDriveFromMask(unitMask);
            }
        }

        internal static double GetScale(int range, int units)
        {
            // Units code 0 leaves raw counts unscaled.
            if (units == 0)
            {
                return 1d;
            }
            // For example, range 1 with units 1 gives a minimum of -10 and a scale of 10 / 32768 ≈
            // 0.000305 per count.
            return -GetRangeMinimum(range, units) / CountsPerHalfRange;
        }

        internal static double GetMaximumVolts(int range)
        {
            return -GetMinimumVolts(range);
        }

        internal static double GetMinimumVolts(int range)
        {
            return GetRangeMinimum(range, 1);
        }

        internal static double GetMaximum(int range, int units)
        {
            return -GetMinimum(range, units);
        }

        internal static double GetMinimum(int range, int units)
        {
            return GetRangeMinimum(range, units);
        }

        internal static double GetRangeMinimum(int range, int units)
        {
            double value = 0d;
            // A range outside 0–3 leaves the value at 0, so every limit and scale derived from it
            // is 0.
            switch (range)
            {
                case 0:
                    value = -30d;
                    break;
                case 1:
                    value = -10d;
                    break;
                case 2:
                    value = -5d;
                    break;
                case 3:
                    value = -1d;
                    break;
            }

            // Units 0 forces 0 and units 2 multiplies by 1000; any other code keeps the base
            // value.
            switch (units)
            {
                case 0:
                    value = 0d;
                    break;
                case 2:
                    value = value * 1000d;
                    break;
            }
            return value;
        }
    }
}
