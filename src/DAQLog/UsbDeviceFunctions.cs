/*
 * Ties a logger location to the attached logger: opens a native device record for it and works
 * its onboard clock through the native device functions (SyncDeviceClock) and the USB driver.
 * The logger is named by its device-interface path, which carries "pid_" and the product id.
 */
using System;
using galsaren.lgr5300;

namespace DAQLog
{
    internal static unsafe class UsbDeviceFunctions
    {
        /// <summary>The product id in a device-interface path, or 0.</summary>
        internal static ushort productId(string path)
        {
            int at = path == null ? -1 : path.IndexOf("pid_", StringComparison.OrdinalIgnoreCase);
            ushort pid = 0;
            if (at >= 0 && path.Length >= at + 8)
            {
                ushort.TryParse(path.Substring(at + 4, 4), System.Globalization.NumberStyles.HexNumber, null, out pid);
            }
            return pid;
        }

        /// <summary>
        /// A new native device record for the attached logger with the path's product id, its
        /// driver device number at +112; null when no such logger is attached.
        /// </summary>
        internal static boost.UsbDevice* openDevice(string path)
        {
            int number;
            if (global::Module1.UsbFindDevice(global::Module1.GetUsbHandle(), productId(path), 0, &number) != 0)
            {
                return null;
            }
            USB1616LGRDevice* device = (USB1616LGRDevice*)global::Module1.AllocateBytes((uint)sizeof(USB1616LGRDevice));
            global::Module1.memset(device, 0, (uint)sizeof(USB1616LGRDevice));
            *(int*)((byte*)device + 112) = number;
            return (boost.UsbDevice*)device;
        }

        internal static USB1616LGRDevice* getDeviceHandle(boost.UsbDevice* device)
        {
            return (USB1616LGRDevice*)device;
        }

        /// <summary>Sets the logger's clock from the PC clock; 0 on success.</summary>
        internal static int syncClock(USB1616LGRDevice* device)
        {
            return global::Module1.SyncDeviceClock(device);
        }

        /// <summary>The logger's onboard clock, local time; null when it cannot be read.</summary>
        internal static DateTime? readClock(USB1616LGRDevice* device)
        {
            long seconds;
            if (global::Module1.UsbReadClock(global::Module1.GetUsbHandle(), *(int*)((byte*)device + 112), &seconds) != 0)
            {
                return null;
            }
            return DateTimeOffset.FromUnixTimeSeconds(seconds).LocalDateTime;
        }

        internal static string serialNumber(USB1616LGRDevice* device)
        {
            sbyte* text = stackalloc sbyte[64];
            text[0] = 0;
            global::Module1.UsbGetSerialNumber(global::Module1.GetUsbHandle(), *(int*)((byte*)device + 112), text, 64u);
            return new string(text);
        }

        /// <summary>Drops the record's hold on the driver's device number.</summary>
        internal static void releaseDevice(boost.UsbDevice* device)
        {
            *(int*)((byte*)device + 112) = 0;
        }

        internal static void freeDevice(void* device)
        {
            global::Module1.delete(device);
        }
    }
}
