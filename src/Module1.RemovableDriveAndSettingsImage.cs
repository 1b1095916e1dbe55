internal unsafe partial class Module1
{
    /// <summary>
    /// A new drive record (label string at +0, drive string at +28, volume serial number at +56)
    /// for the volume at root, e.g. "E:\", read through the Windows drive calls; null unless it is
    /// a ready removable drive with a FAT file system. DriveInfoDeletingDestructor frees it.
    /// </summary>
    internal static galsaren._DRIVE_INFO_* ReadRemovableDrive(sbyte* root)
    {
        sbyte* label = stackalloc sbyte[261];
        sbyte* fileSystem = stackalloc sbyte[261];
        uint serial, maxLength, flags;
        if (GetDriveTypeA(root) != 2u
            || GetVolumeInformationA(root, label, 261u, &serial, &maxLength, &flags, fileSystem, 261u) == 0
            || !new string(fileSystem).Contains("FAT"))
        {
            return null;
        }
        galsaren._DRIVE_INFO_* drive = (galsaren._DRIVE_INFO_*)AllocateBytes((uint)sizeof(galsaren._DRIVE_INFO_));
        memset(drive, 0, (uint)sizeof(galsaren._DRIVE_INFO_));
        AppendStringBytes(xqf((std.al*)drive), (byte*)label, strlen(label));
        // The record names the drive by its letter and colon ("E:"), as the locations do.
        AppendStringBytes(xqf((std.al*)((byte*)drive + 28)), (byte*)root, 2u);
        *(uint*)((byte*)drive + 56) = serial;
        return drive;
    }
}

internal unsafe partial class Module1
{
    /// <summary>
    /// The settings image a logger keeps at the start of its memory, in the encoder's entry format:
    /// the device-code entry (word 0xA002, then the device type and a zero word), the options entry
    /// (a count byte of 1, then the option bits in ParseEncoderFlags' order), and the CRC-32 of
    /// both as two words. Returns the image size in bytes.
    /// </summary>
    internal static uint BuildSettingsImage(galsaren.lgr5300.USB1616LGRConfig* config, ushort* image)
    {
        galsaren.LocationItem* item = (galsaren.LocationItem*)config;
        image[0] = 40962;
        image[1] = (ushort)LocationItemDeviceType(item);
        image[2] = 0;
        image[3] = 1;
        image[4] = (ushort)((IsOption467Set(config) ? 1 : 0) | (IsOption466Set(config) ? 2 : 0) | (IsOption464Set(config) ? 4 : 0)
                            | (IsOption468Set(config) ? 8 : 0) | (IsOption465Set(config) ? 16 : 0));
        uint crc = SettingsImageCrc(image, 10u);
        image[5] = (ushort)crc;
        image[6] = (ushort)(crc >> 16);
        return 14u;
    }

    /// <summary>Writes the settings image of config to the start of the logger's memory.</summary>
    internal static bool WriteSettingsToDevice(galsaren.lgr5300.USB1616LGRDevice* device, galsaren.lgr5300.USB1616LGRConfig* config)
    {
        ushort* image = stackalloc ushort[8];
        uint size = BuildSettingsImage(config, image);
        return WriteMemory(device, image, 0u, size);
    }

    private static uint SettingsImageCrc(ushort* image, uint byteCount)
    {
        byte* crc = stackalloc byte[sizeof(boost.CrcComputer)];
        InitCrc((boost.CrcComputer*)crc, 0xFFFFFFFFu);
        UpdateCrc((boost.CrcComputer*)crc, image, byteCount);
        return GetCrcResult((boost.CrcComputer*)crc);
    }
}
