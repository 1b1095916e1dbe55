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

    internal static unsafe std.IteratorBaseDerived* InitIteratorBase(std.IteratorBaseDerived* a) => (std.IteratorBaseDerived*)tsn((std.arm*)a);

    /// <summary>
    /// Stores the node at offset 4 and binds the iterator to the map. A null map is reported, but
    /// only after the node has been written.
    /// </summary>
    internal static unsafe std.OrderedMap.const_iterator* InitConstIterator(std.OrderedMap.const_iterator* a, std.TreeBaseC._Node* _Pnode, std.OrderedMap* _Plist) => (std.OrderedMap.const_iterator*)tsp((std.z.aa*)a, (std.hw._Node*)_Pnode, (std.z*)_Plist);

    /// <summary>
    /// Iterator over the string-keyed map: the node is stored at offset 4 and the iterator is bound
    /// to the map; a null map is reported after the node is written.
    /// </summary>
    internal static unsafe TreeMap.iterator* InitIterator(TreeMap.iterator* a, nb._Node* _Pnode, TreeMap* _Plist) => (TreeMap.iterator*)tsp((std.z.aa*)a, (std.hw._Node*)_Pnode, (std.z*)_Plist);

    internal static unsafe std.OrderedMap.iterator* MakeOrderedMapIterator(std.OrderedMap.iterator* a, std.TreeBaseC._Node* _Pnode, std.OrderedMap* _Plist)
    {
        InitConstIterator((std.OrderedMap.const_iterator*)a, _Pnode, _Plist);
        return a;
    }

    /// <summary>
    /// Checked vector iterator over the 12-byte variant elements: the position must lie between the
    /// first pointer (+12) and the last pointer (+16) of the vector, both included.
    /// </summary>
    internal static unsafe std.DequeIterator* InitDequeIterator(std.DequeIterator* a, int _Ptr, std._Container_base_aux* _Pvector) => (std.DequeIterator*)ConstructCheckedScanIterator((std.bam*)a, (USB1616LGRDataLog._SCAN_ITEM_*)_Ptr, _Pvector);

    /// <summary>
    /// Same checked construction for the analog channel list, whose elements are 8 bytes.
    /// </summary>
    internal static unsafe NativeOperatorShims.DequeIterator* InitDequeIterator(NativeOperatorShims.DequeIterator* a, boost.DequeElement* _Ptr, NativeOperatorShims._Container_base_aux* _Pvector) => (NativeOperatorShims.DequeIterator*)ConstructCheckedScanIterator((std.bam*)a, (USB1616LGRDataLog._SCAN_ITEM_*)_Ptr, (std._Container_base_aux*)_Pvector);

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

    /// <summary>
    /// The singleton kept in instance, created zeroed on first use.
    /// </summary>
    private static unsafe T* SingletonInstance<T>(ref T* instance) where T : unmanaged
    {
        if (instance == null) instance = (T*)NewSingletonStorage((uint)sizeof(T));
        return instance;
    }

    internal static unsafe boost.archive.detail.rm* pux() => SingletonInstance(ref puxInstance);

    internal static unsafe boost.archive.detail.su* pye() => SingletonInstance(ref pyeInstance);

    internal static unsafe boost.archive.detail.sw* pyf() => SingletonInstance(ref pyfInstance);

    internal static unsafe boost.serialization.ta* pyw() => SingletonInstance(ref pywInstance);

    internal static unsafe boost.serialization.tc* pyx() => SingletonInstance(ref pyxInstance);

    internal static unsafe boost.archive.detail.tq* qco() => SingletonInstance(ref qcoInstance);

    internal static unsafe boost.archive.detail.tu* qcp() => SingletonInstance(ref qcpInstance);

    internal static unsafe boost.archive.detail.basic_iserializer* sbo() => SingletonInstance(ref sboInstance);

    internal static unsafe agq* sdb() => SingletonInstance(ref sdbInstance);

    internal static unsafe ahm* sfs() => SingletonInstance(ref sfsInstance);

    internal static unsafe aho* sft() => SingletonInstance(ref sftInstance);

    internal static unsafe ahq* sfu() => SingletonInstance(ref sfuInstance);

    internal static unsafe ahs* shg() => SingletonInstance(ref shgInstance);

    internal static unsafe ahu* shh() => SingletonInstance(ref shhInstance);

    internal static unsafe ahw* shi() => SingletonInstance(ref shiInstance);

    internal static unsafe ahy* shj() => SingletonInstance(ref shjInstance);

    internal static unsafe aig* sir() => SingletonInstance(ref sirInstance);

    internal static unsafe aii* sis() => SingletonInstance(ref sisInstance);

    internal static unsafe aik* sit() => SingletonInstance(ref sitInstance);

    internal static unsafe ait* smq() => SingletonInstance(ref smqInstance);

    internal static unsafe aiv* smr() => SingletonInstance(ref smrInstance);

    internal static unsafe aix* sms() => SingletonInstance(ref smsInstance);

    internal static unsafe ajb* snr() => SingletonInstance(ref snrInstance);

    internal static unsafe ajd* sns() => SingletonInstance(ref snsInstance);

    internal static unsafe ajf* snt() => SingletonInstance(ref sntInstance);

    internal static unsafe boost.serialization.bfm* wnv() => SingletonInstance(ref wnvInstance);

    internal static unsafe boost.archive.detail.bfk* wnm() => SingletonInstance(ref wnmInstance);

    internal static unsafe boost.archive.detail.bfs* wpb() => SingletonInstance(ref wpbInstance);

    internal static unsafe boost.archive.detail.bgj* wrt() => SingletonInstance(ref wrtInstance);

    internal static unsafe boost.serialization.bgl* wsc() => SingletonInstance(ref wscInstance);

    internal static unsafe boost.archive.detail.bgr* wtg() => SingletonInstance(ref wtgInstance);

    internal static unsafe boost.archive.detail.bgx* wus() => SingletonInstance(ref wusInstance);

    internal static unsafe boost.serialization.bgz* wvb() => SingletonInstance(ref wvbInstance);

    internal static unsafe boost.archive.detail.bhg* wwo() => SingletonInstance(ref wwoInstance);
}
