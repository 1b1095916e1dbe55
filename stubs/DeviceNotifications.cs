/*
 * Stand-in for the Windows (user32/shell32) device-notification calls that LocationsExplorer makes:
 * RegisterDeviceNotification, UnregisterDeviceNotification and SHChangeNotifyDeregister. This is a
 * stand-in, not the Windows API.
 *
 * A window registered here receives WM_DEVICECHANGE messages, built as Windows builds them, when
 * the stand-in devices change: the removable drive of stubs/Windows.cs becomes ready or not ready
 * (its folder appears or disappears), and the logger of stubs/UsbDriver.cs is switched on or off
 * (DAQLOG_USB_PID set or cleared, or its DAQLOG_USB_PLUG file made or deleted). The devices are
 * checked once a second while a window is registered, and by CheckDevices; a logger that is on
 * when the window registers is announced on the first check. The message goes through the
 * window's own WndProc, so the program handles it as it handles the real one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal unsafe partial class Module1
{
    private const int WM_DEVICECHANGE = 0x0219;
    private const int DBT_DEVICEARRIVAL = 0x8000;
    private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
    private const int DBT_DEVTYP_VOLUME = 2;
    private const int DBT_DEVTYP_DEVICEINTERFACE = 5;

    private static readonly List<IntPtr> notifyWindows = new List<IntPtr>();
    private static Timer notifyTimer;
    private static bool notifiedDriveReady;
    private static ushort notifiedLoggerPid;
    private static string notifiedLoggerPath;

    internal static void* RegisterDeviceNotification(void* recipient, void* filter, uint flags)
    {
        if (notifyWindows.Count == 0)
        {
            notifiedDriveReady = RemovableDriveReady();
            notifiedLoggerPid = 0;
            notifyTimer = new Timer();
            notifyTimer.Interval = 1000;
            notifyTimer.Tick += delegate { CheckDevices(); };
            notifyTimer.Start();
        }
        notifyWindows.Add((IntPtr)recipient);
        return recipient;
    }

    internal static bool UnregisterDeviceNotification(void* handle)
    {
        notifyWindows.Remove((IntPtr)handle);
        if (notifyWindows.Count == 0 && notifyTimer != null)
        {
            notifyTimer.Dispose();
            notifyTimer = null;
        }
        return true;
    }

    internal static bool SHChangeNotifyDeregister(uint handle)
    {
        return true;
    }

    /// <summary>
    /// Sends the registered windows a notice for each stand-in device whose state changed since
    /// the last notice.
    /// </summary>
    internal static void CheckDevices()
    {
        bool ready = RemovableDriveReady();
        if (ready != notifiedDriveReady)
        {
            notifiedDriveReady = ready;
            SendVolumeNotice(GetRemovableDriveLetter(), ready ? DBT_DEVICEARRIVAL : DBT_DEVICEREMOVECOMPLETE);
        }
        ushort pid = AttachedLoggerPid();
        if (pid != notifiedLoggerPid)
        {
            if (notifiedLoggerPid != 0)
            {
                SendInterfaceNotice(notifiedLoggerPath, DBT_DEVICEREMOVECOMPLETE);
            }
            if (pid != 0)
            {
                notifiedLoggerPath = LoggerDevicePath(pid);
                SendInterfaceNotice(notifiedLoggerPath, DBT_DEVICEARRIVAL);
            }
            notifiedLoggerPid = pid;
        }
    }

    /// <summary>The interface path of the stand-in logger, carrying its product id and serial number.</summary>
    internal static string LoggerDevicePath(ushort pid)
    {
        sbyte* serial = stackalloc sbyte[64];
        int number;
        UsbFindDevice(GetUsbHandle(), pid, 0, &number);
        UsbGetSerialNumber(GetUsbHandle(), number, serial, 64u);
        return "\\\\?\\usb#pid_" + pid.ToString("x4") + "#" + new string(serial);
    }

    private static bool RemovableDriveReady()
    {
        return GetRemovableDriveLetter() != '\0' && Directory.Exists(GetRemovableDriveFolder());
    }

    private static ushort AttachedLoggerPid()
    {
        foreach (ushort pid in new ushort[] { 238, 239, 250, 251, 252 })
        {
            if (UsbGetDeviceCount(GetUsbHandle(), pid) > 0)
            {
                return pid;
            }
        }
        return 0;
    }

    /// <summary>A DEV_BROADCAST_VOLUME for the letter, media flag set.</summary>
    private static void SendVolumeNotice(char letter, int code)
    {
        IntPtr header = Marshal.AllocHGlobal(18);
        *(int*)header = 18;
        *(int*)((byte*)header + 4) = DBT_DEVTYP_VOLUME;
        *(int*)((byte*)header + 8) = 0;
        *(uint*)((byte*)header + 12) = 1u << (letter - 'A');
        *(ushort*)((byte*)header + 16) = 1;
        SendDeviceChange(code, header);
        Marshal.FreeHGlobal(header);
    }

    /// <summary>A DEV_BROADCAST_DEVICEINTERFACE_A: header, class GUID, then the ANSI path at +28.</summary>
    private static void SendInterfaceNotice(string path, int code)
    {
        int size = 28 + path.Length + 1;
        IntPtr header = Marshal.AllocHGlobal(size);
        memset((void*)header, 0, (uint)size);
        *(int*)header = size;
        *(int*)((byte*)header + 4) = DBT_DEVTYP_DEVICEINTERFACE;
        for (int i = 0; i < path.Length; i++)
        {
            *((byte*)header + 28 + i) = (byte)path[i];
        }
        SendDeviceChange(code, header);
        Marshal.FreeHGlobal(header);
    }

    private static void SendDeviceChange(int code, IntPtr header)
    {
        MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic,
            null, new Type[] { typeof(Message).MakeByRefType() }, null);
        foreach (IntPtr window in notifyWindows.ToArray())
        {
            Control target = Control.FromHandle(window);
            if (target != null && !target.IsDisposed)
            {
                wndProc.Invoke(target, new object[] { Message.Create(window, WM_DEVICECHANGE, (IntPtr)code, header) });
            }
        }
    }
}
