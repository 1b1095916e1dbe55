/*
 * Helpers behind the tree, string, iterator and shared-count code of the earlier pieces.
 * Strings use the 28-byte layout: characters in place at offset 4 while the capacity at offset 24
 * is below 16, otherwise a heap pointer at offset 4; the length is at offset 20. Tree nodes keep
 * the left link at 0, the parent at 4 and the right link at 8, then the value, the color byte and
 * the nil flag byte. A tree keeps its head node at offset 24 and its element count at 28; the
 * head's parent, left and right links hold the root, the first node and the last node. Checked
 * iterators keep their container link at offset 0 and their position at offset 4. Shared counts
 * point at a counted base whose use count is at offset 4 and weak count at offset 8.
 */
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe partial class Module1
{
    // ---- map keyed by a string (TreeMap): node value is the key string at 12, color 40, nil 41 ----

    /// <summary>
    /// Moves a checked const iterator to the next node in key order. An unbound iterator, or one
    /// at the head (end), is reported. With a right subtree the next node is that subtree's
    /// leftmost node; otherwise the walk climbs while the current node is its parent's right child.
    /// </summary>
    internal static TreeMap.const_iterator* AdvanceConstIterator(TreeMap.const_iterator* _This)
    {
        nb._Node** current = (nb._Node**)((byte*)_This + 4);
        if (!IteratorHasContainer((std._Iterator_base_aux*)_This))
            _invalid_parameter_noinfo();

        if (*NodeIsNilPointer(*current) != 0)
            _invalid_parameter_noinfo();
        else if (*NodeIsNilPointer(*NodeRightLink(*current)) == 0)
        {
            nb._Node* node = *NodeRightLink(*current);
            while (*NodeIsNilPointer(*NodeLeftLink(node)) == 0)
                node = *NodeLeftLink(node);

            *current = node;
        }
        else
        {
            nb._Node* parent;
            while (true)
            {
                parent = *(nb._Node**)((byte*)*current + 4);
                if (*NodeIsNilPointer(parent) != 0 || *current != *NodeRightLink(parent))
                    break;

                *current = parent;
            }

            *current = parent;
        }

        return _This;
    }

    /// <summary>
    /// Element count kept at offset 28 of the tree.
    /// </summary>
    internal static uint GetListSize(TreeMap* _Myself)
    {
        return *(uint*)((byte*)_Myself + 28);
    }

    /// <summary>
    /// The head's left link, which holds the first node (leftmost).
    /// </summary>
    internal static nb._Node** HeadNodeLink(TreeMap* _Myself)
    {
        return NodeLeftLink(*(nb._Node**)((byte*)_Myself + 24));
    }

    /// <summary>
    /// The head's parent link, which holds the root.
    /// </summary>
    internal static nb._Node** RootNodeLink(TreeMap* _Myself)
    {
        return (nb._Node**)((byte*)*(nb._Node**)((byte*)_Myself + 24) + 4);
    }

    /// <summary>
    /// The head's right link, which holds the last node (rightmost).
    /// </summary>
    internal static nb._Node** TailNodeLink(TreeMap* _Myself)
    {
        return NodeRightLink(*(nb._Node**)((byte*)_Myself + 24));
    }

    internal static sbyte* NodeIsNilPointer(nb._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 41);
    }

    internal static nb._Node** NodeLeftLink(nb._Node* _Pnode)
    {
        return (nb._Node**)_Pnode;
    }

    internal static nb._Node** NodeRightLink(nb._Node* _Pnode)
    {
        return (nb._Node**)((byte*)_Pnode + 8);
    }

    /// <summary>
    /// The key string stored in place at offset 12 of the node.
    /// </summary>
    internal static ErrorMessageBuffer* glt(nb._Node* _Pnode)
    {
        return (ErrorMessageBuffer*)((byte*)_Pnode + 12);
    }

    /// <summary>
    /// String less-than: the common prefix is compared byte by byte as unsigned characters, and
    /// when it is equal the shorter string is the smaller, so "ab" &lt; "abc" and "abc" &lt; "abd".
    /// The comparator object carries no state and is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool glw(void* _Comp, ErrorMessageBuffer* _Left, ErrorMessageBuffer* _Right)
    {
        uint leftSize = *(uint*)((byte*)_Left + 20);
        uint rightSize = *(uint*)((byte*)_Right + 20);
        byte* left = (byte*)lei((int)_Left);
        byte* right = (byte*)lei((int)_Right);
        uint common = leftSize < rightSize ? leftSize : rightSize;
        for (uint i = 0U; i < common; i++)
        {
            if (left[i] != right[i])
                return left[i] < right[i];
        }

        return leftSize < rightSize;
    }

    /// <summary>
    /// Allocates the head node: all three links start null, the color is black (1) and the nil
    /// flag is cleared; InitializeTreeMap then marks it nil and links it to itself.
    /// </summary>
    internal static nb._Node* gmm(TreeMap* _Myself)
    {
        nb._Node* node = (nb._Node*)@new(44U);
        nb._Node* none = null;
        AllocateNodePointer(NodeLeftLink(node), &none);
        AllocateNodePointer((nb._Node**)((byte*)node + 4), &none);
        AllocateNodePointer(NodeRightLink(node), &none);
        *(sbyte*)((byte*)node + 40) = 1;
        *NodeIsNilPointer(node) = 0;
        return node;
    }

    /// <summary>
    /// Find: takes the lower bound for _Keyval and keeps it only when its key is not greater than
    /// _Keyval; otherwise, and when the bound is the head, the result is the end iterator.
    /// </summary>
    internal static aas* ion(TreeMap* _Myself, aas* _Result, ErrorMessageBuffer* _Keyval)
    {
        nb._Node* head = *(nb._Node**)((byte*)_Myself + 24);
        nb._Node* where = FindInsertionNode(_Myself, _Keyval);
        if (where != head && glw((byte*)_Myself + 8, _Keyval, glt(where)))
            where = head;

        InitIterator((TreeMap.iterator*)_Result, where, _Myself);
        return _Result;
    }

    /// <summary>
    /// Reports a bit position past the end of the set.
    /// </summary>
    internal static void iol(BitSet* _Myself)
    {
        throw new System.ArgumentOutOfRangeException();
    }

    // ---- map from int to string (TreeSet): value at 12 (int key, string at 16), color 44, nil 45 ----

    internal static sbyte* iwv(SetTreeBase._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 45);
    }

    internal static SetTreeBase._Node** ixf(SetTreeBase._Node* _Pnode)
    {
        return (SetTreeBase._Node**)_Pnode;
    }

    internal static SetTreeBase._Node** ixg(SetTreeBase._Node* _Pnode)
    {
        return (SetTreeBase._Node**)((byte*)_Pnode + 4);
    }

    internal static SetTreeBase._Node** ixj(SetTreeBase._Node* _Pnode)
    {
        return (SetTreeBase._Node**)((byte*)_Pnode + 8);
    }

    /// <summary>
    /// The head's left link, which holds the first node.
    /// </summary>
    internal static SetTreeBase._Node** ixd(TreeSet* _This)
    {
        return ixf(*(SetTreeBase._Node**)((byte*)_This + 24));
    }

    internal static ConstIteratorBase* ixb(ConstIteratorBase* _This)
    {
        IteratorBaseAuxConstruct((std._Iterator_base_aux*)_This);
        return _This;
    }

    /// <summary>
    /// The node is stored before the null-container check, and the iterator is attached to the
    /// container after it.
    /// </summary>
    internal static TreeSet.iterator* ixc(TreeSet.iterator* _This, SetTreeBase._Node* _Pnode, TreeSet* _Plist)
    {
        ixb((ConstIteratorBase*)_This);
        *(SetTreeBase._Node**)((byte*)_This + 4) = _Pnode;
        if (_Plist == null)
            _invalid_parameter_noinfo();

        IteratorAdopt((std._Iterator_base_aux*)_This, (std._Container_base_aux*)_Plist);
        return _This;
    }

    /// <summary>
    /// Destroys the tree: every node is freed, the head node is freed and the head and count are
    /// zeroed, then the base part releases its iterator bookkeeping.
    /// </summary>
    internal static void ixm(TreeSet* _This)
    {
        ClearTreeSet(_This);
        ixk((SetHead*)((byte*)_This + 12), *(SetTreeBase._Node**)((byte*)_This + 24), 1U);
        *(int*)((byte*)_This + 24) = 0;
        *(int*)((byte*)_This + 28) = 0;
        ClearSetTreeRoot((SetTreeRoot*)_This);
    }

    /// <summary>
    /// Allocates the head node through the node allocator at offset 12 and builds its three links
    /// as null through the link allocator at offset 16; color black (1), nil flag cleared.
    /// </summary>
    internal static SetTreeBase._Node* iva(TreeSet* _This)
    {
        SetTreeBase._Node* node = AllocateSetNodes((SetHead*)((byte*)_This + 12), 1U);
        SetTreeBase._Node* none = null;
        AllocateNodeWithPointers((SetNodeAllocator*)((byte*)_This + 16), ixf(node), &none);
        AllocateNodeWithPointers((SetNodeAllocator*)((byte*)_This + 16), ixg(node), &none);
        AllocateNodeWithPointers((SetNodeAllocator*)((byte*)_This + 16), ixj(node), &none);
        *(sbyte*)((byte*)node + 44) = 1;
        *iwv(node) = 0;
        return node;
    }

    /// <summary>
    /// Raw storage for _Count 48-byte nodes; a count whose byte size would overflow is rejected.
    /// </summary>
    internal static SetTreeBase._Node* ivs(uint _Count, SetTreeBase._Node* _Hint)
    {
        if (_Count != 0U && uint.MaxValue / _Count < 48U)
            throw new System.OutOfMemoryException();

        return (SetTreeBase._Node*)@new(_Count * 48U);
    }

    /// <summary>
    /// Frees the block that tracks this container's iterators (the pointer at offset 0).
    /// </summary>
    internal static void ivy(SetBaseWrapper* _This)
    {
        delete((void*)(*(int*)_This));
    }

    /// <summary>
    /// Runs the node's destructor (which releases the value string) without freeing the node.
    /// </summary>
    internal static void iws(SetHead* _This, SetTreeBase._Node* _Ptr)
    {
        DestroyAndFreeNode2(_Ptr, 0U);
    }

    internal static void ixk(SetHead* _This, SetTreeBase._Node* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// String destructor: a heap buffer (capacity 16 or more) is freed, then the string is left
    /// empty in its in-place buffer with capacity 15.
    /// </summary>
    internal static void lbq(ErrorMessageBuffer* _This)
    {
        if (16U <= *(uint*)((byte*)_This + 24))
            delete(*(void**)((byte*)_This + 4));

        *(uint*)((byte*)_This + 24) = 15U;
        *(uint*)((byte*)_This + 20) = 0U;
        *(sbyte*)((byte*)_This + 4) = 0;
    }

    /// <summary>
    /// Largest element count of the 16-bit vector: 2^31 - 1.
    /// </summary>
    internal static uint GetMaxSize(VectorContainer* _This)
    {
        uint count = 2147483647U;
        return 0U < count ? count : 1U;
    }

    // ---- strings ----

    /// <summary>
    /// Address of the characters of the string at address _String: in place at offset 4 while the
    /// capacity at offset 24 is below 16, otherwise the heap pointer stored at offset 4.
    /// </summary>
    internal static sbyte* lei(int _String)
    {
        if (16U <= *(uint*)(_String + 24))
            return *(sbyte**)(_String + 4);

        return (sbyte*)(_String + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ldo(ErrorMessageBuffer* _This)
    {
        return *(uint*)((byte*)_This + 20) == 0U;
    }

    /// <summary>
    /// Checked element access: an offset past the length is reported; the offset equal to the
    /// length gives the terminating zero.
    /// </summary>
    internal static sbyte* lhq(ErrorMessageBuffer* _This, uint _Off)
    {
        if (*(uint*)((byte*)_This + 20) < _Off)
            _invalid_parameter_noinfo();

        return lei((int)_This) + _Off;
    }

    /// <summary>
    /// Inserts _Count copies of _Ch at _Off. The buffer grows to the new length rounded up to
    /// 16n - 1, or by half the old capacity when that is larger; the tail is moved up and the gap
    /// filled. An offset past the length or a length overflow is rejected.
    /// </summary>
    internal static ErrorMessageBuffer* lhp(ErrorMessageBuffer* _This, uint _Off, uint _Count, sbyte _Ch)
    {
        uint size = *(uint*)((byte*)_This + 20);
        if (size < _Off)
            throw new System.ArgumentOutOfRangeException();

        if (uint.MaxValue - size <= _Count)
            throw new System.ArgumentOutOfRangeException();

        if (_Count != 0U)
        {
            uint newSize = size + _Count;
            uint capacity = *(uint*)((byte*)_This + 24);
            if (capacity < newSize)
            {
                uint maxSize = uint.MaxValue - 1U;
                uint newCapacity = newSize | 15U;
                if (maxSize < newCapacity)
                    newCapacity = newSize;
                else if (capacity / 2U <= newCapacity / 3U)
                {
                }
                else if (capacity <= maxSize - capacity / 2U)
                    newCapacity = capacity + capacity / 2U;
                else
                    newCapacity = maxSize;

                sbyte* buffer = (sbyte*)@new(newCapacity + 1U);
                sbyte* old = lei((int)_This);
                for (uint i = 0U; i < size; i++)
                    buffer[i] = old[i];

                if (16U <= capacity)
                    delete((void*)old);

                *(sbyte**)((byte*)_This + 4) = buffer;
                *(uint*)((byte*)_This + 24) = newCapacity;
            }

            sbyte* data = lei((int)_This);
            for (uint i = size; i > _Off; i--)
                data[i - 1U + _Count] = data[i - 1U];

            for (uint i = 0U; i < _Count; i++)
                data[_Off + i] = _Ch;

            *(uint*)((byte*)_This + 20) = newSize;
            data[newSize] = 0;
        }

        return _This;
    }

    /// <summary>
    /// Empties the wide-character path string: length 0 and a zero terminator, capacity kept
    /// (characters in place at offset 4 while the capacity is below 8).
    /// </summary>
    internal static void lcr(void* _This)
    {
        char* data = 8U <= *(uint*)((byte*)_This + 24) ? *(char**)((byte*)_This + 4) : (char*)((byte*)_This + 4);
        *(uint*)((byte*)_This + 20) = 0U;
        data[0] = '\0';
    }

    internal static uint xrk(std.al* _This)
    {
        return *(uint*)((byte*)_This + 20);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool xri(std.al* _This)
    {
        return *(uint*)((byte*)_This + 20) == 0U;
    }

    internal static sbyte* yad(std.al* _This, uint _Off)
    {
        if (*(uint*)((byte*)_This + 20) < _Off)
            _invalid_parameter_noinfo();

        return lei((int)_This) + _Off;
    }

    /// <summary>
    /// Position of the first _Ch at or after _Off, or 0xFFFFFFFF when there is none.
    /// </summary>
    internal static uint xrf(std.al* _This, sbyte _Ch, uint _Off)
    {
        uint size = *(uint*)((byte*)_This + 20);
        sbyte* data = lei((int)_This);
        for (uint i = _Off; i < size; i++)
        {
            if (data[i] == _Ch)
                return i;
        }

        return uint.MaxValue;
    }

    /// <summary>
    /// Path destructor: only the string at offset 0 owns memory.
    /// </summary>
    internal static void orx(boost.filesystem.fb* _This)
    {
        lbq((ErrorMessageBuffer*)_This);
    }

    /// <summary>
    /// True when the first path element is a network name ("//net") or ends in ':' ("c:").
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool onb(boost.filesystem.fb* _This)
    {
        std.al* path = (std.al*)_This;
        uint size = xrk(path);
        uint elementPos;
        uint elementSize;
        omt(path, &elementPos, &elementSize, size);
        return elementPos != size
            && ((elementSize > 1U && *yad(path, elementPos) == 47 && *yad(path, elementPos + 1U) == 47)
                || *yad(path, elementPos + elementSize - 1U) == 58);
    }

    /// <summary>
    /// True when the path has a root directory: "c:/...", "//net/...", or a leading '/' that is
    /// not the start of a bare "//".
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ond(boost.filesystem.fb* _This)
    {
        std.al* path = (std.al*)_This;
        uint size = xrk(path);
        if (size > 2U && *yad(path, 1U) == 58 && *yad(path, 2U) == 47)
            return true;

        if (size == 2U && *yad(path, 0U) == 47 && *yad(path, 1U) == 47)
            return false;

        if (size > 3U && *yad(path, 0U) == 47 && *yad(path, 1U) == 47 && *yad(path, 2U) != 47)
            return xrf(path, (sbyte)47, 2U) < size;

        return size > 0U && *yad(path, 0U) == 47;
    }

    // ---- string iterators (container pointer at 0, character pointer at 4) ----

    /// <summary>
    /// Begin position of a range over r, built through ApplyLocale.
    /// </summary>
    internal static std.OutputStream* ifw(std.OutputStream* _Result, std.ErrorMessageBuffer* r)
    {
        ApplyLocale(_Result, r);
        return _Result;
    }

    /// <summary>
    /// End position of a range over r, built through ApplyLocaleCopy.
    /// </summary>
    internal static std.OutputStream* ifx(std.OutputStream* _Result, std.ErrorMessageBuffer* r)
    {
        ApplyLocaleCopy(_Result, r);
        return _Result;
    }

    /// <summary>
    /// Iterator at the first character of the string.
    /// </summary>
    internal static std.OutputStream* lcp(std.ErrorMessageBuffer* _This, std.OutputStream* _Result)
    {
        *(int*)_Result = (int)_This;
        *(sbyte**)((byte*)_Result + 4) = lei((int)_This);
        return _Result;
    }

    /// <summary>
    /// Iterator one past the last character of the string.
    /// </summary>
    internal static std.OutputStream* lck(std.ErrorMessageBuffer* _This, std.OutputStream* _Result)
    {
        *(int*)_Result = (int)_This;
        *(sbyte**)((byte*)_Result + 4) = lei((int)_This) + *(uint*)((byte*)_This + 20);
        return _Result;
    }

    /// <summary>
    /// Dereference: unless the container word is -4, the iterator must be bound and must point
    /// below the end of its string.
    /// </summary>
    internal static sbyte* fgg(std.OutputStream* _This)
    {
        sbyte* ptr = *(sbyte**)((byte*)_This + 4);
        if (*(int*)_This != -4)
        {
            if (!IsIteratorValid((std._Iterator_base_secure*)_This))
                _invalid_parameter_noinfo();

            int container = *(int*)_This;
            if (!(ptr < lei(container) + *(uint*)(container + 20)))
                _invalid_parameter_noinfo();
        }

        return ptr;
    }

    // ---- iterator and container bookkeeping ----

    /// <summary>
    /// Constructs the iterator base: no container yet.
    /// </summary>
    internal static std.IteratorBaseWrapper* ResetIterator(std.IteratorBaseWrapper* _This) => (std.IteratorBaseWrapper*)tsn((std.arm*)_This);

    /// <summary>
    /// List iterator on _Pnode: the node is stored before the null-list check, and the iterator is
    /// attached to the list after it.
    /// </summary>
    internal static std.CfStringHandle.StringListIteratorBase* esi(std.CfStringHandle.StringListIteratorBase* _This, int _Pnode, std.CfStringHandle* _Plist) => (std.CfStringHandle.StringListIteratorBase*)tsp((std.z.aa*)_This, (std.hw._Node*)_Pnode, (std.z*)_Plist);

    /// <summary>
    /// Exchanges the two iterator-bookkeeping records that the containers own; the same address
    /// twice is left alone.
    /// </summary>
    internal static void igu(int _Left, int _Right)
    {
        if (_Left != _Right)
        {
            int saved = *(int*)_Left;
            *(int*)_Left = *(int*)_Right;
            *(int*)_Right = saved;
        }
    }

    /// <summary>
    /// Drops one reference from the facet (offset 4) unless it is 0 or pinned at 0xFFFFFFFF, and
    /// returns the facet when no reference is left, otherwise null.
    /// </summary>
    internal static std.locale.facet* lbk(std.locale.facet* _This)
    {
        uint* refs = (uint*)((byte*)_This + 4);
        if (0U < *refs && *refs != uint.MaxValue)
            *refs = *refs - 1U;

        return *refs == 0U ? _This : null;
    }

    /// <summary>
    /// Locale copy: shares the implementation pointer and adds one reference to it unless the
    /// count is pinned at 0xFFFFFFFF.
    /// </summary>
    internal static std.locale* lha(std.locale* _This, std.locale* _Right)
    {
        *(int*)_This = *(int*)_Right;
        uint* refs = (uint*)(*(int*)_This + 4);
        if (*refs < uint.MaxValue)
            *refs = *refs + 1U;

        return _This;
    }

    // ---- int tree of Module1.PathBuilderAndIntTree (std.zs: node 20 bytes, value at 12, color 16, nil 17)

    /// <summary>
    /// Destroys the tree: all nodes, then the head's links and the head itself; head and count are
    /// zeroed and the base part releases its iterator bookkeeping.
    /// </summary>
    internal static void ikb(std.zs* _This)
    {
        ClearTreeContents(_This);
        std.zy._Node* head = *(std.zy._Node**)((byte*)_This + 24);
        DeallocateNodePointer((std.aak*)((byte*)_This + 16), GetNodeParentLink(head));
        DeallocateNodePointer((std.aak*)((byte*)_This + 16), GetNodeLeftLink(head));
        DeallocateNodePointer((std.aak*)((byte*)_This + 16), GetNodeRightLink(head));
        DeallocateNode((std.aaj*)((byte*)_This + 12), head, 1U);
        *(int*)((byte*)_This + 24) = 0;
        *(int*)((byte*)_This + 28) = 0;
        ClearTree((std.zw*)_This);
    }

    /// <summary>
    /// Frees the block that tracks this container's iterators (the pointer at offset 0).
    /// </summary>
    internal static void ikp(std.aai* _This)
    {
        delete((void*)(*(int*)_This));
    }

    /// <summary>
    /// Allocates the head node with null links, color black (1) and the nil flag cleared.
    /// </summary>
    internal static std.zy._Node* ils(std.zs* _This)
    {
        std.zy._Node* node = AllocateNodes((std.aaj*)((byte*)_This + 12), 1U);
        std.zy._Node* none = null;
        ConstructNodePointer((std.aak*)((byte*)_This + 16), GetNodeLeftLink(node), &none);
        ConstructNodePointer((std.aak*)((byte*)_This + 16), GetNodeParentLink(node), &none);
        ConstructNodePointer((std.aak*)((byte*)_This + 16), GetNodeRightLink(node), &none);
        *GetNodeColor(node) = 1;
        *GetNodeIsNil(node) = 0;
        return node;
    }

    /// <summary>
    /// Raw storage for _Count 20-byte nodes; a count whose byte size would overflow is rejected.
    /// </summary>
    internal static std.zy._Node* imt(uint _Count, int _Hint)
    {
        if (_Count != 0U && uint.MaxValue / _Count < 20U)
            throw new System.OutOfMemoryException();

        return (std.zy._Node*)@new(_Count * 20U);
    }

    internal static galsaren.LocationItem* GetLocationItemPointer(boost.NativeItemHandle* _This)
    {
        return *(galsaren.LocationItem**)_This;
    }

    // ---- serialization context and shared ownership ----

    /// <summary>
    /// Stores the element name and the manager pointer as the context's pair.
    /// </summary>
    internal static SerializationContext* ipu(SerializationContext* _This, sbyte* name, galsaren.LocationsManager* t)
    {
        InitializePair((PairHolder*)_This, &name, &t);
        return _This;
    }

    /// <summary>
    /// Deletes the owned object.
    /// </summary>
    internal static void iqn(void* _Ptr)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Base part of the counted-object destructor; the base owns nothing, so there is nothing to
    /// release.
    /// </summary>
    internal static void fin(boost.detail.sp_counted_base* _This)
    {
    }

    /// <summary>
    /// Lets an object that can hand out shared handles to itself record its first owner: when its
    /// weak self-handle (pointer at 0, weak count at 4) has expired, it is pointed at py and joins
    /// the count of ppx (offset 4).
    /// </summary>
    internal static void iqo(Deleter* pe, NativeLocationHandle* ppx, galsaren.Repository* py)
    {
        int counted = *(int*)((byte*)pe + 4);
        if (counted == 0 || *(int*)(counted + 4) == 0)
        {
            *(galsaren.Repository**)pe = py;
            onh((boost.detail.weak_count*)((byte*)pe + 4), (boost.detail.shared_count*)((byte*)ppx + 4));
        }
    }

    /// <summary>
    /// Same as iqo for a device storage.
    /// </summary>
    internal static void iqw(Deleter* pe, NativeLocationHandle* ppx, galsaren.DeviceStorage* py)
    {
        int counted = *(int*)((byte*)pe + 4);
        if (counted == 0 || *(int*)(counted + 4) == 0)
        {
            *(galsaren.DeviceStorage**)pe = py;
            onh((boost.detail.weak_count*)((byte*)pe + 4), (boost.detail.shared_count*)((byte*)ppx + 4));
        }
    }

    /// <summary>
    /// Adds a use reference only while the use count is above 0; returns false when the object is
    /// already gone, so a weak handle never revives it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool omn(int _Counted)
    {
        int* useCount = (int*)(_Counted + 4);
        while (true)
        {
            int current = *useCount;
            if (current == 0)
                return false;

            if (Interlocked.CompareExchange(ref *useCount, current + 1, current) == current)
                return true;
        }
    }

    /// <summary>
    /// Adds one weak reference (offset 8).
    /// </summary>
    internal static void ong(boost.detail.sp_counted_base* _This)
    {
        Interlocked.Increment(ref *(int*)((byte*)_This + 8));
    }

    /// <summary>
    /// Drops one weak reference (offset 8); the count block is freed when the last one goes.
    /// </summary>
    internal static void nvd(int _Counted)
    {
        if (Interlocked.Decrement(ref *(int*)(_Counted + 8)) == 0)
            delete((void*)_Counted);
    }

    /// <summary>
    /// Drops one use reference of an old-format count block under its lock (at offset 12). When
    /// none is left the object is released, which for these handles deletes nothing, and the weak
    /// reference the users held together is dropped the same way; the block is freed when the weak
    /// count reaches 0.
    /// </summary>
    internal static void ojt(int _Counted)
    {
        int lockSlot;
        boost.detail.lightweight_mutex* mutex = (boost.detail.lightweight_mutex*)(_Counted + 12);
        ojq((boost.detail.lightweight_mutex.scoped_lock*)&lockSlot, mutex);
        int useCount = --*(int*)(_Counted + 4);
        ojr((boost.detail.lightweight_mutex.scoped_lock*)&lockSlot);
        if (useCount != 0)
            return;

        ojq((boost.detail.lightweight_mutex.scoped_lock*)&lockSlot, mutex);
        int weakCount = --*(int*)(_Counted + 8);
        ojr((boost.detail.lightweight_mutex.scoped_lock*)&lockSlot);
        if (weakCount == 0)
            delete((void*)_Counted);
    }

    // ---- containers of the archive pointer helper ----

    /// <summary>
    /// Destroys the set of shared handles: every node, then the head's links and the head; head
    /// and count are zeroed and the base part releases its iterator bookkeeping.
    /// </summary>
    internal static void ojj(std.aw* _This)
    {
        ohy(_This);
        std.jg._Node* head = *(std.jg._Node**)((byte*)_This + 24);
        ojf((std.jo*)((byte*)_This + 16), ojd(head));
        ojf((std.jo*)((byte*)_This + 16), ojc(head));
        ojf((std.jo*)((byte*)_This + 16), ojg(head));
        ojh((std.jl*)((byte*)_This + 12), head, 1U);
        *(int*)((byte*)_This + 24) = 0;
        *(int*)((byte*)_This + 28) = 0;
        ohw((std.ji*)_This);
    }

    /// <summary>
    /// Frees the block that tracks this container's iterators (the pointer at offset 0).
    /// </summary>
    internal static void ojm(std.jp* _This)
    {
        delete((void*)(*(int*)_This));
    }

    /// <summary>
    /// Destroys the list of old-format handles: okg frees every node and the head, then the base
    /// part releases its iterator bookkeeping.
    /// </summary>
    internal static void okh(std.aq* _This)
    {
        okg(_This);
        ojp((std.js*)_This);
    }
}
