/*
 * Stand-in for the Windows (kernel32) calls that Module1 makes: critical sections, and the drive
 * and volume queries behind the SD-card locations. This is a stand-in, not the Windows API.
 *
 * Drives: only one drive is presented, a removable FAT drive whose contents are the folder named
 * by the environment variable DAQLOG_SD_DRIVE. Its letter is the first letter of
 * DAQLOG_SD_LETTER, or else the first letter from D: onward that the machine does not already use.
 * Its volume label is DAQLOG_SD_LABEL (else the folder's name, upper case, at most 11
 * characters) and its serial number is DAQLOG_SD_SERIAL read as hex (else one derived from the
 * folder's full path). The drive is listed while the variable is set; it is ready (has a volume)
 * only while the folder exists. Without DAQLOG_SD_DRIVE there is no drive at all.
 * Paths on that letter ("E:\dir\file") are mapped onto the folder by ToHostPath, which the
 * filesystem stand-ins use for every path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

internal unsafe partial class Module1
{
    private const uint DRIVE_NO_ROOT_DIR = 1u;
    private const uint DRIVE_REMOVABLE = 2u;

    /// <summary>
    /// One lock object per critical-section address. A CRITICAL_SECTION may be entered again by
    /// the thread that owns it, which Monitor allows as well.
    /// </summary>
    private static readonly Dictionary<int, object> criticalSections = new Dictionary<int, object>();

    private static object GetCriticalSectionLock(int criticalSection)
    {
        lock (criticalSections)
        {
            object sectionLock;
            if (!criticalSections.TryGetValue(criticalSection, out sectionLock))
            {
                sectionLock = new object();
                criticalSections.Add(criticalSection, sectionLock);
            }
            return sectionLock;
        }
    }

    /// <summary>
    /// Waits until no other thread holds the critical section at this address, then takes it.
    /// </summary>
    internal static void EnterCriticalSection(int criticalSection)
    {
        Monitor.Enter(GetCriticalSectionLock(criticalSection));
    }

    /// <summary>
    /// Releases one hold on the critical section at this address; the calling thread must hold
    /// it.
    /// </summary>
    internal static void LeaveCriticalSection(int criticalSection)
    {
        Monitor.Exit(GetCriticalSectionLock(criticalSection));
    }

    /// <summary>
    /// The folder behind the removable drive, or null when DAQLOG_SD_DRIVE is not set.
    /// </summary>
    internal static string GetRemovableDriveFolder()
    {
        string folder = Environment.GetEnvironmentVariable("DAQLOG_SD_DRIVE");
        if (string.IsNullOrEmpty(folder))
        {
            return null;
        }
        return Path.GetFullPath(folder);
    }

    /// <summary>
    /// The letter of the removable drive ('D' to 'Z'), or '\0' when there is no such drive.
    /// </summary>
    internal static char GetRemovableDriveLetter()
    {
        if (GetRemovableDriveFolder() == null)
        {
            return '\0';
        }
        string chosen = Environment.GetEnvironmentVariable("DAQLOG_SD_LETTER");
        if (!string.IsNullOrEmpty(chosen) && char.IsLetter(chosen[0]))
        {
            return char.ToUpperInvariant(chosen[0]);
        }
        HashSet<char> used = new HashSet<char>();
        foreach (string drive in Environment.GetLogicalDrives())
        {
            if (drive.Length >= 2 && drive[1] == ':')
            {
                used.Add(char.ToUpperInvariant(drive[0]));
            }
        }
        for (char letter = 'D'; letter <= 'Z'; letter++)
        {
            if (!used.Contains(letter))
            {
                return letter;
            }
        }
        return '\0';
    }

    /// <summary>
    /// Maps a path as the native code spells it onto the host: a path on the removable drive's
    /// letter becomes the same path inside its folder, and on a host whose separator is '/'
    /// every backslash becomes '/'. Other paths are returned otherwise unchanged.
    /// </summary>
    internal static string ToHostPath(string path)
    {
        if (path == null)
        {
            return null;
        }
        char letter = GetRemovableDriveLetter();
        if (letter != '\0' && path.Length >= 2 && path[1] == ':' && char.ToUpperInvariant(path[0]) == letter)
        {
            string rest = path.Substring(2).TrimStart('\\', '/');
            path = rest.Length == 0
                ? GetRemovableDriveFolder()
                : Path.Combine(GetRemovableDriveFolder(), rest);
        }
        if (Path.DirectorySeparatorChar == '/')
        {
            path = path.Replace('\\', '/');
        }
        return path;
    }

    /// <summary>
    /// The drive letter named by a root path such as "E:\" or "E:", or '\0' when the text names
    /// no drive letter.
    /// </summary>
    private static char DriveLetterOfRoot(sbyte* rootPathName)
    {
        if (rootPathName == null || rootPathName[0] == 0 || rootPathName[1] != ':')
        {
            return '\0';
        }
        return char.ToUpperInvariant((char)(byte)rootPathName[0]);
    }

    /// <summary>
    /// Bit n set for each drive present, bit 0 being A:. Only the removable drive is present.
    /// </summary>
    internal static uint GetLogicalDrives()
    {
        char letter = GetRemovableDriveLetter();
        if (letter == '\0')
        {
            return 0u;
        }
        return 1u << (letter - 'A');
    }

    /// <summary>
    /// DRIVE_REMOVABLE (2) for the removable drive's root, DRIVE_NO_ROOT_DIR (1) for any other
    /// root (or a null one, which would mean the current directory's drive).
    /// </summary>
    internal static uint GetDriveTypeA(sbyte* rootPathName)
    {
        char letter = GetRemovableDriveLetter();
        if (letter != '\0' && DriveLetterOfRoot(rootPathName) == letter)
        {
            return DRIVE_REMOVABLE;
        }
        return DRIVE_NO_ROOT_DIR;
    }

    /// <summary>
    /// The volume label of the removable drive: DAQLOG_SD_LABEL, else the folder's own name in
    /// upper case, cut to the 11 characters a FAT label holds.
    /// </summary>
    private static string GetRemovableDriveLabel()
    {
        string label = Environment.GetEnvironmentVariable("DAQLOG_SD_LABEL");
        if (label == null)
        {
            string folder = GetRemovableDriveFolder().TrimEnd('\\', '/');
            label = Path.GetFileName(folder).ToUpperInvariant();
        }
        return label.Length > 11 ? label.Substring(0, 11) : label;
    }

    /// <summary>
    /// The volume serial number: DAQLOG_SD_SERIAL read as hex, else a 32-bit FNV-1a hash of the
    /// folder's full path, which stays the same for the same folder.
    /// </summary>
    private static uint GetRemovableDriveSerial()
    {
        string text = Environment.GetEnvironmentVariable("DAQLOG_SD_SERIAL");
        uint serial;
        if (!string.IsNullOrEmpty(text)
            && uint.TryParse(text, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out serial))
        {
            return serial;
        }
        uint hash = 2166136261u;
        foreach (char c in GetRemovableDriveFolder())
        {
            hash = unchecked((hash ^ c) * 16777619u);
        }
        return hash;
    }

    /// <summary>
    /// Copies text with a terminating zero into a buffer of bufferSize bytes. False when it does
    /// not fit.
    /// </summary>
    private static bool CopyAnsiText(string text, sbyte* buffer, uint bufferSize)
    {
        byte[] bytes = Encoding.Default.GetBytes(text);
        if ((uint)bytes.Length + 1u > bufferSize)
        {
            return false;
        }
        for (int i = 0; i < bytes.Length; i++)
        {
            buffer[i] = unchecked((sbyte)bytes[i]);
        }
        buffer[bytes.Length] = 0;
        return true;
    }

    /// <summary>
    /// Volume data of the removable drive's root: label, serial number, longest name (255), file
    /// system flags (case-preserved and Unicode names) and the file system name "FAT32". Any
    /// output pointer may be null. Returns nonzero on success; 0 for another root, while the
    /// folder does not exist (no card in the reader) or when a buffer is too small.
    /// </summary>
    internal static int GetVolumeInformationA(sbyte* rootPathName, sbyte* volumeNameBuffer, uint volumeNameSize,
        uint* volumeSerialNumber, uint* maximumComponentLength, uint* fileSystemFlags,
        sbyte* fileSystemNameBuffer, uint fileSystemNameSize)
    {
        char letter = GetRemovableDriveLetter();
        if (letter == '\0' || DriveLetterOfRoot(rootPathName) != letter)
        {
            return 0;
        }
        if (!Directory.Exists(GetRemovableDriveFolder()))
        {
            return 0;
        }
        if (volumeNameBuffer != null && !CopyAnsiText(GetRemovableDriveLabel(), volumeNameBuffer, volumeNameSize))
        {
            return 0;
        }
        if (fileSystemNameBuffer != null && !CopyAnsiText("FAT32", fileSystemNameBuffer, fileSystemNameSize))
        {
            return 0;
        }
        if (volumeSerialNumber != null)
        {
            *volumeSerialNumber = GetRemovableDriveSerial();
        }
        if (maximumComponentLength != null)
        {
            *maximumComponentLength = 255u;
        }
        if (fileSystemFlags != null)
        {
            // FILE_CASE_PRESERVED_NAMES | FILE_UNICODE_ON_DISK
            *fileSystemFlags = 0x2u | 0x4u;
        }
        return 1;
    }
}
