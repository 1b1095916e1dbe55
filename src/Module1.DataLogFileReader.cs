/*
 * The parts of a data file that DataLogReadFile (Module1.DataLogConfigSerialization) reads item
 * by item: the scan items (136 bytes each: channel type at +0, channel number at +2, range at +4, units or format at +8,
 * gain, offset, minimum and maximum at +16..+40, name, unit and description strings at +48, +76
 * and +104), and the settings the log was recorded with, rebuilt from those items as a logger
 * configuration held by the data log at +560.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Reads one length-prefixed string (a uint16 byte count, then the ANSI bytes) at p into text,
    /// which must already be constructed; a null text only skips it. Returns the position after
    /// the string, or null when the string runs past end.
    /// </summary>
    internal static byte* ReadDataLogString(std.al* text, byte* p, byte* end)
    {
        if (end - p < 2)
        {
            return null;
        }
        uint count = *(ushort*)p;
        p += 2;
        if (end - p < count)
        {
            return null;
        }
        if (text != null)
        {
            AppendStringBytes(text, p, count);
        }
        return p + count;
    }

    /// <summary>
    /// Reads one scan item of a data file at p (42 fixed bytes, then three strings) into the raw
    /// slot item, which is constructed here; a null item only checks that the item fits before
    /// end. Returns the position after the item, or null when it runs past end.
    /// </summary>
    internal static byte* ReadDataLogScanItem(galsaren.lgr5300._SCAN_ITEM_* item, byte* p, byte* end)
    {
        if (end - p < 42)
        {
            return null;
        }
        byte* s = (byte*)item;
        if (item != null)
        {
            memset(s, 0, 136u);
            *(ushort*)s = *(ushort*)p;
            *(ushort*)(s + 2) = *(ushort*)(p + 2);
            *(ushort*)(s + 4) = *(ushort*)(p + 4);
            *(int*)(s + 8) = *(int*)(p + 6);
            for (int i = 0; i < 4; i++)
            {
                *(double*)(s + 16 + 8 * i) = *(double*)(p + 10 + 8 * i);
            }
            xqf((std.al*)(s + 48));
            xqf((std.al*)(s + 76));
            xqf((std.al*)(s + 104));
        }
        p += 42;
        for (int i = 0; i < 3 && p != null; i++)
        {
            p = ReadDataLogString(item != null ? (std.al*)(s + 48 + 28 * i) : null, p, end);
        }
        return p;
    }

    /// <summary>
    /// The channel numbered number in a configuration channel vector (8-byte shared handles,
    /// first at +12, last at +16; the channel's number is the int at +0 of its block), or null.
    /// </summary>
    internal static byte* FindConfigChannel(byte* list, int number)
    {
        byte* last = (byte*)*(int*)(list + 16);
        for (byte* element = (byte*)*(int*)(list + 12); element != last; element += 8)
        {
            byte* channel = (byte*)*(int*)element;
            if (*(int*)channel == number)
            {
                return channel;
            }
        }
        return null;
    }

    /// <summary>
    /// The settings the log was recorded with: a new configuration of the logger model pid, with
    /// the time stamp style timeStampType, in which exactly the scanned channels are enabled, each
    /// with the name, range and units (analog), display format (digital) or width and display
    /// format (counters) of its scan item. It is held as a shared handle at +560 of the data log,
    /// where GetConfig finds it; the scan list follows the configuration's channel order.
    /// </summary>
    internal static void BuildDataLogConfig(galsaren.lgr5300.USB1616LGRDataLog* dataLog, uint pid, int timeStampType)
    {
        galsaren.lgr5300.USB1616LGRConfig* config = (galsaren.lgr5300.USB1616LGRConfig*)@new(496u);
        ConstructLocationItem((galsaren.LocationItem*)config, 496u);
        tss((galsaren.LocationItem*)config, 1);
        SetDeviceType((galsaren.LocationItem*)config, (galsaren.eDeviceType)pid);
        InitScanConfig(config);
        InitEventConfig(config);
        InitTriggerConfig(config);
        InitChannelLists(config);

        // Analog channels at +392, the digital port at +416 and counters at +440: all off until a
        // scan item names them.
        for (int which = 0; which < 3; which++)
        {
            byte* list = (byte*)config + 392 + 24 * which;
            byte* last = (byte*)*(int*)(list + 16);
            for (byte* element = (byte*)*(int*)(list + 12); element != last; element += 8)
            {
                *((byte*)*(int*)element + 32) = 0;
            }
        }

        std.VectorBase* items = GetScanItems(dataLog);
        byte* itemsLast = (byte*)*(int*)((byte*)items + 16);
        for (byte* item = (byte*)*(int*)((byte*)items + 12); item != itemsLast; item += 136)
        {
            int number = *(ushort*)(item + 2);
            byte* channel;
            switch (*(ushort*)item)
            {
                case (int)galsaren.eChanType.Analog:
                    channel = FindConfigChannel((byte*)config + 392, number);
                    if (channel != null)
                    {
                        *(int*)(channel + 40) = *(ushort*)(item + 4);
                        *(int*)(channel + 44) = *(int*)(item + 8);
                    }
                    break;
                case (int)galsaren.eChanType.Digital:
                    channel = FindConfigChannel((byte*)config + 416, number);
                    if (channel != null)
                    {
                        *(int*)(channel + 36) = *(int*)(item + 8);
                    }
                    break;
                case (int)galsaren.eChanType.Counter:
                    channel = FindConfigChannel((byte*)config + 440, number);
                    if (channel != null)
                    {
                        *(int*)(channel + 100) = *(ushort*)(item + 4);
                        *(int*)(channel + 104) = *(int*)(item + 8);
                    }
                    break;
                default:
                    channel = null;
                    break;
            }
            if (channel != null)
            {
                *(channel + 32) = 1;
                xpm((std.al*)(channel + 4), (std.al*)(item + 48));
            }
        }
        BuildScanList(config);
        InitAiChannelQueue(config);
        SetSampleTime((global::Config*)config, timeStampType);
        InitSharedHandle((byte*)dataLog + 560, config);
    }

    /// <summary>
    /// Frees what ReadDataLog and DataLogReadFile gave the data log, then the data log itself: the
    /// item's own strings (the path among them), the settings handle at +560, the name, directory
    /// and extension strings, the scan items and their storage, and the vector's auxiliary block.
    /// A data log whose read failed has only its item strings to free.
    /// </summary>
    internal static void ReleaseDataLog(galsaren.lgr5300.USB1616LGRDataLog* dataLog)
    {
        foreach (int at in new[] { 8, 36, 64, 92, 120, 148, 188, 220, 260 })
        {
            xph((std.al*)((byte*)dataLog + at));
        }
        SharedCountDestructor((boost.detail.shared_count*)((byte*)dataLog + 564));
        for (int at = 336; at <= 420; at += 28)
        {
            xph((std.al*)((byte*)dataLog + at));
        }
        std.VectorBase* items = GetScanItems(dataLog);
        byte* first = (byte*)*(int*)((byte*)items + 12);
        if (first != null)
        {
            ClearVector(items);
            DeallocateBlock((std.VectorAllocator*)((byte*)items + 8), (galsaren.lgr5300._SCAN_ITEM_*)first, 0u);
        }
        if (*(int*)items != 0)
        {
            delete((void*)*(int*)items);
        }
        delete(dataLog);
    }
}
