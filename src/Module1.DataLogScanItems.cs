internal unsafe partial class Module1
{
    /// <summary>
    /// Forwards to AssignBackupAeRefTagged with a default AssignTag, which only picks the tagged
    /// overload; the unnamed int argument is not read.
    /// </summary>
    internal static unsafe void AssignBackupAeRef(boost.detail.variant.BackupAssigner* a,
                                    boost.detail.variant.AeRefVariant* lhs_content,
                                    int __unnamed001)
    {
        boost.mpl.AssignTag b;
        Module1.AssignBackupAeRefTagged(a, lhs_content, b);
    }

    /// <summary>
    /// Same forwarding as AssignBackupAeRef, for a CounterHandle destination.
    /// </summary>
    internal static unsafe void AssignBackupCounter(boost.detail.variant.BackupAssigner* a,
                                    boost.CounterHandle* lhs_content,
                                    int __unnamed001)
    {
        boost.mpl.AssignTag b;
        Module1.AssignBackupCounterTagged(a, lhs_content, b);
    }

    /// <summary>
    /// Same forwarding as AssignBackupAeRef, for an AfRefVariant destination.
    /// </summary>
    internal static unsafe void AssignBackupAfRef(boost.detail.variant.BackupAssigner* a,
                                    boost.detail.variant.AfRefVariant* lhs_content,
                                    int __unnamed001)
    {
        boost.mpl.AssignTag b;
        Module1.AssignBackupAfRefTagged(a, lhs_content, b);
    }

    /// <summary>
    /// Writes -(which_arg + 1) into the first int of a, so any non-negative index becomes a
    /// negative value: which_arg 0 stores -1 and which_arg 2 stores -3. The index comes back as
    /// -(stored) - 1.
    /// </summary>
    internal static unsafe void IndicateBackupWhich(boost.ElementRef* a, int which_arg)
    {
        *(int*)a = -(which_arg + 1);
    }

    /// <summary>
    /// Stores the backup address in the first int of a and returns a. Pointer fields in this class
    /// are read and written as 4-byte ints at fixed offsets, so every layout here assumes 4-byte
    /// addresses.
    /// </summary>
    internal static unsafe boost.detail.variant.AdRefVariant* InitAdRefVariant(boost.detail.variant.AdRefVariant* a, boost.DequeElement* backup)
    {
        *(int*)a = (int)backup;
        boost.detail.variant.AdRefVariant* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Same as InitAdRefVariant, storing a DiChannelHolder address in the first int.
    /// </summary>
    internal static unsafe boost.detail.variant.AeRefVariant* InitAeRefVariant(boost.detail.variant.AeRefVariant* a, boost.DiChannelHolder* backup)
    {
        *(int*)a = (int)backup;
        boost.detail.variant.AeRefVariant* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Same as InitAdRefVariant, storing a CounterHandle address in the first int.
    /// </summary>
    internal static unsafe boost.detail.variant.AfRefVariant* InitAfRefVariant(boost.detail.variant.AfRefVariant* a, boost.CounterHandle* backup)
    {
        *(int*)a = (int)backup;
        boost.detail.variant.AfRefVariant* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Stores the inner variant's address in the holder's first int and returns the holder.
    /// </summary>
    internal static unsafe boost.detail.variant.AdRefVariantHolder* InitAdRefVariantHolder(boost.detail.variant.AdRefVariantHolder* a, boost.detail.variant.AdRefVariant* backup)
    {
        *(int*)a = (int)backup;
        boost.detail.variant.AdRefVariantHolder* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Same as InitAdRefVariantHolder, for the AeRef variant.
    /// </summary>
    internal static unsafe boost.detail.variant.AeRefVariantHolder* InitAeRefVariantHolder(boost.detail.variant.AeRefVariantHolder* a, boost.detail.variant.AeRefVariant* backup)
    {
        *(int*)a = (int)backup;
        boost.detail.variant.AeRefVariantHolder* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Same as InitAdRefVariantHolder, for the AfRef variant.
    /// </summary>
    internal static unsafe boost.detail.variant.AfRefVariantHolder* InitAfRefVariantHolder(boost.detail.variant.AfRefVariantHolder* a, boost.detail.variant.AfRefVariant* backup)
    {
        *(int*)a = (int)backup;
        boost.detail.variant.AfRefVariantHolder* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Returns a unchanged and writes no field, so the holder keeps whatever bytes its storage
    /// already had.
    /// </summary>
    internal static unsafe boost.ObjectHolder* InitObjectHolder(boost.ObjectHolder* a)
    {
        boost.ObjectHolder* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    internal static unsafe void DestroyObjectHolder(boost.ObjectHolder* a)
    {
    }

    /// <summary>
    /// A shared pointer here is laid out as the object pointer at offset 0 and its shared count at
    /// offset 4. Only the count is released; the pointer word is left as it was.
    /// </summary>
    internal static unsafe void DestroyCsvLogPtr(boost.CsvLogSharedPtr* a)
    {
        Module1.SharedCountDestructor((boost.detail.shared_count*)((int)a + 4));
    }

    /// <summary>
    /// Reads the pointer word at offset 0 directly and does not touch the shared count at offset 4.
    /// </summary>
    internal static unsafe galsaren.lgr5300.USB1616LGRCSVLog* GetCsvLog(boost.CsvLogSharedPtr* a)
    {
        galsaren.lgr5300.USB1616LGRCSVLog* return_buffer_;
        return_buffer_ = (galsaren.lgr5300.USB1616LGRCSVLog*)(*(int*)a);
        return return_buffer_;
    }

    /// <summary>
    /// Copies the pointer word from r, then copies the count through CopySharedCount, so a and r
    /// end up sharing one count. The sp_empty argument only selects this overload.
    /// </summary>
    internal static unsafe boost.NativeItemHandle* InitNativeItemHandle(boost.NativeItemHandle* a, boost.CsvLogSharedPtr* r, boost.detail.sp_empty __unnamed001)
    {
        *(int*)a = (*(int*)r);
        Module1.SharedCountCopy((boost.detail.shared_count*)((int)a + 4), (boost.detail.shared_count*)((int)r + 4));
        boost.NativeItemHandle* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Returns a without reading b or writing anything.
    /// </summary>
    internal static unsafe boost.detail.sp_any_pointer* InitAnyPointer(boost.detail.sp_any_pointer* a, boost.CsvLogSharedPtr* b)
    {
        boost.detail.sp_any_pointer* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Assigns the pointer word first and then the count through AssignSharedCount. Both halves
    /// must change together so that the pointer and the count keep describing the same object.
    /// </summary>
    internal static unsafe boost.UShortSharedPointer* AssignUShortPointer(boost.UShortSharedPointer* a, boost.UShortSharedPointer* b)
    {
        *(int*)a = (*(int*)b);
        Module1.AssignSharedCount((boost.detail.shared_count*)((int)a + 4), (boost.detail.shared_count*)((int)b + 4));
        boost.UShortSharedPointer* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Treats both holders as OrderedMap and assigns through AssignOrderedMap, so an AyHolder must
    /// begin with its map.
    /// </summary>
    internal static unsafe std.AyHolder* AssignAyHolder(std.AyHolder* a, std.AyHolder* b)
    {
        Module1.AssignOrderedMap((std.OrderedMap*)a, (std.OrderedMap*)b);
        std.AyHolder* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Always returns false; a is never read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetDataLogFlagA(galsaren.lgr5300.USB1616LGRDataLog* a)
    {
        bool result_;
        result_ = false;
        return result_;
    }

    /// <summary>
    /// Always returns false; a is never read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetDataLogFlagB(galsaren.lgr5300.USB1616LGRDataLog* a)
    {
        bool result_;
        result_ = false;
        return result_;
    }

    /// <summary>
    /// Replaces the data log's scan-item vector at offset 568 only when the new list has exactly as
    /// many items as the current one. For example, with 4 current items, a 4-item list is copied
    /// in, while a 5-item list leaves the log unchanged and nothing reports it.
    /// </summary>
    internal static unsafe void SetScanItems(galsaren.lgr5300.USB1616LGRDataLog* a, std.VectorBase* scanItems)
    {
        if ((Module1.GetVectorSize(Module1.GetScanItems(a)) == Module1.GetVectorSize(scanItems)))
        {
            Module1.AssignVector((std.VectorBase*)((int)a + 568), scanItems);
        }
    }

    /// <summary>
    /// Builds b at the deque position stored at offset 12 and binds it to the deque as its
    /// container, so later checked operations can test which container it belongs to.
    /// </summary>
    internal static unsafe std.DequeIterator* DequeBegin(std.DequeHeader* a, std.DequeIterator* b)
    {
        Module1.InitDequeIterator(b, *(int*)((int)a + 12), (std._Container_base_aux*)a);
        std.DequeIterator* return_buffer_;
        return_buffer_ = b;
        return return_buffer_;
    }

    /// <summary>
    /// Builds b at the deque position stored at offset 16, bound to the same deque as DequeBegin's
    /// iterator.
    /// </summary>
    internal static unsafe std.DequeIterator* DequeEnd(std.DequeHeader* a, std.DequeIterator* b)
    {
        Module1.InitDequeIterator(b, *(int*)((int)a + 16), (std._Container_base_aux*)a);
        std.DequeIterator* return_buffer_;
        return_buffer_ = b;
        return return_buffer_;
    }

    /// <summary>
    /// Builds the begin iterator from the node held in the slot that GetOrderedMapHead returns, and
    /// records the map as the iterator's container.
    /// </summary>
    internal static unsafe std.OrderedMap.const_iterator* BeginOrderedMap(std.OrderedMap* a, std.OrderedMap.const_iterator* b)
    {
        Module1.InitConstIterator(b, (std.TreeBaseC._Node*)(*(int*)Module1.vee((std.ax*)a)), (std.OrderedMap*)a);
        std.OrderedMap.const_iterator* return_buffer_;
        return_buffer_ = b;
        return return_buffer_;
    }

    /// <summary>
    /// The map's head node lives at offset 24 and serves as the end position. Every end check on an
    /// ordered-map iterator in this class compares against this word.
    /// </summary>
    internal static unsafe std.OrderedMap.const_iterator* EndOrderedMap(std.OrderedMap* a, std.OrderedMap.const_iterator* b)
    {
        Module1.InitConstIterator(b, (std.TreeBaseC._Node*)(*(int*)((int)a + 24)), (std.OrderedMap*)a);
        std.OrderedMap.const_iterator* return_buffer_;
        return_buffer_ = b;
        return return_buffer_;
    }

    /// <summary>
    /// The vector's first-element pointer is at offset 12. Elements are 136 bytes apart, the stride
    /// every scan-item routine here steps by.
    /// </summary>
    internal static unsafe std.VectorIterator* VectorBeginIterator(std.VectorBase* a, std.VectorIterator* b)
    {
        Module1.InitIterator((VectorIterator*)b, (galsaren.lgr5300._SCAN_ITEM_*)(*(int*)((int)a + 12)), (std._Container_base_aux*)a);
        std.VectorIterator* return_buffer_;
        return_buffer_ = b;
        return return_buffer_;
    }

    /// <summary>
    /// The past-the-end pointer is at offset 16. IncrementVectorIterator and
    /// DereferenceVectorIterator reject any position at or beyond it.
    /// </summary>
    internal static unsafe std.VectorIterator* VectorEndIterator(std.VectorBase* a, std.VectorIterator* b)
    {
        Module1.InitIterator((VectorIterator*)b, (galsaren.lgr5300._SCAN_ITEM_*)(*(int*)((int)a + 16)), (std._Container_base_aux*)a);
        std.VectorIterator* return_buffer_;
        return_buffer_ = b;
        return return_buffer_;
    }

    /// <summary>
    /// Goes through DereferenceForward, so the same container and end checks apply as for a plain
    /// vector iterator.
    /// </summary>
    internal static unsafe galsaren.lgr5300._SCAN_ITEM_* GetForwardItem(std.VectorIteratorForward* a)
    {
        galsaren.lgr5300._SCAN_ITEM_* return_buffer_;
        return_buffer_ = Module1.DereferenceForward(a);
        return return_buffer_;
    }

    /// <summary>
    /// Steps one element forward through the checked IncrementVectorIterator and returns a so calls
    /// can be chained.
    /// </summary>
    internal static unsafe std.VectorIteratorForward* IncrementForward(std.VectorIteratorForward* a)
    {
        Module1.IncrementVectorIterator((std.VectorIterator*)a);
        std.VectorIteratorForward* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Fills b with the bitset address and the position. No bit is tested until ReadBitReference is
    /// called on b.
    /// </summary>
    internal static unsafe std.BitSet.reference* GetBitReference(std.BitSet* a, std.BitSet.reference* b, uint _Pos)
    {
        Module1.InitBitReference(b, a, (_Pos));
        std.BitSet.reference* return_buffer_;
        return_buffer_ = b;
        return return_buffer_;
    }

    /// <summary>
    /// Reads back the bitset address from offset 0 and the position from offset 4, exactly as
    /// InitBitReference stored them. The position is reinterpreted as unsigned before TestBit.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ReadBitReference(std.BitSet.reference* a)
    {
        bool result_;
        // The stored position is a signed int; the unchecked cast keeps its bit pattern, so a
        // stored value of -1 reaches TestBit as uint.MaxValue.
        result_ = Module1.TestBit((BitSet*)(*(int*)a), unchecked((uint)(*(int*)((int)a + 4))));
        return result_;
    }

    /// <summary>
    /// The key is the first field of the node's storage, because GetStorageKey returns the storage
    /// address itself; it is read as a ushort.
    /// </summary>
    internal static unsafe ushort* GetNodeKey(std.TreeBaseC._Node* _Pnode)
    {
        ushort* return_buffer_;
        return_buffer_ = (ushort*)Module1.GetStorageKey((std.NodeStorage*)Module1.veo((std.bac._Node*)_Pnode));
        return return_buffer_;
    }

    /// <summary>
    /// Positions b at OrderedMapLowerBound's node when that node holds _Keyval, otherwise at the
    /// head, which is the end position. For keys 3, 7 and 9, a search for 7 lands on 7 and
    /// searches for 8 and 10 land on the head.
    /// </summary>
    internal static unsafe std.OrderedMap.iterator* FindInOrderedMap(std.OrderedMap* a, std.OrderedMap.iterator* b, ushort* _Keyval)
    {
        std.TreeBaseC._Node* node = Module1.OrderedMapLowerBound((std.OrderedMap*)a, (ushort*)_Keyval);
        if ((*Module1.vdw((std.bac._Node*)node) == 0) && Module1.IsKeyLess((std.AyIterator*)((int)a + 8), _Keyval, Module1.GetNodeKey(node)))
            node = (std.TreeBaseC._Node*)(*(int*)((int)a + 24));
        Module1.MakeOrderedMapIterator(b, node, (std.OrderedMap*)a);
        std.OrderedMap.iterator* return_buffer_;
        return_buffer_ = b;
        return return_buffer_;
    }

    /// <summary>
    /// Const form of the lookup above, which it reuses because both iterators share one layout.
    /// </summary>
    internal static unsafe std.OrderedMap.const_iterator* FindInOrderedMap(std.OrderedMap* a, std.OrderedMap.const_iterator* b, ushort* _Keyval)
    {
        Module1.FindInOrderedMap(a, (std.OrderedMap.iterator*)b, _Keyval);
        std.OrderedMap.const_iterator* return_buffer_;
        return_buffer_ = b;
        return return_buffer_;
    }

    /// <summary>
    /// Returns a unchanged; nothing is initialised.
    /// </summary>
    internal static unsafe std.NativeAssignOpB* InitNativeAssignOpB(std.NativeAssignOpB* a)
    {
        std.NativeAssignOpB* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Compares the two ushort keys by value; a is not read. The result is true only for strictly
    /// less, so equal keys compare false both ways, and that lets a lower-bound search settle on an
    /// equal key.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsKeyLess(std.AyIterator* a, ushort* _Left, ushort* _Right)
    {
        bool result_;
        int tmp2_;
        if ((*_Left < *_Right))
        {
            tmp2_ = 1;
        }
        else
        {
            tmp2_ = 0;
        }
        result_ = (tmp2_ != 0);
        return result_;
    }

    /// <summary>
    /// Constructs _Count copies of _Val in raw storage at _Ptr through the vector's allocator at
    /// offset 8. Returns the address just past the filled run: with _Count 3 that is _Ptr + 408
    /// bytes.
    /// </summary>
    internal static unsafe galsaren.lgr5300._SCAN_ITEM_* FillScanItems(std.VectorBase* a, galsaren.lgr5300._SCAN_ITEM_* _Ptr, uint _Count, galsaren.lgr5300._SCAN_ITEM_* _Val)
    {
        Module1.UninitializedFill(_Ptr, _Count, _Val, (std.VectorAllocator*)((int)a + 8));
        galsaren.lgr5300._SCAN_ITEM_* return_buffer_;
        return_buffer_ = (galsaren.lgr5300._SCAN_ITEM_*)((int)_Ptr + unchecked((int)(_Count * 136)));
        return return_buffer_;
    }

    /// <summary>
    /// Delegates to the checked DereferenceVectorIterator, since both iterator kinds share one
    /// layout.
    /// </summary>
    internal static unsafe galsaren.lgr5300._SCAN_ITEM_* DereferenceForward(std.VectorIteratorForward* a)
    {
        galsaren.lgr5300._SCAN_ITEM_* return_buffer_;
        return_buffer_ = Module1.DereferenceVectorIterator((std.VectorIterator*)a);
        return return_buffer_;
    }

    /// <summary>
    /// Checked pre-increment: the iterator must be bound to a container and must sit strictly
    /// before that container's end pointer at offset 16. Only then does its element pointer at
    /// offset 4 move 136 bytes forward.
    /// </summary>
    internal static unsafe std.VectorIterator* IncrementVectorIterator(std.VectorIterator* a)
    {
        if (!Module1.IteratorHasContainer((std._Iterator_base_aux*)a))
        {
            Module1._invalid_parameter_noinfo();
        }

        // Unsigned address comparison: an iterator already at end, or past it, triggers
        // _invalid_parameter_noinfo.
        if (unchecked((uint)(*(int*)((int)a + 4))) >= unchecked((uint)(*(int*)((int)Module1.GetContainer((std._Iterator_base_aux*)a) + 16))))
        {
            Module1._invalid_parameter_noinfo();
        }

        *(int*)((int)a + 4) = (*(int*)((int)a + 4)) + 136;
        std.VectorIterator* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Delegates to the const dereference, since the mutable and const iterators share one layout.
    /// </summary>
    internal static unsafe std.NodeStorage* DereferenceOrderedMapIterator(std.OrderedMap.iterator* a)
    {
        std.NodeStorage* return_buffer_;
        return_buffer_ = Module1.DereferenceOrderedMapConstIterator((std.OrderedMap.const_iterator*)a);
        return return_buffer_;
    }

    /// <summary>
    /// Layout of a bit reference: bitset address at offset 0, position at offset 4.
    /// </summary>
    internal static unsafe std.BitSet.reference* InitBitReference(std.BitSet.reference* a, std.BitSet* _Bitset, uint _Pos)
    {
        *(int*)a = (int)_Bitset;
        *(int*)((int)a + 4) = (int)_Pos;
        std.BitSet.reference* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Lower-bound descent through the binary tree, starting at the root. _Wherenode starts as the
    /// head node at offset 24, so when no key qualifies the result is the end position.
    /// </summary>
    internal static unsafe std.TreeBaseC._Node* OrderedMapLowerBound(std.OrderedMap* a, ushort* _Keyval)
    {
        std.TreeBaseC._Node* _Trynode1;
        _Trynode1 = (std.TreeBaseC._Node*)(*(int*)Module1.vei((std.ax*)a));
        std.TreeBaseC._Node* _Wherenode;
        _Wherenode = (std.TreeBaseC._Node*)(*(int*)((int)a + 24));
        // The descent ends at the first nil node, so its length is at most the tree's height.
        while ((*Module1.vdw((std.bac._Node*)_Trynode1) == 0))
        {
            // When the node's key is below the search key, the answer must lie to the right.
            // Otherwise this node is the best candidate so far, and the search goes left looking
            // for a smaller qualifying key.
            if (Module1.IsKeyLess((std.AyIterator*)((int)a + 8), (ushort*)Module1.GetNodeKey((std.TreeBaseC._Node*)_Trynode1), (ushort*)_Keyval))
            {
                _Trynode1 = (std.TreeBaseC._Node*)(*(int*)Module1.vdz((std.bac._Node*)_Trynode1));
            }
            else
            {
                _Wherenode = _Trynode1;
                _Trynode1 = (std.TreeBaseC._Node*)(*(int*)Module1.vdx((std.bac._Node*)_Trynode1));
            }
        }

        std.TreeBaseC._Node* return_buffer_;
        return_buffer_ = _Wherenode;
        return return_buffer_;
    }

    /// <summary>
    /// The key sits at the very start of the node storage, so the storage address is also the key
    /// address.
    /// </summary>
    internal static unsafe ushort* GetStorageKey(std.NodeStorage* _Val)
    {
        ushort* return_buffer_;
        return_buffer_ = (ushort*)_Val;
        return return_buffer_;
    }

    /// <summary>
    /// Makes the same two checks as the increment: the iterator is bound, and it lies strictly
    /// before end. An end iterator can therefore never be dereferenced; on success the raw element
    /// pointer at offset 4 is returned.
    /// </summary>
    internal static unsafe galsaren.lgr5300._SCAN_ITEM_* DereferenceVectorIterator(std.VectorIterator* a)
    {
        if (!Module1.IteratorHasContainer((std._Iterator_base_aux*)a))
        {
            Module1._invalid_parameter_noinfo();
        }

        if (unchecked((uint)(*(int*)((int)a + 4))) >= unchecked((uint)(*(int*)((int)Module1.GetContainer((std._Iterator_base_aux*)a) + 16))))
        {
            Module1._invalid_parameter_noinfo();
        }

        galsaren.lgr5300._SCAN_ITEM_* return_buffer_;
        return_buffer_ = (galsaren.lgr5300._SCAN_ITEM_*)(*(int*)((int)a + 4));
        return return_buffer_;
    }

    /// <summary>
    /// Both iterators must belong to the same container. The result is the byte gap between their
    /// element pointers divided by 136: if a is 408 bytes past _Right the result is 3, and with the
    /// two swapped it is -3.
    /// </summary>
    internal static unsafe int VectorIteratorDistance(std.VectorIterator* a, std.VectorIterator* _Right)
    {
        if ((!Module1.IteratorHasContainer((std._Iterator_base_aux*)a) || !Module1.IteratorSameContainer((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right)))
        {
            Module1._invalid_parameter_noinfo();
        }

        int return_buffer_;
        return_buffer_ = (int)(((*(int*)((int)a + 4)) - unchecked((*(int*)((int)_Right + 4)))) / 136);
        return return_buffer_;
    }

    /// <summary>
    /// Initialises the iterator base, then zeroes the node pointer at offset 4, so the iterator
    /// points at no node until it is assigned.
    /// </summary>
    internal static unsafe std.OrderedMap.const_iterator* InitConstIterator(std.OrderedMap.const_iterator* a)
    {
        Module1.InitIteratorBase((std.IteratorBaseDerived*)a);
        *(int*)((int)a + 4) = 0;
        std.OrderedMap.const_iterator* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Rejects an unbound iterator and one whose node equals the container's head at offset 24,
    /// which is the end position. Otherwise it returns the node's storage through GetNodeStorage2.
    /// </summary>
    internal static unsafe std.NodeStorage* DereferenceOrderedMapConstIterator(std.OrderedMap.const_iterator* a)
    {
        if (!Module1.IteratorHasContainer((std._Iterator_base_aux*)a))
        {
            Module1._invalid_parameter_noinfo();
        }

        if ((*(int*)((int)a + 4)) == (*(int*)((int)Module1.GetContainer((std._Iterator_base_aux*)a) + 24)))
        {
            Module1._invalid_parameter_noinfo();
        }

        std.NodeStorage* return_buffer_;
        return_buffer_ = (std.NodeStorage*)Module1.veo((std.bac._Node*)(*(int*)((int)a + 4)));
        return return_buffer_;
    }

    /// <summary>
    /// Moves a with DecrementOrderedMapNode and returns it for chaining.
    /// </summary>
    internal static unsafe std.OrderedMap.const_iterator* DecrementOrderedMapConstIterator(std.OrderedMap.const_iterator* a)
    {
        Module1.DecrementOrderedMapNode(a);
        std.OrderedMap.const_iterator* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Delegates to the allocator stored at offset 20 of the map.
    /// </summary>
    internal static unsafe uint GetOrderedMapMaxSize(std.OrderedMap* a)
    {
        uint return_buffer_;
        return_buffer_ = Module1.GetAllocatorMaxSize((std.NativeAssignOpB*)((int)a + 20));
        return return_buffer_;
    }

    /// <summary>
    /// Moves by _Off elements through the checked AdvanceVectorIterator.
    /// </summary>
    internal static unsafe std.VectorIteratorForward* AdvanceForward(std.VectorIteratorForward* a, int _Off)
    {
        Module1.AdvanceVectorIterator((std.VectorIterator*)a, _Off);
        std.VectorIteratorForward* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// The mutable iterator reuses the const decrement because both share one layout.
    /// </summary>
    internal static unsafe std.OrderedMap.iterator* DecrementOrderedMapIterator(std.OrderedMap.iterator* a)
    {
        Module1.DecrementOrderedMapConstIterator((std.OrderedMap.const_iterator*)a);
        std.OrderedMap.iterator* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Moves the node pointer at offset 4 to its predecessor in three cases. From the head, it goes
    /// to the head's right link. If the left child is not nil, it moves to the largest node of the
    /// left subtree (vef). Otherwise it climbs through the parents.
    /// </summary>
    internal static unsafe void DecrementOrderedMapNode(std.OrderedMap.const_iterator* a)
    {
        if (!Module1.IteratorHasContainer((std._Iterator_base_aux*)a))
        {
            Module1._invalid_parameter_noinfo();
        }

        // Case for the head, that is end: the head's right link becomes the current node. If that
        // node is nil as well, the tree is empty and the step is reported as invalid.
        if ((*Module1.vdw((std.bac._Node*)(*(int*)((int)a + 4))) != 0))
        {
            *(int*)((int)a + 4) = (*(int*)Module1.vdz((std.bac._Node*)(*(int*)((int)a + 4))));
            if ((*Module1.vdw((std.bac._Node*)(*(int*)((int)a + 4))) != 0))
            {
                Module1._invalid_parameter_noinfo();
            }
        }
        else if ((*Module1.vdw((std.bac._Node*)(*(int*)Module1.vdx((std.bac._Node*)(*(int*)((int)a + 4))))) == 0))
        {
            *(int*)((int)a + 4) = (int)Module1.vef((std.bac._Node*)(*(int*)Module1.vdx((std.bac._Node*)(*(int*)((int)a + 4)))));
        }
        else
        {
            // No left subtree: climb while the current node is its parent's left child. The climb
            // stops at a nil parent or as soon as the current node is a right child; that parent
            // is where the iterator lands.
            std.TreeBaseC._Node* _Pnode;
            while (true)
            {
                _Pnode = (std.TreeBaseC._Node*)(*(int*)Module1.vdy((std.bac._Node*)(*(int*)((int)a + 4))));
                if (((*Module1.vdw((std.bac._Node*)_Pnode) != 0) || ((*(int*)((int)a + 4)) != (*(int*)Module1.vdx((std.bac._Node*)_Pnode)))))
                {
                    break;
                }

                *(int*)((int)a + 4) = (int)_Pnode;
            }

            // After the climb, a nil current node is reported as invalid; any other result takes
            // the parent found by the loop.
            if ((*Module1.vdw((std.bac._Node*)(*(int*)((int)a + 4))) != 0))
            {
                Module1._invalid_parameter_noinfo();
            }
            else
            {
                *(int*)((int)a + 4) = (int)_Pnode;
            }
        }
    }

    /// <summary>
    /// count_ is a positive constant, so the 1u fallback is never taken and the constant is always
    /// returned; a is not read.
    /// </summary>
    internal static unsafe uint GetAllocatorMaxSize(std.NativeAssignOpB* a)
    {
        uint count_;
        count_ = 178956970u;
        uint return_buffer_;
        if ((0u < count_))
        {
            return_buffer_ = count_;
        }
        else
        {
            return_buffer_ = 1u;
        }
        return return_buffer_;
    }

    /// <summary>
    /// Checked jump of _Off elements, which is _Off * 136 bytes, with negative offsets allowed. The
    /// target must lie between the first pointer at offset 12 and the end pointer at offset 16,
    /// both included, so unlike the increment this may land exactly on end. For example, _Off 2
    /// moves 272 bytes.
    /// </summary>
    internal static unsafe std.VectorIterator* AdvanceVectorIterator(std.VectorIterator* a, int _Off)
    {
        if (!Module1.IteratorHasContainer((std._Iterator_base_aux*)a))
        {
            Module1._invalid_parameter_noinfo();
        }

        if ((unchecked((uint)((*(int*)((int)a + 4)) + (_Off * 136))) > unchecked((uint)(*(int*)((int)Module1.GetContainer((std._Iterator_base_aux*)a) + 16)))) || (unchecked((uint)((*(int*)((int)a + 4)) + (_Off * 136))) < unchecked((uint)(*(int*)((int)Module1.GetContainer((std._Iterator_base_aux*)a) + 12)))))
        {
            Module1._invalid_parameter_noinfo();
        }

        *(int*)((int)a + 4) = (*(int*)((int)a + 4)) + unchecked((_Off * 136));
        std.VectorIterator* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Moves [_First, _Last) into raw storage at _Ptr through the vector's allocator at offset 8,
    /// and returns whatever UninitializedMove returns.
    /// </summary>
    internal static unsafe galsaren.lgr5300._SCAN_ITEM_* MoveScanItems(std.VectorBase* a, galsaren.lgr5300._SCAN_ITEM_* _First, galsaren.lgr5300._SCAN_ITEM_* _Last, galsaren.lgr5300._SCAN_ITEM_* _Ptr)
    {
        galsaren.lgr5300._SCAN_ITEM_* return_buffer_;
        return_buffer_ = Module1.UninitializedMove(_First, _Last, _Ptr, (std.VectorAllocator*)((int)a + 8));
        return return_buffer_;
    }

    /// <summary>
    /// Returns a; b only selects this overload.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* a, std.VectorIterator* b)
    {
        std.random_access_iterator_tag* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Copies _Val into each slot with CopyElement, stepping 136 bytes at a time until _First
    /// equals _Last exactly. An empty range copies nothing.
    /// </summary>
    internal static unsafe void FillRange(galsaren.lgr5300._SCAN_ITEM_* _First, galsaren.lgr5300._SCAN_ITEM_* _Last, galsaren.lgr5300._SCAN_ITEM_* _Val)
    {
        while (((int)_First != (int)_Last))
        {
            Module1.CopyElement(_First, _Val);
            _First = (galsaren.lgr5300._SCAN_ITEM_*)((int)_First + 136);
        }
    }

    /// <summary>
    /// The returned tag carries no data; only its type matters, for choosing a move overload.
    /// </summary>
    internal static unsafe std._Undefined_move_tag GetMoveCategory(galsaren.lgr5300._SCAN_ITEM_** a)
    {
        std._Undefined_move_tag return_buffer_, return_buffer_001;
        return_buffer_ = return_buffer_001;
        return return_buffer_;
    }

    /// <summary>
    /// Reverses the range in place by swapping the outermost pair and moving inward. With 5
    /// elements it swaps 0 with 4 and 1 with 3, then _Last steps onto element 2, meets _First and
    /// stops. With 4 elements it swaps 0 with 3 and 1 with 2, and the pointers meet at the loop
    /// test.
    /// </summary>
    internal static unsafe void ReverseScanItems(std.VectorBase* a, galsaren.lgr5300._SCAN_ITEM_* _First, galsaren.lgr5300._SCAN_ITEM_* _Last)
    {
        while (((int)_First != (int)_Last))
        {
            _Last = (galsaren.lgr5300._SCAN_ITEM_*)((int)_Last - 136);
            // This check catches odd counts, where the middle element has no partner to swap with.
            if (((int)_First == (int)_Last))
            {
                break;
            }

            Module1.SwapScanItems(_First, _Last);
            _First = (galsaren.lgr5300._SCAN_ITEM_*)((int)_First + 136);
        }
    }

    /// <summary>
    /// Constructs copies of the iterator range in raw storage at _Ptr through the vector's
    /// allocator at offset 8.
    /// </summary>
    internal static unsafe galsaren.lgr5300._SCAN_ITEM_* CopyIteratorRange(std.VectorBase* a, std.VectorIterator _First, std.VectorIterator _Last, galsaren.lgr5300._SCAN_ITEM_* _Ptr)
    {
        galsaren.lgr5300._SCAN_ITEM_* return_buffer_;
        return_buffer_ = Module1.UninitializedCopyIterators(_First, _Last, _Ptr, (std.VectorAllocator*)((int)a + 8));
        return return_buffer_;
    }

    /// <summary>
    /// Returns a without reading b or writing anything.
    /// </summary>
    internal static unsafe boost.detail.sp_any_pointer* InitAnyPointer(boost.detail.sp_any_pointer* a, boost.NullCheck* b)
    {
        boost.detail.sp_any_pointer* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// The undefined-move tag makes the move fall back to UninitializedCopy, so the source elements
    /// are copied.
    /// </summary>
    internal static unsafe galsaren.lgr5300._SCAN_ITEM_* UninitializedMoveUndefined(galsaren.lgr5300._SCAN_ITEM_* _First, galsaren.lgr5300._SCAN_ITEM_* _Last, galsaren.lgr5300._SCAN_ITEM_* _Dest, std.VectorAllocator* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        galsaren.lgr5300._SCAN_ITEM_* return_buffer_;
        return_buffer_ = Module1.UninitializedCopy(_First, _Last, _Dest, _Al);
        return return_buffer_;
    }

    /// <summary>
    /// Delegates to SwapValues.
    /// </summary>
    internal static unsafe void SwapScanItems(galsaren.lgr5300._SCAN_ITEM_* _Left, galsaren.lgr5300._SCAN_ITEM_* _Right)
    {
        Module1.SwapValues(_Left, _Right);
    }

    /// <summary>
    /// Copies from the back: each step moves both _Last and _Dest back 136 bytes before copying,
    /// and the final _Dest, the start of the written block, is returned. Two elements copied to a
    /// block ending at D are written at D-136 and then D-272, and D-272 is returned. Working
    /// backward reads a source element before a destination block overlapping it from higher
    /// addresses overwrites it.
    /// </summary>
    internal static unsafe galsaren.lgr5300._SCAN_ITEM_* CopyBackward(galsaren.lgr5300._SCAN_ITEM_* _First, galsaren.lgr5300._SCAN_ITEM_* _Last, galsaren.lgr5300._SCAN_ITEM_* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        while (((int)_First != (int)_Last))
        {
            _Last = (galsaren.lgr5300._SCAN_ITEM_*)((int)_Last - 136);
            _Dest = (galsaren.lgr5300._SCAN_ITEM_*)((int)_Dest - 136);
            Module1.CopyElement(_Dest, _Last);
        }

        galsaren.lgr5300._SCAN_ITEM_* return_buffer_;
        return_buffer_ = _Dest;
        return return_buffer_;
    }

    /// <summary>
    /// Unwraps the checked iterator to its raw element pointer; the tag only selects the tagged
    /// overload.
    /// </summary>
    internal static unsafe galsaren.lgr5300._SCAN_ITEM_* GetUncheckedPointer(std.VectorIterator* _It)
    {
        galsaren.lgr5300._SCAN_ITEM_* return_buffer_;
        std._Different_checked_iterator_base_type_tag tmp1;
        return_buffer_ = Module1.GetUncheckedPointerTagged((std.VectorIterator*)_It, tmp1);
        return return_buffer_;
    }

    /// <summary>
    /// The returned tag carries no data; only its type matters.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag GetPointerCategory(std.VectorIterator* a, galsaren.lgr5300._SCAN_ITEM_** b)
    {
        std._Nonscalar_ptr_iterator_tag return_buffer_, _Ptr_category_;
        return_buffer_ = _Ptr_category_;
        return return_buffer_;
    }

    /// <summary>
    /// Delegates to GetIteratorPointer; the tag argument is not read.
    /// </summary>
    internal static unsafe galsaren.lgr5300._SCAN_ITEM_* GetUncheckedPointerTagged(std.VectorIterator* _It, std._Different_checked_iterator_base_type_tag __unnamed001)
    {
        galsaren.lgr5300._SCAN_ITEM_* return_buffer_;
        return_buffer_ = Module1.GetIteratorPointer((std.VectorIterator*)_It);
        return return_buffer_;
    }

    /// <summary>
    /// Reads the raw pointer at offset 4 with no checks, so unlike DereferenceVectorIterator it
    /// also accepts an end iterator.
    /// </summary>
    internal static unsafe galsaren.lgr5300._SCAN_ITEM_* GetIteratorPointer(std.VectorIterator* a)
    {
        galsaren.lgr5300._SCAN_ITEM_* return_buffer_;
        return_buffer_ = (galsaren.lgr5300._SCAN_ITEM_*)(*(int*)((int)a + 4));
        return return_buffer_;
    }

    /// <summary>
    /// Passes 0x200 with the mask 0xE00 to lif and returns the same ios_base so calls can be
    /// chained.
    /// </summary>
    internal static unsafe std.ios_base* SetDecimalBase(std.ios_base* _Iosbase)
    {
        Module1.lif(_Iosbase, 0x200, 0xE00);
        std.ios_base* return_buffer_;
        return_buffer_ = _Iosbase;
        return return_buffer_;
    }

    /// <summary>
    /// Passes 0x800 with the same mask 0xE00 to lif and returns the same ios_base.
    /// </summary>
    internal static unsafe std.ios_base* SetHexBase(std.ios_base* _Iosbase)
    {
        Module1.lif(_Iosbase, 0x800, 0xE00);
        std.ios_base* return_buffer_;
        return_buffer_ = _Iosbase;
        return return_buffer_;
    }

    /// <summary>
    /// End iterator over the data log's scan items at offset 568, the same vector that SetScanItems
    /// replaces.
    /// </summary>
    internal static unsafe std.VectorIteratorForward* GetScanItemsEnd(galsaren.lgr5300.USB1616LGRDataLog* a, std.VectorIteratorForward* b)
    {
        Module1.VectorEndIterator((std.VectorBase*)((int)a + 568), (std.VectorIterator*)b);
        std.VectorIteratorForward* return_buffer_;
        return_buffer_ = b;
        return return_buffer_;
    }

    /// <summary>
    /// Begin iterator over the same scan-item vector at offset 568.
    /// </summary>
    internal static unsafe std.VectorIteratorForward* GetScanItemsBegin(galsaren.lgr5300.USB1616LGRDataLog* a, std.VectorIteratorForward* b)
    {
        Module1.VectorBeginIterator((std.VectorBase*)((int)a + 568), (std.VectorIterator*)b);
        std.VectorIteratorForward* return_buffer_;
        return_buffer_ = b;
        return return_buffer_;
    }

    /// <summary>
    /// True when the byte at offset 4 of the sentry is nonzero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsSentryOk(std.StreamBase.sentry* a)
    {
        bool return_buffer_;
        return_buffer_ = ((*(byte*)((int)a + 4)) != 0);
        return return_buffer_;
    }

    /// <summary>
    /// Reads the 64-bit field at offset 512, the same field SetTimestamp writes.
    /// </summary>
    internal static unsafe long GetTimestamp(galsaren.DataLog* a)
    {
        long return_buffer_;
        return_buffer_ = (*(long*)((int)a + 512));
        return return_buffer_;
    }

    /// <summary>
    /// Sets the first double to 1 and the second to 0, then returns a.
    /// </summary>
    internal static unsafe galsaren.lgr5300._CAL_* InitCalibration(galsaren.lgr5300._CAL_* a)
    {
        *(double*)a = 1;
        *(double*)((int)a + 8) = 0;
        galsaren.lgr5300._CAL_* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Channel i is stored at offset 536 + i * 8: i = 0 writes at 536 and i = 1 at 544. The offset
    /// is not range-checked, so the caller must keep i within the record's channel slots.
    /// </summary>
    internal static unsafe void SetChannelValue(galsaren.DataLog* a, int i, long p)
    {
        *(long*)((int)a + 536 + (i * 8)) = p;
    }

    /// <summary>
    /// Stores the count as an int at offset 324; a value above int.MaxValue keeps its bit pattern.
    /// </summary>
    internal static unsafe void SetRecordCount(galsaren.DataLog* a, uint d)
    {
        *(int*)((int)a + 324) = (int)d;
    }

    /// <summary>
    /// Start ticks live at offset 528, after the end-ticks field at 520.
    /// </summary>
    internal static unsafe void SetStartTicks(galsaren.DataLog* a, long t)
    {
        *(long*)((int)a + 528) = t;
    }

    /// <summary>
    /// End ticks live at offset 520, between the timestamp at 512 and the start ticks at 528.
    /// </summary>
    internal static unsafe void SetEndTicks(galsaren.DataLog* a, long t)
    {
        *(long*)((int)a + 520) = t;
    }

    /// <summary>
    /// Reads the 64-bit value at offset 120 of the encoder.
    /// </summary>
    internal static unsafe long GetEncoderTime(galsaren.lgr5300.USB1616LGREncoder* a)
    {
        long return_buffer_;
        return_buffer_ = (*(long*)((int)a + 120));
        return return_buffer_;
    }

    /// <summary>
    /// Writes the field at offset 512 that GetTimestamp reads.
    /// </summary>
    internal static unsafe void SetTimestamp(galsaren.DataLog* a, long t)
    {
        *(long*)((int)a + 512) = t;
    }

    /// <summary>
    /// Reads the int at offset 112 and reinterprets it as unsigned, so a stored -1 is returned as
    /// uint.MaxValue.
    /// </summary>
    internal static unsafe uint GetEncoderCount(galsaren.lgr5300.USB1616LGREncoder* a)
    {
        uint return_buffer_;
        return_buffer_ = unchecked((uint)(*(int*)((int)a + 112)));
        return return_buffer_;
    }

    /// <summary>
    /// Reads the ushort at offset 30 of the encoder.
    /// </summary>
    internal static unsafe ushort GetEncoderValueA(galsaren.lgr5300.USB1616LGREncoder* a)
    {
        ushort return_buffer_;
        return_buffer_ = (*(ushort*)((int)a + 30));
        return return_buffer_;
    }

    /// <summary>
    /// The checksum is a ushort at offset 552 of the record.
    /// </summary>
    internal static unsafe void SetCrc(galsaren.DataLog* a, ushort crc)
    {
        *(ushort*)((int)a + 552) = crc;
    }

    /// <summary>
    /// Reads the ushort at offset 36 of the encoder.
    /// </summary>
    internal static unsafe ushort GetEncoderValueB(galsaren.lgr5300.USB1616LGREncoder* a)
    {
        ushort return_buffer_;
        return_buffer_ = (*(ushort*)((int)a + 36));
        return return_buffer_;
    }

    /// <summary>
    /// Reads the int at offset 180 and reinterprets it as unsigned.
    /// </summary>
    internal static unsafe uint GetItemSize(galsaren.LocationItem* a)
    {
        uint return_buffer_;
        return_buffer_ = (uint)(*(int*)((int)a + 180));
        return return_buffer_;
    }

    /// <summary>
    /// Destroys the holder through DestroyOrderedMap, so an AyHolder must begin with its map.
    /// </summary>
    internal static unsafe void DestroyAyHolder(std.AyHolder* a)
    {
        Module1.DestroyOrderedMap((std.OrderedMap*)a);
    }

    /// <summary>
    /// Returns the pointer word at offset 0; the weak count is not read.
    /// </summary>
    internal static unsafe galsaren.lgr5300.USB1616LGRDataLog* GetWeakDataLog(boost.WeakPtrWp* a)
    {
        galsaren.lgr5300.USB1616LGRDataLog* return_buffer_;
        return_buffer_ = (galsaren.lgr5300.USB1616LGRDataLog*)(*(int*)a);
        return return_buffer_;
    }

    /// <summary>
    /// Destroys the holder as the MapTree it begins with.
    /// </summary>
    internal static unsafe void DestroyMapTreeHolder(std.MapTreeHolder* a)
    {
        Module1.DestroyMapTree((std.MapTree*)a);
    }

    /// <summary>
    /// Assigns through AssignMapTree and returns a for chaining.
    /// </summary>
    internal static unsafe std.MapTreeHolder* AssignMapTreeHolder(std.MapTreeHolder* a, std.MapTreeHolder* b)
    {
        Module1.AssignMapTree((std.MapTree*)a, (std.MapTree*)b);
        return (std.MapTreeHolder*)a;
    }

    /// <summary>
    /// Copies the pointer word, then the count through CopySharedCount, so both holders share one
    /// count.
    /// </summary>
    internal static unsafe boost.SharedPtrHolder* CopySharedPtrHolder(boost.SharedPtrHolder* a, boost.SharedPtrHolder* b)
    {
        *(int*)a = (*(int*)b);
        Module1.SharedCountCopy((boost.detail.shared_count*)((int)a + 4), (boost.detail.shared_count*)((int)b + 4));
        return (boost.SharedPtrHolder*)a;
    }

    /// <summary>
    /// Accepts only 238, 239, 250, 251 and 252: for example 237 and 240 return false, while 251
    /// returns true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsSupportedProductId(ushort pid)
    {
        int tmp4_;
        if ((((pid > 237) && (pid < 240)) || ((pid > 249) && (pid < 253))))
        {
            tmp4_ = 1;
        }
        else
        {
            tmp4_ = 0;
        }

        return tmp4_ != 0;
    }

    /// <summary>
    /// Copies the pointer word, then the count through CopySharedCount, so a and b share one count.
    /// </summary>
    internal static unsafe boost.SharedSource* CopySharedSource(boost.SharedSource* a, boost.SharedSource* b)
    {
        *(int*)a = (*(int*)b);
        Module1.SharedCountCopy((boost.detail.shared_count*)((int)a + 4), (boost.detail.shared_count*)((int)b + 4));
        boost.SharedSource* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Releases only the shared count at offset 4; the pointer word at offset 0 is left unchanged.
    /// </summary>
    internal static unsafe void DestroyDeviceConfigPtr(boost.DeviceConfigSharedPtr* a)
    {
        Module1.SharedCountDestructor((boost.detail.shared_count*)((int)a + 4));
    }

    internal static unsafe void WriteToPath(galsaren.lgr5300.USB1616LGRDevice* a, boost.filesystem3.FilePath* path)
    {
    }

    internal static unsafe void ReadFromPath(galsaren.lgr5300.USB1616LGRDevice* a, boost.filesystem3.FilePath* path)
    {
    }

    /// <summary>
    /// Reads byteCount bytes from device address startAddr into buffer. It passes the handle from
    /// GetUsbHandle, the device word at offset 112 and a fixed 1u to UsbReadMemory. Only a return
    /// of 0 gives true; any other code gives false. buffer must hold at least byteCount bytes.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ReadMemory(galsaren.lgr5300.USB1616LGRDevice* a, void* buffer, uint startAddr, uint byteCount)
    {
        bool result_;
        int tmp5_;
        if ((Module1.UsbReadMemory((void*)Module1.GetUsbHandle(), *(int*)((int)a + 112), 1u, (void*)buffer, (uint)startAddr, byteCount) == 0))
        {
            tmp5_ = 1;
        }
        else
        {
            tmp5_ = 0;
        }
        result_ = (tmp5_ != 0);
        return result_;
    }

    /// <summary>
    /// Mirror of ReadMemory through UsbWriteMemory: the same arguments and the same mapping, where
    /// only a return code of 0 gives true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool WriteMemory(galsaren.lgr5300.USB1616LGRDevice* a, void* buffer, uint startAddr, uint byteCount)
    {
        bool result_;
        int tmp6_;
        if ((Module1.UsbWriteMemory((void*)Module1.GetUsbHandle(), *(int*)((int)a + 112), 1u, (void*)buffer, (uint)startAddr, byteCount) == 0))
        {
            tmp6_ = 1;
        }
        else
        {
            tmp6_ = 0;
        }
        result_ = (tmp6_ != 0);
        return result_;
    }

    /// <summary>
    /// Returns ReadDeviceState's value unchanged.
    /// </summary>
    internal static unsafe int GetDeviceState(galsaren.lgr5300.USB1616LGRDevice* a)
    {
        int return_buffer_;
        return_buffer_ = Module1.ReadDeviceState((galsaren.lgr5300.USB1616LGRDevice*)a);
        return return_buffer_;
    }

    /// <summary>
    /// Reads the current time with ReadTime64(null) and sends it in a control request, together
    /// with the device word at offset 112. The request's result code is returned unchanged.
    /// </summary>
    internal static unsafe int SyncDeviceClock(galsaren.lgr5300.USB1616LGRDevice* a)
    {
        int return_buffer_, result_;
        long tmp13_;
        tmp13_ = Module1.ReadTime64(null);
        // The unchecked cast keeps only the low 32 bits of the 64-bit time value.
        result_ = Module1.UsbSendControl(Module1.GetUsbHandle(), 2, *(int*)((int)a + 112), 0, 296, unchecked((int)tmp13_));
        return_buffer_ = result_;
        return return_buffer_;
    }

    /// <summary>
    /// Releases only the shared count at offset 4; the pointer word is not changed.
    /// </summary>
    internal static unsafe void DestroyDeviceInfoPtr(boost.DeviceInfoSharedPtr* a)
    {
        Module1.SharedCountDestructor((boost.detail.shared_count*)((int)a + 4));
    }

    /// <summary>
    /// Makes the pointer empty: a null pointer word at offset 0 and a cleared count at offset 4.
    /// </summary>
    internal static unsafe boost.DeviceConfigSharedPtr* InitDeviceConfigPtr(boost.DeviceConfigSharedPtr* a)
    {
        *(int*)a = 0;
        Module1.ClearSharedCount((boost.detail.shared_count*)((int)a + 4));
        return (boost.DeviceConfigSharedPtr*)a;
    }

    /// <summary>
    /// Returns the pointer word at offset 0; the count is not touched.
    /// </summary>
    internal static unsafe galsaren.lgr5300.USB1616LGRDeviceConfig* GetDeviceConfig(boost.DeviceConfigSharedPtr* a)
    {
        galsaren.lgr5300.USB1616LGRDeviceConfig* return_buffer_;
        return_buffer_ = (galsaren.lgr5300.USB1616LGRDeviceConfig*)(*(int*)a);
        return return_buffer_;
    }

    /// <summary>
    /// Reads the same pointer word as GetDeviceConfig; the two behave the same.
    /// </summary>
    internal static unsafe galsaren.lgr5300.USB1616LGRDeviceConfig* GetDeviceConfigConst(boost.DeviceConfigSharedPtr* a)
    {
        galsaren.lgr5300.USB1616LGRDeviceConfig* return_buffer_;
        return_buffer_ = (galsaren.lgr5300.USB1616LGRDeviceConfig*)(*(int*)a);
        return return_buffer_;
    }

    /// <summary>
    /// The begin node is read through GetLeftmostLink, the left link of the head node at offset 24.
    /// </summary>
    internal static unsafe std.MapTree.iterator* MapTreeBegin(std.MapTree* a, std.MapTree.iterator* b)
    {
        Module1.MakeMapTreeIterator(b, (std.IntTreeNodeBase._Node*)(*(int*)Module1.GetLeftmostLink((std.MapTree*)a)), (std.MapTree*)a);
        std.MapTree.iterator* return_buffer_;
        return_buffer_ = b;
        return return_buffer_;
    }

    /// <summary>
    /// The end iterator points at the head node stored at offset 24.
    /// </summary>
    internal static unsafe std.MapTree.iterator* MapTreeEnd(std.MapTree* a, std.MapTree.iterator* b)
    {
        Module1.MakeMapTreeIterator(b, (std.IntTreeNodeBase._Node*)(*(int*)((int)a + 24)), (std.MapTree*)a);
        std.MapTree.iterator* return_buffer_;
        return_buffer_ = b;
        return return_buffer_;
    }

    /// <summary>
    /// Makes the pointer empty: a null pointer word and a cleared count.
    /// </summary>
    internal static unsafe boost.SharedSource* InitSharedSource(boost.SharedSource* a)
    {
        *(int*)a = 0;
        Module1.ClearSharedCount((boost.detail.shared_count*)((int)a + 4));
        return (boost.SharedSource*)a;
    }

    /// <summary>
    /// Dereferences through the const iterator, since both iterator kinds share one layout.
    /// </summary>
    internal static unsafe int* DereferenceMapTreeIterator(std.MapTree.iterator* a)
    {
        int* return_buffer_;
        return_buffer_ = Module1.Dereference((MapTree.const_iterator*)a);
        return return_buffer_;
    }

    /// <summary>
    /// Advances through the const iterator's Increment and returns a.
    /// </summary>
    internal static unsafe std.MapTree.iterator* IncrementMapTreeIterator(std.MapTree.iterator* a)
    {
        Module1.Increment((MapTree.const_iterator*)a);
        std.MapTree.iterator* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }

    /// <summary>
    /// Returns the negation of IsEqualTo for the two iterators.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool MapTreeIteratorNotEqual(std.MapTree.const_iterator* a, std.MapTree.const_iterator* _Right)
    {
        bool result_;
        int tmp10_;
        if (!Module1.IsEqualTo((MapTree.const_iterator*)a, (MapTree.const_iterator*)_Right))
        {
            tmp10_ = 1;
        }
        else
        {
            tmp10_ = 0;
        }
        result_ = (tmp10_ != 0);
        return result_;
    }

    /// <summary>
    /// Makes the holder empty: a null pointer word and a cleared count.
    /// </summary>
    internal static unsafe boost.SharedPtrHolder* InitSharedPtrHolder(boost.SharedPtrHolder* a)
    {
        *(int*)a = 0;
        Module1.ClearSharedCount((boost.detail.shared_count*)((int)a + 4));
        return (boost.SharedPtrHolder*)a;
    }

    /// <summary>
    /// Returns the pointer word at offset 0; the count is not touched.
    /// </summary>
    internal static unsafe galsaren.lgr5300.USB1616LGRDeviceInfo* GetDeviceInfo(boost.DeviceInfoSharedPtr* a)
    {
        galsaren.lgr5300.USB1616LGRDeviceInfo* return_buffer_;
        return_buffer_ = (galsaren.lgr5300.USB1616LGRDeviceInfo*)(*(int*)a);
        return return_buffer_;
    }

    /// <summary>
    /// Copy-constructs a from b: the pointer word first, then the count through CopySharedCount.
    /// </summary>
    internal static unsafe boost.DeviceConfigSharedPtr* InitDeviceConfigPtr(boost.DeviceConfigSharedPtr* a, boost.DeviceConfigSharedPtr* b)
    {
        *(int*)a = (*(int*)b);
        Module1.SharedCountCopy((boost.detail.shared_count*)((int)a + 4), (boost.detail.shared_count*)((int)b + 4));
        return (boost.DeviceConfigSharedPtr*)a;
    }

    /// <summary>
    /// Destruction passes down DestroyIntTreeCore, DestroyIntTreeNodeBase and
    /// DestroyIntTreeValueBase to DestroyAllocatorHolder. Each level reinterprets the same address,
    /// so all these layers begin at one place.
    /// </summary>
    internal static unsafe void DestroyIntSet(std.IntSet* a)
    {
        Module1.DestroyIntTreeCore((std.IntTreeCore*)a);
    }

    internal static unsafe void DestroyIntTreeCore(std.IntTreeCore* a)
    {
        Module1.DestroyIntTreeNodeBase((std.IntTreeNodeBase*)a);
    }

    internal static unsafe void DestroyIntTreeNodeBase(std.IntTreeNodeBase* a)
    {
        Module1.DestroyIntTreeValueBase((std.IntTreeValueBase*)a);
    }

    internal static unsafe void DestroyIntTreeValueBase(std.IntTreeValueBase* a)
    {
        Module1.DestroyAllocatorHolder((std.AllocatorHolder*)a);
    }

    internal static unsafe void IgnoreDeviceConfigPtr(boost.DeviceConfigSharedPtr*** a)
    {
    }

    /// <summary>
    /// Swaps the object pointers and the shared counts in two separate steps. Both are needed so
    /// that each pointer stays paired with its own count.
    /// </summary>
    internal static unsafe void SwapDeviceConfigPtr(boost.DeviceConfigSharedPtr* a, boost.DeviceConfigSharedPtr* other)
    {
        Module1.SwapDeviceConfigPointers((galsaren.lgr5300.USB1616LGRDeviceConfig**)a, (galsaren.lgr5300.USB1616LGRDeviceConfig**)other);
        Module1.SwapSharedCounts((boost.detail.shared_count*)((int)a + 4), (boost.detail.shared_count*)((int)other + 4));
    }

    /// <summary>
    /// A node's nil flag is the byte at offset 17. The head node has it set to 1 and real nodes
    /// have 0.
    /// </summary>
    internal static unsafe sbyte* GetNodeIsNil(std.IntTreeNodeBase._Node* _Pnode)
    {
        sbyte* return_buffer_;
        return_buffer_ = (sbyte*)((int)_Pnode + 17);
        return return_buffer_;
    }

    /// <summary>
    /// Reaches the value through GetValueField; PassInt returns its argument unchanged.
    /// </summary>
    internal static unsafe int* GetNodeValue(std.IntTreeNodeBase._Node* _Pnode)
    {
        int* return_buffer_;
        return_buffer_ = Module1.PassInt((int*)Module1.GetValueField((MapTreeNodeBase._Node*)_Pnode));
        return return_buffer_;
    }

    /// <summary>
    /// A node's left link is at offset 0.
    /// </summary>
    internal static unsafe std.IntTreeNodeBase._Node** GetNodeLeftLink(std.IntTreeNodeBase._Node* _Pnode)
    {
        std.IntTreeNodeBase._Node** return_buffer_;
        return_buffer_ = (std.IntTreeNodeBase._Node**)_Pnode;
        return return_buffer_;
    }

    /// <summary>
    /// A node's right link is at offset 8.
    /// </summary>
    internal static unsafe std.IntTreeNodeBase._Node** GetNodeRightLink(std.IntTreeNodeBase._Node* _Pnode)
    {
        std.IntTreeNodeBase._Node** return_buffer_;
        return_buffer_ = (std.IntTreeNodeBase._Node**)((int)_Pnode + 8);
        return return_buffer_;
    }

    /// <summary>
    /// Copies the allocator stored at offset 20 into b and returns b.
    /// </summary>
    internal static unsafe std.NodeAllocator* GetMapTreeAllocator(std.MapTree* a, std.NodeAllocator* b)
    {
        Module1.AssignAllocator((std.aaa*)b, (std.aaa*)((int)a + 20));
        std.NodeAllocator* return_buffer_;
        return_buffer_ = b;
        return return_buffer_;
    }

    /// <summary>
    /// Returns b; a is not read.
    /// </summary>
    internal static unsafe std.AwIterator* GetKeyCompare(std.MapTree* a, std.AwIterator* b)
    {
        std.AwIterator* return_buffer_;
        return_buffer_ = b;
        return return_buffer_;
    }

    /// <summary>
    /// Wraps FindLowerBound's node in an iterator bound to a.
    /// </summary>
    internal static unsafe std.MapTree.iterator* FindMapTreeLowerBound(std.MapTree* a, std.MapTree.iterator* b, int* _Keyval)
    {
        Module1.MakeMapTreeIterator(b, (std.IntTreeNodeBase._Node*)Module1.FindLowerBound((MapTree*)a, (int*)_Keyval), (std.MapTree*)a);
        std.MapTree.iterator* return_buffer_;
        return_buffer_ = b;
        return return_buffer_;
    }

    /// <summary>
    /// EqualRangeCore fills the pair b, which is then returned.
    /// </summary>
    internal static unsafe std.IteratorPair* GetEqualRange(std.MapTree* a, std.IteratorPair* b, int* _Keyval)
    {
        Module1.EqualRangeCore((std.MapTree*)a, b, (int*)_Keyval);
        std.IteratorPair* return_buffer_;
        return_buffer_ = b;
        return return_buffer_;
    }

    /// <summary>
    /// Copies _Right's nodes under a's head with CopyMapTreeNodes and takes the size at offset 28
    /// from _Right. It then resets the two extreme links, so a must already have its head node at
    /// offset 24.
    /// </summary>
    internal static unsafe void CopyMapTree(std.MapTree* a, std.MapTree* _Right)
    {
        *(int*)Module1.GetRootLink((std.MapTree*)a) = (int)Module1.CopyMapTreeNodes((std.MapTree*)a, (std.IntTreeNodeBase._Node*)(*(int*)Module1.GetRootLink((std.MapTree*)_Right)), (std.IntTreeNodeBase._Node*)(*(int*)((int)a + 24)));
        *(int*)((int)a + 28) = (int)Module1.GetSize((MapTree*)_Right);
        // For a non-empty copy, the leftmost and head links are set from FindRightmost and
        // FindLeftmost of the new root. For an empty copy, both links point back at the head, so
        // begin equals end.
        if ((*Module1.GetNodeIsNil((std.IntTreeNodeBase._Node*)(*(int*)Module1.GetRootLink((std.MapTree*)a))) == 0))
        {
            *(int*)Module1.GetLeftmostLink((std.MapTree*)a) = (int)Module1.FindRightmost((MapTreeNodeBase._Node*)(*(int*)Module1.GetRootLink((std.MapTree*)a)));
            *(int*)Module1.GetHeadLink((MapTree*)a) = (int)Module1.FindLeftmost((MapTreeNodeBase._Node*)(*(int*)Module1.GetRootLink((std.MapTree*)a)));
        }
        else
        {
            *(int*)Module1.GetLeftmostLink((std.MapTree*)a) = (*(int*)((int)a + 24));
            *(int*)Module1.GetHeadLink((MapTree*)a) = (*(int*)((int)a + 24));
        }
    }

    /// <summary>
    /// Creates the head node, marks it nil and points the root, leftmost and head links at it, with
    /// a size of 0. The result is an empty tree where MapTreeBegin and MapTreeEnd both return the
    /// head. It must run before the other MapTree helpers, since they all read offset 24.
    /// </summary>
    internal static unsafe void InitMapTreeHead(std.MapTree* a)
    {
        *(int*)((int)a + 24) = (int)Module1.CreateHeadNode((std.MapTree*)a);
        *Module1.GetNodeIsNil((std.IntTreeNodeBase._Node*)(*(int*)((int)a + 24))) = 1;
        *(int*)Module1.GetRootLink((std.MapTree*)a) = (*(int*)((int)a + 24));
        *(int*)Module1.GetLeftmostLink((std.MapTree*)a) = (*(int*)((int)a + 24));
        *(int*)Module1.GetHeadLink((MapTree*)a) = (*(int*)((int)a + 24));
        *(int*)((int)a + 28) = 0;
    }

    /// <summary>
    /// Returns the head node's left link, which holds the begin node.
    /// </summary>
    internal static unsafe std.IntTreeNodeBase._Node** GetLeftmostLink(std.MapTree* a)
    {
        std.IntTreeNodeBase._Node** return_buffer_;
        return_buffer_ = Module1.GetNodeLeftLink((std.IntTreeNodeBase._Node*)(*(int*)((int)a + 24)));
        return return_buffer_;
    }

    /// <summary>
    /// The root is stored in the head node's parent field.
    /// </summary>
    internal static unsafe std.IntTreeNodeBase._Node** GetRootLink(std.MapTree* a)
    {
        std.IntTreeNodeBase._Node** return_buffer_;
        return_buffer_ = Module1.GetParentField((MapTreeNodeBase._Node*)(*(int*)((int)a + 24)));
        return return_buffer_;
    }

    /// <summary>
    /// Returns the same pointer it receives.
    /// </summary>
    internal static unsafe int* PassInt(int* _Val)
    {
        int* return_buffer_;
        return_buffer_ = (int*)_Val;
        return return_buffer_;
    }

    /// <summary>
    /// Swaps the device pointers and the shared counts separately, keeping each pointer paired with
    /// its own count.
    /// </summary>
    internal static unsafe void SwapSharedSource(boost.SharedSource* a, boost.SharedSource* other)
    {
        Module1.SwapDevicePointers((galsaren.lgr5300.USB1616LGRDevice**)a, (galsaren.lgr5300.USB1616LGRDevice**)other);
        Module1.SwapSharedCounts((boost.detail.shared_count*)((int)a + 4), (boost.detail.shared_count*)((int)other + 4));
    }

    /// <summary>
    /// Initialises a through the const iterator's InitIterator, since both iterator kinds share one
    /// layout.
    /// </summary>
    internal static unsafe std.MapTree.iterator* MakeMapTreeIterator(std.MapTree.iterator* a, std.IntTreeNodeBase._Node* _Pnode, std.MapTree* _Plist)
    {
        Module1.InitIterator((MapTree.const_iterator*)a, (MapTreeNodeBase._Node*)_Pnode, (MapTree*)_Plist);
        return (std.MapTree.iterator*)a;
    }

    /// <summary>
    /// Steps back through DecrementIterator on the shared const layout and returns a.
    /// </summary>
    internal static unsafe std.MapTree.iterator* DecrementMapTreeIterator(std.MapTree.iterator* a)
    {
        Module1.DecrementIterator((MapTree.const_iterator*)a);
        std.MapTree.iterator* return_buffer_;
        return_buffer_ = a;
        return return_buffer_;
    }
}
