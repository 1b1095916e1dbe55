/*
 * Default channel lists of a logger configuration (layout of Module1.AcquisitionConfig). The
 * configuration keeps three vectors of 8-byte shared handles, analog channels at +392, digital ports at +416 and
 * counters at +440, and the scan list at +472, a vector of 12-byte entries (which alternative at
 * +0: 0 analog, 1 digital, 2 counter; the channel's shared handle at +4). Every vector has the
 * checked layout: owned auxiliary block at +0, allocators at +4 and +8, first, last and end of
 * storage at +12, +16 and +20.
 *
 * The channel counts are those the settings pages are built for, and they are the same for every
 * model: 16 analog inputs (AIAdapter pairs channel i with i-8 and needs a partner for every
 * channel, channels 0-7 offer the differential mode), one 16-bit digital port (the DI grid has
 * one "Port #" row, the pattern panels have 16 bits) and 4 counters (the debounce grid is sized
 * for 4 x 3 signal rows).
 */

internal unsafe partial class Module1
{
    // ---- analog inputs ------------------------------------------------------------------------

    /// <summary>
    /// Rebuilds the analog channel vector at +392 with the model's 16 inputs. Each channel is a
    /// 48-byte block: number at +0, name (empty) at +4, enabled byte at +32 (on), MCT byte at +33
    /// (off), mode at +36 (single-ended, the one mode every input offers), range at +40 (±10 V,
    /// which every model has) and units at +44 (volts). The channels held before are released.
    /// </summary>
    internal static unsafe void vhk(galsaren.lgr5300.USB1616LGRConfig* config)
    {
        NativeOperatorShims.ChannelListA* list = (NativeOperatorShims.ChannelListA*)((byte*)config + 392);
        uint count = 16u;
        Clear(list);
        if (Reserve(list, count))
        {
            for (uint index = 0u; index < count; index++)
            {
                byte* channel = (byte*)@new(48u);
                memset((void*)channel, 0, 48u);
                *(int*)channel = (int)index;
                xqf((std.al*)(channel + 4));
                *(channel + 32) = 1;
                *(channel + 33) = 0;
                *(int*)(channel + 36) = (int)galsaren.eAIMode.SingleEnded;
                *(int*)(channel + 40) = (int)galsaren.eVRange.Bip10Volts;
                *(int*)(channel + 44) = (int)galsaren.eAIUnits.Volts;
                byte* slot = (byte*)*(int*)((byte*)list + 16);
                InitSharedHandle((void*)slot, (void*)channel);
                *(int*)((byte*)list + 16) = (int)(slot + 8);
            }
        }
    }

    // ---- digital inputs -----------------------------------------------------------------------

    /// <summary>
    /// Rebuilds the digital vector at +416 with the model's one 16-bit port: a 40-byte block with
    /// number 0 at +0, an empty name at +4, enabled byte at +32 (on) and display format at +36
    /// (hexadecimal).
    /// </summary>
    internal static unsafe void vhm(galsaren.lgr5300.USB1616LGRConfig* config)
    {
        NativeOperatorShims.VectorBase2* list = (NativeOperatorShims.VectorBase2*)((byte*)config + 416);
        uint count = 1u;
        Clear(list);
        if (Reserve(list, count))
        {
            for (uint index = 0u; index < count; index++)
            {
                byte* channel = (byte*)@new(40u);
                memset((void*)channel, 0, 40u);
                *(int*)channel = (int)index;
                xqf((std.al*)(channel + 4));
                *(channel + 32) = 1;
                *(int*)(channel + 36) = (int)galsaren.eDIFormat.Hexadecimal;
                byte* slot = (byte*)*(int*)((byte*)list + 16);
                InitSharedHandle((void*)slot, (void*)channel);
                *(int*)((byte*)list + 16) = (int)(slot + 8);
            }
        }
    }

    // ---- counter inputs -----------------------------------------------------------------------

    /// <summary>
    /// Rebuilds the counter vector at +440 with the model's 4 counters. Each is a 112-byte block
    /// (the offsets CIAdapter uses): number at +0, empty name at +4, enabled byte at +32 (on),
    /// mode at +36 (counter), option at +40 (totalize), index mode at +44 (none), tick size at +48
    /// (20 ns), modulo mode at +52 (rollover), one debounce byte per signal at +56, then per
    /// signal the debounce time (+60, 0.5 µs), edge (+72, rising) and debounce mode (+84, after
    /// stable), modulus at +96 (the 32-bit maximum), width at +100 (2 = 32-bit), display format
    /// at +104 (decimal) and the free-run byte at +108 (off, so the counter resets at start). The
    /// LGR_5325 always debounces its inputs, so there the three debounce bytes start on.
    /// </summary>
    internal static unsafe void vho(galsaren.lgr5300.USB1616LGRConfig* config)
    {
        NativeOperatorShims.ChannelListC* list = (NativeOperatorShims.ChannelListC*)((byte*)config + 440);
        uint count = 4u;
        byte debounce = 0;
        if (LocationItemDeviceType((galsaren.LocationItem*)config) == galsaren.eDeviceType.LGR_5325)
        {
            debounce = 1;
        }
        Clear(list);
        if (Reserve(list, count))
        {
            for (uint index = 0u; index < count; index++)
            {
                byte* channel = (byte*)@new(112u);
                memset((void*)channel, 0, 112u);
                *(int*)channel = (int)index;
                xqf((std.al*)(channel + 4));
                *(channel + 32) = 1;
                *(int*)(channel + 36) = (int)galsaren.eCIMode.Counter;
                *(int*)(channel + 40) = (int)galsaren.eCCOption.Totalize;
                *(int*)(channel + 44) = (int)galsaren.eIMode.None;
                *(int*)(channel + 48) = (int)galsaren.eTickSize._20ns;
                *(int*)(channel + 52) = (int)galsaren.eModuloMode.Rollover;
                for (int signal = 0; signal < 3; signal++)
                {
                    *(channel + 56 + signal) = debounce;
                    *(int*)(channel + 60 + 4 * signal) = (int)galsaren.eDebounceTime._500ns;
                    *(int*)(channel + 72 + 4 * signal) = (int)galsaren.eDebounceEdge.Rising;
                    *(int*)(channel + 84 + 4 * signal) = (int)galsaren.eDebounceMode.AfterStable;
                }
                *(uint*)(channel + 96) = uint.MaxValue;
                *(int*)(channel + 100) = 2;
                *(int*)(channel + 104) = (int)galsaren.eDIFormat.Decimal;
                *(channel + 108) = 0;
                byte* slot = (byte*)*(int*)((byte*)list + 16);
                InitSharedHandle((void*)slot, (void*)channel);
                *(int*)((byte*)list + 16) = (int)(slot + 8);
            }
        }
    }

    // ---- scan list ----------------------------------------------------------------------------

    /// <summary>
    /// Rebuilds the scan list at +472 from the enabled channels, in scan order: the analog
    /// channels, then the digital ports, then the counters, each in list order. An entry holds
    /// the alternative (0 analog, 1 digital, 2 counter) at +0 and shares the channel's handle at
    /// +4, so SettingsPage finds the channel again by its address in its list. With nothing
    /// enabled the list stays empty.
    /// </summary>
    internal static unsafe void BuildScanList(galsaren.lgr5300.USB1616LGRConfig* config)
    {
        NativeOperatorShims.DequeHeader* scan = GetChannelList(config);
        uint count = (uint)(GetAiCount(config) + GetDiCount(config) + GetCiCount(config));
        Clear(scan);
        if (Reserve(scan, count))
        {
            for (int which = 0; which < 3; which++)
            {
                byte* list = (byte*)config + 392 + 24 * which;
                byte* last = (byte*)*(int*)(list + 16);
                for (byte* element = (byte*)*(int*)(list + 12); element != last; element += 8)
                {
                    byte* channel = (byte*)*(int*)element;
                    if (*(channel + 32) == 0)
                    {
                        continue;
                    }
                    byte* entry = (byte*)*(int*)((byte*)scan + 16);
                    *(int*)entry = which;
                    *(int*)(entry + 4) = (int)channel;
                    SharedCountCopy((boost.detail.shared_count*)(entry + 8), (boost.detail.shared_count*)(element + 4));
                    *(int*)((byte*)scan + 16) = (int)(entry + 12);
                }
            }
        }
    }

    // ---- the configuration's channel lists ----------------------------------------------------

    /// <summary>
    /// Constructs the four channel vectors of a new configuration in place (each gets its owned
    /// auxiliary block, pointed back at the vector, and no storage, as the vector constructor
    /// does) and fills them with the defaults of the configuration's model. Runs once on a
    /// configuration whose vectors hold nothing yet.
    /// </summary>
    internal static unsafe void InitChannelLists(galsaren.lgr5300.USB1616LGRConfig* config)
    {
        int* offsets = stackalloc int[4] { 392, 416, 440, 472 };
        for (int list = 0; list < 4; list++)
        {
            byte* vector = (byte*)config + offsets[list];
            std._Aux_cont* aux = AllocateAuxCount((std.Container2*)(vector + 4), 1u);
            if (aux != null)
            {
                InitAuxContainer(aux, (std._Container_base_aux*)vector);
            }
            *(int*)vector = (int)aux;
            *(int*)(vector + 12) = 0;
            *(int*)(vector + 16) = 0;
            *(int*)(vector + 20) = 0;
        }
        ResetChannelLists(config);
    }

    /// <summary>
    /// Replaces the analog, digital and counter channels with the defaults of the configuration's
    /// current model and rebuilds the scan list from them. The analog trigger queue follows the
    /// analog channels one to one, so callers rebuild it afterwards (InitAiChannelQueue).
    /// </summary>
    internal static unsafe void ResetChannelLists(galsaren.lgr5300.USB1616LGRConfig* config)
    {
        vhk(config);
        vhm(config);
        vho(config);
        BuildScanList(config);
    }
}
