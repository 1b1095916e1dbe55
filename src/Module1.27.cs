internal unsafe partial class Module1
{
    /// <summary>
    /// A new drive record (label string at +0, root string at +28, volume serial number at +56)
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
        AppendStringBytes(xqf((std.al*)((byte*)drive + 28)), (byte*)root, strlen(root));
        *(uint*)((byte*)drive + 56) = serial;
        return drive;
    }
}
