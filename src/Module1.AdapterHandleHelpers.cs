/*
 * Helpers behind the map tree, list, vector and shared-handle code of Module1.DeviceEncoder, the
 * scan-item vector and item list of Module1.DataLogContainers, the PathBuilder serializer glue of
 * Module1.PathBuilderSerialization and the native calls of the channel, event and trigger
 * adapters. Strings use the 28-byte layout: characters in place at offset 4 while the capacity at
 * offset 24 is below 16, otherwise a heap pointer at offset 4; the length is at offset 20. Checked
 * containers keep their aux block pointer at offset 0 and their allocators from offset 4; checked
 * iterators keep the aux block at offset 0 and the position at offset 4. Shared handles hold the
 * object at offset 0 and the count block at offset 4; a count block keeps the use count at offset
 * 4 and the weak count at offset 8. Config blocks use the layout of Module1.AcquisitionConfig:
 * analog channels at 392 and counter channels at 440.
 */
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe partial class Module1
{
    // ---- tree of ints (Module1.DeviceEncoder) -------------------------------------------------

    /// <summary>
    /// Largest element count of the tree: the value allocator at offset 20 hands out 4-byte ints,
    /// so 0xFFFFFFFF / 4.
    /// </summary>
    internal static uint GetMaxAllocationCount(BaseAllocator* a)
    {
        uint count = 1073741823u;
        return 0u < count ? count : 1u;
    }

    /// <summary>
    /// Raw storage for _Count 20-byte tree nodes (links at 0, 4 and 8, value at 12, color and nil
    /// flag at 16 and 17); nothing is constructed.
    /// </summary>
    internal static MapTreeNodeBase._Node* AllocateTreeNodes(uint _Count, MapTreeNodeBase._Node* hint)
    {
        if (_Count != 0u && uint.MaxValue / _Count < 20u)
        {
            throw new System.OutOfMemoryException();
        }
        return (MapTreeNodeBase._Node*)@new(_Count * 20u);
    }

    // ---- list of encoder entries (Module1.DeviceEncoder) --------------------------------------

    /// <summary>
    /// Binds a list iterator: the base is cleared, the node stored at offset 4, and the iterator
    /// then attached to _Plist. A null list is reported after the node is written.
    /// </summary>
    internal static ListIteratorBase* InitListIteratorBase(ListIteratorBase* a, ListNodeBase._Node* _Pnode, ListContainer2* _Plist) => (ListIteratorBase*)tsp((std.z.aa*)a, (std.hw._Node*)_Pnode, (std.z*)_Plist);

    /// <summary>
    /// Two list iterators are equal when they hold the same node. An unbound iterator, or two from
    /// different lists, are reported first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsEqual(ListIteratorBase* a, ListIteratorBase* _Right) => IsEqualTo((MapTree.const_iterator*)a, (MapTree.const_iterator*)_Right);

    /// <summary>
    /// A list node holds the next link at 0, the previous link at 4 and the entry pointer at 8.
    /// </summary>
    internal static galsaren.lgr5300.USB1616LGREncoder._ENTRY_** GetListNodeValue(ListNodeBase._Node* _Pnode)
    {
        return (galsaren.lgr5300.USB1616LGREncoder._ENTRY_**)((byte*)_Pnode + 8);
    }

    /// <summary>
    /// The node's value is a plain entry pointer, which has no destructor, so destroying it leaves
    /// the node as it is; DeallocateListNode frees the memory.
    /// </summary>
    internal static void DestroyListNodeValue(ListNodeBase._Node* _Ptr)
    {
    }

    /// <summary>
    /// A link slot is a plain node pointer, which has no destructor, so nothing is changed.
    /// </summary>
    internal static void DestroyLink(ListLinkAllocator* a, ListNodeBase._Node** _Ptr)
    {
    }

    /// <summary>
    /// Base part of the list destructor: the aux block (pointer at offset 0, allocator at 4) is
    /// released.
    /// </summary>
    internal static void DestroyListValueBase(ListValueBase* a) => DestroyAllocatorHolder((std.AllocatorHolder*)a);

    /// <summary>
    /// Base part of the map destructor: the aux block (pointer at offset 0, allocator at 4) is
    /// released.
    /// </summary>
    internal static void DestroyMapBase(MapBase* a) => DestroyAllocatorHolder((std.AllocatorHolder*)a);

    /// <summary>
    /// Copy-constructs _Count channel variants equal to *_Val into raw 12-byte slots: the which
    /// index at 0 (a backup index -(which) - 1 is stored as the plain index), the handle's object
    /// at 4 and its count at 8, which takes a reference of its own.
    /// </summary>
    internal static void UninitializedFillElements(ElementRef* _Ptr, uint _Count, ElementRef* _Val, NativeAssignOpH* allocator)
    {
        int which = *(int*)_Val;
        for (byte* element = (byte*)_Ptr; _Count != 0u; _Count--, element += 12)
        {
            *(int*)element = which < 0 ? -which - 1 : which;
            *(int*)(element + 4) = *(int*)((byte*)_Val + 4);
            SharedCountCopy((boost.detail.shared_count*)(element + 8), (boost.detail.shared_count*)((byte*)_Val + 8));
        }
    }

    // ---- vector of 16-bit values (Module1.DeviceEncoder) --------------------------------------

    /// <summary>
    /// Raw storage for _Count 16-bit values.
    /// </summary>
    internal static ushort* AllocateElements(NativeAssignOpJ* a, uint _Count)
    {
        if (_Count != 0u && uint.MaxValue / _Count < 2u)
        {
            throw new System.OutOfMemoryException();
        }
        return (ushort*)@new(_Count * 2u);
    }

    /// <summary>
    /// Frees storage from AllocateElements; _Count is not used.
    /// </summary>
    internal static void DeallocateElements(NativeAssignOpJ* a, ushort* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// 16-bit values have no destructor, so destroying [_First, _Last) changes nothing; ClearVector
    /// then frees the storage.
    /// </summary>
    internal static void DestroyRange(VectorContainer* a, ushort* _First, ushort* _Last)
    {
    }

    /// <summary>
    /// Writes _Count copies of *_Val from _Ptr on.
    /// </summary>
    internal static void UninitializedFillUshorts(ushort* _Ptr, uint _Count, ushort* _Val, NativeAssignOpJ* allocator)
    {
        for (; _Count != 0u; _Count--, _Ptr++)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// The 16-bit vector is too long for its allocator.
    /// </summary>
    internal static void ThrowLengthError()
    {
        throw new System.ArgumentOutOfRangeException();
    }

    /// <summary>
    /// Binds a checked iterator of the 16-bit vector. _Ptr must lie between first (offset 12) and
    /// last (offset 16) of the vector, both included; a null vector or a pointer outside is
    /// reported before the iterator is attached.
    /// </summary>
    internal static VectorIterator* InitVectorIterator(VectorIterator* a, ushort* _Ptr, std._Container_base_aux* _Pvector)
    {
        IteratorBaseAuxConstruct((std._Iterator_base_aux*)a);
        if (_Pvector == null || _Ptr < *(ushort**)((byte*)_Pvector + 12) || *(ushort**)((byte*)_Pvector + 16) < _Ptr)
        {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt((std._Iterator_base_aux*)a, _Pvector);
        *(ushort**)((byte*)a + 4) = _Ptr;
        return a;
    }

    /// <summary>
    /// Same binding for the digital channel vector (8-byte handles between offsets 12 and 16).
    /// </summary>
    internal static NativeOperatorShims.VectorIterator2* InitVectorIterator(NativeOperatorShims.VectorIterator2* a, boost.DiChannelHolder* _Ptr, NativeOperatorShims._Container_base_aux* _Pvector)
    {
        IteratorBaseAuxConstruct((std._Iterator_base_aux*)a);
        if (_Pvector == null || (byte*)_Ptr < *(byte**)((byte*)_Pvector + 12) || *(byte**)((byte*)_Pvector + 16) < (byte*)_Ptr)
        {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt((std._Iterator_base_aux*)a, (std._Container_base_aux*)_Pvector);
        *(boost.DiChannelHolder**)((byte*)a + 4) = _Ptr;
        return a;
    }

    // ---- count blocks and owned objects -------------------------------------------------------

    /// <summary>
    /// Frees the count block itself once its weak count is gone.
    /// </summary>
    internal static void DestroyCountedBase(boost.detail.sp_counted_base* counted)
    {
        delete((void*)counted);
    }

    /// <summary>
    /// Adds one use reference to the block, as a copy of a live handle does.
    /// </summary>
    internal static void AddReferenceCopy(boost.detail.sp_counted_base* counted)
    {
        nvu((int)counted);
    }

    /// <summary>
    /// Drops one use reference from the block; the last one releases the owned object.
    /// </summary>
    internal static void ReleaseCountedBase(boost.detail.sp_counted_base* counted)
    {
        nve((int)counted);
    }

    /// <summary>
    /// Points the weak count at r's block, taking a weak reference on it and dropping the one on
    /// the block it held before.
    /// </summary>
    internal static boost.detail.weak_count* ResetWeakCount(boost.detail.weak_count* a, boost.detail.shared_count* r)
    {
        return onh(a, r);
    }

    /// <summary>
    /// Lets the device record its first owner: when its weak self-handle (pointer at 0, weak count
    /// at 4) has expired, it is pointed at py and joins the count of ppx (offset 4).
    /// </summary>
    internal static void AttachDeleter(Deleter* pe, SharedSource* ppx, galsaren.lgr5300.USB1616LGRDevice* py)
    {
        int counted = *(int*)((byte*)pe + 4);
        if (counted == 0 || *(int*)(counted + 4) == 0)
        {
            *(galsaren.lgr5300.USB1616LGRDevice**)pe = py;
            onh((boost.detail.weak_count*)((byte*)pe + 4), (boost.detail.shared_count*)((byte*)ppx + 4));
        }
    }

    /// <summary>
    /// Deletes the device config a count block owns. No destructor of the config class is among
    /// the code, so only its memory is freed.
    /// </summary>
    internal static void DeleteDeviceConfig(galsaren.lgr5300.USB1616LGRDeviceConfig* x)
    {
        delete((void*)x);
    }

    /// <summary>
    /// Deletes the device info a count block owns: its destructor runs, then its memory is freed.
    /// </summary>
    internal static void DeleteDeviceInfo(galsaren.lgr5300.USB1616LGRDeviceInfo* x)
    {
        if (x != null)
        {
            FinalizeDeviceInfo(x);
            delete((void*)x);
        }
    }

    /// <summary>
    /// Deletes the object owned by the count block of ReleaseHolderC, which is the device (the
    /// same block in Module1.LoggerDevice holds a USB1616LGRDevice). No device destructor is among the code,
    /// so only its memory is freed.
    /// </summary>
    internal static void DeleteSharedPtrHolder(SharedPtrHolder* x)
    {
        delete((void*)x);
    }

    /// <summary>
    /// Deleting destructor of the list of Location handles: every node is destroyed and freed,
    /// then the head and the aux block. The list's own memory is freed only when bit 0 of flags is
    /// set. The address is returned either way.
    /// </summary>
    internal static void* DeleteCfWithFlags(CfStringHandle* a, uint flags)
    {
        LocationListTidy((std.cq*)a);
        LocationListValDestroy((std.cu*)a);
        if ((flags & 1u) != 0u)
        {
            delete((void*)a);
        }
        return (void*)a;
    }

    /// <summary>
    /// Deletes the item node a count block owns. No destructor of the node class is among the
    /// code, so only its memory is freed.
    /// </summary>
    internal static void DeleteOwnedXn(void* x)
    {
        delete(x);
    }

    /// <summary>
    /// Deletes the data log a count block owns. No destructor of the data log class is among the
    /// code, so only its memory is freed.
    /// </summary>
    internal static void DeleteOwnedXo(void* x)
    {
        delete(x);
    }

    // ---- strings ------------------------------------------------------------------------------

    /// <summary>
    /// Address of the characters: in place at offset 4 while the capacity at offset 24 is below 16,
    /// otherwise the heap pointer stored at offset 4.
    /// </summary>
    internal static sbyte* GetStringData(ErrorMessageBuffer* str)
    {
        if (16u <= *(uint*)((byte*)str + 24))
        {
            return *(sbyte**)((byte*)str + 4);
        }
        return (sbyte*)((byte*)str + 4);
    }

    internal static uint GetStringLength(ErrorMessageBuffer* str)
    {
        return *(uint*)((byte*)str + 20);
    }

    /// <summary>
    /// Empties the string: length 0 and a terminating zero; the capacity is kept.
    /// </summary>
    internal static void ClearString(ErrorMessageBuffer* str)
    {
        *(uint*)((byte*)str + 20) = 0u;
        *GetStringData(str) = 0;
    }

    /// <summary>
    /// Copies the text of source into str: std::string assignment, which xpm does for the same
    /// 28-byte layout. Assigning a string to itself changes nothing.
    /// </summary>
    internal static void AssignString(ErrorMessageBuffer* str, ErrorMessageBuffer* source)
    {
        xpm((std.al*)str, (std.al*)source);
    }

    /// <summary>
    /// The path text is the wide string at offset 0 of the path: characters in place at offset 4
    /// while the capacity at offset 24 is below 8, otherwise the heap pointer stored at offset 4.
    /// </summary>
    internal static char* GetPathString(boost.filesystem3.FilePath* path)
    {
        if (8u <= *(uint*)((byte*)path + 24))
        {
            return *(char**)((byte*)path + 4);
        }
        return (char*)((byte*)path + 4);
    }

    // ---- scan-item vector (Module1.DataLogContainers) -----------------------------------------

    /// <summary>
    /// Raw storage for count 136-byte scan items; nothing is constructed.
    /// </summary>
    internal static galsaren.lgr5300._SCAN_ITEM_* AllocateScanItems(uint count, galsaren.lgr5300._SCAN_ITEM_* hint)
    {
        if (count != 0u && uint.MaxValue / count < 136u)
        {
            throw new System.OutOfMemoryException();
        }
        return (galsaren.lgr5300._SCAN_ITEM_*)@new(count * 136u);
    }

    /// <summary>
    /// The scan-item vector is too long for its allocator.
    /// </summary>
    internal static void ThrowVectorTooLong()
    {
        throw new System.ArgumentOutOfRangeException();
    }

    /// <summary>
    /// Removes every element: [first, last) is destroyed and last set back to first. The storage
    /// is kept.
    /// </summary>
    internal static void ClearVector(std.VectorBase* a)
    {
        galsaren.lgr5300._SCAN_ITEM_** first = (galsaren.lgr5300._SCAN_ITEM_**)((byte*)a + 12);
        galsaren.lgr5300._SCAN_ITEM_** last = (galsaren.lgr5300._SCAN_ITEM_**)((byte*)a + 16);
        DestroyRange(a, *first, *last);
        *last = *first;
    }

    /// <summary>
    /// Assigns the items of [first, last) over the live items from destination on and returns the
    /// end of the written range.
    /// </summary>
    internal static galsaren.lgr5300._SCAN_ITEM_* CopyScanItems(galsaren.lgr5300._SCAN_ITEM_* first, galsaren.lgr5300._SCAN_ITEM_* last, galsaren.lgr5300._SCAN_ITEM_* destination)
    {
        return CopyRangeElements(first, last, destination, new std.forward_iterator_tag(), new std._Nonscalar_ptr_iterator_tag(), new std._Range_checked_iterator_tag());
    }

    /// <summary>
    /// Builds a copy of value in the raw slot ptr: the same fields CopyElement assigns, with the
    /// three strings at 48, 76 and 104 first built empty.
    /// </summary>
    internal static void ConstructScanItem(galsaren.lgr5300._SCAN_ITEM_* ptr, galsaren.lgr5300._SCAN_ITEM_* value)
    {
        byte* to = (byte*)ptr;
        byte* from = (byte*)value;
        *(ushort*)to = *(ushort*)from;
        *(ushort*)(to + 2) = *(ushort*)(from + 2);
        *(ushort*)(to + 4) = *(ushort*)(from + 4);
        *(int*)(to + 8) = *(int*)(from + 8);
        *(double*)(to + 16) = *(double*)(from + 16);
        *(double*)(to + 24) = *(double*)(from + 24);
        *(double*)(to + 32) = *(double*)(from + 32);
        *(double*)(to + 40) = *(double*)(from + 40);
        xqf((std.al*)(to + 48));
        AssignString((ErrorMessageBuffer*)(to + 48), (ErrorMessageBuffer*)(from + 48));
        xqf((std.al*)(to + 76));
        AssignString((ErrorMessageBuffer*)(to + 76), (ErrorMessageBuffer*)(from + 76));
        xqf((std.al*)(to + 104));
        AssignString((ErrorMessageBuffer*)(to + 104), (ErrorMessageBuffer*)(from + 104));
    }

    /// <summary>
    /// Destroys the scan item: its strings at 104, 76 and 48 release their buffers.
    /// </summary>
    internal static void DestructScanItem(galsaren.lgr5300._SCAN_ITEM_* item)
    {
        lbq((ErrorMessageBuffer*)((byte*)item + 104));
        lbq((ErrorMessageBuffer*)((byte*)item + 76));
        lbq((ErrorMessageBuffer*)((byte*)item + 48));
    }

    /// <summary>
    /// Base part of the vector destructor: the aux block (pointer at offset 0, allocator at 4) is
    /// released.
    /// </summary>
    internal static void ClearViewBase(VectorViewBase* a) => DestroyAllocatorHolder((std.AllocatorHolder*)a);

    /// <summary>
    /// Base part of the tree destructor: the aux block (pointer at offset 0, allocator at 4) is
    /// released.
    /// </summary>
    internal static void ClearTreeHeader(TreeHeader* a) => DestroyAllocatorHolder((std.AllocatorHolder*)a);

    // ---- list of item handles (Module1.DataLogContainers) -------------------------------------

    /// <summary>
    /// Item list nodes hold the next link at 0, the previous link at 4 and the item handle at 8.
    /// </summary>
    internal static NodeList._Node** GetNextLink(NodeList._Node* node)
    {
        return (NodeList._Node**)node;
    }

    internal static NodeList._Node** GetPrevLink(NodeList._Node* node)
    {
        return (NodeList._Node**)((byte*)node + 4);
    }

    internal static NativeItemHandle* GetNodeValuePointer(NodeList._Node* node)
    {
        return (NativeItemHandle*)((byte*)node + 8);
    }

    /// <summary>
    /// Raw storage for count 16-byte item list nodes.
    /// </summary>
    internal static NodeList._Node* AllocateNodeArray(uint count, NodeList._Node* hint)
    {
        if (count != 0u && uint.MaxValue / count < 16u)
        {
            throw new System.OutOfMemoryException();
        }
        return (NodeList._Node*)@new(count * 16u);
    }

    /// <summary>
    /// Frees node memory; count is not used. The value is destroyed separately by
    /// DeallocateNode.
    /// </summary>
    internal static void FreeNode(NodeAllocator4* a, NodeList._Node* node, uint count)
    {
        delete((void*)node);
    }

    /// <summary>
    /// A link slot is a plain node pointer, which has no destructor, so nothing is changed.
    /// </summary>
    internal static void ReleaseNodeSlotAlloc(IteratorAllocator* a, NodeList._Node** slot)
    {
    }

    /// <summary>
    /// Binds an item list iterator: the base is cleared, the node stored at offset 4, and the
    /// iterator then attached to list. A null list is reported after the node is written.
    /// </summary>
    internal static ListContainer.ListIteratorBase* InitIteratorNode(ListContainer.ListIteratorBase* a, NodeList._Node* node, ListContainer* list)
    {
        IteratorBaseAuxConstruct((std._Iterator_base_aux*)a);
        *(NodeList._Node**)((byte*)a + 4) = node;
        if (list == null)
        {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt((std._Iterator_base_aux*)a, (std._Container_base_aux*)list);
        return a;
    }

    internal static ListContainer.ListIterator* InitIteratorWithList(ListContainer.ListIterator* a, NodeList._Node* node, ListContainer* list)
    {
        InitIteratorNode((ListContainer.ListIteratorBase*)a, node, list);
        return a;
    }

    // ---- adapters -----------------------------------------------------------------------------

    /// <summary>
    /// The analog channel vector of the config (8-byte handles), kept at offset 392.
    /// </summary>
    internal static ChannelListA* GetAichanList(galsaren.lgr5300.USB1616LGRConfig* config)
    {
        return (ChannelListA*)((byte*)config + 392);
    }

    /// <summary>
    /// The counter channel vector of the config (8-byte handles), kept at offset 440.
    /// </summary>
    internal static NativeOperatorShims.ChannelListC* GetCichanList(galsaren.lgr5300.USB1616LGRConfig* config)
    {
        return (NativeOperatorShims.ChannelListC*)((byte*)config + 440);
    }

    /// <summary>
    /// True when the counter handle holds no channel.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CounterHandleIsEmpty(boost.CounterHandle* handle)
    {
        return *(int*)handle == 0;
    }

    /// <summary>
    /// The trigger settings the handle points at (enabled at 4, type at 6, threshold at 8 and the
    /// hysteresis point at 16).
    /// </summary>
    internal static galsaren.lgr5300.USB1616LGRConfig.MctConfig* GetMctData(MctHandle* handle)
    {
        return *(galsaren.lgr5300.USB1616LGRConfig.MctConfig**)handle;
    }

    /// <summary>
    /// The same stored pointer, read to test whether the handle holds any settings.
    /// </summary>
    internal static galsaren.lgr5300.USB1616LGRConfig.MctConfig* GetMctWidget(MctHandle* handle)
    {
        return *(galsaren.lgr5300.USB1616LGRConfig.MctConfig**)handle;
    }

    /// <summary>
    /// Empties the handle: pointer and count are zeroed first, then the reference it held is
    /// dropped. A later release of the handle therefore has nothing left to drop.
    /// </summary>
    internal static void CloseMctHandle(MctHandle* handle)
    {
        int counted = *(int*)((byte*)handle + 4);
        *(int*)handle = 0;
        *(int*)((byte*)handle + 4) = 0;
        SharedCountDestructor((boost.detail.shared_count*)&counted);
    }

    /// <summary>
    /// Empties the event settings handle the same way as CloseMctHandle.
    /// </summary>
    internal static void ReleaseEventConfig(EventConfigHolder* holder) => CloseMctHandle((MctHandle*)holder);

    /// <summary>
    /// Empties the configuration handle the same way as CloseMctHandle.
    /// </summary>
    internal static void ReleaseConfiguration(boost.configuration_p* handle) => CloseMctHandle((MctHandle*)handle);

    /// <summary>
    /// Deleting destructor of a configuration handle: the count at offset 4 is released, and the
    /// handle's own memory is freed only when bit 0 of flags is set.
    /// </summary>
    internal static void* DeleteConfiguration(boost.configuration_p* handle, uint flags)
    {
        SharedCountDestructor((boost.detail.shared_count*)((byte*)handle + 4));
        if ((flags & 1u) != 0u)
        {
            delete((void*)handle);
        }
        return (void*)handle;
    }

    /// <summary>
    /// Empties the item handle the same way as CloseMctHandle.
    /// </summary>
    internal static void ResetItemHandle(NativeItemHandle* handle) => CloseMctHandle((MctHandle*)handle);

    /// <summary>
    /// Empties the location handle the same way as CloseMctHandle.
    /// </summary>
    internal static void DestroyLocation(NativeLocationHandle* handle) => CloseMctHandle((MctHandle*)handle);

    /// <summary>
    /// Deleting destructor of a location handle, the one ptn gives for the same handle type.
    /// </summary>
    internal static void* ReleaseAndDeleteLocation(NativeLocationHandle* handle, uint flags)
    {
        return ptn((boost.w*)handle, flags);
    }

    // ---- PathBuilder and Location serializer glue (Module1.PathBuilderSerialization) ----------

    private static boost.serialization.wi* ebz;
    private static boost.archive.detail.wo* ebm;
    private static boost.archive.detail.wq* ebj;
    private static boost.archive.detail.xa* eas;
    private static boost.archive.detail.xc* eap;

    private static boost.serialization.wi* qnxInstance;
    private static boost.archive.detail.wo* qoyInstance;
    private static boost.archive.detail.wq* qpjInstance;
    private static boost.archive.detail.xa* qrlInstance;
    private static boost.archive.detail.xc* qryInstance;

    /// <summary>
    /// Type information of PathBuilder, created zeroed on first use and kept for the process.
    /// </summary>
    internal static boost.serialization.wi* qnx() => SingletonInstance(ref qnxInstance);

    /// <summary>
    /// Pointer saver of PathBuilder, created zeroed on first use.
    /// </summary>
    internal static boost.archive.detail.wo* qoy() => SingletonInstance(ref qoyInstance);

    /// <summary>
    /// Object saver of PathBuilder, created zeroed on first use.
    /// </summary>
    internal static boost.archive.detail.wq* qpj() => SingletonInstance(ref qpjInstance);

    /// <summary>
    /// Pointer loader of PathBuilder, created zeroed on first use.
    /// </summary>
    internal static boost.archive.detail.xa* qrl() => SingletonInstance(ref qrlInstance);

    /// <summary>
    /// Object loader of PathBuilder, created zeroed on first use.
    /// </summary>
    internal static boost.archive.detail.xc* qry() => SingletonInstance(ref qryInstance);

    /// <summary>
    /// Registers PathBuilder pointers with the saving archive and gives their pointer saver.
    /// </summary>
    internal static boost.archive.detail.basic_pointer_oserializer* qpt(boost.archive.detail.ga* a, int unused)
    {
        return (boost.archive.detail.basic_pointer_oserializer*)qow();
    }

    /// <summary>
    /// Registers PathBuilder pointers with the loading archive and gives their pointer loader.
    /// </summary>
    internal static boost.archive.detail.basic_pointer_iserializer* qrh(boost.archive.detail.gb* a, int unused)
    {
        return (boost.archive.detail.basic_pointer_iserializer*)qrj();
    }

    /// <summary>
    /// Name-value pair for a PathBuilder pointer slot: the name at 0 and the slot address at 4.
    /// </summary>
    internal static void qnp(boost.serialization.wd* a, sbyte* name, galsaren.PathBuilder** t)
    {
        qnw((std.wk*)a, &name, &t);
    }

    /// <summary>
    /// Name-value pair for a PathBuilder: the name at 0 and the object address at 4.
    /// </summary>
    internal static void qql(boost.serialization.wt* a, sbyte* name, galsaren.PathBuilder* t)
    {
        qqr((std.wv*)a, &name, &t);
    }

    /// <summary>
    /// Name-value pair for a bool: the name at 0 and the bool address at 4.
    /// </summary>
    internal static void qsp(boost.serialization.xf* a, sbyte* name, bool* t)
    {
        qsw((std.xi*)a, &name, &t);
    }

    /// <summary>
    /// Writes a bool as the digit 1 or 0 through the text primitive.
    /// </summary>
    internal static void qty(boost.archive.hd* a, [MarshalAs(UnmanagedType.U1)] bool t)
    {
        int value = t ? 1 : 0;
        oen(a, &value);
    }

    /// <summary>
    /// Reads a bool written as a digit through the text primitive; any value other than 0 is true.
    /// </summary>
    internal static void qui(boost.archive.hg* a, bool* t)
    {
        int value = 0;
        oeq(a, &value);
        *t = value != 0;
    }

    /// <summary>
    /// Use count of a count block, kept at offset 4.
    /// </summary>
    internal static int qul(int counted)
    {
        return *(int*)(counted + 4);
    }

    /// <summary>
    /// Builds an empty Location in place for the loader: all 112 bytes zero, with empty name,
    /// path and description strings at 12, 40 and 68 and an empty PathBuilder handle at 104.
    /// </summary>
    internal static void qog(galsaren.Location* t)
    {
        byte* p = (byte*)t;
        memset(p, 0, 112u);
        xqf((std.al*)(p + 12));
        xqf((std.al*)(p + 40));
        xqf((std.al*)(p + 68));
    }

    /// <summary>
    /// PathBuilder destructor: the scratch string at 56 and the base names at 28 and 0 release
    /// their buffers.
    /// </summary>
    internal static void uqt(galsaren.PathBuilder* p)
    {
        lbq((ErrorMessageBuffer*)((byte*)p + 56));
        lbq((ErrorMessageBuffer*)((byte*)p + 28));
        lbq((ErrorMessageBuffer*)p);
    }
}
