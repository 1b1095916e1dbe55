/*
 * Stand-in for the logger's USB driver library that Module1 calls: the driver handle, control
 * requests, device memory reads and writes, the device state query, and finding attached loggers
 * by product id. This is a stand-in, not the driver: it presents at most ONE attached logger, and
 * only when the environment says so:
 *   DAQLOG_USB_PID     product id, one of 238, 239, 250, 251, 252 (decimal); unset or any other
 *                      value: no logger is attached.
 *   DAQLOG_USB_SERIAL  its serial number (default "000000000000").
 *   DAQLOG_USB_PLUG    optional file: when named, the logger is attached only while that file
 *                      exists, so it can be attached and detached from outside while running.
 *   DAQLOG_USB_MEMORY  optional file that holds the logger's memory, so that what one run writes
 *                      the next run reads; without it the memory lives only in this process.
 * The attached logger has device number 1 (the word the callers keep at device + 112), 1 MiB of
 * memory of type 1 (reads of memory never written give 0xFF, as erased flash does), and a clock
 * that control request 2 with command 296 sets (data = the low 32 bits of a time64, read as
 * unsigned seconds since 1970); until set it runs with the host clock.
 * Every call returns 0 on success, or one of the nonzero codes below.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using galsaren.lgr5300;

internal unsafe partial class Module1
{
    internal const int UsbStatusOk = 0;
    internal const int UsbStatusBadHandle = 1;
    internal const int UsbStatusNoDevice = 2;
    internal const int UsbStatusBadRequest = 3;
    internal const int UsbStatusOutOfRange = 4;
    internal const int UsbStatusIoError = 5;
    internal const int UsbStatusBufferTooSmall = 6;

    /// <summary>
    /// The device number of the one logger presented.
    /// </summary>
    internal const int UsbLoggerDeviceNumber = 1;

    private const uint UsbLoggerMemorySize = 0x100000u;
    private const uint UsbLoggerMemoryType = 1u;
    private const int UsbRequestVendorOut = 2;
    private const int UsbCommandSetClock = 296;

    private static readonly object usbLock = new object();
    private static IntPtr usbDriverHandle;
    private static byte[] usbLoggerMemory;
    private static string usbLoggerMemoryFile;
    private static long usbLoggerClockOffset;

    /// <summary>
    /// The attached logger's product id, or 0 when none is attached.
    /// </summary>
    private static ushort UsbLoggerProductId()
    {
        string text = Environment.GetEnvironmentVariable("DAQLOG_USB_PID");
        string plug = Environment.GetEnvironmentVariable("DAQLOG_USB_PLUG");
        ushort pid;
        if (string.IsNullOrEmpty(text) || !ushort.TryParse(text.Trim(), out pid) || !IsSupportedProductId(pid)
            || (!string.IsNullOrEmpty(plug) && !File.Exists(plug)))
        {
            return 0;
        }
        return pid;
    }

    private static string UsbLoggerSerial()
    {
        string serial = Environment.GetEnvironmentVariable("DAQLOG_USB_SERIAL");
        return string.IsNullOrEmpty(serial) ? "000000000000" : serial;
    }

    /// <summary>
    /// 0 when handle is the driver's handle and deviceNumber names the attached logger, else the
    /// matching error code.
    /// </summary>
    private static int UsbCheckDevice(void* handle, int deviceNumber)
    {
        if (handle == null || (IntPtr)handle != usbDriverHandle)
        {
            return UsbStatusBadHandle;
        }
        if (UsbLoggerProductId() == 0 || deviceNumber != UsbLoggerDeviceNumber)
        {
            return UsbStatusNoDevice;
        }
        return UsbStatusOk;
    }

    /// <summary>
    /// The logger's memory, loaded on first use: from DAQLOG_USB_MEMORY when that names a file
    /// (bytes past the file's end read as 0xFF), else all 0xFF.
    /// </summary>
    private static byte[] UsbLoggerMemory()
    {
        string file = Environment.GetEnvironmentVariable("DAQLOG_USB_MEMORY");
        if (string.IsNullOrEmpty(file))
        {
            file = null;
        }
        if (usbLoggerMemory == null || usbLoggerMemoryFile != file)
        {
            byte[] memory = new byte[UsbLoggerMemorySize];
            for (int i = 0; i < memory.Length; i++)
            {
                memory[i] = 0xFF;
            }
            if (file != null && File.Exists(file))
            {
                byte[] stored = File.ReadAllBytes(file);
                Array.Copy(stored, memory, Math.Min(stored.Length, memory.Length));
            }
            usbLoggerMemory = memory;
            usbLoggerMemoryFile = file;
        }
        return usbLoggerMemory;
    }

    /// <summary>
    /// The handle of the driver. The driver is always there; whether a logger is attached is
    /// asked through UsbGetDeviceCount / UsbFindDevice.
    /// </summary>
    internal static void* GetUsbHandle()
    {
        lock (usbLock)
        {
            if (usbDriverHandle == IntPtr.Zero)
            {
                IntPtr block = Marshal.AllocHGlobal(4);
                *(int*)block = 0;
                usbDriverHandle = block;
            }
            return (void*)usbDriverHandle;
        }
    }

    /// <summary>
    /// Number of attached loggers with this product id (0 or 1).
    /// </summary>
    internal static int UsbGetDeviceCount(void* handle, ushort productId)
    {
        ushort attached = UsbLoggerProductId();
        return handle != null && (IntPtr)handle == usbDriverHandle && attached != 0 && attached == productId ? 1 : 0;
    }

    /// <summary>
    /// The device number of the index-th attached logger with this product id, in *deviceNumber.
    /// UsbStatusNoDevice when there is no such logger.
    /// </summary>
    internal static int UsbFindDevice(void* handle, ushort productId, int index, int* deviceNumber)
    {
        if (handle == null || (IntPtr)handle != usbDriverHandle)
        {
            return UsbStatusBadHandle;
        }
        if (index < 0 || index >= UsbGetDeviceCount(handle, productId))
        {
            return UsbStatusNoDevice;
        }
        *deviceNumber = UsbLoggerDeviceNumber;
        return UsbStatusOk;
    }

    /// <summary>
    /// The logger's serial number as zero-terminated ANSI text in buffer.
    /// </summary>
    internal static int UsbGetSerialNumber(void* handle, int deviceNumber, sbyte* buffer, uint bufferSize)
    {
        int status = UsbCheckDevice(handle, deviceNumber);
        if (status != UsbStatusOk)
        {
            return status;
        }
        return CopyAnsiText(UsbLoggerSerial(), buffer, bufferSize) ? UsbStatusOk : UsbStatusBufferTooSmall;
    }

    /// <summary>
    /// Sends a control request to a logger. Request 2 with command 296 sets the logger's clock
    /// to data, the low 32 bits of a time64 (read as unsigned seconds since 1970); index is not
    /// used by that command. Any other request is refused with UsbStatusBadRequest.
    /// </summary>
    internal static int UsbSendControl(void* handle, int request, int deviceNumber, int index, int command, int data)
    {
        lock (usbLock)
        {
            int status = UsbCheckDevice(handle, deviceNumber);
            if (status != UsbStatusOk)
            {
                return status;
            }
            if (request == UsbRequestVendorOut && command == UsbCommandSetClock)
            {
                long deviceTime = unchecked((uint)data);
                usbLoggerClockOffset = deviceTime - DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                return UsbStatusOk;
            }
            return UsbStatusBadRequest;
        }
    }

    /// <summary>
    /// The logger's clock now, in seconds since 1970, in *time: the last value set through
    /// UsbSendControl plus the time passed since.
    /// </summary>
    internal static int UsbReadClock(void* handle, int deviceNumber, long* time)
    {
        lock (usbLock)
        {
            int status = UsbCheckDevice(handle, deviceNumber);
            if (status != UsbStatusOk)
            {
                return status;
            }
            *time = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + usbLoggerClockOffset;
            return UsbStatusOk;
        }
    }

    /// <summary>
    /// 0 when address .. address + byteCount lies inside memory of a known type, else the error.
    /// </summary>
    private static int UsbCheckRange(uint memoryType, uint address, uint byteCount)
    {
        if (memoryType != UsbLoggerMemoryType)
        {
            return UsbStatusBadRequest;
        }
        if (address > UsbLoggerMemorySize || byteCount > UsbLoggerMemorySize - address)
        {
            return UsbStatusOutOfRange;
        }
        return UsbStatusOk;
    }

    /// <summary>
    /// Copies byteCount bytes of the logger's memory from address into buffer.
    /// </summary>
    internal static int UsbReadMemory(void* handle, int deviceNumber, uint memoryType, void* buffer, uint address, uint byteCount)
    {
        lock (usbLock)
        {
            int status = UsbCheckDevice(handle, deviceNumber);
            if (status == UsbStatusOk)
            {
                status = UsbCheckRange(memoryType, address, byteCount);
            }
            if (status != UsbStatusOk)
            {
                return status;
            }
            Marshal.Copy(UsbLoggerMemory(), (int)address, (IntPtr)buffer, (int)byteCount);
            return UsbStatusOk;
        }
    }

    /// <summary>
    /// Writes byteCount bytes from buffer into the logger's memory at address, and into the
    /// DAQLOG_USB_MEMORY file when one is named (UsbStatusIoError if that file cannot be written;
    /// the memory then keeps the new bytes all the same).
    /// </summary>
    internal static int UsbWriteMemory(void* handle, int deviceNumber, uint memoryType, void* buffer, uint address, uint byteCount)
    {
        lock (usbLock)
        {
            int status = UsbCheckDevice(handle, deviceNumber);
            if (status == UsbStatusOk)
            {
                status = UsbCheckRange(memoryType, address, byteCount);
            }
            if (status != UsbStatusOk)
            {
                return status;
            }
            byte[] memory = UsbLoggerMemory();
            Marshal.Copy((IntPtr)buffer, memory, (int)address, (int)byteCount);
            if (usbLoggerMemoryFile != null)
            {
                try
                {
                    using (FileStream stream = new FileStream(usbLoggerMemoryFile, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                    {
                        long end = (long)address + byteCount;
                        if (stream.Length < end)
                        {
                            // Bytes between the old end and this write keep the erased value.
                            long oldLength = stream.Length;
                            stream.Position = oldLength;
                            stream.Write(memory, (int)oldLength, (int)(address - Math.Min(oldLength, address)));
                        }
                        stream.Position = address;
                        stream.Write(memory, (int)address, (int)byteCount);
                    }
                }
                catch (Exception failure) when (failure is IOException || failure is UnauthorizedAccessException)
                {
                    return UsbStatusIoError;
                }
            }
            return UsbStatusOk;
        }
    }

    /// <summary>
    /// The state of the logger that device describes (device number at offset 112): 0 while it
    /// is attached and answers, UsbStatusNoDevice when it is not attached.
    /// </summary>
    internal static int ReadDeviceState(USB1616LGRDevice* device)
    {
        lock (usbLock)
        {
            return UsbCheckDevice(GetUsbHandle(), *(int*)((byte*)device + 112));
        }
    }
}
