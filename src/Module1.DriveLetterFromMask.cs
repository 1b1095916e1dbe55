internal unsafe partial class Module1
{
    /// <summary>
    /// Turns a volume unit mask into the letter of its lowest drive: bit 0 is 'A', bit 2 is 'C'.
    /// </summary>
    internal static sbyte FirstDriveFromMask(uint unitmask)
    {
        sbyte letter = (sbyte)'A';
        for (int bit = 0; bit < 26 && (unitmask & 1u) == 0; bit++)
        {
            unitmask >>= 1;
            letter++;
        }
        return letter;
    }
}
