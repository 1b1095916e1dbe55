/*
 * Lays out and maintains the native memory of a USB1616LGRConfig block. This covers its embedded
 * channel and trigger vectors, its reference-counted holders for scan, trigger and event settings,
 * and the defaults and rate limits applied to them. Each vector keeps an allocator slot at offset
 * 8 and first, last and end-of-storage pointers at offsets 12, 16 and 20. The Allocate, Release,
 * Fill and capacity helpers read and write those three slots. The channel and trigger getters fill
 * an empty list before returning it. LimitScanRates clamps two double fields of the scan object
 * that CreateDefaultScan installs at config offset 348.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualC;
using galsaren;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using galsaren.lgr5300;
using System.ComponentModel.Design;

internal partial class Module1
{
    /// <summary>
    /// Reinterprets the pointer and passes it to vcv, so destroying a bay runs the same teardown as
    /// an axk at the same address.
    /// </summary>
    internal static unsafe void DestroyBay(boost.filesystem.bay* value)
    {
        vcv((boost.filesystem.axk*)value);
    }

    /// <summary>
    /// A baz is torn down as a bba at the same address, so only the shared_count at offset 4 is
    /// released.
    /// </summary>
    internal static unsafe void DestroyBaz(boost.filesystem.baz* value)
    {
        DestroyBba((boost.bba*)value);
    }

    /// <summary>
    /// Forwards to AssignBba on the same addresses and returns target so assignments can be
    /// chained.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.filesystem.baz* AssignBaz(boost.filesystem.baz* target, boost.filesystem.baz* source)
    {
        AssignBba((boost.bba*)target, (boost.bba*)source);
        return target;
    }

    /// <summary>
    /// Copies the 4-byte stored pointer at offset 0, then copies the shared_count at offset 4
    /// through SharedCountCopy so the reference count is adjusted rather than duplicated byte for
    /// byte. It returns target.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.baw* AssignBaw(boost.baw* target, boost.baw* source)
    {
        *(int*)target = *(int*)source;
        SharedCountCopy((boost.detail.shared_count*)((nint)target + 4), (boost.detail.shared_count*)((nint)source + 4));
        return target;
    }

    /// <summary>
    /// Same two-step copy as AssignBaw: the raw pointer at offset 0 first, then the shared_count at
    /// offset 4 via SharedCountCopy.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.kp* AssignKp(boost.kp* target, boost.kp* source)
    {
        *(int*)target = *(int*)source;
        SharedCountCopy((boost.detail.shared_count*)((nint)target + 4), (boost.detail.shared_count*)((nint)source + 4));
        return target;
    }

    /// <summary>
    /// Only the shared_count at offset 4 is destroyed; the pointer at offset 0 is left as it is and
    /// nothing else in the object is touched.
    /// </summary>
    internal static unsafe void DestroyBba(boost.bba* value)
    {
        SharedCountDestructor((boost.detail.shared_count*)((nint)value + 4));
    }

    /// <summary>
    /// Pointer word first, then the shared_count at offset 4 via SharedCountCopy. AssignBaz relies
    /// on this for its baz values.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.bba* AssignBba(boost.bba* target, boost.bba* source)
    {
        *(int*)target = *(int*)source;
        SharedCountCopy((boost.detail.shared_count*)((nint)target + 4), (boost.detail.shared_count*)((nint)source + 4));
        return target;
    }

    /// <summary>
    /// Zeroes ten 4-byte slots (offsets 0, 4, 8, 24 to 36 and 56 to 64) and leaves the bytes in
    /// between unwritten. It then calls vhc on the same object before returning it. vhc therefore
    /// sees those slots already at zero.
    /// </summary>
    internal static unsafe UL* InitializeUl(UL* ul)
    {
        *(int*)ul = 0;
        *(int*)((nint)ul + 4) = 0;
        *(int*)((nint)ul + 8) = 0;
        *(int*)((nint)ul + 24) = 0;
        *(int*)((nint)ul + 28) = 0;
        *(int*)((nint)ul + 32) = 0;
        *(int*)((nint)ul + 36) = 0;
        *(int*)((nint)ul + 56) = 0;
        *(int*)((nint)ul + 60) = 0;
        *(int*)((nint)ul + 64) = 0;
        vhc(ul);
        return ul;
    }

    /// <summary>
    /// Runs xqf on the member at offset 4 and returns the same channel pointer; the first 4 bytes
    /// are not written here.
    /// </summary>
    internal static unsafe USB1616LGRConfig._AICHAN_* InitializeAnalogInputChannel(USB1616LGRConfig._AICHAN_* channel)
    {
        xqf((std.al*)((nint)channel + 4));
        return channel;
    }

    /// <summary>
    /// The analog input vector sits at config offset 364. When it has no elements, vhk(config) is
    /// called first. The returned pointer is config+364 in both cases, so callers never get null.
    /// </summary>
    internal static unsafe std.ei* GetAnalogInputChannels(USB1616LGRConfig* config)
    {
        if (IsAnalogInputListEmpty((std.ei*)((nint)config + 364)))
        {
            vhk(config);
        }
        std.ei* channels = (std.ei*)((nint)config + 364);
        return channels;
    }

    /// <summary>
    /// Same pattern as the analog case: xqf is applied to the member at offset 4 and the channel is
    /// returned unchanged.
    /// </summary>
    internal static unsafe USB1616LGRConfig._DICHAN_* InitializeDigitalInputChannel(USB1616LGRConfig._DICHAN_* channel)
    {
        xqf((std.al*)((nint)channel + 4));
        return channel;
    }

    /// <summary>
    /// The digital input vector sits at config offset 388; vhm(config) runs only when that vector
    /// is empty, and the embedded vector is returned either way.
    /// </summary>
    internal static unsafe std.abx* GetDigitalInputChannels(USB1616LGRConfig* config)
    {
        if (IsDigitalInputListEmpty((std.abx*)((nint)config + 388)))
        {
            vhm(config);
        }
        std.abx* channels = (std.abx*)((nint)config + 388);
        return channels;
    }

    /// <summary>
    /// Runs xqf on the member at offset 4, as for the analog and digital channel types.
    /// </summary>
    internal static unsafe USB1616LGRConfig._CICHAN_* InitializeCounterInputChannel(USB1616LGRConfig._CICHAN_* channel)
    {
        xqf((std.al*)((nint)channel + 4));
        return channel;
    }

    /// <summary>
    /// The counter input vector sits at config offset 412; vho(config) runs only when it is empty.
    /// The returned pointer is always config+412.
    /// </summary>
    internal static unsafe std.eo* GetCounterInputChannels(USB1616LGRConfig* config)
    {
        if (IsCounterInputListEmpty((std.eo*)((nint)config + 412)))
        {
            vho(config);
        }
        std.eo* channels = (std.eo*)((nint)config + 412);
        return channels;
    }

    /// <summary>
    /// No emptiness check or lazy fill here: the vector at config offset 444 is returned exactly as
    /// it stands.
    /// </summary>
    internal static unsafe std.aj* GetAwcVector(USB1616LGRConfig* config)
    {
        std.aj* vector = (std.aj*)((nint)config + 444);
        return vector;
    }

    /// <summary>
    /// Allocates a 56-byte scan object and hands ownership to the shared holder at config offset
    /// 348 through InitScanPtr. It then writes the default field values through GetDaqScanConfig.
    /// The holder must be set first, because every write fetches its target from that holder.
    /// </summary>
    internal static unsafe void CreateDefaultScan(USB1616LGRConfig* config)
    {
        // 56 bytes covers the furthest write below, an int at offset 48 (bytes 48 to 51).
        USB1616LGRConfig._DAQSCAN_* scan = (USB1616LGRConfig._DAQSCAN_*)@new(56u);
        InitScanPtr((boost.SharedAgNode*)((nint)config + 348), (galsaren.lgr5300.USB1616LGRConfig.DaqScanConfig*)scan);
        *(long*)GetDaqScanConfig((boost.SharedAgNode*)((nint)config + 348)) = 0L;
        *(long*)((nint)GetDaqScanConfig((boost.SharedAgNode*)((nint)config + 348)) + 8) = 10000L;
        *(int*)((nint)GetDaqScanConfig((boost.SharedAgNode*)((nint)config + 348)) + 16) = 0;
        *(double*)((nint)GetDaqScanConfig((boost.SharedAgNode*)((nint)config + 348)) + 24) = 10000.0;
        *(double*)((nint)GetDaqScanConfig((boost.SharedAgNode*)((nint)config + 348)) + 32) = 10000.0;
        *(int*)((nint)GetDaqScanConfig((boost.SharedAgNode*)((nint)config + 348)) + 48) = 2;
        *(sbyte*)((nint)GetDaqScanConfig((boost.SharedAgNode*)((nint)config + 348)) + 40) = 1;
        *(int*)((nint)GetDaqScanConfig((boost.SharedAgNode*)((nint)config + 348)) + 44) = 1;
        *(short*)((nint)GetDaqScanConfig((boost.SharedAgNode*)((nint)config + 348)) + 20) = 1;
    }

    /// <summary>
    /// Calls DestroyListSource on the list at offset 24 of the trigger and returns the trigger;
    /// nothing else in it is written.
    /// </summary>
    internal static unsafe USB1616LGRConfig._DAQTRIG_* InitializeTrigger(USB1616LGRConfig._DAQTRIG_* trigger)
    {
        DestroyListSource((NativeOperatorShims.ListSource*)((nint)trigger + 24));
        return trigger;
    }

    /// <summary>
    /// Allocates an 8-byte event object and gives it to the holder at config offset 340 through
    /// InitEventPtr. It then writes defaults through tyt. Bytes 0 to 3 are set individually and
    /// offsets 4 and 6 as shorts, so all 8 allocated bytes are written.
    /// </summary>
    internal static unsafe void CreateDefaultEventConfig(USB1616LGRConfig* config)
    {
        USB1616LGRConfig._EVENT_CONFIG_* eventConfig = (USB1616LGRConfig._EVENT_CONFIG_*)@new(8u);
        InitEventPtr((boost.EventConfigHolder*)((nint)config + 340), (galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_*)eventConfig);
        *(sbyte*)((nint)tyt((boost.ai*)((nint)config + 340)) + 2) = 1;
        *(sbyte*)((nint)tyt((boost.ai*)((nint)config + 340)) + 3) = 1;
        *(sbyte*)((nint)tyt((boost.ai*)((nint)config + 340)) + 1) = 0;
        *(sbyte*)tyt((boost.ai*)((nint)config + 340)) = 0;
        *(short*)((nint)tyt((boost.ai*)((nint)config + 340)) + 4) = 0;
        *(short*)((nint)tyt((boost.ai*)((nint)config + 340)) + 6) = 0;
    }

    /// <summary>
    /// Copies the pointer word at offset 0 and then the shared_count at offset 4, returning target;
    /// the same scheme as the other holder assignments in this class.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.af* AssignScanPointer(boost.af* target, boost.af* source)
    {
        *(int*)target = *(int*)source;
        SharedCountCopy((boost.detail.shared_count*)((nint)target + 4), (boost.detail.shared_count*)((nint)source + 4));
        return target;
    }

    /// <summary>
    /// Pointer word first, then SharedCountCopy on offset 4, then target is returned for chaining.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.ag* AssignTriggerPointer(boost.ag* target, boost.ag* source)
    {
        *(int*)target = *(int*)source;
        SharedCountCopy((boost.detail.shared_count*)((nint)target + 4), (boost.detail.shared_count*)((nint)source + 4));
        return target;
    }

    /// <summary>
    /// Same two-step copy for the holder type that GetEventConfig and IsEventConfigNull read.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.ai* AssignEventConfigPointer(boost.ai* target, boost.ai* source)
    {
        *(int*)target = *(int*)source;
        SharedCountCopy((boost.detail.shared_count*)((nint)target + 4), (boost.detail.shared_count*)((nint)source + 4));
        return target;
    }

    /// <summary>
    /// Builds the trigger list in two stages. The order matters because the second stage reads
    /// offset 24 inside the trigger object.
    /// </summary>
    internal static unsafe std.aki* GetTriggerList(USB1616LGRConfig* config)
    {
        // When the holder at config offset 356 holds a null pointer, InitTriggerConfig runs first,
        // so GetDaqTriggerConfig below has an object to return.
        if (IsTriggerNull((boost.ag*)((nint)config + 356)))
        {
            InitTriggerConfig((galsaren.lgr5300.USB1616LGRConfig*)config);
        }
        // The list lives at offset 24 of the trigger object; an empty list is filled by
        // InitAiChannelQueue before it is returned.
        if (IsTriggerListEmpty((std.aki*)((nint)GetDaqTriggerConfig((boost.SharedAhNode*)((nint)config + 356)) + 24)))
        {
            InitAiChannelQueue((galsaren.lgr5300.USB1616LGRConfig*)config);
        }
        std.aki* triggers = (std.aki*)((nint)GetDaqTriggerConfig((boost.SharedAhNode*)((nint)config + 356)) + 24);
        return triggers;
    }

    /// <summary>
    /// Adds the analog, digital and counter counts; for example 4 analog, 2 digital and 1 counter
    /// channel give 7.
    /// </summary>
    internal static unsafe int GetTotalChannelCount(USB1616LGRConfig* config)
    {
        int count = 0;
        count = count + GetAiCount((galsaren.lgr5300.USB1616LGRConfig*)config);
        count = count + GetDiCount((galsaren.lgr5300.USB1616LGRConfig*)config);
        count = count + GetCiCount((galsaren.lgr5300.USB1616LGRConfig*)config);
        int total = count;
        return total;
    }

    /// <summary>
    /// Caps the two rate fields of the scan object (offsets 24 and 32) at a per-channel maximum.
    /// The result is the smaller of an analog budget split over the analog channels and a 500000
    /// total budget split over all channels. Rates already below the cap are left alone, and rates
    /// are never raised.
    /// </summary>
    internal static unsafe void LimitScanRates(USB1616LGRConfig* config)
    {
        int analogRateLimit;
        // The analog budget depends on the device type read from the config: 100000 for LGR_5325,
        // 200000 for any other type.
        if (LocationItemDeviceType((galsaren.LocationItem*)config) == eDeviceType.LGR_5325)
        {
            analogRateLimit = 100000;
        }
        else
        {
            analogRateLimit = 200000;
        }
        double maxRate, totalRate;
        double analogRate = (double)analogRateLimit;
        totalRate = 500000.0;
        double channelCount = (double)GetTotalChannelCount(config);
        double limit;
        double analogCount = (double)GetAiCount((galsaren.lgr5300.USB1616LGRConfig*)config);
        maxRate = totalRate;
        // Raising a zero count to 1 keeps the division below from dividing by zero; with no
        // channels the total cap stays 500000.
        if (channelCount < 1.0)
        {
            channelCount = 1.0;
        }
        totalRate = totalRate / channelCount;
        // Without analog channels only the total budget applies. For example, 0 analog and 2
        // digital give 500000 / 2 = 250000.
        if (analogCount < 1.0)
        {
            maxRate = totalRate;
        }
        else
        {
            // Worked case: a device other than LGR_5325 with 4 analog and 1 digital channel gives
            // analogRate 200000 / 4 = 50000. The total is 500000 / 5 = 100000, so maxRate becomes
            // 50000.
            analogRate = analogRate / analogCount;
            if (analogRate < totalRate)
            {
                limit = analogRate;
            }
            else
            {
                limit = totalRate;
            }
            maxRate = limit;
        }
        // Only a field above the cap is rewritten, so a configured 10000.0 stays 10000.0 when
        // maxRate is 50000.
        if (*(double*)((nint)GetDaqScanConfig((boost.SharedAgNode*)((nint)config + 348)) + 24) > maxRate)
        {
            *(double*)((nint)GetDaqScanConfig((boost.SharedAgNode*)((nint)config + 348)) + 24) = maxRate;
        }
        if (*(double*)((nint)GetDaqScanConfig((boost.SharedAgNode*)((nint)config + 348)) + 32) > maxRate)
        {
            *(double*)((nint)GetDaqScanConfig((boost.SharedAgNode*)((nint)config + 348)) + 32) = maxRate;
        }
    }

    /// <summary>
    /// Builds an iterator from the pointer at vector offset 16, the position one past the last
    /// element. The vector is passed as its owning container, and the caller's iterator storage is
    /// returned.
    /// </summary>
    internal static unsafe std.ej* GetAnalogInputEnd(std.ei* vector, std.ej* iterator)
    {
        AnalogChannelIteratorConstruct(iterator, (boost.ac*)*(int*)((nint)vector + 16), (std._Container_base_aux*)vector);
        std.ej* result = iterator;
        return result;
    }

    /// <summary>
    /// True only when AnalogChannelVectorSize reports zero elements; GetAnalogInputChannels uses
    /// this to decide whether to call vhk.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAnalogInputListEmpty(std.ei* vector)
    {
        int empty;
        if (AnalogChannelVectorSize(vector) == 0U)
        {
            empty = 1;
        }
        else
        {
            empty = 0;
        }
        bool result = empty != 0;
        return result;
    }

    /// <summary>
    /// Constructs the end iterator through trl from the pointer at vector offset 16, with the
    /// vector passed as its container.
    /// </summary>
    internal static unsafe std.agh* GetDigitalInputEnd(std.abx* vector, std.agh* iterator)
    {
        trl(iterator, (boost.ad*)*(int*)((nint)vector + 16), (std._Container_base_aux*)vector);
        std.agh* result = iterator;
        return result;
    }

    /// <summary>
    /// Emptiness is decided by trn(vector) returning zero; GetDigitalInputChannels uses this to
    /// decide whether to call vhm.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDigitalInputListEmpty(std.abx* vector)
    {
        int empty;
        if (trn(vector) == 0U)
        {
            empty = 1;
        }
        else
        {
            empty = 0;
        }
        bool result = empty != 0;
        return result;
    }

    /// <summary>
    /// End iterator for the counter vector: built from the pointer at offset 16 and tied to the
    /// vector as its container.
    /// </summary>
    internal static unsafe std.ep* GetCounterInputEnd(std.eo* vector, std.ep* iterator)
    {
        CounterChannelIteratorConstruct(iterator, (boost.ae*)*(int*)((nint)vector + 16), (std._Container_base_aux*)vector);
        std.ep* result = iterator;
        return result;
    }

    /// <summary>
    /// True only when CounterChannelVectorSize returns zero; GetCounterInputChannels uses this to
    /// decide whether to call vho.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCounterInputListEmpty(std.eo* vector)
    {
        int empty;
        if (CounterChannelVectorSize(vector) == 0U)
        {
            empty = 1;
        }
        else
        {
            empty = 0;
        }
        bool result = empty != 0;
        return result;
    }

    /// <summary>
    /// The list is viewed as a ListSource and counted with GetRangeCount; a count of zero makes
    /// GetTriggerList call InitAiChannelQueue.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTriggerListEmpty(std.aki* vector)
    {
        int empty;
        if (GetRangeCount((ListSource*)vector) == 0U)
        {
            empty = 1;
        }
        else
        {
            empty = 0;
        }
        bool result = empty != 0;
        return result;
    }

    /// <summary>
    /// Reads the 32-bit word at offset 0 of the holder as the event object's address; there is no
    /// null check, so callers use IsEventConfigNull first when the holder may be empty.
    /// </summary>
    internal static unsafe USB1616LGRConfig._EVENT_CONFIG_* GetEventConfig(boost.ai* pointer)
    {
        USB1616LGRConfig._EVENT_CONFIG_* eventConfig = (USB1616LGRConfig._EVENT_CONFIG_*)*(int*)pointer;
        return eventConfig;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEventConfigNull(boost.ai* pointer)
    {
        int isNull;
        if (*(int*)pointer == 0)
        {
            isNull = 1;
        }
        else
        {
            isNull = 0;
        }
        bool result = isNull != 0;
        return result;
    }

    /// <summary>
    /// Puts the holder into its empty state: null stored address and a cleared shared_count at
    /// offset 4.
    /// </summary>
    internal static unsafe boost.af* InitializeScanPointer(boost.af* pointer)
    {
        *(int*)pointer = 0;
        ClearSharedCount((boost.detail.shared_count*)((nint)pointer + 4));
        return pointer;
    }

    /// <summary>
    /// Returns the address stored in the holder's first word without checking it; the result may be
    /// null.
    /// </summary>
    internal static unsafe USB1616LGRConfig._DAQSCAN_* GetScan(boost.af* pointer)
    {
        USB1616LGRConfig._DAQSCAN_* scan = (USB1616LGRConfig._DAQSCAN_*)*(int*)pointer;
        return scan;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsScanNull(boost.af* pointer)
    {
        int isNull;
        if (*(int*)pointer == 0)
        {
            isNull = 1;
        }
        else
        {
            isNull = 0;
        }
        bool result = isNull != 0;
        return result;
    }

    /// <summary>
    /// Null address at offset 0 and a cleared shared_count at offset 4, the state that
    /// IsTriggerNull reports as null.
    /// </summary>
    internal static unsafe boost.ag* InitializeTriggerPointer(boost.ag* pointer)
    {
        *(int*)pointer = 0;
        ClearSharedCount((boost.detail.shared_count*)((nint)pointer + 4));
        return pointer;
    }

    /// <summary>
    /// Plain read of the stored trigger address; GetTriggerList checks IsTriggerNull before
    /// reaching the trigger through its holder.
    /// </summary>
    internal static unsafe USB1616LGRConfig._DAQTRIG_* GetTrigger(boost.ag* pointer)
    {
        USB1616LGRConfig._DAQTRIG_* trigger = (USB1616LGRConfig._DAQTRIG_*)*(int*)pointer;
        return trigger;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTriggerNull(boost.ag* pointer)
    {
        int isNull;
        if (*(int*)pointer == 0)
        {
            isNull = 1;
        }
        else
        {
            isNull = 0;
        }
        bool result = isNull != 0;
        return result;
    }

    /// <summary>
    /// Copy-assigns one vector of 12-byte elements into another. Elements live in [first at offset
    /// 12, last at offset 16) with end-of-storage at offset 20. Self-assignment is skipped, and
    /// target is returned in every case.
    /// </summary>
    internal static unsafe std.aj* AssignAwcVector(std.aj* target, std.aj* _Right)
    {
        boost.awc* middle;
        std.aj* result;
        if ((nint)target != (nint)_Right)
        {
            // An empty source only erases the target's elements; the target's storage stays
            // allocated.
            if (GetCount((NativeOperatorShims.DequeHeader*)_Right) == 0U)
            {
                EraseAll((NativeOperatorShims.DequeHeader*)target);
            }
            else if (GetCount((NativeOperatorShims.DequeHeader*)_Right) <= GetCount((NativeOperatorShims.DequeHeader*)target))
            {
                // The source fits in the target's current size. Its elements are copied over the
                // front of the target, and the surplus tail from the new last to the old last is
                // destroyed. Last is then set to first + count*12; for example 2 source elements
                // give first + 24.
                boost.awc* newLast = (boost.awc*)CopyPointers((boost.ElementRef*)*(int*)((nint)_Right + 12), (boost.ElementRef*)*(int*)((nint)_Right + 16), (boost.ElementRef*)*(int*)((nint)target + 12));
                DestroyAwcRange(target, newLast, (boost.awc*)*(int*)((nint)target + 16));
                *(int*)((nint)target + 16) = (int)(*(int*)((nint)target + 12) + (GetCount((NativeOperatorShims.DequeHeader*)_Right) * 12U));
            }
            else if (GetCount((NativeOperatorShims.DequeHeader*)_Right) <= GetAwcCapacity(target))
            {
                // The source fits in capacity but not in size. The first target-count source
                // elements overwrite existing ones, and the rest are constructed in the unused
                // storage after last. Example: target size 2, capacity 4, source 3 gives middle =
                // source first + 24, two overwrites and one construction.
                middle = (boost.awc*)(*(int*)((nint)_Right + 12) + (GetCount((NativeOperatorShims.DequeHeader*)target) * 12U));
                CopyPointers((boost.ElementRef*)*(int*)((nint)_Right + 12), (boost.ElementRef*)middle, (boost.ElementRef*)*(int*)((nint)target + 12));
                *(int*)((nint)target + 16) = (int)UninitCopyPointers((NativeOperatorShims.DequeHeader*)target, (boost.ElementRef*)middle, (boost.ElementRef*)*(int*)((nint)_Right + 16), (boost.ElementRef*)*(int*)((nint)target + 16));
            }
            else
            {
                // Capacity is too small: existing elements are destroyed and their block freed.
                // The element count passed for freeing is (end - first) / 12.
                if (*(int*)((nint)target + 12) != 0)
                {
                    DestroyAwcRange(target, (boost.awc*)*(int*)((nint)target + 12), (boost.awc*)*(int*)((nint)target + 16));
                    DeallocateAwcs((std.bdr*)((nint)target + 8), (boost.awc*)*(int*)((nint)target + 12), (uint)((*(int*)((nint)target + 20) - *(int*)((nint)target + 12)) / 12));
                }
                // A fresh block sized to the source count is requested; when AllocateAwcs returns
                // false nothing is copied and the slots stay as it set them.
                if (AllocateAwcs(target, GetCount((NativeOperatorShims.DequeHeader*)_Right)))
                {
                    *(int*)((nint)target + 16) = (int)UninitCopyPointers((NativeOperatorShims.DequeHeader*)target, (boost.ElementRef*)*(int*)((nint)_Right + 12), (boost.ElementRef*)*(int*)((nint)_Right + 16), (boost.ElementRef*)*(int*)((nint)target + 12));
                }
            }
        }
        result = target;
        return result;
    }

    /// <summary>
    /// Reads the channel address stored in the first word of the element; nothing is checked or
    /// dereferenced.
    /// </summary>
    internal static unsafe USB1616LGRConfig._AICHAN_* GetAnalogInputChannel(boost.ac* pointer)
    {
        USB1616LGRConfig._AICHAN_* channel = (USB1616LGRConfig._AICHAN_*)*(int*)pointer;
        return channel;
    }

    /// <summary>
    /// Same single-word read for digital channel elements, returning whatever address is stored
    /// there.
    /// </summary>
    internal static unsafe USB1616LGRConfig._DICHAN_* GetDigitalInputChannel(boost.ad* pointer)
    {
        USB1616LGRConfig._DICHAN_* channel = (USB1616LGRConfig._DICHAN_*)*(int*)pointer;
        return channel;
    }

    /// <summary>
    /// Returns the counter channel address held in the element's first 4 bytes.
    /// </summary>
    internal static unsafe USB1616LGRConfig._CICHAN_* GetCounterInputChannel(boost.ae* pointer)
    {
        USB1616LGRConfig._CICHAN_* channel = (USB1616LGRConfig._CICHAN_*)*(int*)pointer;
        return channel;
    }

    /// <summary>
    /// Negates IsEqualIterator, so the result is true when the two analog iterators are at
    /// different positions; loops run while this holds.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AnalogInputIteratorsDiffer(std.ej* iterator, std.ej* _Right)
    {
        int differ;
        if (!IsEqualIterator((NativeOperatorShims.DequeIterator*)iterator, (NativeOperatorShims.DequeIterator*)_Right))
        {
            differ = 1;
        }
        else
        {
            differ = 0;
        }
        bool result = differ != 0;
        return result;
    }

    /// <summary>
    /// True when IsEqualIterator reports the two digital iterators as unequal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DigitalInputIteratorsDiffer(std.agh* iterator, std.agh* _Right)
    {
        int differ;
        if (!IsEqualIterator((NativeOperatorShims.VectorIterator2*)iterator, (NativeOperatorShims.VectorIterator2*)_Right))
        {
            differ = 1;
        }
        else
        {
            differ = 0;
        }
        bool result = differ != 0;
        return result;
    }

    /// <summary>
    /// Inverse of IsEqualIterator for counter iterators, used as a loop continuation test.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CounterInputIteratorsDiffer(std.ep* iterator, std.ep* _Right)
    {
        int differ;
        if (!IsEqualIterator((NativeOperatorShims.DequeIterator2*)iterator, (NativeOperatorShims.DequeIterator2*)_Right))
        {
            differ = 1;
        }
        else
        {
            differ = 0;
        }
        bool result = differ != 0;
        return result;
    }

    /// <summary>
    /// Each of the following Destroy methods forwards to the DestroyValue overload for its
    /// reinterpreted type; this one handles bde values.
    /// </summary>
    internal static unsafe void DestroyBde(std.bde* value)
    {
        DestroyValue((NativeOperatorShims.ChannelListAValue*)value);
    }

    internal static unsafe void DestroyBdi(std.bdi* value)
    {
        DestroyValue((NativeOperatorShims.VectorBase2Value*)value);
    }

    internal static unsafe void DestroyBdm(std.bdm* value)
    {
        DestroyValue((NativeOperatorShims.ChannelListCValue*)value);
    }

    internal static unsafe void DestroyBdq(std.bdq* value)
    {
        DestroyValue((NativeOperatorShims.ListSourceValue*)value);
    }

    internal static unsafe void DestroyBdu(std.bdu* value)
    {
        DestroyValue((NativeOperatorShims.DequeHeaderValue*)value);
    }

    /// <summary>
    /// Capacity in 8-byte elements is (end - first) &gt;&gt; 3. For example, 64 bytes between
    /// offsets 20 and 12 give 8. A null first pointer means no storage and gives 0.
    /// </summary>
    internal static unsafe uint GetAnalogInputCapacity(std.ei* vector)
    {
        int capacity;
        if (*(int*)((nint)vector + 12) == 0)
        {
            capacity = 0;
        }
        else
        {
            capacity = (int)((*(int*)((nint)vector + 20) - *(int*)((nint)vector + 12)) >> 3);
        }
        uint result = (uint)capacity;
        return result;
    }

    /// <summary>
    /// Iterator at the first element (offset 12), tied to the vector so the iterator knows its
    /// container.
    /// </summary>
    internal static unsafe std.bcy* GetAnalogInputBegin(std.ei* vector, std.bcy* iterator)
    {
        ConstructDequeIterator((NativeOperatorShims.DequeIteratorValue*)iterator, (boost.DequeElement*)*(int*)((nint)vector + 12), (NativeOperatorShims._Container_base_aux*)vector);
        std.bcy* result = iterator;
        return result;
    }

    /// <summary>
    /// Overload for the bcy iterator type: positioned at offset 16, one past the last element.
    /// </summary>
    internal static unsafe std.bcy* GetAnalogInputEnd(std.ei* vector, std.bcy* iterator)
    {
        ConstructDequeIterator((NativeOperatorShims.DequeIteratorValue*)iterator, (boost.DequeElement*)*(int*)((nint)vector + 16), (NativeOperatorShims._Container_base_aux*)vector);
        std.bcy* result = iterator;
        return result;
    }

    /// <summary>
    /// The limit comes from the allocator slot at offset 8; AllocateAnalogInputs compares the
    /// requested capacity against it.
    /// </summary>
    internal static unsafe uint GetAnalogInputMaxSize(std.ei* vector)
    {
        uint maxSize = GetMaxSize((NativeOperatorShims.NativeAssignOpD*)((nint)vector + 8));
        return maxSize;
    }

    /// <summary>
    /// The three pointers are zeroed first, so the vector reads as empty if nothing is allocated. A
    /// capacity of 0 returns false without allocating. Otherwise first and last point at the new
    /// block and end is first + capacity*8; for example capacity 5 gives end = first + 40.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocateAnalogInputs(std.ei* vector, uint _Capacity)
    {
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
        bool allocated;
        if (_Capacity == 0U)
        {
            allocated = false;
        }
        else
        {
            // A request above the allocator's maximum calls ThrowDequeLengthError instead of
            // allocating.
            if (GetAnalogInputMaxSize(vector) < _Capacity)
            {
                ThrowDequeLengthError();
            }
            else
            {
                *(int*)((nint)vector + 12) = (int)AllocateAnalogInputBuffer((std.bdb*)((nint)vector + 8), _Capacity);
                *(int*)((nint)vector + 16) = *(int*)((nint)vector + 12);
                *(int*)((nint)vector + 20) = (int)(*(int*)((nint)vector + 12) + (_Capacity * 8U));
            }
            allocated = true;
        }
        return allocated;
    }

    /// <summary>
    /// Destroys the elements in [_First, _Last) through the allocator slot at offset 8; the memory
    /// itself is not freed here.
    /// </summary>
    internal static unsafe void DestroyAnalogInputRange(std.ei* vector, boost.ac* _First, boost.ac* _Last)
    {
        DestroyDequeRange((boost.DequeElement*)_First, (boost.DequeElement*)_Last, (NativeOperatorShims.NativeAssignOpD*)((nint)vector + 8));
    }

    /// <summary>
    /// Destroys live elements, frees the block, then nulls all three pointers. A second call
    /// therefore finds first null and does nothing but rezero.
    /// </summary>
    internal static unsafe void ReleaseAnalogInputs(std.ei* vector)
    {
        if (*(int*)((nint)vector + 12) != 0)
        {
            DestroyAnalogInputRange(vector, (boost.ac*)*(int*)((nint)vector + 12), (boost.ac*)*(int*)((nint)vector + 16));
            // The count handed to the deallocator is capacity, (end - first) >> 3, not the number
            // of live elements.
            DeallocateAnalogInputs((std.bdb*)((nint)vector + 8), (boost.ac*)*(int*)((nint)vector + 12), (uint)(*(int*)((nint)vector + 20) - (long)*(int*)((nint)vector + 12)) >> 3);
        }
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
    }

    /// <summary>
    /// Constructs _Count copies of *_Val starting at _Ptr and returns the address just past them.
    /// For example, 3 elements return _Ptr + 24.
    /// </summary>
    internal static unsafe boost.ac* FillAnalogInputs(std.ei* vector, boost.ac* _Ptr, uint _Count, boost.ac* _Val)
    {
        UninitFillRange((boost.DequeElement*)_Ptr, _Count, (boost.DequeElement*)_Val, (NativeOperatorShims.NativeAssignOpD*)((nint)vector + 8));
        boost.ac* end = (boost.ac*)((nint)_Ptr + (_Count * 8U));
        return end;
    }

    /// <summary>
    /// The allocator has no state to set, so it is returned unchanged.
    /// </summary>
    internal static unsafe std.bdb* InitializeAnalogInputAllocator(std.bdb* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Assignment leaves the allocator untouched and returns the left-hand side.
    /// </summary>
    [SpecialName]
    internal static unsafe std.bdb* AssignAnalogInputAllocator(std.bdb* allocator, std.bdb* other)
    {
        return allocator;
    }

    /// <summary>
    /// The count is ignored; the block is released with a single delete.
    /// </summary>
    internal static unsafe void DeallocateAnalogInputs(std.bdb* allocator, boost.ac* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Forwards the element count to AllocateDequeElements; the second argument is 0.
    /// </summary>
    internal static unsafe boost.ac* AllocateAnalogInputBuffer(std.bdb* allocator, uint _Count)
    {
        boost.ac* buffer = (boost.ac*)AllocateDequeElements(_Count, 0);
        return buffer;
    }

    /// <summary>
    /// (end - first) &gt;&gt; 3 gives capacity in 8-byte elements, or 0 when no block is allocated.
    /// </summary>
    internal static unsafe uint GetDigitalInputCapacity(std.abx* vector)
    {
        int capacity;
        if (*(int*)((nint)vector + 12) == 0)
        {
            capacity = 0;
        }
        else
        {
            capacity = (int)((*(int*)((nint)vector + 20) - *(int*)((nint)vector + 12)) >> 3);
        }
        uint result = (uint)capacity;
        return result;
    }

    /// <summary>
    /// Begin iterator built from the first-element pointer at offset 12, with the vector as
    /// container.
    /// </summary>
    internal static unsafe std.bcz* GetDigitalInputBegin(std.abx* vector, std.bcz* iterator)
    {
        ConstructVectorIterator((NativeOperatorShims.VectorNodeIterator*)iterator, (boost.DiChannelHolder*)*(int*)((nint)vector + 12), (NativeOperatorShims._Container_base_aux*)vector);
        std.bcz* result = iterator;
        return result;
    }

    /// <summary>
    /// End iterator from the last pointer at offset 16.
    /// </summary>
    internal static unsafe std.bcz* GetDigitalInputEnd(std.abx* vector, std.bcz* iterator)
    {
        ConstructVectorIterator((NativeOperatorShims.VectorNodeIterator*)iterator, (boost.DiChannelHolder*)*(int*)((nint)vector + 16), (NativeOperatorShims._Container_base_aux*)vector);
        std.bcz* result = iterator;
        return result;
    }

    /// <summary>
    /// Maximum element count from the allocator slot at offset 8, checked by AllocateDigitalInputs.
    /// </summary>
    internal static unsafe uint GetDigitalInputMaxSize(std.abx* vector)
    {
        uint maxSize = GetMaxSize((NativeOperatorShims.NativeAssignOpE*)((nint)vector + 8));
        return maxSize;
    }

    /// <summary>
    /// Mirrors AllocateAnalogInputs: pointers zeroed, zero capacity returns false, and a successful
    /// allocation leaves last = first and end = first + capacity*8.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocateDigitalInputs(std.abx* vector, uint _Capacity)
    {
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
        bool allocated;
        if (_Capacity == 0U)
        {
            allocated = false;
        }
        else
        {
            // Exceeding the maximum size calls ThrowVectorLengthError instead of allocating.
            if (GetDigitalInputMaxSize(vector) < _Capacity)
            {
                ThrowVectorLengthError();
            }
            else
            {
                *(int*)((nint)vector + 12) = (int)AllocateDigitalInputBuffer((std.bdf*)((nint)vector + 8), _Capacity);
                *(int*)((nint)vector + 16) = *(int*)((nint)vector + 12);
                *(int*)((nint)vector + 20) = (int)(*(int*)((nint)vector + 12) + (_Capacity * 8U));
            }
            allocated = true;
        }
        return allocated;
    }

    /// <summary>
    /// Runs element teardown for [_First, _Last) through the allocator slot; storage stays
    /// allocated.
    /// </summary>
    internal static unsafe void DestroyDigitalInputRange(std.abx* vector, boost.ad* _First, boost.ad* _Last)
    {
        DestroyVectorRange((boost.DiChannelHolder*)_First, (boost.DiChannelHolder*)_Last, (NativeOperatorShims.NativeAssignOpE*)((nint)vector + 8));
    }

    /// <summary>
    /// Elements are destroyed before the block is freed, and the pointers are zeroed whether or not
    /// a block existed.
    /// </summary>
    internal static unsafe void ReleaseDigitalInputs(std.abx* vector)
    {
        if (*(int*)((nint)vector + 12) != 0)
        {
            DestroyDigitalInputRange(vector, (boost.ad*)*(int*)((nint)vector + 12), (boost.ad*)*(int*)((nint)vector + 16));
            DeallocateDigitalInputs((std.bdf*)((nint)vector + 8), (boost.ad*)*(int*)((nint)vector + 12), (uint)(*(int*)((nint)vector + 20) - (long)*(int*)((nint)vector + 12)) >> 3);
        }
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
    }

    /// <summary>
    /// Copy-constructs _Count elements from *_Val and returns _Ptr advanced by _Count*8 bytes.
    /// </summary>
    internal static unsafe boost.ad* FillDigitalInputs(std.abx* vector, boost.ad* _Ptr, uint _Count, boost.ad* _Val)
    {
        UninitFillRange((boost.DiChannelHolder*)_Ptr, _Count, (boost.DiChannelHolder*)_Val, (NativeOperatorShims.NativeAssignOpE*)((nint)vector + 8));
        boost.ad* end = (boost.ad*)((nint)_Ptr + (_Count * 8U));
        return end;
    }

    /// <summary>
    /// Stateless allocator: nothing to initialize.
    /// </summary>
    internal static unsafe std.bdf* InitializeDigitalInputAllocator(std.bdf* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Nothing to copy between stateless allocators; the left-hand side is returned.
    /// </summary>
    [SpecialName]
    internal static unsafe std.bdf* AssignDigitalInputAllocator(std.bdf* allocator, std.bdf* other)
    {
        return allocator;
    }

    /// <summary>
    /// Frees the block with delete; the count argument is not used.
    /// </summary>
    internal static unsafe void DeallocateDigitalInputs(std.bdf* allocator, boost.ad* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocates room for _Count elements through AllocateDiChannels.
    /// </summary>
    internal static unsafe boost.ad* AllocateDigitalInputBuffer(std.bdf* allocator, uint _Count)
    {
        boost.ad* buffer = (boost.ad*)AllocateDiChannels(_Count, 0);
        return buffer;
    }

    /// <summary>
    /// Capacity of the counter vector in 8-byte elements, zero when first is null.
    /// </summary>
    internal static unsafe uint GetCounterInputCapacity(std.eo* vector)
    {
        int capacity;
        if (*(int*)((nint)vector + 12) == 0)
        {
            capacity = 0;
        }
        else
        {
            capacity = (int)((*(int*)((nint)vector + 20) - *(int*)((nint)vector + 12)) >> 3);
        }
        uint result = (uint)capacity;
        return result;
    }

    /// <summary>
    /// Iterator at offset 12, the first counter element.
    /// </summary>
    internal static unsafe std.bda* GetCounterInputBegin(std.eo* vector, std.bda* iterator)
    {
        ConstructListIterator((NativeOperatorShims.ListNodeIterator*)iterator, (boost.CounterHandle*)*(int*)((nint)vector + 12), (NativeOperatorShims._Container_base_aux*)vector);
        std.bda* result = iterator;
        return result;
    }

    /// <summary>
    /// Iterator at offset 16, one past the last counter element.
    /// </summary>
    internal static unsafe std.bda* GetCounterInputEnd(std.eo* vector, std.bda* iterator)
    {
        ConstructListIterator((NativeOperatorShims.ListNodeIterator*)iterator, (boost.CounterHandle*)*(int*)((nint)vector + 16), (NativeOperatorShims._Container_base_aux*)vector);
        std.bda* result = iterator;
        return result;
    }

    /// <summary>
    /// Maximum size read through the allocator slot at offset 8.
    /// </summary>
    internal static unsafe uint GetCounterInputMaxSize(std.eo* vector)
    {
        uint maxSize = GetMaxSize((NativeOperatorShims.NativeAssignOpF*)((nint)vector + 8));
        return maxSize;
    }

    /// <summary>
    /// Same allocation contract as the analog and digital versions: empty on zero capacity, and
    /// last = first with end = first + capacity*8 after a successful allocation.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocateCounterInputs(std.eo* vector, uint _Capacity)
    {
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
        bool allocated;
        if (_Capacity == 0U)
        {
            allocated = false;
        }
        else
        {
            // Over the maximum, ThrowListLengthError is called instead of allocating.
            if (GetCounterInputMaxSize(vector) < _Capacity)
            {
                ThrowListLengthError();
            }
            else
            {
                *(int*)((nint)vector + 12) = (int)AllocateCounterInputBuffer((std.bdj*)((nint)vector + 8), _Capacity);
                *(int*)((nint)vector + 16) = *(int*)((nint)vector + 12);
                *(int*)((nint)vector + 20) = (int)(*(int*)((nint)vector + 12) + (_Capacity * 8U));
            }
            allocated = true;
        }
        return allocated;
    }

    /// <summary>
    /// Destroys counter elements in [_First, _Last) without freeing memory.
    /// </summary>
    internal static unsafe void DestroyCounterInputRange(std.eo* vector, boost.ae* _First, boost.ae* _Last)
    {
        DestroyListRange((boost.CounterHandle*)_First, (boost.CounterHandle*)_Last, (NativeOperatorShims.NativeAssignOpF*)((nint)vector + 8));
    }

    /// <summary>
    /// Destroy, free, then null the pointers, so release is repeatable.
    /// </summary>
    internal static unsafe void ReleaseCounterInputs(std.eo* vector)
    {
        if (*(int*)((nint)vector + 12) != 0)
        {
            DestroyCounterInputRange(vector, (boost.ae*)*(int*)((nint)vector + 12), (boost.ae*)*(int*)((nint)vector + 16));
            DeallocateCounterInputs((std.bdj*)((nint)vector + 8), (boost.ae*)*(int*)((nint)vector + 12), (uint)(*(int*)((nint)vector + 20) - (long)*(int*)((nint)vector + 12)) >> 3);
        }
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
    }

    /// <summary>
    /// Constructs _Count counter elements from *_Val; the return value is the new end, _Ptr +
    /// _Count*8.
    /// </summary>
    internal static unsafe boost.ae* FillCounterInputs(std.eo* vector, boost.ae* _Ptr, uint _Count, boost.ae* _Val)
    {
        UninitFillRange((boost.CounterHandle*)_Ptr, _Count, (boost.CounterHandle*)_Val, (NativeOperatorShims.NativeAssignOpF*)((nint)vector + 8));
        boost.ae* end = (boost.ae*)((nint)_Ptr + (_Count * 8U));
        return end;
    }

    /// <summary>
    /// Returned unchanged; the allocator carries no state.
    /// </summary>
    internal static unsafe std.bdj* InitializeCounterInputAllocator(std.bdj* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// No-op assignment of a stateless allocator.
    /// </summary>
    [SpecialName]
    internal static unsafe std.bdj* AssignCounterInputAllocator(std.bdj* allocator, std.bdj* other)
    {
        return allocator;
    }

    /// <summary>
    /// delete releases the block; count is unused.
    /// </summary>
    internal static unsafe void DeallocateCounterInputs(std.bdj* allocator, boost.ae* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Element storage comes from AllocateCounterHandles.
    /// </summary>
    internal static unsafe boost.ae* AllocateCounterInputBuffer(std.bdj* allocator, uint _Count)
    {
        boost.ae* buffer = (boost.ae*)AllocateCounterHandles(_Count, 0);
        return buffer;
    }

    /// <summary>
    /// Trigger list capacity in 8-byte elements: (end - first) &gt;&gt; 3, or 0 without storage.
    /// </summary>
    internal static unsafe uint GetTriggerCapacity(std.aki* vector)
    {
        int capacity;
        if (*(int*)((nint)vector + 12) == 0)
        {
            capacity = 0;
        }
        else
        {
            capacity = (int)((*(int*)((nint)vector + 20) - *(int*)((nint)vector + 12)) >> 3);
        }
        uint result = (uint)capacity;
        return result;
    }

    /// <summary>
    /// Begin iterator from offset 12 with the list as its container.
    /// </summary>
    internal static unsafe std.bdy* GetTriggerBegin(std.aki* vector, std.bdy* iterator)
    {
        ConstructMapIterator((NativeOperatorShims.MapNodeIterator*)iterator, (boost.MctHandle*)*(int*)((nint)vector + 12), (NativeOperatorShims._Container_base_aux*)vector);
        std.bdy* result = iterator;
        return result;
    }

    /// <summary>
    /// End iterator from offset 16 for the bdy iterator type.
    /// </summary>
    internal static unsafe std.bdy* GetTriggerEnd(std.aki* vector, std.bdy* iterator)
    {
        ConstructMapIterator((NativeOperatorShims.MapNodeIterator*)iterator, (boost.MctHandle*)*(int*)((nint)vector + 16), (NativeOperatorShims._Container_base_aux*)vector);
        std.bdy* result = iterator;
        return result;
    }

    /// <summary>
    /// Same end position as the other overload, stored into an aod iterator instead.
    /// </summary>
    internal static unsafe std.aod* GetTriggerEnd(std.aki* vector, std.aod* iterator)
    {
        ConstructMapIterator((NativeOperatorShims.MapNodeIterator*)iterator, (boost.MctHandle*)*(int*)((nint)vector + 16), (NativeOperatorShims._Container_base_aux*)vector);
        std.aod* result = iterator;
        return result;
    }

    /// <summary>
    /// Zeroes the pointers, returns false for zero capacity, and otherwise allocates capacity*8
    /// bytes. It leaves last = first and end past the block.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocateTriggers(std.aki* vector, uint _Capacity)
    {
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
        bool allocated;
        if (_Capacity == 0U)
        {
            allocated = false;
        }
        else
        {
            // The limit comes from GetCapacity on the list, and exceeding it calls
            // ThrowMapLengthError.
            if (GetCapacity((NativeOperatorShims.ListSource*)vector) < _Capacity)
            {
                ThrowMapLengthError();
            }
            else
            {
                *(int*)((nint)vector + 12) = (int)Allocate((NativeOperatorShims.NativeAssignOpG*)((nint)vector + 8), _Capacity);
                *(int*)((nint)vector + 16) = *(int*)((nint)vector + 12);
                *(int*)((nint)vector + 20) = (int)(*(int*)((nint)vector + 12) + (_Capacity * 8U));
            }
            allocated = true;
        }
        return allocated;
    }

    /// <summary>
    /// Destroys [first, last) and frees capacity-many elements, then nulls all three pointers.
    /// </summary>
    internal static unsafe void ReleaseTriggers(std.aki* vector)
    {
        if (*(int*)((nint)vector + 12) != 0)
        {
            DestroyRange((NativeOperatorShims.ListSource*)vector, (boost.MctHandle*)*(int*)((nint)vector + 12), (boost.MctHandle*)*(int*)((nint)vector + 16));
            Deallocate((NativeOperatorShims.NativeAssignOpG*)((nint)vector + 8), (boost.MctHandle*)*(int*)((nint)vector + 12), (uint)(*(int*)((nint)vector + 20) - (long)*(int*)((nint)vector + 12)) >> 3);
        }
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
    }

    /// <summary>
    /// Constructs _Count trigger elements from *_Val and returns _Ptr + _Count*8.
    /// </summary>
    internal static unsafe boost.ah* FillTriggers(std.aki* vector, boost.ah* _Ptr, uint _Count, boost.ah* _Val)
    {
        UninitFillRange((boost.MctHandle*)_Ptr, _Count, (boost.MctHandle*)_Val, (NativeOperatorShims.NativeAssignOpG*)((nint)vector + 8));
        boost.ah* end = (boost.ah*)((nint)_Ptr + (_Count * 8U));
        return end;
    }

    /// <summary>
    /// Stateless allocator, returned as is.
    /// </summary>
    internal static unsafe std.bdn* InitializeTriggerAllocator(std.bdn* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Assignment does nothing beyond returning the left-hand side.
    /// </summary>
    [SpecialName]
    internal static unsafe std.bdn* AssignTriggerAllocator(std.bdn* allocator, std.bdn* other)
    {
        return allocator;
    }

    /// <summary>
    /// Elements here are 12 bytes, so capacity divides by 12: 48 bytes of storage give 4.
    /// </summary>
    internal static unsafe uint GetAwcCapacity(std.aj* vector)
    {
        int capacity;
        if (*(int*)((nint)vector + 12) == 0)
        {
            capacity = 0;
        }
        else
        {
            capacity = (int)((*(int*)((nint)vector + 20) - *(int*)((nint)vector + 12)) / 12);
        }
        uint result = (uint)capacity;
        return result;
    }

    /// <summary>
    /// Zeroes the pointers and returns false for zero capacity; otherwise it allocates and sets end
    /// to first + capacity*12. For example, capacity 3 gives first + 36.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocateAwcs(std.aj* vector, uint _Capacity)
    {
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
        bool allocated;
        if (_Capacity == 0U)
        {
            allocated = false;
        }
        else
        {
            // Over the limit from GetCapacity, ThrowPointerLengthError is called instead of
            // allocating.
            if (GetCapacity((NativeOperatorShims.DequeHeader*)vector) < _Capacity)
            {
                ThrowPointerLengthError();
            }
            else
            {
                *(int*)((nint)vector + 12) = (int)AllocateBlock((NativeOperatorShims.NativeAssignOpH*)((nint)vector + 8), _Capacity);
                *(int*)((nint)vector + 16) = *(int*)((nint)vector + 12);
                *(int*)((nint)vector + 20) = (int)(*(int*)((nint)vector + 12) + (_Capacity * 12U));
            }
            allocated = true;
        }
        return allocated;
    }

    /// <summary>
    /// Destroys the 12-byte elements in [_First, _Last) through the allocator slot at offset 8.
    /// </summary>
    internal static unsafe void DestroyAwcRange(std.aj* vector, boost.awc* _First, boost.awc* _Last)
    {
        DestroyPointerRange((boost.ElementRef*)_First, (boost.ElementRef*)_Last, (NativeOperatorShims.NativeAssignOpH*)((nint)vector + 8));
    }

    /// <summary>
    /// Releases the 12-byte element storage with a freed count of (end - first) / 12, then nulls
    /// all three pointers.
    /// </summary>
    internal static unsafe void ReleaseAwcs(std.aj* vector)
    {
        if (*(int*)((nint)vector + 12) != 0)
        {
            DestroyAwcRange(vector, (boost.awc*)*(int*)((nint)vector + 12), (boost.awc*)*(int*)((nint)vector + 16));
            DeallocateAwcs((std.bdr*)((nint)vector + 8), (boost.awc*)*(int*)((nint)vector + 12), (uint)((*(int*)((nint)vector + 20) - (long)*(int*)((nint)vector + 12)) / 12));
        }
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
    }

    /// <summary>
    /// Stateless allocator, nothing to initialize.
    /// </summary>
    internal static unsafe std.bdr* InitializeAwcAllocator(std.bdr* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Returns the left-hand allocator unchanged.
    /// </summary>
    [SpecialName]
    internal static unsafe std.bdr* AssignAwcAllocator(std.bdr* allocator, std.bdr* other)
    {
        return allocator;
    }

    /// <summary>
    /// A single delete frees the block; the element count is not needed.
    /// </summary>
    internal static unsafe void DeallocateAwcs(std.bdr* allocator, boost.awc* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
}
