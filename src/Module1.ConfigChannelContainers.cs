/*
 * Container, iterator and shared-pointer helpers for the logger configuration block, together
 * with the default builders for its trigger settings and analog trigger queue. Vectors here use
 * the checked layout: owned auxiliary block at +0, allocators at +4 and +8, first element at +12,
 * last element at +16 and end of storage at +20. Iterators hold the auxiliary block at +0 and the
 * position at +4. A shared pointer is the object address at +0 and its count block at +4; the
 * count block keeps the use count at +4, the weak count at +8 and the owned object at +12.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    // ---- allocation -------------------------------------------------------------------------

    /// <summary>
    /// Raw storage for _Count 8-byte shared handles. A count of 0 still asks for a zero-size
    /// block; a count whose byte size would not fit in 32 bits fails like a failed new.
    /// </summary>
    internal static unsafe boost.DequeElement* AllocateDequeElements(uint _Count, int unused)
    {
        if (_Count != 0u && uint.MaxValue / _Count < 8u)
        {
            throw new System.OutOfMemoryException();
        }
        return (boost.DequeElement*)@new(_Count * 8u);
    }

    internal static unsafe boost.DiChannelHolder* AllocateDiChannels(uint _Count, int unused)
    {
        if (_Count != 0u && uint.MaxValue / _Count < 8u)
        {
            throw new System.OutOfMemoryException();
        }
        return (boost.DiChannelHolder*)@new(_Count * 8u);
    }

    internal static unsafe boost.CounterHandle* AllocateCounterHandles(uint _Count, int unused)
    {
        if (_Count != 0u && uint.MaxValue / _Count < 8u)
        {
            throw new System.OutOfMemoryException();
        }
        return (boost.CounterHandle*)@new(_Count * 8u);
    }

    internal static unsafe boost.MctHandle* AllocateMctHandles(uint _Count, int unused)
    {
        if (_Count != 0u && uint.MaxValue / _Count < 8u)
        {
            throw new System.OutOfMemoryException();
        }
        return (boost.MctHandle*)@new(_Count * 8u);
    }

    /// <summary>
    /// Raw storage for _Count 12-byte channel variants (which index at +0, handle at +4).
    /// </summary>
    internal static unsafe boost.ElementRef* AllocateBlock(NativeOperatorShims.NativeAssignOpH* allocator, uint _Count)
    {
        if (_Count != 0u && uint.MaxValue / _Count < 12u)
        {
            throw new System.OutOfMemoryException();
        }
        return (boost.ElementRef*)@new(_Count * 12u);
    }

    // ---- length errors ----------------------------------------------------------------------

    /// <summary>
    /// Raised when a reserve asks for more elements than the allocator can address; the storage
    /// words have already been zeroed by the caller.
    /// </summary>
    internal static void ThrowDequeLengthError()
    {
        throw new System.ArgumentOutOfRangeException();
    }

    internal static void ThrowVectorLengthError()
    {
        throw new System.ArgumentOutOfRangeException();
    }

    internal static void ThrowListLengthError()
    {
        throw new System.ArgumentOutOfRangeException();
    }

    internal static void ThrowMapLengthError()
    {
        throw new System.ArgumentOutOfRangeException();
    }

    internal static void ThrowPointerLengthError()
    {
        throw new System.ArgumentOutOfRangeException();
    }

    // ---- sizes ------------------------------------------------------------------------------

    /// <summary>
    /// Element count of the channel variant vector: (last - first) / 12.
    /// </summary>
    internal static unsafe uint GetCount(NativeOperatorShims.DequeHeader* header)
    {
        return (uint)((*(int*)((byte*)header + 16) - *(int*)((byte*)header + 12)) / 12);
    }

    /// <summary>
    /// Largest element count the 12-byte allocator accepts (4 GB / 12).
    /// </summary>
    internal static unsafe uint GetCapacity(NativeOperatorShims.DequeHeader* header)
    {
        uint maxCount = 357913941u;
        return 0u < maxCount ? maxCount : 1u;
    }

    /// <summary>
    /// Element count of the analog channel vector: (last - first) &gt;&gt; 3.
    /// </summary>
    internal static unsafe uint GetElementCount(NativeOperatorShims.ChannelListA* list)
    {
        return (uint)(*(int*)((byte*)list + 16) - *(int*)((byte*)list + 12) >> 3);
    }

    /// <summary>
    /// Element count of the counter channel vector: (last - first) &gt;&gt; 3.
    /// </summary>
    internal static unsafe uint GetElementCount(NativeOperatorShims.ChannelListC* list)
    {
        return (uint)(*(int*)((byte*)list + 16) - *(int*)((byte*)list + 12) >> 3);
    }

    /// <summary>
    /// Element count of the digital channel vector: (last - first) &gt;&gt; 3.
    /// </summary>
    internal static unsafe uint GetVectorSize(NativeOperatorShims.VectorBase2* vector)
    {
        return (uint)(*(int*)((byte*)vector + 16) - *(int*)((byte*)vector + 12) >> 3);
    }

    /// <summary>
    /// Same fixed limit as the other 8-byte allocators.
    /// </summary>
    internal static unsafe uint GetMaxMapSize(NativeOperatorShims.NativeAssignOpG* allocator)
    {
        uint maxCount = 536870911u;
        return 0u < maxCount ? maxCount : 1u;
    }

    // ---- checked iterators ------------------------------------------------------------------

    /// <summary>
    /// Each of these builds a checked iterator at _Ptr for the vector _Pvector through the
    /// const-iterator constructor of the same element type, which rejects a missing vector and a
    /// position outside [first, last].
    /// </summary>
    internal static unsafe void ConstructDequeIterator(NativeOperatorShims.DequeIteratorValue* iterator, boost.DequeElement* _Ptr, NativeOperatorShims._Container_base_aux* _Pvector)
    {
        AnalogChannelIteratorConstruct((std.ej*)iterator, (boost.ac*)_Ptr, (std._Container_base_aux*)_Pvector);
    }

    internal static unsafe void ConstructVectorIterator(NativeOperatorShims.VectorNodeIterator* iterator, boost.DiChannelHolder* _Ptr, NativeOperatorShims._Container_base_aux* _Pvector)
    {
        trl((std.agh*)iterator, (boost.ad*)_Ptr, (std._Container_base_aux*)_Pvector);
    }

    internal static unsafe void ConstructListIterator(NativeOperatorShims.ListNodeIterator* iterator, boost.CounterHandle* _Ptr, NativeOperatorShims._Container_base_aux* _Pvector)
    {
        CounterChannelIteratorConstruct((std.ep*)iterator, (boost.ae*)_Ptr, (std._Container_base_aux*)_Pvector);
    }

    /// <summary>
    /// Checked iterator over the analog trigger queue. The owner is adopted only after the range
    /// check, and the position is stored last.
    /// </summary>
    internal static unsafe void ConstructMapIterator(NativeOperatorShims.MapNodeIterator* iterator, boost.MctHandle* _Ptr, NativeOperatorShims._Container_base_aux* _Pvector)
    {
        IteratorBaseAuxConstruct((std._Iterator_base_aux*)iterator);
        if (_Pvector == null
            || (uint)*(int*)((byte*)_Pvector + 12) > (uint)_Ptr
            || (uint)_Ptr > (uint)*(int*)((byte*)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt((std._Iterator_base_aux*)iterator, (std._Container_base_aux*)_Pvector);
        *(int*)((byte*)iterator + 4) = (int)_Ptr;
    }

    // ---- element ranges ---------------------------------------------------------------------

    /// <summary>
    /// Destroys the shared handles in [_First, _Last): only each count block at +4 is released.
    /// </summary>
    internal static unsafe void DestroyDequeRange(boost.DequeElement* _First, boost.DequeElement* _Last, NativeOperatorShims.NativeAssignOpD* allocator)
    {
        for (byte* element = (byte*)_First; element != (byte*)_Last; element += 8)
        {
            SharedCountDestructor((boost.detail.shared_count*)(element + 4));
        }
    }

    internal static unsafe void DestroyVectorRange(boost.DiChannelHolder* _First, boost.DiChannelHolder* _Last, NativeOperatorShims.NativeAssignOpE* allocator) => DestroyDequeRange((boost.DequeElement*)_First, (boost.DequeElement*)_Last, null);

    internal static unsafe void DestroyListRange(boost.CounterHandle* _First, boost.CounterHandle* _Last, NativeOperatorShims.NativeAssignOpF* allocator) => DestroyDequeRange((boost.DequeElement*)_First, (boost.DequeElement*)_Last, null);

    internal static unsafe void DestroyMapRange(boost.MctHandle* _First, boost.MctHandle* _Last, NativeOperatorShims.NativeAssignOpG* allocator) => DestroyDequeRange((boost.DequeElement*)_First, (boost.DequeElement*)_Last, null);

    /// <summary>
    /// Destroys the channel variants in [_First, _Last). Every alternative is a shared handle, so
    /// destroying the content releases the count block at +8 (handle at +4, its count 4 further).
    /// </summary>
    internal static unsafe void DestroyPointerRange(boost.ElementRef* _First, boost.ElementRef* _Last, NativeOperatorShims.NativeAssignOpH* allocator)
    {
        for (byte* element = (byte*)_First; element != (byte*)_Last; element += 12)
        {
            SharedCountDestructor((boost.detail.shared_count*)(element + 8));
        }
    }

    /// <summary>
    /// Copy-constructs _Count shared handles equal to *_Val into raw storage at _Ptr; each copy
    /// takes its own reference on the shared count.
    /// </summary>
    internal static unsafe void UninitFillRange(boost.DequeElement* _Ptr, uint _Count, boost.DequeElement* _Val, NativeOperatorShims.NativeAssignOpD* allocator)
    {
        for (byte* element = (byte*)_Ptr; _Count != 0u; _Count--, element += 8)
        {
            *(int*)element = *(int*)_Val;
            SharedCountCopy((boost.detail.shared_count*)(element + 4), (boost.detail.shared_count*)((byte*)_Val + 4));
        }
    }

    internal static unsafe void UninitFillRange(boost.DiChannelHolder* _Ptr, uint _Count, boost.DiChannelHolder* _Val, NativeOperatorShims.NativeAssignOpE* allocator) => UninitFillRange((boost.DequeElement*)_Ptr, _Count, (boost.DequeElement*)_Val, (NativeOperatorShims.NativeAssignOpD*)null);

    internal static unsafe void UninitFillRange(boost.CounterHandle* _Ptr, uint _Count, boost.CounterHandle* _Val, NativeOperatorShims.NativeAssignOpF* allocator) => UninitFillRange((boost.DequeElement*)_Ptr, _Count, (boost.DequeElement*)_Val, (NativeOperatorShims.NativeAssignOpD*)null);

    internal static unsafe void UninitFillRange(boost.MctHandle* _Ptr, uint _Count, boost.MctHandle* _Val, NativeOperatorShims.NativeAssignOpG* allocator) => UninitFillRange((boost.DequeElement*)_Ptr, _Count, (boost.DequeElement*)_Val, (NativeOperatorShims.NativeAssignOpD*)null);

    /// <summary>
    /// Assigns the channel variants of [_First, _Last) over live variants starting at _Dest and
    /// returns the end of the written range. All alternatives share the handle layout, so an
    /// assignment takes over the which index and the address and moves the reference from the old
    /// count to the new one.
    /// </summary>
    internal static unsafe boost.ElementRef* CopyPointers(boost.ElementRef* _First, boost.ElementRef* _Last, boost.ElementRef* _Dest)
    {
        byte* source = (byte*)_First;
        byte* target = (byte*)_Dest;
        for (; source != (byte*)_Last; source += 12, target += 12)
        {
            // A negative which marks backup storage; the stored alternative index is
            // -(which) - 1.
            int which = *(int*)source;
            *(int*)target = which < 0 ? -which - 1 : which;
            *(int*)(target + 4) = *(int*)(source + 4);
            AssignSharedCount((boost.detail.shared_count*)(target + 8), (boost.detail.shared_count*)(source + 8));
        }
        return (boost.ElementRef*)target;
    }

    /// <summary>
    /// Copy-constructs the variants of [_First, _Last) into raw storage at _Dest and returns the
    /// end of the constructed range; each copy takes its own reference.
    /// </summary>
    internal static unsafe boost.ElementRef* UninitCopyPointers(NativeOperatorShims.DequeHeader* header, boost.ElementRef* _First, boost.ElementRef* _Last, boost.ElementRef* _Dest)
    {
        byte* source = (byte*)_First;
        byte* target = (byte*)_Dest;
        for (; source != (byte*)_Last; source += 12, target += 12)
        {
            int which = *(int*)source;
            *(int*)target = which < 0 ? -which - 1 : which;
            *(int*)(target + 4) = *(int*)(source + 4);
            SharedCountCopy((boost.detail.shared_count*)(target + 8), (boost.detail.shared_count*)(source + 8));
        }
        return (boost.ElementRef*)target;
    }

    /// <summary>
    /// Destroys every element and sets last back to first; the storage is kept.
    /// </summary>
    internal static unsafe void EraseAll(NativeOperatorShims.DequeHeader* header)
    {
        DestroyRange(header, (boost.ElementRef*)*(int*)((byte*)header + 12), (boost.ElementRef*)*(int*)((byte*)header + 16));
        *(int*)((byte*)header + 16) = *(int*)((byte*)header + 12);
    }

    // ---- container base ---------------------------------------------------------------------

    /// <summary>
    /// Constructs the empty analog trigger queue in place: the owned auxiliary block at +0 is
    /// allocated through the allocator at +4 and pointed back at the queue, and the three storage
    /// words start at zero.
    /// </summary>
    internal static unsafe void DestroyListSource(NativeOperatorShims.ListSource* source)
    {
        std._Aux_cont* aux = AllocateAuxCount((std.Container2*)((byte*)source + 4), 1u);
        if (aux != null)
        {
            InitAuxContainer(aux, (std._Container_base_aux*)source);
        }
        *(int*)source = (int)aux;
        Reserve(source, 0u);
    }

    /// <summary>
    /// Base destructor shared by the channel vectors: frees the owned auxiliary block at +0
    /// through the allocator at +4. The storage has already been released by the vector itself.
    /// </summary>
    internal static unsafe void DestroyValue(NativeOperatorShims.ChannelListAValue* storage) => DestroyAllocatorHolder((std.AllocatorHolder*)storage);

    internal static unsafe void DestroyValue(NativeOperatorShims.VectorBase2Value* storage) => DestroyAllocatorHolder((std.AllocatorHolder*)storage);

    internal static unsafe void DestroyValue(NativeOperatorShims.ChannelListCValue* storage) => DestroyAllocatorHolder((std.AllocatorHolder*)storage);

    internal static unsafe void DestroyValue(NativeOperatorShims.ListSourceValue* storage) => DestroyAllocatorHolder((std.AllocatorHolder*)storage);

    internal static unsafe void DestroyValue(NativeOperatorShims.DequeHeaderValue* storage) => DestroyAllocatorHolder((std.AllocatorHolder*)storage);

    // ---- shared holders of the configuration --------------------------------------------------

    /// <summary>
    /// Points the scan holder at a freshly allocated scan block, as reset(p) does: a new count
    /// block owning p (use and weak count 1) is built, swapped into the holder, and the holder's
    /// previous count is released.
    /// </summary>
    internal static unsafe void InitScanPtr(boost.SharedAgNode* holder, galsaren.lgr5300.USB1616LGRConfig.DaqScanConfig* scan)
    {
        byte* counted = (byte*)@new(16u);
        *(int*)counted = 0;
        *(int*)(counted + 4) = 1;
        *(int*)(counted + 8) = 1;
        *(int*)(counted + 12) = (int)scan;
        int previousCount = *(int*)((byte*)holder + 4);
        *(int*)holder = (int)scan;
        *(int*)((byte*)holder + 4) = (int)counted;
        SharedCountDestructor((boost.detail.shared_count*)&previousCount);
    }

    /// <summary>
    /// Same reset for the 8-byte event settings block held at +368 of the configuration.
    /// </summary>
    internal static unsafe void InitEventPtr(boost.EventConfigHolder* holder, galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_* eventConfig)
    {
        byte* counted = (byte*)@new(16u);
        *(int*)counted = 0;
        *(int*)(counted + 4) = 1;
        *(int*)(counted + 8) = 1;
        *(int*)(counted + 12) = (int)eventConfig;
        int previousCount = *(int*)((byte*)holder + 4);
        *(int*)holder = (int)eventConfig;
        *(int*)((byte*)holder + 4) = (int)counted;
        SharedCountDestructor((boost.detail.shared_count*)&previousCount);
    }

    /// <summary>
    /// Creates the 48-byte trigger settings block and attaches it to the holder at +384. The
    /// first 24 bytes (flags, mode, sensitivity, range, edge, hysteresis and threshold) start at
    /// zero, which selects an immediate trigger; the analog trigger queue at +24 starts empty.
    /// </summary>
    internal static unsafe void InitTriggerConfig(galsaren.lgr5300.USB1616LGRConfig* config)
    {
        galsaren.lgr5300.USB1616LGRConfig._DAQTRIG_* trigger = (galsaren.lgr5300.USB1616LGRConfig._DAQTRIG_*)@new(48u);
        memset((void*)trigger, 0, 24u);
        ResetTriggerConfig(trigger);
        boost.SharedAhNode* holder = (boost.SharedAhNode*)((byte*)config + 384);
        byte* counted = (byte*)@new(16u);
        *(int*)counted = 0;
        *(int*)(counted + 4) = 1;
        *(int*)(counted + 8) = 1;
        *(int*)(counted + 12) = (int)trigger;
        int previousCount = *(int*)((byte*)holder + 4);
        *(int*)holder = (int)trigger;
        *(int*)((byte*)holder + 4) = (int)counted;
        SharedCountDestructor((boost.detail.shared_count*)&previousCount);
    }

    /// <summary>
    /// Fills the analog trigger queue of the trigger settings with one entry per analog input
    /// channel of the configuration. Each entry is a shared handle to a 24-byte block: channel
    /// index at +0, enabled byte at +4, trigger type at +6, threshold at +8 and hysteresis point at
    /// +16, all starting at zero (disabled, above threshold, 0 V). Anything already in the queue
    /// is released first.
    /// </summary>
    internal static unsafe void InitAiChannelQueue(galsaren.lgr5300.USB1616LGRConfig* config)
    {
        NativeOperatorShims.ListSource* queue = (NativeOperatorShims.ListSource*)((byte*)GetDaqTriggerConfig((boost.SharedAhNode*)((byte*)config + 384)) + 24);
        uint channels = GetElementCount((NativeOperatorShims.ChannelListA*)((byte*)config + 392));
        Clear(queue);
        if (Reserve(queue, channels))
        {
            for (uint channel = 0u; channel < channels; channel++)
            {
                byte* mct = (byte*)@new(24u);
                memset((void*)mct, 0, 24u);
                *(int*)mct = (int)channel;
                byte* counted = (byte*)@new(16u);
                *(int*)counted = 0;
                *(int*)(counted + 4) = 1;
                *(int*)(counted + 8) = 1;
                *(int*)(counted + 12) = (int)mct;
                byte* slot = (byte*)*(int*)((byte*)queue + 16);
                *(int*)slot = (int)mct;
                *(int*)(slot + 4) = (int)counted;
                *(int*)((byte*)queue + 16) = (int)(slot + 8);
            }
        }
    }

    /// <summary>
    /// Number of enabled analog input channels: channels whose settings byte at +32 is nonzero,
    /// counted over the analog channel vector at +392.
    /// </summary>
    internal static unsafe int GetAiCount(galsaren.lgr5300.USB1616LGRConfig* config)
    {
        return CountEnabledChannels((byte*)config + 392);
    }

    /// <summary>
    /// Number of enabled digital input channels in the vector at +416 (enabled byte at +32).
    /// </summary>
    internal static unsafe int GetDiCount(galsaren.lgr5300.USB1616LGRConfig* config)
    {
        return CountEnabledChannels((byte*)config + 416);
    }

    /// <summary>
    /// Number of enabled counter input channels in the vector at +440 (enabled byte at +32).
    /// </summary>
    internal static unsafe int GetCiCount(galsaren.lgr5300.USB1616LGRConfig* config)
    {
        return CountEnabledChannels((byte*)config + 440);
    }

    /// <summary>
    /// Channels in a vector of channel handles (first at +12, last at +16, 8 bytes each) whose
    /// enabled byte at +32 is set.
    /// </summary>
    private static unsafe int CountEnabledChannels(byte* list)
    {
        int count = 0;
        for (byte* element = (byte*)*(int*)(list + 12); element != (byte*)*(int*)(list + 16); element += 8)
        {
            byte* channel = (byte*)*(int*)element;
            if (*(channel + 32) != 0)
            {
                count++;
            }
        }
        return count;
    }

    // ---- variant access ---------------------------------------------------------------------

    /// <summary>
    /// Address of the analog channel handle held by a variant; the same-type visitor returns the
    /// operand itself, taken through a reference wrapper.
    /// </summary>
    internal static unsafe boost.ac* vaj(boost.ac* operand)
    {
        int reference;
        vao((boost.detail.awv*)&reference, operand);
        return van(vap((boost.detail.awv*)&reference), 0);
    }

    internal static unsafe boost.ae* vak(boost.ae* operand)
    {
        int reference;
        vas((boost.detail.awx*)&reference, operand);
        return vaq(vat((boost.detail.awx*)&reference), 0);
    }

    internal static unsafe boost.ad* vam(boost.ad* operand)
    {
        int reference;
        vav((boost.detail.awz*)&reference, operand);
        return vau(vaw((boost.detail.awz*)&reference), 0);
    }

    // ---- old-style serialization counts --------------------------------------------------------

    /// <summary>
    /// Takes one more use reference on the count block at pi: the use count at +4 is raised while
    /// the block's mutex at +12 is held.
    /// </summary>
    internal static unsafe void vbu(int pi)
    {
        int scopedLock;
        ojq((boost.detail.lightweight_mutex.scoped_lock*)&scopedLock, (boost.detail.lightweight_mutex*)(pi + 12));
        *(int*)(pi + 4) = *(int*)(pi + 4) + 1;
        ojr((boost.detail.lightweight_mutex.scoped_lock*)&scopedLock);
    }

    /// <summary>
    /// Takes one more weak reference on the count block at pi: the weak count at +8 is raised
    /// under the same mutex.
    /// </summary>
    internal static unsafe void vbv(int pi)
    {
        int scopedLock;
        ojq((boost.detail.lightweight_mutex.scoped_lock*)&scopedLock, (boost.detail.lightweight_mutex*)(pi + 12));
        *(int*)(pi + 8) = *(int*)(pi + 8) + 1;
        ojr((boost.detail.lightweight_mutex.scoped_lock*)&scopedLock);
    }

    // ---- ordered set (head at +24, size at +28) -----------------------------------------------

    /// <summary>
    /// Set assignment: unless both sides are the same set, every node of the target is freed and
    /// the tree of b is copied in.
    /// </summary>
    internal static unsafe void vcz(std.ax* a, std.ax* b)
    {
        if (a != b)
        {
            veq(a);
            vdo(a, b);
        }
    }

    /// <summary>
    /// Copies the subtree at _Rootnode below _Wherenode and returns the copy's root, or the head
    /// node when the subtree is empty. Each new node takes the value (24 bytes at +16) and the
    /// color of its original; its links start at the head and are then set to the copied
    /// children.
    /// </summary>
    internal static unsafe std.bac._Node* vdo(std.ax* a, std.bac._Node* _Rootnode, std.bac._Node* _Wherenode)
    {
        std.bac._Node* head = *(std.bac._Node**)((byte*)a + 24);
        std.bac._Node* newRoot = head;
        if (0 == *vdw(_Rootnode))
        {
            std.bac._Node* node = vet((std.bak*)((byte*)a + 12), 1u);
            *vdx(node) = head;
            *vdy(node) = _Wherenode;
            *vdz(node) = head;
            memcpy((void*)veo(node), (void*)veo(_Rootnode), 24u);
            *ven(node) = *ven(_Rootnode);
            *vdw(node) = 0;
            if (0 != *vdw(newRoot))
            {
                newRoot = node;
            }
            *vdx(node) = vdo(a, *vdx(_Rootnode), node);
            *vdz(node) = vdo(a, *vdz(_Rootnode), node);
        }
        return newRoot;
    }

    /// <summary>
    /// Allocates the head node of an empty set: its three links are constructed as null, its
    /// color is black (1) and its sentinel flag is cleared here; the caller sets it.
    /// </summary>
    internal static unsafe std.bac._Node* vej(std.ax* a)
    {
        std.bac._Node* node = vet((std.bak*)((byte*)a + 12), 1u);
        std.bac._Node* none = null;
        veu((std.bal*)((byte*)a + 16), vdx(node), &none);
        veu((std.bal*)((byte*)a + 16), vdy(node), &none);
        veu((std.bal*)((byte*)a + 16), vdz(node), &none);
        *ven(node) = 1;
        *vdw(node) = 0;
        return node;
    }

    /// <summary>
    /// Raw storage for _Count 48-byte set nodes.
    /// </summary>
    internal static unsafe std.bac._Node* vft(uint _Count, int unused)
    {
        if (_Count != 0u && uint.MaxValue / _Count < 48u)
        {
            throw new System.OutOfMemoryException();
        }
        return (std.bac._Node*)@new(_Count * 48u);
    }

    /// <summary>
    /// Base destructor of the set: frees the owned auxiliary block at +0 through the allocator at
    /// +4.
    /// </summary>
    internal static unsafe void vds(std.baj* a) => DestroyAllocatorHolder((std.AllocatorHolder*)a);

    // ---- array of 4-byte values (buffer at +0, size at +4, capacity at +8) --------------------

    /// <summary>
    /// Resizes the array to _Count values. Values already present are kept up to the smaller of
    /// the old capacity and _Count; the remaining slots are filled from _Ptr, stepping by _Inc
    /// values, when _Ptr is not null. A count of 0 releases the buffer, and a count equal to the
    /// capacity changes only the size.
    /// </summary>
    internal static unsafe void vdi(std.azj* a, uint _Count, int _Ptr, uint _Inc)
    {
        uint oldSize = *(int*)a == 0 ? 0u : (uint)*(int*)((byte*)a + 8);
        if (_Count == 0u)
        {
            if (0u < oldSize)
            {
                vdj(a, true);
            }
        }
        else if (_Count != oldSize)
        {
            uint* newBuffer = (uint*)@new(_Count * 4u);
            uint kept = _Count < oldSize ? _Count : oldSize;
            uint* oldBuffer = (uint*)*(int*)a;
            for (uint index = 0u; index < kept; index++)
            {
                newBuffer[index] = oldBuffer[index];
            }
            if (_Ptr != 0)
            {
                uint* source = (uint*)_Ptr;
                for (uint index = kept; index < _Count; index++, source += _Inc)
                {
                    newBuffer[index] = *source;
                }
            }
            vdj(a, true);
            *(int*)a = (int)newBuffer;
            *(int*)((byte*)a + 8) = (int)_Count;
        }
        *(int*)((byte*)a + 4) = (int)_Count;
    }

    // ---- system error text --------------------------------------------------------------------

    /// <summary>
    /// Message of a system error. The cached text at +48 is filled from the runtime error message
    /// at +12 the first time it is asked for, and its characters are returned.
    /// </summary>
    internal static unsafe sbyte* ork(boost.system.system_error* a)
    {
        std.al* whatText = (std.al*)((byte*)a + 48);
        if (IsEmptyString((std.ErrorMessageBuffer*)whatText))
        {
            xpm(whatText, (std.al*)((byte*)a + 12));
        }
        return GetCString(whatText);
    }

    // ---- repository and device storage archive entries ---------------------------------------

    /// <summary>
    /// Name-value pairs keep the name at +0 and the object address at +4.
    /// </summary>
    internal static unsafe void pdg(boost.serialization.nm* a, sbyte* name, galsaren.Repository* t)
    {
        *(sbyte**)a = name;
        *(galsaren.Repository**)((byte*)a + 4) = t;
    }

    internal static unsafe void pdh(boost.serialization.nn* a, sbyte* name, galsaren.DeviceStorage* t)
    {
        *(sbyte**)a = name;
        *(galsaren.DeviceStorage**)((byte*)a + 4) = t;
    }

    internal static unsafe void pjg(boost.serialization.oo* a, sbyte* name, galsaren.Location* t)
    {
        *(sbyte**)a = name;
        *(galsaren.Location**)((byte*)a + 4) = t;
    }

    /// <summary>
    /// The Location part of a repository or device storage starts at the object itself, so the
    /// base address is the object address.
    /// </summary>
    internal static unsafe galsaren.Location* pkw(galsaren.Repository* d)
    {
        return (galsaren.Location*)d;
    }

    internal static unsafe galsaren.Location* pky(galsaren.DeviceStorage* d)
    {
        return (galsaren.Location*)d;
    }

    /// <summary>
    /// Deletes a location list the archive created: the nodes and the head are released, then
    /// the list base, then the list's own memory.
    /// </summary>
    internal static unsafe void pli(std.cq* t)
    {
        LocationListTidy(t);
        LocationListValDestroy((std.cu*)t);
        delete((void*)t);
    }
}
