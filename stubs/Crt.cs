/*
 * Stand-in for the C and C++ runtime functions that Module1 calls (msvcr90/msvcp90 on x86):
 * memory blocks, string and character helpers, fabs, _time64/_localtime64, operator new and
 * delete, and the invalid-parameter report that checked iterators raise. This is a stand-in,
 * not the runtime itself: every block comes from the unmanaged heap (Marshal.AllocHGlobal), so
 * under a 32-bit runtime each address fits the 4-byte pointer slots of the native structs.
 */
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// One tm per thread, as the runtime keeps it: _localtime64 overwrites it on every call.
    /// Nine ints, 36 bytes: tm_sec, tm_min, tm_hour, tm_mday, tm_mon, tm_year, tm_wday, tm_yday,
    /// tm_isdst.
    /// </summary>
    [ThreadStatic]
    private static IntPtr localTimeBuffer;

    /// <summary>
    /// The latest time _localtime64 accepts: 23:59:59 on 31 December 3000, UTC.
    /// </summary>
    private const long MaxTime64 = 32535215999L;

    /// <summary>
    /// Copies count bytes from source to destination and returns destination. As in C, the two
    /// blocks must not overlap.
    /// </summary>
    internal static void* memcpy(void* destination, void* source, uint count)
    {
        Buffer.MemoryCopy(source, destination, count, count);
        return destination;
    }

    /// <summary>
    /// Fills count bytes at destination with the low byte of value and returns destination.
    /// </summary>
    internal static void* memset(void* destination, int value, uint count)
    {
        byte fill = unchecked((byte)value);
        byte* bytes = (byte*)destination;
        for (uint i = 0u; i < count; i++)
        {
            bytes[i] = fill;
        }
        return destination;
    }

    /// <summary>
    /// Number of bytes before the terminating zero.
    /// </summary>
    internal static uint strlen(sbyte* text)
    {
        uint length = 0u;
        while (text[length] != 0)
        {
            length++;
        }
        return length;
    }

    /// <summary>
    /// The "C" locale mapping: 'a' to 'z' become 'A' to 'Z'; every other value comes back as it
    /// was, including the negative values that a signed char above 127 gives.
    /// </summary>
    internal static int toupper(int c)
    {
        if (c >= 'a' && c <= 'z')
        {
            return c - ('a' - 'A');
        }
        return c;
    }

    internal static double fabs(double x)
    {
        return Math.Abs(x);
    }

    /// <summary>
    /// Seconds since 1 January 1970 UTC. The value is also stored in *time when time is not null.
    /// </summary>
    internal static long _time64(long* time)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (time != null)
        {
            *time = now;
        }
        return now;
    }

    /// <summary>
    /// Breaks *time down into local time in the calling thread's tm buffer and returns that
    /// buffer; the next call on the same thread overwrites it. As in the runtime, a null pointer,
    /// a negative time or one after the year 3000 gives null.
    /// </summary>
    internal static tm* _localtime64(long* time)
    {
        if (time == null || *time < 0L || *time > MaxTime64)
        {
            return null;
        }
        DateTime local = DateTimeOffset.FromUnixTimeSeconds(*time).LocalDateTime;
        if (localTimeBuffer == IntPtr.Zero)
        {
            localTimeBuffer = Marshal.AllocHGlobal(36);
        }
        int* fields = (int*)localTimeBuffer;
        fields[0] = local.Second;
        fields[1] = local.Minute;
        fields[2] = local.Hour;
        fields[3] = local.Day;
        fields[4] = local.Month - 1;
        fields[5] = local.Year - 1900;
        fields[6] = (int)local.DayOfWeek;
        fields[7] = local.DayOfYear - 1;
        fields[8] = TimeZoneInfo.Local.IsDaylightSavingTime(local) ? 1 : 0;
        return (tm*)localTimeBuffer;
    }

    /// <summary>
    /// operator new: an uninitialised block of size bytes (a zero size still gives a distinct
    /// block). A size the heap cannot supply throws OutOfMemoryException, as operator new throws
    /// std::bad_alloc.
    /// </summary>
    internal static void* @new(uint size)
    {
        if (size > int.MaxValue)
        {
            throw new OutOfMemoryException();
        }
        return (void*)Marshal.AllocHGlobal(size == 0u ? 1 : (int)size);
    }

    /// <summary>
    /// operator delete: frees a block from @new, AllocateBytes or any other allocation here.
    /// Null is ignored.
    /// </summary>
    internal static void delete(void* block)
    {
        if (block != null)
        {
            Marshal.FreeHGlobal((IntPtr)block);
        }
    }

    /// <summary>
    /// A raw block of byteCount bytes, freed with delete or OperatorDelete.
    /// </summary>
    internal static void* AllocateBytes(uint byteCount)
    {
        return @new(byteCount);
    }

    internal static void OperatorDelete(void* block)
    {
        delete(block);
    }

    /// <summary>
    /// Frees a block from the unmanaged heap, such as a wide-character copy of a managed string.
    /// </summary>
    internal static void FreeMemory(void* block)
    {
        delete(block);
    }

    /// <summary>
    /// The runtime's report of an invalid parameter, raised here by the checked iterators of the
    /// standard containers (an iterator from another container, one past the end, an offset out
    /// of range). The operation cannot go on, so this throws.
    /// </summary>
    internal static void _invalid_parameter_noinfo()
    {
        throw new InvalidOperationException("Invalid parameter passed to a C runtime function (checked iterator or range check failed).");
    }
}
