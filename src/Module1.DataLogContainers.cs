/*
 * Low-level helpers that treat native objects as raw memory at fixed offsets. They cover a vector
 * of 136-byte scan items, with its allocator at +8 and its begin, end and end-of-storage pointers
 * at +12, +16 and +20. They also cover shared and weak handles, which keep the object pointer at
 * +0 and the reference count at +4, and a node list whose head sentinel is at +20 with its size at
 * +24. Vector assignment, allocation and teardown run through AssignVector, AllocateVector and
 * ReleaseVectorStorage, which call CopyElement or DestroyElementAt on each item. Iterator helpers
 * check that an iterator is attached to a container, stays within its range and is not stepped
 * past the sentinel; otherwise they call _invalid_parameter_noinfo. The other members read or
 * write data-log and location fields at fixed offsets, compare paths, and hold serialization
 * version and size values as plain integers.
 */
using galsaren;
using galsaren.lgr5300;
using boost;
using boost.detail;
using boost.filesystem3;
using std;

internal partial class Module1
{
    /// <summary>
    /// Compares the two versions as 16-bit unsigned values read from their first two bytes.
    /// </summary>
    internal static unsafe bool LibraryVersionLessThan(boost.archive.library_version_type* a, boost.archive.library_version_type* rhs)
    {
        return *(ushort*)a < *(ushort*)rhs;
    }

    /// <summary>
    /// Zeroes the 32-bit count in place and returns the same pointer, so calls can be chained.
    /// </summary>
    internal static unsafe boost.serialization.collection_size_type* ResetCollectionSize(boost.serialization.collection_size_type* a)
    {
        *(uint*)a = 0u;
        return a;
    }

    internal static unsafe uint GetItemVersion(boost.serialization.item_version_type* a)
    {
        return *(uint*)a;
    }

    internal static unsafe uint* CollectionSizeAsUIntPointer(boost.serialization.collection_size_type* a)
    {
        return (uint*)a;
    }

    internal static unsafe boost.serialization.item_version_type* SetItemVersion(boost.serialization.item_version_type* a, uint value)
    {
        *(uint*)a = value;
        return a;
    }

    /// <summary>
    /// Copies the 32-bit value that value points to into a, then returns a.
    /// </summary>
    internal static unsafe boost.serialization.collection_size_type* CopyCollectionSize(boost.serialization.collection_size_type* a, uint* value)
    {
        *(uint*)a = *value;
        return a;
    }

    /// <summary>
    /// The address check makes swapping a byte with itself a no-op.
    /// </summary>
    internal static unsafe void SwapBytes(sbyte* left, sbyte* right)
    {
        if (left != right)
        {
            sbyte temp = *left;
            *left = *right;
            *right = temp;
        }
    }

    internal static unsafe uint* VersionAsUIntPointer(boost.serialization.version_type* a)
    {
        return (uint*)a;
    }

    internal static unsafe boost.serialization.version_type* SetVersion(boost.serialization.version_type* a, uint value)
    {
        *(uint*)a = value;
        return a;
    }

    internal static unsafe uint* ArchiveVersionAsUIntPointer(boost.archive.version_type* a)
    {
        return (uint*)a;
    }

    internal static unsafe void ConstructNoncopyable(boost.noncopyable_.noncopyable* a)
    {
    }

    internal static unsafe boost.noncopyable_.noncopyable* NoncopyableIdentity(boost.noncopyable_.noncopyable* a)
    {
        return a;
    }

    internal static unsafe boost.archive.version_type* CopyArchiveVersion(boost.archive.version_type* a, uint* value)
    {
        *(uint*)a = *value;
        return a;
    }

    /// <summary>
    /// Each Release helper destroys only the reference count stored 4 bytes in, which gives up this
    /// handle's share; the object pointer at +0 is left as it is.
    /// </summary>
    internal static unsafe void ReleaseAjShared(SharedPointerBase* a)
    {
        SharedCountDestructor((shared_count*)((byte*)a + 4));
    }

    internal static unsafe void ReleaseWpShared(WeakPtrWp* a)
    {
        SharedCountDestructor((shared_count*)((byte*)a + 4));
    }

    internal static unsafe void ReleaseAiShared(NullCheck* a)
    {
        SharedCountDestructor((shared_count*)((byte*)a + 4));
    }

    internal static unsafe void ReleaseWqShared(WeakRepoPtr* a)
    {
        SharedCountDestructor((shared_count*)((byte*)a + 4));
    }

    /// <summary>
    /// True when the first 32 bits of the holder are zero.
    /// </summary>
    internal static unsafe bool IsZeroValue(ConfigHolder* a)
    {
        return *(int*)a == 0;
    }

    /// <summary>
    /// Copy-assigns right's scan items into a, reusing a's storage where it can. There are four
    /// cases, chosen by right's count. Zero clears a. A count no larger than a's size overwrites
    /// items and destroys the surplus tail. A count no larger than a's capacity overwrites the
    /// existing items and copy-constructs the rest. Any larger count frees a's block and allocates
    /// room for exactly that many.
    /// </summary>
    internal static unsafe VectorBase* AssignVector(VectorBase* a, VectorBase* right)
    {
        // Assigning a vector to itself leaves it unchanged.
        if (a != right)
        {
            _SCAN_ITEM_** first = (_SCAN_ITEM_**)((byte*)a + 12);
            _SCAN_ITEM_** last = (_SCAN_ITEM_**)((byte*)a + 16);
            _SCAN_ITEM_** end = (_SCAN_ITEM_**)((byte*)a + 20);
            _SCAN_ITEM_* rightFirst = *(_SCAN_ITEM_**)((byte*)right + 12);
            _SCAN_ITEM_* rightLast = *(_SCAN_ITEM_**)((byte*)right + 16);
            uint count = GetVectorSize(right);

            if (count == 0u)
            {
                ClearVector(a);
            }
            else if (count <= GetVectorSize(a))
            {
                // Example: a holds 3 items and right holds 2. Right's 2 items are assigned over
                // a's first two, and newLast then points at a's third item, which is destroyed.
                // Last becomes first plus 272 bytes.
                _SCAN_ITEM_* newLast = CopyScanItems(rightFirst, rightLast, *first);
                DestroyRange(a, newLast, *last);
                *last = (_SCAN_ITEM_*)((byte*)*first + count * 136u);
            }
            else if (count <= GetVectorCapacity(a))
            {
                // middle marks the first source item with no constructed slot in a. Right's first
                // GetVectorSize(a) items are assigned over a's items, and the rest are
                // copy-constructed after a's old last.
                _SCAN_ITEM_* middle = (_SCAN_ITEM_*)((byte*)rightFirst + GetVectorSize(a) * 136u);
                CopyScanItems(rightFirst, middle, *first);
                *last = InsertElements(a, middle, rightLast, *last);
            }
            else
            {
                // A vector that never allocated has a null first pointer, so it has nothing to
                // destroy or free.
                if (*first != null)
                {
                    DestroyRange(a, *first, *last);
                    DeallocateBlock((VectorAllocator*)((byte*)a + 8), *first, (uint)(((byte*)*end - (byte*)*first) / 136));
                }
                // count is nonzero here because it exceeds the capacity. AllocateVector therefore
                // either allocates count slots or, above GetVectorMaxCount, calls
                // ThrowVectorTooLong.
                if (AllocateVector(a, count))
                {
                    *last = InsertElements(a, rightFirst, rightLast, *first);
                }
            }
        }
        // Returns a, so assignments can be chained.
        return a;
    }

    /// <summary>
    /// The vector is empty when the begin and end pointers coincide, including when both are null.
    /// </summary>
    internal static unsafe bool IsVectorEmpty(VectorBase* a)
    {
        return GetVectorSize(a) == 0u;
    }

    /// <summary>
    /// Nulls the object pointer and clears the count at +4 through ClearSharedCount, which leaves
    /// an empty handle.
    /// </summary>
    internal static unsafe NullCheck* ResetSharedPtr(NullCheck* a)
    {
        *(void**)a = null;
        ClearSharedCount((shared_count*)((byte*)a + 4));
        return a;
    }

    internal static unsafe USB1616LGRConfig* GetSharedConfig(NullCheck* a)
    {
        return *(USB1616LGRConfig**)a;
    }

    internal static unsafe WeakRepoPtr* ResetWeakRepository(WeakRepoPtr* a)
    {
        *(void**)a = null;
        ClearSharedCount((shared_count*)((byte*)a + 4));
        return a;
    }

    internal static unsafe Repository* GetRepository(WeakRepoPtr* a)
    {
        return *(Repository**)a;
    }

    internal static unsafe void ForwardClearView(VectorView* a)
    {
        ClearViewBase((VectorViewBase*)a);
    }

    /// <summary>
    /// Copies the object pointer, then the count through SharedCountCopy, so that both handles
    /// refer to the same object and count.
    /// </summary>
    internal static unsafe NullCheck* AssignSharedPtr(NullCheck* a, NullCheck* source)
    {
        *(void**)a = *(void**)source;
        SharedCountCopy((shared_count*)((byte*)a + 4), (shared_count*)((byte*)source + 4));
        return a;
    }

    internal static unsafe WeakRepoPtr* AssignWeakRepository(WeakRepoPtr* a, WeakRepoPtr* source)
    {
        *(void**)a = *(void**)source;
        SharedCountCopy((shared_count*)((byte*)a + 4), (shared_count*)((byte*)source + 4));
        return a;
    }

    /// <summary>
    /// Capacity is the span from first (+12) to end of storage (+20) in 136-byte items. A vector
    /// with a null first pointer reports 0.
    /// </summary>
    internal static unsafe uint GetVectorCapacity(VectorBase* a)
    {
        int first = *(int*)((byte*)a + 12);
        if (first == 0)
        {
            return 0u;
        }
        return (uint)((*(int*)((byte*)a + 20) - first) / 136);
    }

    /// <summary>
    /// Size is the span from first (+12) to last (+16) divided by the 136-byte item size. For
    /// example, a 408-byte span gives 3, and two null pointers give 0.
    /// </summary>
    internal static unsafe uint GetVectorSize(VectorBase* a)
    {
        return (uint)((*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12)) / 136);
    }

    /// <summary>
    /// All three pointers are reset first. A capacity of 0 therefore leaves the vector empty and
    /// returns false. Otherwise storage for capacity items is allocated; last starts equal to first
    /// because no item exists yet, and end lies capacity × 136 bytes past first.
    /// </summary>
    internal static unsafe bool AllocateVector(VectorBase* a, uint capacity)
    {
        _SCAN_ITEM_** first = (_SCAN_ITEM_**)((byte*)a + 12);
        _SCAN_ITEM_** last = (_SCAN_ITEM_**)((byte*)a + 16);
        _SCAN_ITEM_** end = (_SCAN_ITEM_**)((byte*)a + 20);
        *first = null;
        *last = null;
        *end = null;

        if (capacity == 0u)
        {
            return false;
        }

        // Requests above MaxAllocatableCount go to ThrowVectorTooLong instead of allocating.
        if (GetVectorMaxCount(a) < capacity)
        {
            ThrowVectorTooLong();
        }
        else
        {
            *first = AllocateBlock((VectorAllocator*)((byte*)a + 8), capacity);
            *last = *first;
            *end = (_SCAN_ITEM_*)((byte*)*first + capacity * 136u);
        }
        return true;
    }

    internal static unsafe void DestroyRange(VectorBase* a, _SCAN_ITEM_* first, _SCAN_ITEM_* last)
    {
        // The tag selects the overload that destroys items one at a time.
        DestroyElements(first, last, (VectorAllocator*)((byte*)a + 8), NonscalarPtrTag(&first, &last));
    }

    /// <summary>
    /// Leaves all three pointers null whether or not storage existed, so the vector reads as empty
    /// with capacity 0 afterwards.
    /// </summary>
    internal static unsafe void ReleaseVectorStorage(VectorBase* a)
    {
        _SCAN_ITEM_** first = (_SCAN_ITEM_**)((byte*)a + 12);
        _SCAN_ITEM_** last = (_SCAN_ITEM_**)((byte*)a + 16);
        _SCAN_ITEM_** end = (_SCAN_ITEM_**)((byte*)a + 20);

        if (*first != null)
        {
            DestroyRange(a, *first, *last);
            DeallocateBlock((VectorAllocator*)((byte*)a + 8), *first, (uint)(((byte*)*end - (byte*)*first) / 136));
        }
        *first = null;
        *last = null;
        *end = null;
    }

    internal static unsafe VectorAllocator* CopyAllocator(VectorAllocator* a)
    {
        return a;
    }

    internal static unsafe VectorAllocator* AssignAllocator(VectorAllocator* a, VectorAllocator* source)
    {
        return a;
    }

    /// <summary>
    /// count and the allocator are not used; the whole block goes back through OperatorDelete.
    /// </summary>
    internal static unsafe void DeallocateBlock(VectorAllocator* a, _SCAN_ITEM_* ptr, uint count)
    {
        OperatorDelete((void*)ptr);
    }

    /// <summary>
    /// Swaps both halves, pointer and count, so each handle keeps a matching pair.
    /// </summary>
    internal static unsafe void SwapSharedPtr(NullCheck* a, NullCheck* other)
    {
        SwapConfigPointers((USB1616LGRConfig**)a, (USB1616LGRConfig**)other);
        SwapSharedCounts((shared_count*)((byte*)a + 4), (shared_count*)((byte*)other + 4));
    }

    internal static unsafe void NoOpWeakRepoSlots(WeakRepoPtr*** a)
    {
    }

    internal static unsafe void SwapWeakRepository(WeakRepoPtr* a, WeakRepoPtr* other)
    {
        SwapRepositoryPointers((Repository**)a, (Repository**)other);
        SwapSharedCounts((shared_count*)((byte*)a + 4), (shared_count*)((byte*)other + 4));
    }

    internal static unsafe uint GetVectorMaxCount(VectorBase* a)
    {
        return MaxAllocatableCount((VectorAllocator*)((byte*)a + 8));
    }

    internal static unsafe _SCAN_ITEM_* AllocateBlock(VectorAllocator* a, uint count)
    {
        return AllocateScanItems(count, null);
    }

    internal static unsafe uint MaxAllocatableCount(VectorAllocator* a)
    {
        // A fixed upper bound; the ternary never picks 1 because the constant is nonzero.
        uint count = 31580641u;
        return 0u < count ? count : 1u;
    }

    internal static unsafe bool IteratorNotEqual(VectorIterator* a, VectorIterator* right)
    {
        return !IteratorEqual(a, right);
    }

    /// <summary>
    /// Comparing iterators that are detached, or that belong to different containers, is reported
    /// through _invalid_parameter_noinfo. After that check, the element pointers at +4 decide
    /// equality.
    /// </summary>
    internal static unsafe bool IteratorEqual(VectorIterator* a, VectorIterator* right)
    {
        if (!IteratorHasContainer((_Iterator_base_aux*)a) || !IteratorSameContainer((_Iterator_base_aux*)a, (_Iterator_base_aux*)right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)a + 4) == *(int*)((byte*)right + 4);
    }

    internal static unsafe _SCAN_ITEM_* InsertElements(VectorBase* a, _SCAN_ITEM_* first, _SCAN_ITEM_* last, _SCAN_ITEM_* ptr)
    {
        // Copy-constructs [first, last) into raw slots starting at ptr. It returns the position
        // after the last item built, which callers store as the new last.
        return UninitializedCopy(first, last, ptr, (VectorAllocator*)((byte*)a + 8));
    }

    internal static unsafe void SwapConfigPointers(USB1616LGRConfig** left, USB1616LGRConfig** right)
    {
        if (left != right)
        {
            USB1616LGRConfig* temp = *left;
            *left = *right;
            *right = temp;
        }
    }

    internal static unsafe void SwapRepositoryPointers(Repository** left, Repository** right)
    {
        if (left != right)
        {
            Repository* temp = *left;
            *left = *right;
            *right = temp;
        }
    }

    internal static unsafe Container2* ConstructFromAllocator(Container2* a, VectorAllocator* allocator)
    {
        return a;
    }

    internal static unsafe _SCAN_ITEM_* ReadIterator(_SCAN_ITEM_** it)
    {
        return ReadCheckedIterator(it, new _Unchanged_checked_iterator_base_type_tag());
    }

    internal static unsafe random_access_iterator_tag* SelectRandomAccessTag(random_access_iterator_tag* a, _SCAN_ITEM_** first, _SCAN_ITEM_** last)
    {
        return a;
    }

    internal static unsafe _Nonscalar_ptr_iterator_tag NonscalarPtrTag(_SCAN_ITEM_** first, _SCAN_ITEM_** last)
    {
        return new _Nonscalar_ptr_iterator_tag();
    }

    internal static unsafe void DestroyElements(_SCAN_ITEM_* first, _SCAN_ITEM_* last, VectorAllocator* allocator, _Nonscalar_ptr_iterator_tag tag)
    {
        // Steps by the 136-byte item size and destroys each item without freeing it, since the
        // block is freed separately.
        for (; first != last; first = (_SCAN_ITEM_*)((byte*)first + 136))
        {
            DestroyElement(allocator, first);
        }
    }

    internal static unsafe void DestroyElement(VectorAllocator* a, _SCAN_ITEM_* ptr)
    {
        DestroyElementAt(ptr);
    }

    internal static unsafe _SCAN_ITEM_* ReadCheckedIterator(_SCAN_ITEM_** it, _Unchanged_checked_iterator_base_type_tag tag)
    {
        return *it;
    }

    internal static unsafe _SCAN_ITEM_* CopyRangeElements(_SCAN_ITEM_* first, _SCAN_ITEM_* last, _SCAN_ITEM_* destination, forward_iterator_tag iteratorTag, _Nonscalar_ptr_iterator_tag pointerTag, _Range_checked_iterator_tag checkedTag)
    {
        // Returns destination advanced past the last item written. For example, copying 2 items to
        // a slot at address D returns D + 272.
        for (; first != last; destination = (_SCAN_ITEM_*)((byte*)destination + 136), first = (_SCAN_ITEM_*)((byte*)first + 136))
        {
            CopyElement(destination, first);
        }
        return destination;
    }

    internal static unsafe void DestroyElementAt(_SCAN_ITEM_* ptr)
    {
        DestroyAndFree(ptr, 0u);
    }

    /// <summary>
    /// Assigns member by member onto an already constructed item. It copies the three 16-bit fields
    /// at +0 to +4, the int at +8, the four doubles at +16 to +40, and, through AssignString, the
    /// three strings at +48, +76 and +104.
    /// </summary>
    internal static unsafe _SCAN_ITEM_* CopyElement(_SCAN_ITEM_* destination, _SCAN_ITEM_* source)
    {
        byte* to = (byte*)destination;
        byte* from = (byte*)source;
        for (uint i = 0u; i < 2u; i++)
        {
            *(ushort*)(to + i * 2u) = *(ushort*)(from + i * 2u);
        }
        *(ushort*)(to + 4) = *(ushort*)(from + 4);
        *(int*)(to + 8) = *(int*)(from + 8);
        *(double*)(to + 16) = *(double*)(from + 16);
        *(double*)(to + 24) = *(double*)(from + 24);
        *(double*)(to + 32) = *(double*)(from + 32);
        *(double*)(to + 40) = *(double*)(from + 40);
        AssignString((ErrorMessageBuffer*)(to + 48), (ErrorMessageBuffer*)(from + 48));
        AssignString((ErrorMessageBuffer*)(to + 76), (ErrorMessageBuffer*)(from + 76));
        AssignString((ErrorMessageBuffer*)(to + 104), (ErrorMessageBuffer*)(from + 104));
        return destination;
    }

    /// <summary>
    /// Bit 0 of flags decides whether the memory is also freed after destruction. DestroyElementAt
    /// passes 0, so items inside the vector's block are only destroyed.
    /// </summary>
    internal static unsafe void* DestroyAndFree(_SCAN_ITEM_* item, uint flags)
    {
        DestructScanItem(item);
        if ((flags & 1u) != 0u)
        {
            OperatorDelete((void*)item);
        }
        return (void*)item;
    }

    internal static unsafe void ConstructElement(VectorAllocator* a, _SCAN_ITEM_* ptr, _SCAN_ITEM_* value)
    {
        ConstructScanItem(ptr, value);
    }

    /// <summary>
    /// When both counts already use the same counted base, nothing changes. Otherwise the incoming
    /// base gains a reference before the current one is released, and a null base on either side is
    /// skipped.
    /// </summary>
    internal static unsafe shared_count* AssignSharedCount(shared_count* a, shared_count* source)
    {
        sp_counted_base* incoming = *(sp_counted_base**)source;
        sp_counted_base** current = (sp_counted_base**)a;
        if (incoming != *current)
        {
            if (incoming != null)
            {
                AddReferenceCopy((boost.detail.sp_counted_base*)incoming);
            }
            if (*current != null)
            {
                ReleaseCountedBase((boost.detail.sp_counted_base*)*current);
            }
            *current = incoming;
        }
        return a;
    }

    /// <summary>
    /// The begin iterator takes the pointer at +12 and binds the vector as its container.
    /// </summary>
    internal static unsafe VectorIteratorForward* VectorBeginIterator(VectorBase* a, VectorIteratorForward* result)
    {
        InitForwardIterator(result, *(_SCAN_ITEM_**)((byte*)a + 12), (_Container_base_aux*)a);
        return result;
    }

    internal static unsafe ContainerIteratorBase* ReleaseIteratorBase(ContainerIteratorBase* a)
    {
        IteratorBaseAuxConstruct((_Iterator_base_aux*)a);
        return a;
    }

    internal static unsafe IteratorHolderB* ResetIteratorHolder(IteratorHolderB* a)
    {
        ReleaseIteratorBase((ContainerIteratorBase*)a);
        return a;
    }

    /// <summary>
    /// The iterator is reset first. ptr must then lie within the container's [first, last], with
    /// last included so that end iterators pass. A null container or an out-of-range pointer goes
    /// to _invalid_parameter_noinfo. The pointer is stored at +4, where the equality checks read
    /// it.
    /// </summary>
    internal static unsafe VectorIterator* InitIterator(VectorIterator* a, _SCAN_ITEM_* ptr, _Container_base_aux* vector)
    {
        ResetIteratorHolder((IteratorHolderB*)a);
        if (vector == null
            || (byte*)ptr < *(byte**)((byte*)vector + 12)
            || (byte*)ptr > *(byte**)((byte*)vector + 16))
        {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt((_Iterator_base_aux*)a, vector);
        *(_SCAN_ITEM_**)((byte*)a + 4) = ptr;
        return a;
    }

    internal static unsafe VectorIteratorForward* InitForwardIterator(VectorIteratorForward* a, _SCAN_ITEM_* ptr, _Container_base_aux* vector)
    {
        InitIterator((VectorIterator*)a, ptr, vector);
        return a;
    }

    /// <summary>
    /// The end iterator points at last (+16), one past the final item, which the range check in
    /// InitIterator accepts.
    /// </summary>
    internal static unsafe VectorIteratorForward* VectorEndIterator(VectorBase* a, VectorIteratorForward* result)
    {
        InitForwardIterator(result, *(_SCAN_ITEM_**)((byte*)a + 16), (_Container_base_aux*)a);
        return result;
    }

    /// <summary>
    /// Reads the int at +4 of the item.
    /// </summary>
    internal static unsafe int GetLocationItemCode(LocationItem* a)
    {
        return *(int*)((byte*)a + 4);
    }

    internal static unsafe LocationItem* GetWeakLocationItem(NativeItemHandle* a)
    {
        return *(LocationItem**)a;
    }

    internal static unsafe bool TryParseFileString(DataLog* a, ErrorMessageBuffer* fileString)
    {
        return false;
    }

    /// <summary>
    /// The process id is stored at +448 of the data log.
    /// </summary>
    internal static unsafe void SetProcessId(DataLog* a, uint pid)
    {
        *(uint*)((byte*)a + 448) = pid;
    }

    /// <summary>
    /// Reads the element count kept at +24.
    /// </summary>
    internal static unsafe bool IsMapEmpty(ListContainer* a)
    {
        return *(int*)((byte*)a + 24) == 0;
    }

    internal static unsafe PathBuilder* GetPathBuilder(SharedPtrQt* a)
    {
        return *(PathBuilder**)a;
    }

    internal static unsafe bool IsNullQt(SharedPtrQt* a)
    {
        return *(void**)a == null;
    }

    internal static unsafe DataLog* GetSharedDataLog(SharedPointerBase* a)
    {
        return *(DataLog**)a;
    }

    internal static unsafe USB1616LGRConfig* GetSharedConfigHandle(NullCheck* a)
    {
        return *(USB1616LGRConfig**)a;
    }

    internal static unsafe void ClearTreeHandle(TreeHandle* a)
    {
        ClearTreeBase((TreeBase*)a);
    }

    internal static unsafe void ClearTreeBase(TreeBase* a)
    {
        ClearTreeNodeBase((NodeList*)a);
    }

    internal static unsafe void ClearTreeNodeBase(NodeList* a)
    {
        ClearTreeHeader((TreeHeader*)a);
    }

    /// <summary>
    /// The head node at +20 is a sentinel. Its next link is the first element, or the head itself
    /// when the list is empty, in which case begin equals end.
    /// </summary>
    internal static unsafe ListContainer.ListIteratorBase* CreateMapBegin(ListContainer* a, ListContainer.ListIteratorBase* result)
    {
        NodeList._Node* head = *(NodeList._Node**)((byte*)a + 20);
        InitIteratorNode(result, *GetNextLink(head), a);
        return result;
    }

    internal static unsafe ListContainer.ListIteratorBase* MapEndIterator(ListContainer* a, ListContainer.ListIteratorBase* result)
    {
        // The end iterator sits on the sentinel itself.
        InitIteratorNode(result, *(NodeList._Node**)((byte*)a + 20), a);
        return result;
    }

    /// <summary>
    /// The head node must exist. After the elements are erased, the head's two link slots are
    /// released and the head is freed, leaving +20 null.
    /// </summary>
    internal static unsafe void ClearMap(ListContainer* a)
    {
        EraseAllNodes(a);
        NodeList._Node** head = (NodeList._Node**)((byte*)a + 20);
        ReleaseNodeSlotAlloc((IteratorAllocator*)((byte*)a + 12), GetNextLink(*head));
        ReleaseNodeSlotAlloc((IteratorAllocator*)((byte*)a + 12), GetPrevLink(*head));
        FreeNode((NodeAllocator4*)((byte*)a + 8), *head, 1u);
        *head = null;
    }

    internal static unsafe MapAllocator* ConstructMapAllocator(MapAllocator* a)
    {
        return a;
    }

    internal static unsafe MapAllocator* AssignMapAllocator(MapAllocator* a, MapAllocator* source)
    {
        return a;
    }

    internal static unsafe void NoOpSharedPtrSlots(NativeLocationHandle*** a)
    {
    }

    /// <summary>
    /// The list is first emptied in place: the head is linked to itself and the count at +24 is
    /// zeroed. The detached chain is then freed. next is read before each node is released because
    /// it is stored in the node.
    /// </summary>
    internal static unsafe void EraseAllNodes(ListContainer* a)
    {
        NodeList._Node* head = *(NodeList._Node**)((byte*)a + 20);
        NodeList._Node* node = *GetNextLink(head);
        *GetNextLink(head) = head;
        *GetPrevLink(head) = head;
        *(int*)((byte*)a + 24) = 0;

        while (node != head)
        {
            NodeList._Node* next = *GetNextLink(node);
            DeallocateNode((NodeAllocator4*)((byte*)a + 8), node);
            FreeNode((NodeAllocator4*)((byte*)a + 8), node, 1u);
            node = next;
        }
    }

    /// <summary>
    /// Copies the pointer at +0 and the count at +4 from source; the tag only selects this
    /// overload.
    /// </summary>
    internal static unsafe NativeItemHandle* ConstructWeakFromShared(NativeItemHandle* a, SharedPointerBase* source, sp_empty tag)
    {
        *(void**)a = *(void**)source;
        SharedCountCopy((shared_count*)((byte*)a + 4), (shared_count*)((byte*)source + 4));
        return a;
    }

    internal static unsafe IteratorAllocator* ConstructNodeAllocator(IteratorAllocator* a, MapAllocator* allocator)
    {
        return a;
    }

    internal static unsafe NodeAllocator4* ConstructNodeBase(NodeAllocator4* a, MapAllocator* allocator)
    {
        return a;
    }

    internal static unsafe Container2* ConstructDefaultAllocator(Container2* a, MapAllocator* allocator)
    {
        return a;
    }

    internal static unsafe sp_any_pointer* ConstructAnyPointer(sp_any_pointer* a, NativeItemHandle* pointer)
    {
        return a;
    }

    internal static unsafe sp_any_pointer* ConstructAnyLocationNode(sp_any_pointer* a, LocationItemNode* pointer)
    {
        return a;
    }

    internal static unsafe sp_any_pointer* ConstructAnyShared(sp_any_pointer* a, SharedPointerBase* pointer)
    {
        return a;
    }

    internal static unsafe sp_any_pointer* ConstructAnyDataLog(sp_any_pointer* a, USB1616LGRDataLog* pointer)
    {
        return a;
    }

    internal static unsafe bidirectional_iterator_tag* SelectBidirectionalTag(bidirectional_iterator_tag* a, ListContainer.ListIteratorBase* iterator)
    {
        return a;
    }

    /// <summary>
    /// Moves first and checks afterwards. Landing on the sentinel means the iterator was at begin,
    /// which is reported through _invalid_parameter_noinfo.
    /// </summary>
    internal static unsafe ListContainer.ListIteratorBase* MoveMapIteratorPrevious(ListContainer.ListIteratorBase* a)
    {
        if (!IteratorHasContainer((_Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        NodeList._Node** node = (NodeList._Node**)((byte*)a + 4);
        *node = *GetPrevLink(*node);
        if (*node == *(NodeList._Node**)((byte*)GetContainer((_Iterator_base_aux*)a) + 20))
        {
            _invalid_parameter_noinfo();
        }
        return a;
    }

    /// <summary>
    /// The owned object's pointer at +12 is passed to DeleteOwnedXn.
    /// </summary>
    internal static unsafe void DisposeSpCountedXn(SpCountedXn* a)
    {
        DeleteOwnedXn(*(void**)((byte*)a + 12));
    }

    /// <summary>
    /// Returning null means no deleter of the requested type is held.
    /// </summary>
    internal static unsafe void* GetDeleterNullXn(SpCountedXn* a, type_info* type)
    {
        return null;
    }

    internal static unsafe void DisposeSpCountedXo(SpCountedXo* a)
    {
        DeleteOwnedXo(*(void**)((byte*)a + 12));
    }

    internal static unsafe void* GetDeleterNullXo(SpCountedXo* a, type_info* type)
    {
        return null;
    }

    internal static unsafe void FinalizeSpCountedXn(SpCountedXn* a)
    {
        DestroyCountedBase((boost.detail.sp_counted_base*)a);
    }

    internal static unsafe void FinalizeSpCountedXo(SpCountedXo* a)
    {
        DestroyCountedBase((boost.detail.sp_counted_base*)a);
    }

    /// <summary>
    /// The uint is read through the pointer that GetPointerValue returns for the holder at +316.
    /// </summary>
    internal static unsafe uint GetDataLogValue(DataLog* a)
    {
        return *(uint*)GetPointerValue((DataLogValueHolder*)((byte*)a + 316));
    }

    internal static unsafe bool IsDataLogActive(DataLog* a)
    {
        return false;
    }

    internal static unsafe bool IsDeviceSupported(DataLog* a, int devType)
    {
        return false;
    }

    internal static unsafe bool IsLocationItemValid(LocationItem* a)
    {
        return false;
    }

    /// <summary>
    /// Dereferencing needs an attached iterator that is not on the sentinel (end). The value lives
    /// 8 bytes into the node.
    /// </summary>
    internal static unsafe NativeItemHandle* DereferenceMapIterator(ListContainer.ListIteratorBase* a)
    {
        if (!IteratorHasContainer((_Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        NodeList._Node* node = *(NodeList._Node**)((byte*)a + 4);
        if (node == *(NodeList._Node**)((byte*)GetContainer((_Iterator_base_aux*)a) + 20))
        {
            _invalid_parameter_noinfo();
        }
        return GetNodeValuePointer(node);
    }

    internal static unsafe bool MapIteratorEqual(ListContainer.ListIteratorBase* a, ListContainer.ListIteratorBase* right)
    {
        if (!IteratorHasContainer((_Iterator_base_aux*)a) || !IteratorSameContainer((_Iterator_base_aux*)a, (_Iterator_base_aux*)right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)a + 4) == *(int*)((byte*)right + 4);
    }

    internal static unsafe bool MapIteratorNotEqual(ListContainer.ListIteratorBase* a, ListContainer.ListIteratorBase* right)
    {
        return !MapIteratorEqual(a, right);
    }

    /// <summary>
    /// Unlike the backward step, this checks before moving. Stepping from end is rejected, so the
    /// iterator cannot wrap from the sentinel to the first element.
    /// </summary>
    internal static unsafe ListContainer.ListIteratorBase* MoveMapIteratorNext(ListContainer.ListIteratorBase* a)
    {
        if (!IteratorHasContainer((_Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        NodeList._Node** node = (NodeList._Node**)((byte*)a + 4);
        if (*node == *(NodeList._Node**)((byte*)GetContainer((_Iterator_base_aux*)a) + 20))
        {
            _invalid_parameter_noinfo();
        }
        *node = *GetNextLink(*node);
        return a;
    }

    internal static unsafe void DestroyNodeValue(NodeList._Node* node)
    {
        ReleaseChildPointer((NativeItemHandle*)((byte*)node + 8));
    }

    /// <summary>
    /// Uses the same flag rule as DestroyAndFree. FreeNode passes 0, so only the node's value is
    /// destroyed.
    /// </summary>
    internal static unsafe void* DestroyAndFreeNode(NodeList._Node* node, uint flags)
    {
        DestroyNodeValue(node);
        if ((flags & 1u) != 0u)
        {
            OperatorDelete((void*)node);
        }
        return (void*)node;
    }

    internal static unsafe void FreeNode(NodeList._Node* node)
    {
        DestroyAndFreeNode(node, 0u);
    }

    internal static unsafe void DeallocateNode(NodeAllocator4* a, NodeList._Node* node)
    {
        FreeNode(node);
    }

    internal static unsafe ListContainer.ListIterator* CreateMapConstBegin(ListContainer* a, ListContainer.ListIterator* result)
    {
        NodeList._Node* head = *(NodeList._Node**)((byte*)a + 20);
        InitIteratorWithList(result, *GetNextLink(head), a);
        return result;
    }

    /// <summary>
    /// fail_if_exists makes the copy fail when the destination already exists. No error-code
    /// argument is passed, so the filesystem library reports failure by throwing.
    /// </summary>
    internal static unsafe void CopyFile(FilePath* from, FilePath* to)
    {
        CopyFileImpl(from, to, copy_option.enum_type.fail_if_exists, null);
    }

    internal static unsafe void SetDataLogExtension(DataLog* a, ErrorMessageBuffer* ext)
    {
        AssignString((ErrorMessageBuffer*)((byte*)a + 392), ext);
    }

    internal static unsafe void SetDataLogName(DataLog* a, ErrorMessageBuffer* name)
    {
        AssignString((ErrorMessageBuffer*)((byte*)a + 336), name);
    }

    /// <summary>
    /// Clears the string at +420, then stores the directory at +364.
    /// </summary>
    internal static unsafe void SetDataLogDirectory(DataLog* a, ErrorMessageBuffer* dir)
    {
        ClearString((ErrorMessageBuffer*)((byte*)a + 420));
        AssignString((ErrorMessageBuffer*)((byte*)a + 364), dir);
    }

    /// <summary>
    /// Clears the strings at +64 and +36, then stores the filename at +8.
    /// </summary>
    internal static unsafe void SetLocationFilename(LocationItem* a, ErrorMessageBuffer* filename)
    {
        ClearString((ErrorMessageBuffer*)((byte*)a + 64));
        ClearString((ErrorMessageBuffer*)((byte*)a + 36));
        AssignString((ErrorMessageBuffer*)((byte*)a + 8), filename);
    }

    /// <summary>
    /// Compares character by character, treating '\\' and '/' as equal, and stops at the end of
    /// lhs. The final test decides the result. "a/b" against "a\\b" ends with both on the
    /// terminator and matches. "a/b" against "a/bc" stops with '\0' facing 'c' and fails.
    /// </summary>
    internal static unsafe bool PathEqualsString(FilePath* lhs, char* rhs)
    {
        char* left = GetPathString(lhs);
        while ((*left == *rhs
                || (*left == '\\' && *rhs == '/')
                || (*left == '/' && *rhs == '\\'))
               && *left != '\0')
        {
            left++;
            rhs++;
        }
        return *left == *rhs
            || (*left == '\\' && *rhs == '/')
            || (*left == '/' && *rhs == '\\');
    }

    /// <summary>
    /// Applies the same separator rule to rhs's character string.
    /// </summary>
    internal static unsafe bool PathEquals(FilePath* lhs, FilePath* rhs)
    {
        return PathEqualsString(lhs, GetPathString(rhs));
    }

    internal static unsafe NodeList._Node* GetMapIteratorNode(ListContainer.ListIteratorBase* a)
    {
        return *(NodeList._Node**)((byte*)a + 4);
    }

    internal static unsafe NodeList._Node* AllocateNodes(NodeAllocator4* a, uint count)
    {
        return AllocateNodeArray(count, null);
    }

    /// <summary>
    /// Places a 4-byte node pointer at ptr. value is copied only when PlacementNew returns a
    /// non-null slot.
    /// </summary>
    internal static unsafe void ConstructNodePointer(NodeList._Node** ptr, NodeList._Node** value)
    {
        NodeList._Node** slot = (NodeList._Node**)PlacementNew(4u, (void*)ptr);
        if (slot != null)
        {
            *slot = *value;
        }
    }
}
