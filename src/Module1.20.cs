/*
 * Container, iterator and serializer glue behind the data log, device and location pieces: the
 * variant backup assignment, the int set kept as a head-node tree (head at +24, size at +28), the
 * calibration map keyed by ushort, checked iterators whose first word is the container's aux
 * block, the scan-item vector (136-byte elements), the Location map and pair, and the singleton
 * serializer instances that the archive helpers fetch.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    // ---- variant backup assignment -----------------------------------------------------------

    /// <summary>
    /// Assigner layout: the target variant at offset 0, the new alternative's index at offset 4
    /// and the address of the new content at offset 8. The variant keeps its index at offset 0
    /// and its storage at offset 4.
    /// </summary>
    internal static unsafe void AssignBackupAeRefTagged(boost.detail.variant.BackupAssigner* a, boost.detail.variant.AeRefVariant* lhs_content, boost.mpl.AssignTag b)
    {
        // A copied backup holder owns nothing, so the backup starts with a null pointer.
        boost.detail.variant.AeRefVariant* backup = (boost.detail.variant.AeRefVariant*)@new(4u);
        *(int*)backup = 0;
        // Destroying the old holder deletes the channel pointer it held.
        boost.DiChannelHolder* held = (boost.DiChannelHolder*)(*(int*)lhs_content);
        if (held != null)
        {
            SharedCountDestructor((boost.detail.shared_count*)((byte*)held + 4));
            delete((void*)held);
        }
        CopyBackupRhsContent(a);
        // The backup still holds null, so deleting it frees only its own word.
        delete((void*)backup);
    }

    /// <summary>
    /// Same steps as AssignBackupAeRefTagged for a counter holder (a pointer word and a count):
    /// the old content is copied to the heap, released, replaced and the copy is freed.
    /// </summary>
    internal static unsafe void AssignBackupCounterTagged(boost.detail.variant.BackupAssigner* a, boost.CounterHandle* lhs_content, boost.mpl.AssignTag b)
    {
        boost.CounterHandle* backup = (boost.CounterHandle*)@new(8u);
        *(int*)backup = *(int*)lhs_content;
        SharedCountCopy((boost.detail.shared_count*)((byte*)backup + 4), (boost.detail.shared_count*)((byte*)lhs_content + 4));
        SharedCountDestructor((boost.detail.shared_count*)((byte*)lhs_content + 4));
        CopyBackupRhsContent(a);
        SharedCountDestructor((boost.detail.shared_count*)((byte*)backup + 4));
        delete((void*)backup);
    }

    /// <summary>
    /// Backup holder of a counter handle: the old holder's handle is destroyed and freed before the
    /// new content is copied in.
    /// </summary>
    internal static unsafe void AssignBackupAfRefTagged(boost.detail.variant.BackupAssigner* a, boost.detail.variant.AfRefVariant* lhs_content, boost.mpl.AssignTag b)
    {
        boost.detail.variant.AfRefVariant* backup = (boost.detail.variant.AfRefVariant*)@new(4u);
        *(int*)backup = 0;
        boost.CounterHandle* held = (boost.CounterHandle*)(*(int*)lhs_content);
        if (held != null)
        {
            SharedCountDestructor((boost.detail.shared_count*)((byte*)held + 4));
            delete((void*)held);
        }
        CopyBackupRhsContent(a);
        delete((void*)backup);
    }

    /// <summary>
    /// Copy-constructs the new content (a pointer word and its count) into the variant storage at
    /// offset 4, then stores the new index at offset 0.
    /// </summary>
    internal static unsafe void CopyBackupRhsContent(boost.detail.variant.BackupAssigner* a)
    {
        byte* lhs = (byte*)(*(int*)a);
        byte* rhs = (byte*)(*(int*)((byte*)a + 8));
        *(int*)(lhs + 4) = *(int*)rhs;
        SharedCountCopy((boost.detail.shared_count*)(lhs + 8), (boost.detail.shared_count*)(rhs + 4));
        *(int*)lhs = *(int*)((byte*)a + 4);
    }

    // ---- int set tree (head at +24, size at +28, node allocator at +12, link allocator at +16) --

    /// <summary>
    /// Allocates the head node with null links, colours it black (1) and clears its nil flag; the
    /// caller then marks it nil.
    /// </summary>
    internal static unsafe std.IntTreeNodeBase._Node* CreateHeadNode(std.MapTree* a)
    {
        MapTreeNodeBase._Node* node = AllocateNodes((NodeAllocator2*)((byte*)a + 12), 1u);
        MapTreeNodeBase._Node* none = null;
        ReplaceLinkPointer((NodeAllocatorRef*)((byte*)a + 16), (MapTreeNodeBase._Node**)node, &none);
        ReplaceLinkPointer((NodeAllocatorRef*)((byte*)a + 16), GetParentField(node), &none);
        ReplaceLinkPointer((NodeAllocatorRef*)((byte*)a + 16), (MapTreeNodeBase._Node**)((byte*)node + 8), &none);
        *GetColorField(node) = 1;
        *GetNodeIsNil((std.IntTreeNodeBase._Node*)node) = 0;
        return (std.IntTreeNodeBase._Node*)node;
    }

    /// <summary>
    /// Copies the subtree under _Rootnode recursively, hanging the copy under _Wherenode. Nil links
    /// of the source become the head of a. Returns the new subtree root, or the head for an empty
    /// source.
    /// </summary>
    internal static unsafe std.IntTreeNodeBase._Node* CopyMapTreeNodes(std.MapTree* a, std.IntTreeNodeBase._Node* _Rootnode, std.IntTreeNodeBase._Node* _Wherenode)
    {
        std.IntTreeNodeBase._Node* head = (std.IntTreeNodeBase._Node*)(*(int*)((byte*)a + 24));
        std.IntTreeNodeBase._Node* newRoot = head;
        if (*GetNodeIsNil(_Rootnode) == 0)
        {
            MapTreeNodeBase._Node* node = AllocateNodes((NodeAllocator2*)((byte*)a + 12), 1u);
            InitNode(node, (MapTreeNodeBase._Node*)head, (MapTreeNodeBase._Node*)_Wherenode, (MapTreeNodeBase._Node*)head, GetNodeValue(_Rootnode), *GetColorField((MapTreeNodeBase._Node*)_Rootnode));
            if (*GetNodeIsNil(newRoot) != 0)
            {
                newRoot = (std.IntTreeNodeBase._Node*)node;
            }
            *GetNodeLeftLink((std.IntTreeNodeBase._Node*)node) = CopyMapTreeNodes(a, *GetNodeLeftLink(_Rootnode), (std.IntTreeNodeBase._Node*)node);
            *GetNodeRightLink((std.IntTreeNodeBase._Node*)node) = CopyMapTreeNodes(a, *GetNodeRightLink(_Rootnode), (std.IntTreeNodeBase._Node*)node);
        }
        return newRoot;
    }

    /// <summary>
    /// Finds the first node not less than _Keyval and the first node greater than it, and stores
    /// them as two iterators: the lower one at offset 0 of b and the upper one at offset 8. Either
    /// is the head (end) when no node qualifies.
    /// </summary>
    internal static unsafe void EqualRangeCore(std.MapTree* a, std.IteratorPair* b, int* _Keyval)
    {
        std.IntTreeNodeBase._Node* node = *(std.IntTreeNodeBase._Node**)GetRootLink(a);
        std.IntTreeNodeBase._Node* lowNode = (std.IntTreeNodeBase._Node*)(*(int*)((byte*)a + 24));
        std.IntTreeNodeBase._Node* highNode = lowNode;
        AwIterator* compare = (AwIterator*)((byte*)a + 8);
        while (*GetNodeIsNil(node) == 0)
        {
            if (CompareLess(compare, GetNodeValue(node), _Keyval))
            {
                node = *GetNodeRightLink(node);
            }
            else
            {
                // The first node greater than the key seen on the way down bounds the upper scan.
                if (*GetNodeIsNil(highNode) != 0 && CompareLess(compare, _Keyval, GetNodeValue(node)))
                {
                    highNode = node;
                }
                lowNode = node;
                node = *GetNodeLeftLink(node);
            }
        }

        node = *GetNodeIsNil(highNode) != 0 ? *(std.IntTreeNodeBase._Node**)GetRootLink(a) : *GetNodeLeftLink(highNode);
        while (*GetNodeIsNil(node) == 0)
        {
            if (CompareLess(compare, _Keyval, GetNodeValue(node)))
            {
                highNode = node;
                node = *GetNodeLeftLink(node);
            }
            else
            {
                node = *GetNodeRightLink(node);
            }
        }

        MakeMapTreeIterator((std.MapTree.iterator*)b, lowNode, a);
        MakeMapTreeIterator((std.MapTree.iterator*)((byte*)b + 8), highNode, a);
    }

    /// <summary>
    /// Tree destructor: frees every element node, then the head node's links and the head itself,
    /// and leaves the head pointer and the size at 0.
    /// </summary>
    internal static unsafe void DestroyMapTree(std.MapTree* a)
    {
        ClearTree((MapTree*)a);
        MapTreeNodeBase._Node* head = *(MapTreeNodeBase._Node**)((byte*)a + 24);
        DeallocatePointer((NodeAllocatorRef*)((byte*)a + 16), (MapTreeNodeBase._Node**)head);
        DeallocatePointer((NodeAllocatorRef*)((byte*)a + 16), GetParentField(head));
        DeallocatePointer((NodeAllocatorRef*)((byte*)a + 16), (MapTreeNodeBase._Node**)((byte*)head + 8));
        DeallocateNode((NodeAllocator2*)((byte*)a + 12), head, 1u);
        *(int*)((byte*)a + 24) = 0;
        *(int*)((byte*)a + 28) = 0;
    }

    /// <summary>
    /// Assignment: unless a and b are the same tree, a is emptied and then rebuilt as a copy of b.
    /// </summary>
    internal static unsafe void AssignMapTree(std.MapTree* a, std.MapTree* b)
    {
        if (a != b)
        {
            ClearTree((MapTree*)a);
            CopyMapTree(a, b);
        }
    }

    /// <summary>
    /// Base destructor of a checked container: destroys and frees the aux block whose address is
    /// the container's first word, through the aux allocator at offset 4.
    /// </summary>
    internal static unsafe void DestroyAllocatorHolder(std.AllocatorHolder* a)
    {
        AuxContainerDeallocate((std.dr*)((byte*)a + 4), *(std._Aux_cont**)a, 1u);
        ContainerBaseAuxDestructor((std._Container_base_aux*)a);
    }

    // ---- calibration map keyed by ushort (same layout as the std.ax helpers) -------------------

    /// <summary>
    /// Map destructor: frees the element nodes, then the head node's links and the head, and leaves
    /// the head pointer and the size at 0.
    /// </summary>
    internal static unsafe void DestroyOrderedMap(std.OrderedMap* a)
    {
        veq((std.ax*)a);
        std.bac._Node* head = *(std.bac._Node**)((byte*)a + 24);
        vem((std.bal*)((byte*)a + 16), vdx(head));
        vem((std.bal*)((byte*)a + 16), vdy(head));
        vem((std.bal*)((byte*)a + 16), vdz(head));
        vel((std.bak*)((byte*)a + 12), head, 1u);
        *(int*)((byte*)a + 24) = 0;
        *(int*)((byte*)a + 28) = 0;
    }

    /// <summary>
    /// Assignment: unless a and b are the same map, a is emptied and rebuilt as a copy of b.
    /// </summary>
    internal static unsafe void AssignOrderedMap(std.OrderedMap* a, std.OrderedMap* b)
    {
        if (a != b)
        {
            veq((std.ax*)a);
            vdo((std.ax*)a, (std.ax*)b);
        }
    }

    // ---- checked iterators -------------------------------------------------------------------

    /// <summary>
    /// An iterator's first word is the aux block of its container, and that block's first word is
    /// the container. An unbound iterator gives null.
    /// </summary>
    internal static unsafe std._Container_base_aux* GetContainer(void* a)
    {
        std._Aux_cont* aux = *(std._Aux_cont**)a;
        if (aux == null)
        {
            return null;
        }
        return AuxContainerGet(aux);
    }

    internal static unsafe std.IteratorBaseDerived* InitIteratorBase(std.IteratorBaseDerived* a)
    {
        IteratorBaseAuxConstruct((std._Iterator_base_aux*)a);
        return a;
    }

    /// <summary>
    /// Stores the node at offset 4 and binds the iterator to the map. A null map is reported, but
    /// only after the node has been written.
    /// </summary>
    internal static unsafe std.OrderedMap.const_iterator* InitConstIterator(std.OrderedMap.const_iterator* a, std.TreeBaseC._Node* _Pnode, std.OrderedMap* _Plist)
    {
        InitIteratorBase((std.IteratorBaseDerived*)a);
        *(int*)((byte*)a + 4) = (int)_Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt((std._Iterator_base_aux*)a, (std._Container_base_aux*)_Plist);
        return a;
    }

    /// <summary>
    /// Iterator over the string-keyed map: the node is stored at offset 4 and the iterator is bound
    /// to the map; a null map is reported after the node is written.
    /// </summary>
    internal static unsafe TreeMap.iterator* InitIterator(TreeMap.iterator* a, nb._Node* _Pnode, TreeMap* _Plist)
    {
        IteratorBaseAuxConstruct((std._Iterator_base_aux*)a);
        *(int*)((byte*)a + 4) = (int)_Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt((std._Iterator_base_aux*)a, (std._Container_base_aux*)_Plist);
        return a;
    }

    internal static unsafe std.OrderedMap.iterator* MakeOrderedMapIterator(std.OrderedMap.iterator* a, std.TreeBaseC._Node* _Pnode, std.OrderedMap* _Plist)
    {
        InitConstIterator((std.OrderedMap.const_iterator*)a, _Pnode, _Plist);
        return a;
    }

    /// <summary>
    /// Checked vector iterator over the 12-byte variant elements: the position must lie between the
    /// first pointer (+12) and the last pointer (+16) of the vector, both included.
    /// </summary>
    internal static unsafe std.DequeIterator* InitDequeIterator(std.DequeIterator* a, int _Ptr, std._Container_base_aux* _Pvector)
    {
        IteratorBaseAuxConstruct((std._Iterator_base_aux*)a);
        if (_Pvector == null
            || (uint)_Ptr < (uint)(*(int*)((byte*)_Pvector + 12))
            || (uint)_Ptr > (uint)(*(int*)((byte*)_Pvector + 16)))
        {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt((std._Iterator_base_aux*)a, _Pvector);
        *(int*)((byte*)a + 4) = _Ptr;
        return a;
    }

    /// <summary>
    /// Same checked construction for the analog channel list, whose elements are 8 bytes.
    /// </summary>
    internal static unsafe NativeOperatorShims.DequeIterator* InitDequeIterator(NativeOperatorShims.DequeIterator* a, boost.DequeElement* _Ptr, NativeOperatorShims._Container_base_aux* _Pvector)
    {
        IteratorBaseAuxConstruct((std._Iterator_base_aux*)a);
        if (_Pvector == null
            || (uint)_Ptr < (uint)(*(int*)((byte*)_Pvector + 12))
            || (uint)_Ptr > (uint)(*(int*)((byte*)_Pvector + 16)))
        {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt((std._Iterator_base_aux*)a, (std._Container_base_aux*)_Pvector);
        *(int*)((byte*)a + 4) = (int)_Ptr;
        return a;
    }

    /// <summary>
    /// Checked dereference of a calibration map iterator: it must be bound and must not sit on the
    /// head (end). The pair lives at offset 16 of the node.
    /// </summary>
    internal static unsafe std.baq* wkp(std.ax.const_iterator* a)
    {
        if (!IteratorHasContainer((std._Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((byte*)a + 4) == *(int*)((byte*)GetContainer(a) + 24))
        {
            _invalid_parameter_noinfo();
        }
        return veo(*(std.bac._Node**)((byte*)a + 4));
    }

    // ---- scan-item vector (136-byte elements) -------------------------------------------------

    /// <summary>
    /// The scan-item vector lives at offset 568 of the data log.
    /// </summary>
    internal static unsafe std.VectorBase* GetScanItems(galsaren.lgr5300.USB1616LGRDataLog* a)
    {
        return (std.VectorBase*)((byte*)a + 568);
    }

    /// <summary>
    /// Swaps two scan items through a temporary copy: the temporary is built from _Left, _Left is
    /// assigned from _Right, _Right from the temporary, and the temporary is destroyed.
    /// </summary>
    internal static unsafe void SwapValues(galsaren.lgr5300._SCAN_ITEM_* _Left, galsaren.lgr5300._SCAN_ITEM_* _Right)
    {
        byte* storage = stackalloc byte[136];
        galsaren.lgr5300._SCAN_ITEM_* temp = (galsaren.lgr5300._SCAN_ITEM_*)storage;
        ConstructScanItem(temp, _Left);
        CopyElement(_Left, _Right);
        CopyElement(_Right, temp);
        DestructScanItem(temp);
    }

    /// <summary>
    /// Copy-constructs [_First, _Last) into raw storage at _Dest and returns the end of the written
    /// block.
    /// </summary>
    internal static unsafe galsaren.lgr5300._SCAN_ITEM_* UninitializedCopy(galsaren.lgr5300._SCAN_ITEM_* _First, galsaren.lgr5300._SCAN_ITEM_* _Last, galsaren.lgr5300._SCAN_ITEM_* _Dest, std.VectorAllocator* _Al)
    {
        for (; _First != _Last; _Dest = (galsaren.lgr5300._SCAN_ITEM_*)((byte*)_Dest + 136), _First = (galsaren.lgr5300._SCAN_ITEM_*)((byte*)_First + 136))
        {
            ConstructElement(_Al, _Dest, _First);
        }
        return _Dest;
    }

    /// <summary>
    /// Unwraps both checked iterators and copies the range as UninitializedCopy does.
    /// </summary>
    internal static unsafe galsaren.lgr5300._SCAN_ITEM_* UninitializedCopyIterators(std.VectorIterator _First, std.VectorIterator _Last, galsaren.lgr5300._SCAN_ITEM_* _Dest, std.VectorAllocator* _Al)
    {
        return UninitializedCopy(GetUncheckedPointer(&_First), GetUncheckedPointer(&_Last), _Dest, _Al);
    }

    /// <summary>
    /// Copy-constructs _Count copies of _Val at _Ptr.
    /// </summary>
    internal static unsafe void UninitializedFill(galsaren.lgr5300._SCAN_ITEM_* _Ptr, uint _Count, galsaren.lgr5300._SCAN_ITEM_* _Val, std.VectorAllocator* _Al)
    {
        for (; 0u < _Count; _Count--, _Ptr = (galsaren.lgr5300._SCAN_ITEM_*)((byte*)_Ptr + 136))
        {
            ConstructElement(_Al, _Ptr, _Val);
        }
    }

    /// <summary>
    /// Scan items have no move support, so the move takes the undefined-move overload, which
    /// copies.
    /// </summary>
    internal static unsafe galsaren.lgr5300._SCAN_ITEM_* UninitializedMove(galsaren.lgr5300._SCAN_ITEM_* _First, galsaren.lgr5300._SCAN_ITEM_* _Last, galsaren.lgr5300._SCAN_ITEM_* _Dest, std.VectorAllocator* _Al)
    {
        std._Range_checked_iterator_tag checkedTag = default(std._Range_checked_iterator_tag);
        return UninitializedMoveUndefined(_First, _Last, _Dest, _Al, GetMoveCategory(&_Dest), checkedTag);
    }

    // ---- stream format flags ------------------------------------------------------------------

    /// <summary>
    /// The format flags are the int at offset 16 of the ios_base. Only the bits in the mask
    /// change; the previous flags are returned.
    /// </summary>
    internal static unsafe int lif(std.ios_base* _Iosbase, int _Newfmtflags, int _Mask)
    {
        int old = *(int*)((byte*)_Iosbase + 16);
        *(int*)((byte*)_Iosbase + 16) = (old & ~_Mask) | (_Newfmtflags & _Mask);
        return old;
    }

    // ---- Location map (string key, node value at +12, nil flag at +49) and its pair ------------

    internal static unsafe std.pp._Node** pmm(std.pp._Node* _Pnode)
    {
        return (std.pp._Node**)_Pnode;
    }

    internal static unsafe std.pp._Node** pmn(std.pp._Node* _Pnode)
    {
        return (std.pp._Node**)((byte*)_Pnode + 4);
    }

    internal static unsafe std.pp._Node** pmo(std.pp._Node* _Pnode)
    {
        return (std.pp._Node**)((byte*)_Pnode + 8);
    }

    /// <summary>
    /// The stored pair is 36 bytes (a 28-byte string and a shared pointer), so the colour byte is
    /// at offset 48 and the nil flag at offset 49.
    /// </summary>
    internal static unsafe sbyte* png(std.pp._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 49);
    }

    /// <summary>
    /// Follows right links while the next one is not nil, so it returns the largest key of the
    /// subtree.
    /// </summary>
    internal static unsafe std.pp._Node* pnj(std.pp._Node* _Pnode)
    {
        while (*png(*pmo(_Pnode)) == 0)
        {
            _Pnode = *pmo(_Pnode);
        }
        return _Pnode;
    }

    internal static unsafe std.qa* pqq(std.pp._Node* _Pnode)
    {
        return (std.qa*)((byte*)_Pnode + 12);
    }

    /// <summary>
    /// Pair destructor: the shared pointer at offset 28 is released first, then the name string at
    /// offset 0.
    /// </summary>
    internal static unsafe void por(std.qa* self)
    {
        LocationPtrDestructor((boost.w*)((byte*)self + 28));
        xph((std.al*)self);
    }

    /// <summary>
    /// Default construction of the pair in place: an empty name and an empty shared pointer.
    /// </summary>
    internal static unsafe void pzv(std.qa* t)
    {
        xqf((std.al*)t);
        pvp((boost.w*)((byte*)t + 28));
    }

    /// <summary>
    /// Default construction of a Location shared pointer in place: null pointer, no count.
    /// </summary>
    internal static unsafe void pzu(boost.w* t)
    {
        pvp(t);
    }

    /// <summary>
    /// Deletes a Location created by an archive or owned by a shared count; null is ignored.
    /// </summary>
    internal static unsafe void pwj(galsaren.Location* x)
    {
        if (x != null)
        {
            delete((void*)x);
        }
    }

    /// <summary>
    /// Placement copy of a Location shared pointer into the slot at pointer: the word is copied and
    /// the count is shared.
    /// </summary>
    internal static unsafe void pwk(boost.w* pointer, boost.w* value)
    {
        boost.w* created = (boost.w*)@new(8u, (void*)pointer);
        if (created != null)
        {
            *(int*)created = *(int*)value;
            SharedCountCopy((boost.detail.shared_count*)((byte*)created + 4), (boost.detail.shared_count*)((byte*)value + 4));
        }
    }

    /// <summary>
    /// Raw storage for count list nodes of 16 bytes (links at 0 and 4, shared pointer at 8).
    /// </summary>
    internal static unsafe std.cy._Node* pwl(uint count, std.cy._Node* hint)
    {
        if (count != 0u && uint.MaxValue / count < 16u)
        {
            throw new System.OutOfMemoryException();
        }
        return (std.cy._Node*)@new(count * 16u);
    }

    /// <summary>
    /// Raw storage for count map nodes of 52 bytes (links, 36-byte pair, colour and nil flag).
    /// </summary>
    internal static unsafe std.pp._Node* pwn(uint count, std.pp._Node* hint)
    {
        if (count != 0u && uint.MaxValue / count < 52u)
        {
            throw new System.OutOfMemoryException();
        }
        return (std.pp._Node*)@new(count * 52u);
    }

    // ---- name-value pairs: the name at offset 0, the value address at offset 4 ------------------

    internal static unsafe boost.serialization.sd* pwo(boost.serialization.sd* self, sbyte* name, boost.serialization.collection_size_type* t)
    {
        boost.serialization.collection_size_type* value = t;
        pws((std.si*)self, &name, &value);
        return self;
    }

    internal static unsafe boost.serialization.se* pwp(boost.serialization.se* self, sbyte* name, uint* t)
    {
        uint* value = t;
        pwt((std.sj*)self, &name, &value);
        return self;
    }

    internal static unsafe boost.serialization.sf* pwq(boost.serialization.sf* self, sbyte* name, boost.w* t)
    {
        boost.w* value = t;
        pwu((std.sk*)self, &name, &value);
        return self;
    }

    internal static unsafe boost.serialization.sg* pwr(boost.serialization.sg* self, sbyte* name, std.qa* t)
    {
        std.qa* value = t;
        pwv((std.sm*)self, &name, &value);
        return self;
    }

    internal static unsafe boost.serialization.bfw* wqd(boost.serialization.bfw* self, sbyte* name, std.baq* t)
    {
        std.baq* value = t;
        wqh((std.bfz*)self, &name, &value);
        return self;
    }

    internal static unsafe boost.serialization.bge* wra(boost.serialization.bge* self, sbyte* name, std.baq* t)
    {
        std.baq* value = t;
        wrb((std.bgg*)self, &name, &value);
        return self;
    }

    internal static unsafe boost.serialization.bgt* wtu(boost.serialization.bgt* self, sbyte* name, galsaren.lgr5300._CAL_* t)
    {
        galsaren.lgr5300._CAL_* value = t;
        wtv((std.bgu*)self, &name, &value);
        return self;
    }

    internal static unsafe ajk* sqf(ajk* self, sbyte* name, USB1616LGRConfig._DAQSCAN_* t)
    {
        *(sbyte**)self = name;
        *(USB1616LGRConfig._DAQSCAN_**)((byte*)self + 4) = t;
        return self;
    }

    internal static unsafe ajl* sqg(ajl* self, sbyte* name, USB1616LGRConfig._DAQTRIG_* t)
    {
        *(sbyte**)self = name;
        *(USB1616LGRConfig._DAQTRIG_**)((byte*)self + 4) = t;
        return self;
    }

    internal static unsafe ajm* sqh(ajm* self, sbyte* name, USB1616LGRConfig._EVENT_CONFIG_* t)
    {
        *(sbyte**)self = name;
        *(USB1616LGRConfig._EVENT_CONFIG_**)((byte*)self + 4) = t;
        return self;
    }

    internal static unsafe sbyte* rio(boost.serialization.abs* self)
    {
        return *(sbyte**)self;
    }

    // ---- archive wrappers ----------------------------------------------------------------------

    /// <summary>
    /// Writes the named element: start tag, the Location pointer, end tag with the same name.
    /// </summary>
    internal static unsafe void qef(boost.archive.gn* self, boost.serialization.sf* t, int unused)
    {
        xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)self + 8)), qas(t));
        pvt((boost.archive.detail.gs*)self, qat(t), 0);
        xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)self + 8)), qas(t));
    }

    /// <summary>
    /// A collection size is written as the unsigned count it holds.
    /// </summary>
    internal static unsafe void qbm(boost.archive.hd* self, boost.serialization.collection_size_type* t)
    {
        rga(self, (uint*)t);
    }

    /// <summary>
    /// A collection size is read as an unsigned count, through the reader at offset 12.
    /// </summary>
    internal static unsafe void qdw(boost.archive.go* self, boost.serialization.collection_size_type* t)
    {
        XmlLoad(self, (uint*)t);
    }

    /// <summary>
    /// Reads an unsigned value and keeps its low 16 bits.
    /// </summary>
    internal static unsafe void wxb(boost.archive.hg* self, ushort* t)
    {
        uint value = 0u;
        rhi(self, &value);
        *t = (ushort)value;
    }


    /// <summary>
    /// Loads a Config through its loader singleton.
    /// </summary>
    internal static unsafe void sqi(boost.archive.xml_iarchive* ar, Config* t)
    {
        xst((boost.archive.detail.basic_iarchive*)ar, (void*)t, (boost.archive.detail.basic_iserializer*)sbo());
    }


    /// <summary>
    /// Writes the named scan-settings pointer: start tag, the pointer, end tag.
    /// </summary>
    internal static unsafe void sqp(boost.archive.gn* self, ajk* t, int unused)
    {
        xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)self + 8)), *(sbyte**)t);
        sdr(oln((boost.archive.detail.ga*)((byte*)self + 8)), (USB1616LGRConfig._DAQSCAN_**)((byte*)t + 4));
        xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)self + 8)), *(sbyte**)t);
    }

    /// <summary>
    /// Writes the named trigger-settings pointer: start tag, the pointer, end tag.
    /// </summary>
    internal static unsafe void sqr(boost.archive.gn* self, ajl* t, int unused)
    {
        xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)self + 8)), *(sbyte**)t);
        sds(oln((boost.archive.detail.ga*)((byte*)self + 8)), (USB1616LGRConfig._DAQTRIG_**)((byte*)t + 4));
        xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)self + 8)), *(sbyte**)t);
    }


    /// <summary>
    /// Saving the calibration map splits into the free save of the collection.
    /// </summary>
    internal static unsafe void wpt(boost.archive.xml_oarchive* ar, std.axl* t, uint file_version)
    {
        wpv(ar, t, file_version);
    }

    /// <summary>
    /// Loading the calibration map splits into the free load of the collection.
    /// </summary>
    internal static unsafe void wpw(boost.archive.xml_iarchive* ar, std.axl* t, uint file_version)
    {
        wpy(ar, t, file_version);
    }



    /// <summary>
    /// Default construction of a calibration pair in place.
    /// </summary>
    internal static unsafe void wrh(std.baq* t)
    {
        wjz(t);
    }

    // ---- config casts and serialize -------------------------------------------------------------

    /// <summary>
    /// Down-cast from the base LocationItem: the Config starts at the same address.
    /// </summary>
    internal static unsafe Config* sev(galsaren.LocationItem* u)
    {
        return (Config*)u;
    }



    // ---- pointer serializer registration ---------------------------------------------------------

    internal static unsafe boost.archive.detail.basic_pointer_oserializer* sjx(boost.archive.detail.ga* self, int unused)
    {
        return (boost.archive.detail.basic_pointer_oserializer*)sfm();
    }

    internal static unsafe boost.archive.detail.basic_pointer_oserializer* skc(boost.archive.detail.ga* self, int unused)
    {
        return (boost.archive.detail.basic_pointer_oserializer*)sfo();
    }

    internal static unsafe boost.archive.detail.basic_pointer_oserializer* skh(boost.archive.detail.ga* self, int unused)
    {
        return (boost.archive.detail.basic_pointer_oserializer*)sfq();
    }

    // ---- singleton instances ----------------------------------------------------------------------
    // Each instance is created zeroed on first use and kept for the life of the process.

    private static boost.archive.detail.rm* puxInstance;
    private static boost.archive.detail.su* pyeInstance;
    private static boost.archive.detail.sw* pyfInstance;
    private static boost.serialization.ta* pywInstance;
    private static boost.serialization.tc* pyxInstance;
    private static boost.archive.detail.tq* qcoInstance;
    private static boost.archive.detail.tu* qcpInstance;
    private static boost.archive.detail.basic_iserializer* sboInstance;
    private static agq* sdbInstance;
    private static ahm* sfsInstance;
    private static aho* sftInstance;
    private static ahq* sfuInstance;
    private static ahs* shgInstance;
    private static ahu* shhInstance;
    private static ahw* shiInstance;
    private static ahy* shjInstance;
    private static aig* sirInstance;
    private static aii* sisInstance;
    private static aik* sitInstance;
    private static ait* smqInstance;
    private static aiv* smrInstance;
    private static aix* smsInstance;
    private static ajb* snrInstance;
    private static ajd* snsInstance;
    private static ajf* sntInstance;
    private static boost.serialization.bfm* wnvInstance;
    private static boost.archive.detail.bfk* wnmInstance;
    private static boost.archive.detail.bfs* wpbInstance;
    private static boost.archive.detail.bgj* wrtInstance;
    private static boost.serialization.bgl* wscInstance;
    private static boost.archive.detail.bgr* wtgInstance;
    private static boost.archive.detail.bgx* wusInstance;
    private static boost.serialization.bgz* wvbInstance;
    private static boost.archive.detail.bhg* wwoInstance;

    /// <summary>
    /// Zeroed storage for one singleton instance.
    /// </summary>
    private static unsafe void* NewSingletonStorage(uint size)
    {
        void* storage = AllocateBytes(size);
        memset(storage, 0, size);
        return storage;
    }

    internal static unsafe boost.archive.detail.rm* pux()
    {
        if (puxInstance == null) puxInstance = (boost.archive.detail.rm*)NewSingletonStorage((uint)sizeof(boost.archive.detail.rm));
        return puxInstance;
    }

    internal static unsafe boost.archive.detail.su* pye()
    {
        if (pyeInstance == null) pyeInstance = (boost.archive.detail.su*)NewSingletonStorage((uint)sizeof(boost.archive.detail.su));
        return pyeInstance;
    }

    internal static unsafe boost.archive.detail.sw* pyf()
    {
        if (pyfInstance == null) pyfInstance = (boost.archive.detail.sw*)NewSingletonStorage((uint)sizeof(boost.archive.detail.sw));
        return pyfInstance;
    }

    internal static unsafe boost.serialization.ta* pyw()
    {
        if (pywInstance == null) pywInstance = (boost.serialization.ta*)NewSingletonStorage((uint)sizeof(boost.serialization.ta));
        return pywInstance;
    }

    internal static unsafe boost.serialization.tc* pyx()
    {
        if (pyxInstance == null) pyxInstance = (boost.serialization.tc*)NewSingletonStorage((uint)sizeof(boost.serialization.tc));
        return pyxInstance;
    }

    internal static unsafe boost.archive.detail.tq* qco()
    {
        if (qcoInstance == null) qcoInstance = (boost.archive.detail.tq*)NewSingletonStorage((uint)sizeof(boost.archive.detail.tq));
        return qcoInstance;
    }

    internal static unsafe boost.archive.detail.tu* qcp()
    {
        if (qcpInstance == null) qcpInstance = (boost.archive.detail.tu*)NewSingletonStorage((uint)sizeof(boost.archive.detail.tu));
        return qcpInstance;
    }

    internal static unsafe boost.archive.detail.basic_iserializer* sbo()
    {
        if (sboInstance == null) sboInstance = (boost.archive.detail.basic_iserializer*)NewSingletonStorage((uint)sizeof(boost.archive.detail.basic_iserializer));
        return sboInstance;
    }

    internal static unsafe agq* sdb()
    {
        if (sdbInstance == null) sdbInstance = (agq*)NewSingletonStorage((uint)sizeof(agq));
        return sdbInstance;
    }

    internal static unsafe ahm* sfs()
    {
        if (sfsInstance == null) sfsInstance = (ahm*)NewSingletonStorage((uint)sizeof(ahm));
        return sfsInstance;
    }

    internal static unsafe aho* sft()
    {
        if (sftInstance == null) sftInstance = (aho*)NewSingletonStorage((uint)sizeof(aho));
        return sftInstance;
    }

    internal static unsafe ahq* sfu()
    {
        if (sfuInstance == null) sfuInstance = (ahq*)NewSingletonStorage((uint)sizeof(ahq));
        return sfuInstance;
    }

    internal static unsafe ahs* shg()
    {
        if (shgInstance == null) shgInstance = (ahs*)NewSingletonStorage((uint)sizeof(ahs));
        return shgInstance;
    }

    internal static unsafe ahu* shh()
    {
        if (shhInstance == null) shhInstance = (ahu*)NewSingletonStorage((uint)sizeof(ahu));
        return shhInstance;
    }

    internal static unsafe ahw* shi()
    {
        if (shiInstance == null) shiInstance = (ahw*)NewSingletonStorage((uint)sizeof(ahw));
        return shiInstance;
    }

    internal static unsafe ahy* shj()
    {
        if (shjInstance == null) shjInstance = (ahy*)NewSingletonStorage((uint)sizeof(ahy));
        return shjInstance;
    }

    internal static unsafe aig* sir()
    {
        if (sirInstance == null) sirInstance = (aig*)NewSingletonStorage((uint)sizeof(aig));
        return sirInstance;
    }

    internal static unsafe aii* sis()
    {
        if (sisInstance == null) sisInstance = (aii*)NewSingletonStorage((uint)sizeof(aii));
        return sisInstance;
    }

    internal static unsafe aik* sit()
    {
        if (sitInstance == null) sitInstance = (aik*)NewSingletonStorage((uint)sizeof(aik));
        return sitInstance;
    }

    internal static unsafe ait* smq()
    {
        if (smqInstance == null) smqInstance = (ait*)NewSingletonStorage((uint)sizeof(ait));
        return smqInstance;
    }

    internal static unsafe aiv* smr()
    {
        if (smrInstance == null) smrInstance = (aiv*)NewSingletonStorage((uint)sizeof(aiv));
        return smrInstance;
    }

    internal static unsafe aix* sms()
    {
        if (smsInstance == null) smsInstance = (aix*)NewSingletonStorage((uint)sizeof(aix));
        return smsInstance;
    }

    internal static unsafe ajb* snr()
    {
        if (snrInstance == null) snrInstance = (ajb*)NewSingletonStorage((uint)sizeof(ajb));
        return snrInstance;
    }

    internal static unsafe ajd* sns()
    {
        if (snsInstance == null) snsInstance = (ajd*)NewSingletonStorage((uint)sizeof(ajd));
        return snsInstance;
    }

    internal static unsafe ajf* snt()
    {
        if (sntInstance == null) sntInstance = (ajf*)NewSingletonStorage((uint)sizeof(ajf));
        return sntInstance;
    }

    internal static unsafe boost.serialization.bfm* wnv()
    {
        if (wnvInstance == null) wnvInstance = (boost.serialization.bfm*)NewSingletonStorage((uint)sizeof(boost.serialization.bfm));
        return wnvInstance;
    }

    internal static unsafe boost.archive.detail.bfk* wnm()
    {
        if (wnmInstance == null) wnmInstance = (boost.archive.detail.bfk*)NewSingletonStorage((uint)sizeof(boost.archive.detail.bfk));
        return wnmInstance;
    }

    internal static unsafe boost.archive.detail.bfs* wpb()
    {
        if (wpbInstance == null) wpbInstance = (boost.archive.detail.bfs*)NewSingletonStorage((uint)sizeof(boost.archive.detail.bfs));
        return wpbInstance;
    }

    internal static unsafe boost.archive.detail.bgj* wrt()
    {
        if (wrtInstance == null) wrtInstance = (boost.archive.detail.bgj*)NewSingletonStorage((uint)sizeof(boost.archive.detail.bgj));
        return wrtInstance;
    }

    internal static unsafe boost.serialization.bgl* wsc()
    {
        if (wscInstance == null) wscInstance = (boost.serialization.bgl*)NewSingletonStorage((uint)sizeof(boost.serialization.bgl));
        return wscInstance;
    }

    internal static unsafe boost.archive.detail.bgr* wtg()
    {
        if (wtgInstance == null) wtgInstance = (boost.archive.detail.bgr*)NewSingletonStorage((uint)sizeof(boost.archive.detail.bgr));
        return wtgInstance;
    }

    internal static unsafe boost.archive.detail.bgx* wus()
    {
        if (wusInstance == null) wusInstance = (boost.archive.detail.bgx*)NewSingletonStorage((uint)sizeof(boost.archive.detail.bgx));
        return wusInstance;
    }

    internal static unsafe boost.serialization.bgz* wvb()
    {
        if (wvbInstance == null) wvbInstance = (boost.serialization.bgz*)NewSingletonStorage((uint)sizeof(boost.serialization.bgz));
        return wvbInstance;
    }

    internal static unsafe boost.archive.detail.bhg* wwo()
    {
        if (wwoInstance == null) wwoInstance = (boost.archive.detail.bhg*)NewSingletonStorage((uint)sizeof(boost.archive.detail.bhg));
        return wwoInstance;
    }
}
