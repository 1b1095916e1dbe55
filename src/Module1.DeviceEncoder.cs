/*
 * Helpers that work on native memory through fixed byte offsets. They cover a red-black map tree
 * with a head node, a doubly linked list, a vector of 16-bit values, shared and weak handles with
 * separate count blocks, device state fields, and encoder entries built from 16-bit words. Tree
 * and list iterators keep their current node at offset 4, and each is checked against its owning
 * container before it is read or moved. Any misuse goes to _invalid_parameter_noinfo. Traversals
 * stop at a node whose nil flag is set or at the container's head. Encoder entries are read by
 * skipping a counted number of words, and they are built by the same rule.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Soap;
using List = System.Collections;

internal partial class Module1 {
    /// <summary>
    /// Returns a pointer to the int value held by the iterator's current node. The iterator must be
    /// bound to a container, and its node must not be the head at offset 24 of that container,
    /// because the head carries no value. Either failure calls _invalid_parameter_noinfo before the
    /// read.
    /// </summary>
    internal static unsafe int* Dereference(MapTree.const_iterator* a) {
        if (!IteratorHasContainer((std._Iterator_base_aux*)a)) {
            _invalid_parameter_noinfo();
        }
        if (*(MapTreeNodeBase._Node**)((byte*)a + 4) == *(MapTreeNodeBase._Node**)((byte*)GetContainer((std._Iterator_base_aux*)a) + 24)) {
            _invalid_parameter_noinfo();
        }
        return GetValueField(*(MapTreeNodeBase._Node**)((byte*)a + 4));
    }

    /// <summary>
    /// Advances in place through IncrementNode2 and returns the same iterator, so calls can be
    /// chained.
    /// </summary>
    internal static unsafe MapTree.const_iterator* Increment(MapTree.const_iterator* a) {
        IncrementNode2(a);
        return a;
    }

    /// <summary>
    /// Two iterators are equal when they point at the same node. An unbound iterator, or iterators
    /// from different containers, are first reported through _invalid_parameter_noinfo.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualTo(MapTree.const_iterator* a, MapTree.const_iterator* _Right) {
        if (!IteratorHasContainer((std._Iterator_base_aux*)a) || !IteratorSameContainer((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right)) {
            _invalid_parameter_noinfo();
        }
        return *(MapTreeNodeBase._Node**)((byte*)a + 4) == *(MapTreeNodeBase._Node**)((byte*)_Right + 4);
    }

    /// <summary>
    /// Reads the node at offset 4 directly, without the container checks that Dereference makes.
    /// </summary>
    internal static unsafe MapTreeNodeBase._Node* GetNode(MapTree.const_iterator* a) {
        return *(MapTreeNodeBase._Node**)((byte*)a + 4);
    }

    /// <summary>
    /// Tree node layout as written by InitNode: left link at 0, parent at 4, right link at 8, int
    /// value at 12, color byte at 16 and nil flag at 17.
    /// </summary>
    internal static unsafe sbyte* GetColorField(MapTreeNodeBase._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 16);
    }

    internal static unsafe MapTreeNodeBase._Node** GetParentField(MapTreeNodeBase._Node* _Pnode) {
        return (MapTreeNodeBase._Node**)((byte*)_Pnode + 4);
    }

    internal static unsafe int* GetValueField(MapTreeNodeBase._Node* _Pnode) {
        return (int*)((byte*)_Pnode + 12);
    }

    /// <summary>
    /// Element count kept at offset 28 of the tree; ClearTree sets it back to zero.
    /// </summary>
    internal static unsafe uint GetSize(MapTree* a) {
        return (uint)(*(int*)((byte*)a + 28));
    }

    /// <summary>
    /// Returns the allocator's maximum allocation count, asked of the allocator at offset 20, and
    /// not the number of stored elements.
    /// </summary>
    internal static unsafe uint GetCount(MapTree* a) {
        return GetMaxAllocationCount((BaseAllocator*)((byte*)a + 20));
    }

    /// <summary>
    /// Frees every node reachable from the root. It then points the root, the leftmost link and the
    /// head link back at the head node at offset 24 and zeroes the count, leaving an empty tree
    /// whose links all refer to the head.
    /// </summary>
    internal static unsafe void ClearTree(MapTree* a) {
        EraseSubtree(a, *GetRootLink(a));
        *GetRootLink(a) = *(MapTreeNodeBase._Node**)((byte*)a + 24);
        *(int*)((byte*)a + 28) = 0;
        *GetLeftmostLink(a) = *(MapTreeNodeBase._Node**)((byte*)a + 24);
        *GetHeadLink(a) = *(MapTreeNodeBase._Node**)((byte*)a + 24);
    }

    /// <summary>
    /// Returns the first node whose key is not less than _Keyval, or the head when every key is
    /// smaller. The walk goes right past smaller keys; otherwise it records the node and goes left.
    /// With keys 2, 5 and 8 and _Keyval 4, the result is the node for 5. With _Keyval 9 the result
    /// stays the head.
    /// </summary>
    internal static unsafe MapTreeNodeBase._Node* FindLowerBound(MapTree* a, int* _Keyval) {
        MapTreeNodeBase._Node* b = *GetRootLink(a);
        MapTreeNodeBase._Node* c = *(MapTreeNodeBase._Node**)((byte*)a + 24);
        while (*GetNodeIsNil(b) == 0) {
            // The comparison uses the comparator stored at offset 8 of the tree.
            if (CompareLess((AwIterator*)((byte*)a + 8), GetNodeValue(b), _Keyval)) {
                b = *GetNodeRightLink(b);
            } else {
                c = b;
                b = *GetNodeLeftLink(b);
            }
        }
        return c;
    }

    /// <summary>
    /// Rotation around _Wherenode, whose right child must not be nil. That child, b, takes
    /// _Wherenode's place under the parent or as root. b's former left subtree becomes _Wherenode's
    /// right subtree, and _Wherenode becomes b's left child.
    /// </summary>
    internal static unsafe void RemoveNode(MapTree* a, MapTreeNodeBase._Node* _Wherenode) {
        MapTreeNodeBase._Node* b = *GetNodeRightLink(_Wherenode);
        *GetNodeRightLink(_Wherenode) = *GetNodeLeftLink(b);
        // When b's left subtree is nil it is the shared sentinel, whose parent link must not be
        // overwritten.
        if (*GetNodeIsNil(*GetNodeLeftLink(b)) == 0) {
            *GetParentField(*GetNodeLeftLink(b)) = _Wherenode;
        }
        *GetParentField(b) = *GetParentField(_Wherenode);
        // Finds which link pointed at _Wherenode (the root link, the parent's left link or the
        // parent's right link) and redirects it to b.
        if (_Wherenode == *GetRootLink(a)) {
            *GetRootLink(a) = b;
        } else if (_Wherenode == *GetNodeLeftLink(*GetParentField(_Wherenode))) {
            *GetNodeLeftLink(*GetParentField(_Wherenode)) = b;
        } else {
            *GetNodeRightLink(*GetParentField(_Wherenode)) = b;
        }
        *GetNodeLeftLink(b) = _Wherenode;
        *GetParentField(_Wherenode) = b;
    }

    /// <summary>
    /// Follows right links while the next one is not nil, and so returns the node with the largest
    /// key in the subtree.
    /// </summary>
    internal static unsafe MapTreeNodeBase._Node* FindLeftmost(MapTreeNodeBase._Node* _Pnode) {
        while (*GetNodeIsNil(*GetNodeRightLink(_Pnode)) == 0) {
            _Pnode = *GetNodeRightLink(_Pnode);
        }
        return _Pnode;
    }

    /// <summary>
    /// Follows left links while the next one is not nil, and so returns the smallest key in the
    /// subtree. IncrementNode2 relies on this to find a successor.
    /// </summary>
    internal static unsafe MapTreeNodeBase._Node* FindRightmost(MapTreeNodeBase._Node* _Pnode) {
        while (*GetNodeIsNil(*GetNodeLeftLink(_Pnode)) == 0) {
            _Pnode = *GetNodeLeftLink(_Pnode);
        }
        return _Pnode;
    }

    /// <summary>
    /// This is the head node's right link; ClearTree resets it to the head itself.
    /// </summary>
    internal static unsafe MapTreeNodeBase._Node** GetHeadLink(MapTree* a) {
        return GetNodeRightLink(*(MapTreeNodeBase._Node**)((byte*)a + 24));
    }

    /// <summary>
    /// Mirror of RemoveNode: the left child b, which must not be nil, replaces _Wherenode, and
    /// _Wherenode becomes b's right child.
    /// </summary>
    internal static unsafe void RemoveNodeMirrored(MapTree* a, MapTreeNodeBase._Node* _Wherenode) {
        MapTreeNodeBase._Node* b = *GetNodeLeftLink(_Wherenode);
        *GetNodeLeftLink(_Wherenode) = *GetNodeRightLink(b);
        if (*GetNodeIsNil(*GetNodeRightLink(b)) == 0) {
            *GetParentField(*GetNodeRightLink(b)) = _Wherenode;
        }
        *GetParentField(b) = *GetParentField(_Wherenode);
        if (_Wherenode == *GetRootLink(a)) {
            *GetRootLink(a) = b;
        } else if (_Wherenode == *GetNodeRightLink(*GetParentField(_Wherenode))) {
            *GetNodeRightLink(*GetParentField(_Wherenode)) = b;
        } else {
            *GetNodeLeftLink(*GetParentField(_Wherenode)) = b;
        }
        *GetNodeRightLink(b) = _Wherenode;
        *GetParentField(_Wherenode) = b;
    }

    internal static unsafe void DeallocateNode(NodeAllocator2* a, MapTreeNodeBase._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }

    internal static unsafe void DeallocatePointer(NodeAllocatorRef* a, MapTreeNodeBase._Node** _Ptr) {
        DestroyNodePointer2(_Ptr);
    }

    /// <summary>
    /// The node is stored first and the iterator is then bound to _Plist. A null container is
    /// reported through _invalid_parameter_noinfo, but by then the node is already written.
    /// </summary>
    internal static unsafe MapTree.const_iterator* InitIterator(MapTree.const_iterator* a, MapTreeNodeBase._Node* _Pnode, MapTree* _Plist) {
        InitializeIteratorBase((std.aal*)a);
        *(MapTreeNodeBase._Node**)((byte*)a + 4) = _Pnode;
        if (_Plist == null) {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt((std._Iterator_base_aux*)a, (std._Container_base_aux*)_Plist);
        return a;
    }

    internal static unsafe MapTree.const_iterator* DecrementIterator(MapTree.const_iterator* a) {
        Decrement(a);
        return a;
    }

    /// <summary>
    /// Moves to the in-order successor, and moving on from a nil node (the end position) is
    /// invalid. With a non-nil right child, the successor is the smallest node of that subtree.
    /// Otherwise the walk climbs while the current node is its parent's right child. The first
    /// parent reached from a left child becomes the result, or the nil head if the climb runs out.
    /// </summary>
    internal static unsafe void IncrementNode2(MapTree.const_iterator* a) {
        if (!IteratorHasContainer((std._Iterator_base_aux*)a)) {
            _invalid_parameter_noinfo();
        }
        MapTreeNodeBase._Node** ptr = (MapTreeNodeBase._Node**)((byte*)a + 4);
        if (*GetNodeIsNil(*ptr) != 0) {
            _invalid_parameter_noinfo();
        } else if (*GetNodeIsNil(*GetNodeRightLink(*ptr)) == 0) {
            *ptr = FindRightmost(*GetNodeRightLink(*ptr));
        } else {
            // b ends as the parent reached from a left link or as a nil node. For the largest key
            // it is the head, so the iterator becomes the end position.
            MapTreeNodeBase._Node* b;
            while (true) {
                b = *GetParentField(*ptr);
                if (*GetNodeIsNil(b) != 0 || *ptr != *GetNodeRightLink(b)) {
                    break;
                }
                *ptr = b;
            }
            *ptr = b;
        }
    }

    /// <summary>
    /// Right subtrees are freed by recursion and the left spine by the loop, so recursion depth
    /// follows right links only. Each node's left child is saved in b before the node is destroyed
    /// and deleted.
    /// </summary>
    internal static unsafe void EraseSubtree(MapTree* a, MapTreeNodeBase._Node* _Rootnode) {
        MapTreeNodeBase._Node* b = _Rootnode;
        while (*GetNodeIsNil(b) == 0) {
            EraseSubtree(a, *GetNodeRightLink(b));
            b = *GetNodeLeftLink(b);
            // _Rootnode is the node being freed in this pass; it is then replaced by the saved
            // left child.
            DestroyNode((NodeAllocator2*)((byte*)a + 12), _Rootnode);
            DeallocateNode((NodeAllocator2*)((byte*)a + 12), _Rootnode, 1u);
            _Rootnode = b;
        }
    }

    internal static unsafe MapTreeNodeBase._Node* AllocateNodes(NodeAllocator2* a, uint _Count) {
        return AllocateTreeNodes(_Count, null);
    }

    internal static unsafe void DestroyNode(NodeAllocator2* a, MapTreeNodeBase._Node* _Ptr) {
        DestroyNodeBody(_Ptr);
    }

    internal static unsafe void ReplaceLinkPointer(NodeAllocatorRef* a, MapTreeNodeBase._Node** _Ptr, MapTreeNodeBase._Node** _Val) {
        AllocateLinkPointer(_Ptr, _Val);
    }

    /// <summary>
    /// Moves to the in-order predecessor. From the head (end position) it steps to the head's right
    /// link, which must be a real node, so decrementing the end of an empty tree is invalid. With a
    /// non-nil left child, the result is the largest node of that subtree. Otherwise the walk
    /// climbs while the current node is a left child and takes the first parent reached from a
    /// right child.
    /// </summary>
    internal static unsafe void Decrement(MapTree.const_iterator* a) {
        if (!IteratorHasContainer((std._Iterator_base_aux*)a)) {
            _invalid_parameter_noinfo();
        }
        MapTreeNodeBase._Node** ptr = (MapTreeNodeBase._Node**)((byte*)a + 4);
        if (*GetNodeIsNil(*ptr) != 0) {
            *ptr = *GetNodeRightLink(*ptr);
            if (*GetNodeIsNil(*ptr) != 0) {
                _invalid_parameter_noinfo();
            }
        } else if (*GetNodeIsNil(*GetNodeLeftLink(*ptr)) == 0) {
            *ptr = FindLeftmost(*GetNodeLeftLink(*ptr));
        } else {
            MapTreeNodeBase._Node* b;
            while (true) {
                b = *GetParentField(*ptr);
                if (*GetNodeIsNil(b) != 0 || *ptr != *GetNodeLeftLink(b)) {
                    break;
                }
                *ptr = b;
            }
            // A nil node reached by the climb means there is no smaller key, so stepping before
            // the first element is reported as invalid.
            if (*GetNodeIsNil(*ptr) != 0) {
                _invalid_parameter_noinfo();
            } else {
                *ptr = b;
            }
        }
    }

    /// <summary>
    /// Writes the links, value and color, and clears the nil flag at offset 17, so every traversal
    /// treats the node as a real element.
    /// </summary>
    internal static unsafe MapTreeNodeBase._Node* InitNode(MapTreeNodeBase._Node* a, MapTreeNodeBase._Node* _Larg, MapTreeNodeBase._Node* _Parg, MapTreeNodeBase._Node* _Rarg, int* _Val, sbyte _Carg) {
        *(MapTreeNodeBase._Node**)a = _Larg;
        *(MapTreeNodeBase._Node**)((byte*)a + 4) = _Parg;
        *(MapTreeNodeBase._Node**)((byte*)a + 8) = _Rarg;
        *(int*)((byte*)a + 12) = *_Val;
        *(sbyte*)((byte*)a + 16) = _Carg;
        *(sbyte*)((byte*)a + 17) = 0;
        return a;
    }

    /// <summary>
    /// Copies r's pointer word and then its count at offset 4, so the new handle refers to the same
    /// object and count block as r.
    /// </summary>
    internal static unsafe ConfigHolder* CopySharedHandle(ConfigHolder* a, ConfigSharedPtr* r, boost.detail.sp_empty empty) {
        *(int*)a = *(int*)r;
        SharedCountCopy((boost.detail.shared_count*)((byte*)a + 4), (boost.detail.shared_count*)((byte*)r + 4));
        return a;
    }

    internal static unsafe NativeItemHandle* CopySharedHandleAlt(NativeItemHandle* a, ItemSharedPtr* r, boost.detail.sp_empty empty) {
        *(int*)a = *(int*)r;
        SharedCountCopy((boost.detail.shared_count*)((byte*)a + 4), (boost.detail.shared_count*)((byte*)r + 4));
        return a;
    }

    /// <summary>
    /// When both arguments name the same slot nothing is written; otherwise the two stored pointers
    /// trade places.
    /// </summary>
    internal static unsafe void SwapDeviceConfigPointers(galsaren.lgr5300.USB1616LGRDeviceConfig** _Left, galsaren.lgr5300.USB1616LGRDeviceConfig** _Right) {
        if (_Left != _Right) {
            galsaren.lgr5300.USB1616LGRDeviceConfig* a = *_Left;
            *_Left = *_Right;
            *_Right = a;
        }
    }

    internal static unsafe void SwapDevicePointers(galsaren.lgr5300.USB1616LGRDevice** _Left, galsaren.lgr5300.USB1616LGRDevice** _Right) {
        if (_Left != _Right) {
            galsaren.lgr5300.USB1616LGRDevice* a = *_Left;
            *_Left = *_Right;
            *_Right = a;
        }
    }

    internal static unsafe NodeAllocatorRef* RebindAllocator(NodeAllocatorRef* a, BaseAllocator* b) {
        return a;
    }

    internal static unsafe void DestroyNodePointer2(MapTreeNodeBase._Node** _Ptr) {
    }

    internal static unsafe NodeAllocator2* RebindNodeAllocator(NodeAllocator2* a, BaseAllocator* b) {
        return a;
    }

    internal static unsafe void DestroyNodeBody(MapTreeNodeBase._Node* _Ptr) {
    }

    internal static unsafe void AllocateLinkPointer(MapTreeNodeBase._Node** _Ptr, MapTreeNodeBase._Node** _Val) {
        // Places a 4-byte link pointer at _Ptr and copies *_Val into it only when the placement
        // returned non-null.
        MapTreeNodeBase._Node** a = (MapTreeNodeBase._Node**)PlacementNew(4u, (void*)_Ptr);
        if (a != null) {
            *a = *_Val;
        }
    }

    /// <summary>
    /// Swaps the pointer words and then the count words at offset 4, so each holder ends up with
    /// the other's pointer and count pair.
    /// </summary>
    internal static unsafe void AssignSharedPair(SharedPtrHolder* a, SharedPtrHolder* other) {
        SwapCfPointers((CfStringHandle**)a, (CfStringHandle**)other);
        SwapSharedCounts((boost.detail.shared_count*)((byte*)a + 4), (boost.detail.shared_count*)((byte*)other + 4));
    }

    internal static unsafe boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, ConfigSharedPtr* b) {
        return a;
    }

    internal static unsafe boost.detail.sp_any_pointer* ConstructAnyPointerFromConfig(boost.detail.sp_any_pointer* a, galsaren.lgr5300.USB1616LGRDeviceConfig* b) {
        return a;
    }

    internal static unsafe boost.detail.sp_any_pointer* ConstructAnyPointerFromBase(boost.detail.sp_any_pointer* a, ItemSharedPtr* b) {
        return a;
    }

    internal static unsafe boost.detail.sp_any_pointer* ConstructAnyPointerFromInfo(boost.detail.sp_any_pointer* a, galsaren.lgr5300.USB1616LGRDeviceInfo* b) {
        return a;
    }

    internal static unsafe std.bidirectional_iterator_tag* IteratorTagOf(std.bidirectional_iterator_tag* a, MapTree.iterator* b) {
        return a;
    }

    internal static unsafe void SwapCfPointers(CfStringHandle** _Left, CfStringHandle** _Right) {
        if (_Left != _Right) {
            CfStringHandle* a = *_Left;
            *_Left = *_Right;
            *_Right = a;
        }
    }

    /// <summary>
    /// Deletes the device config stored at offset 12 of the counted holder. The holder's own block
    /// is released separately by ReleaseCounted.
    /// </summary>
    internal static unsafe void ReleaseHolderPointer(DeviceConfigCountedHolder* a) {
        DeleteDeviceConfig(*(galsaren.lgr5300.USB1616LGRDeviceConfig**)((byte*)a + 12));
    }

    internal static unsafe void* GetTypedDeleter(DeviceConfigCountedHolder* a, type_info* b) {
        return null;
    }

    /// <summary>
    /// Deletes the device info stored at offset 12 of its counted holder.
    /// </summary>
    internal static unsafe void ReleaseHolderPointerAla(DeviceInfoCountedHolder* a) {
        DeleteDeviceInfo(*(galsaren.lgr5300.USB1616LGRDeviceInfo**)((byte*)a + 12));
    }

    internal static unsafe void* GetTypedDeleterAla(DeviceInfoCountedHolder* a, type_info* b) {
        return null;
    }

    /// <summary>
    /// Releases the count block itself; the held object is deleted by ReleaseHolderPointer.
    /// </summary>
    internal static unsafe void ReleaseCounted(DeviceConfigCountedHolder* a) {
        DestroyCountedBase((boost.detail.sp_counted_base*)a);
    }

    internal static unsafe void ReleaseCountedAlt(DeviceInfoCountedHolder* a) {
        DestroyCountedBase((boost.detail.sp_counted_base*)a);
    }

    internal static unsafe boost.detail.sp_any_pointer* ConstructAnyPointerFromOther(boost.detail.sp_any_pointer* a, SharedPtrHolder* b) {
        return a;
    }

    internal static unsafe boost.detail.sp_any_pointer* ConstructAnyPointerFromCf(boost.detail.sp_any_pointer* a, CfStringHandle* b) {
        return a;
    }

    /// <summary>
    /// The deleter is attached only when one is supplied; a null pe leaves ppx untouched.
    /// </summary>
    internal static unsafe void SetupEnableSharedFromThis(SharedSource* ppx, galsaren.lgr5300.USB1616LGRDevice* py, Deleter* pe) {
        if (pe != null) {
            AttachDeleter(pe, ppx, py);
        }
    }

    /// <summary>
    /// Releases the string handle stored at offset 12 of the holder through ReleaseCfPointer.
    /// </summary>
    internal static unsafe void ReleaseHolderB(CfCountedHolder* a) {
        ReleaseCfPointer(*(CfStringHandle**)((byte*)a + 12));
    }

    internal static unsafe void* GetDeleterB(CfCountedHolder* a, type_info* b) {
        return null;
    }

    internal static unsafe void ReleaseHolderC(SharedPtrCountedHolder* a) {
        DeleteSharedPtrHolder(*(SharedPtrHolder**)((byte*)a + 12));
    }

    internal static unsafe void* GetDeleterC(SharedPtrCountedHolder* a, type_info* b) {
        return null;
    }

    internal static unsafe void ReleaseCountedB(CfCountedHolder* a) {
        DestroyCountedBase((boost.detail.sp_counted_base*)a);
    }

    internal static unsafe void ReleaseCountedC(SharedPtrCountedHolder* a) {
        DestroyCountedBase((boost.detail.sp_counted_base*)a);
    }

    /// <summary>
    /// A null handle is ignored; any other handle is deleted through DeleteCfWithFlags with flag
    /// value 1.
    /// </summary>
    internal static unsafe void ReleaseCfPointer(CfStringHandle* x) {
        CfStringHandle* a = x;
        if (a != null) {
            DeleteCfWithFlags(a, 1u);
        }
    }

    /// <summary>
    /// Stores p instead of r's pointer while sharing r's count, so the handle's pointer can differ
    /// from the object whose count it uses.
    /// </summary>
    internal static unsafe NativeLocationHandle* ConstructFromLocation(NativeLocationHandle* a, SharedSource* r, galsaren.Location* p) {
        *(galsaren.Location**)a = p;
        SharedCountCopy((boost.detail.shared_count*)((byte*)a + 4), (boost.detail.shared_count*)((byte*)r + 4));
        return a;
    }

    /// <summary>
    /// Wraps the C runtime _time64. It returns the current time in seconds since the epoch and also
    /// stores it in *_Time when that pointer is non-null.
    /// </summary>
    internal static unsafe long ReadTime64(long* _Time) {
        return _time64(_Time);
    }

    /// <summary>
    /// Wraps _localtime64. The returned tm lives in a runtime-owned buffer that a later call can
    /// overwrite, so copy it before calling again.
    /// </summary>
    internal static unsafe tm* ToLocalTime64(long* _Time) {
        return _localtime64(_Time);
    }

    /// <summary>
    /// The ready flag is the byte at offset 148 of the device; SetDeviceReady writes the same byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDeviceReady(galsaren.lgr5300.USB1616LGRDevice* a) {
        return *(byte*)((byte*)a + 148) != 0;
    }

    /// <summary>
    /// The device name string sits at offset 120, between the pid at 116 and the ready flag at 148.
    /// </summary>
    internal static unsafe void AssignDeviceName(galsaren.lgr5300.USB1616LGRDevice* a, ErrorMessageBuffer* sn) {
        AssignString((ErrorMessageBuffer*)((byte*)a + 120), sn);
    }

    internal static unsafe void SetDeviceReady(galsaren.lgr5300.USB1616LGRDevice* a, [MarshalAs(UnmanagedType.U1)] bool ready) {
        *(bool*)((byte*)a + 148) = ready;
    }

    internal static unsafe void SetDevicePid(galsaren.lgr5300.USB1616LGRDevice* a, uint pid) {
        *(uint*)((byte*)a + 116) = pid;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsConfigDefault(galsaren.lgr5300.USB1616LGRDeviceConfig* a) {
        return false;
    }

    /// <summary>
    /// Indexes the array addressed by the first word of the shared pointer. No bounds check is
    /// made, so i must lie within the array.
    /// </summary>
    internal static unsafe ushort* GetElementAddress(UShortSharedPointer* a, int i) {
        return *(ushort**)a + i;
    }

    internal static unsafe void ReleaseWeakCount(DeviceWeakPtr* a) {
        ReleaseWeakCount((boost.detail.weak_count*)((byte*)a + 4));
    }

    /// <summary>
    /// Zeroes the stored pointer and resets the weak count, leaving a handle that refers to
    /// nothing.
    /// </summary>
    internal static unsafe DeviceWeakPtr* ResetWeakPointer(DeviceWeakPtr* a) {
        *(int*)a = 0;
        ResetWeakCount((boost.detail.weak_count*)((byte*)a + 4));
        return a;
    }

    internal static unsafe void DisposeDeviceInfo(galsaren.lgr5300.USB1616LGRDeviceInfo* a) {
    }

    internal static unsafe void FinalizeDeviceInfo(galsaren.lgr5300.USB1616LGRDeviceInfo* a) {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDeviceInfoEmpty(galsaren.lgr5300.USB1616LGRDeviceInfo* a) {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDeviceInfoLoaded(galsaren.lgr5300.USB1616LGRDeviceInfo* a) {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDeviceInfoLoaded(galsaren.lgr5300.USB1616LGRDeviceInfo* a, ErrorMessageBuffer* fileString) {
        return false;
    }

    internal static unsafe void SetDeviceInfoFileName(galsaren.lgr5300.USB1616LGRDeviceInfo* a, ErrorMessageBuffer* fileString) {
    }

    /// <summary>
    /// Copies r's pointer and builds the weak count from r's shared count, so the weak handle
    /// observes the same object as r.
    /// </summary>
    internal static unsafe DeviceWeakPtr* ConstructWeakFromShared(DeviceWeakPtr* a, SharedSource* r) {
        *(int*)a = *(int*)r;
        ResetWeakCount((boost.detail.weak_count*)((byte*)a + 4), (boost.detail.shared_count*)((byte*)r + 4));
        return a;
    }

    /// <summary>
    /// Always releases the device, but frees the object's own memory only when bit 0 of flags is
    /// set. Flags 0 leaves the memory to the caller and flags 1 deletes it. The original address is
    /// returned either way.
    /// </summary>
    internal static unsafe void* DestroyWithFlags(SharedSource* a, uint flags) {
        tyl((boost.ak*)a);
        if ((flags & 1u) != 0u) {
            delete((void*)a);
        }
        return (void*)a;
    }

    /// <summary>
    /// The encoder code word at offset 28, filled in by ParseEncoderEntry.
    /// </summary>
    internal static unsafe ushort GetEncoderCode(galsaren.lgr5300.USB1616LGREncoder* a) {
        return *(ushort*)((byte*)a + 28);
    }

    /// <summary>
    /// An entry is a run of 16-bit words; its first byte gives how many words follow the first
    /// word. Only an entry whose first word equals 40962 is consumed: its second word becomes the
    /// encoder code, and p moves past the whole entry. Any other entry leaves both unchanged, so
    /// the caller can try another parser at the same p.
    /// </summary>
    internal static unsafe ushort* ParseEncoderEntry(galsaren.lgr5300.USB1616LGREncoder* a, ushort* p) {
        galsaren.lgr5300.USB1616LGREncoder._ENTRY_* entry = (galsaren.lgr5300.USB1616LGREncoder._ENTRY_*)p;
        if (40962 == *(ushort*)entry) {
            *(ushort*)((byte*)a + 28) = *(ushort*)((byte*)entry + 2);
            // Skips the first word plus the counted words. For example, a count byte of 1 moves p
            // forward by 2 words, which is 4 bytes.
            p = (ushort*)((byte*)p + (*(byte*)entry + 1) * 2);
        }
        return p;
    }

    /// <summary>
    /// Applies each bit of the word after the header to the config referenced at offset 32 of the
    /// encoder, then skips the entry. Unlike ParseEncoderEntry, it does not check the entry's first
    /// word.
    /// </summary>
    internal static unsafe ushort* ParseEncoderFlags(galsaren.lgr5300.USB1616LGREncoder* a, ushort* p) {
        galsaren.lgr5300.USB1616LGREncoder._ENTRY_* entry = (galsaren.lgr5300.USB1616LGREncoder._ENTRY_*)p;
        ushort flags = *(ushort*)((byte*)entry + 2);
        galsaren.lgr5300.USB1616LGRConfig* config = *(galsaren.lgr5300.USB1616LGRConfig**)((byte*)a + 32);
        // Bit order does not follow option order: bit 0 sets 467, bit 1 sets 466, bit 2 sets 464,
        // bit 3 sets 468 and bit 4 sets 465. For example, flags 5 (bits 0 and 2) makes 467 and 464
        // true and the other three false.
        SetOption467(config, 0 != (flags & 1));
        SetOption466(config, 0 != (flags & 2));
        SetOption468(config, 0 != (flags & 8));
        SetOption464(config, 0 != (flags & 4));
        SetOption465(config, 0 != (flags & 16));
        p = (ushort*)((byte*)p + (*(byte*)entry + 1) * 2);
        return p;
    }

    /// <summary>
    /// Builds a zero-filled block made of an outer header word, an inner word carrying code, and
    /// then the string bytes. Each header's first byte counts the words that follow it, which is
    /// the rule ParseEncoderEntry uses to skip. For a string of length 4: words is 7, 14 bytes are
    /// allocated, the outer count is 6, the inner count is 5, and the string bytes start at byte 4.
    /// The caller owns the returned block.
    /// </summary>
    internal static unsafe galsaren.lgr5300.USB1616LGREncoder._ENTRY_* BuildEncoderEntry(galsaren.lgr5300.USB1616LGREncoder* a, ushort code, ErrorMessageBuffer* str) {
        int words = (int)GetStringLength(str) + 3;
        int byteCount;
        // A word count that does not fit a non-negative int gives a byte count of -1, which
        // reaches AllocateBytes as the largest uint.
        if ((uint)words <= 2147483647u) {
            byteCount = words * 2;
        } else {
            byteCount = -1;
        }
        galsaren.lgr5300.USB1616LGREncoder._ENTRY_* header = (galsaren.lgr5300.USB1616LGREncoder._ENTRY_*)AllocateBytes((uint)byteCount);
        // Zeroing the whole block first keeps any bytes after the string at zero, since only
        // GetStringLength bytes are copied.
        memset((void*)header, 0, (uint)(words * 2));
        *(short*)header = unchecked((short)64000);
        // The outer count excludes the header word itself. It overwrites the first byte of the
        // constant just stored.
        words = words - 1;
        *(sbyte*)header = (sbyte)words;
        galsaren.lgr5300.USB1616LGREncoder._ENTRY_* body = (galsaren.lgr5300.USB1616LGREncoder._ENTRY_*)((byte*)header + 2);
        // The inner count is one less again, because it excludes the inner word as well.
        words = words - 1;
        *(ushort*)body = code;
        *(sbyte*)body = (sbyte)words;
        memcpy((void*)((byte*)body + 2), (void*)GetStringData(str), GetStringLength(str));
        return header;
    }

    /// <summary>
    /// Bounds-checked access: positions at or past the size from GetVectorSize are invalid.
    /// Elements are 8 bytes wide, starting at the array pointer at offset 12.
    /// </summary>
    internal static unsafe DiChannelHolder* GetAeAt(VectorBase2* a, uint _Pos) {
        if (_Pos >= GetVectorSize((NativeOperatorShims.VectorBase2*)a)) {
            _invalid_parameter_noinfo();
        }
        return (DiChannelHolder*)(*(byte**)((byte*)a + 12) + _Pos * 8u);
    }

    /// <summary>
    /// Same 8-byte element access, with the limit taken from GetChannelCount.
    /// </summary>
    internal static unsafe CounterHandle* GetAfAt(ChannelListC* a, uint _Pos) {
        if (_Pos >= GetElementCount((NativeOperatorShims.ChannelListC*)a)) {
            _invalid_parameter_noinfo();
        }
        return (CounterHandle*)(*(byte**)((byte*)a + 12) + _Pos * 8u);
    }

    /// <summary>
    /// Same 8-byte element access, with the limit taken from GetRangeCount.
    /// </summary>
    internal static unsafe MctHandle* GetAkAt(ListSource* a, uint _Pos) {
        if (_Pos >= GetRangeCount(a)) {
            _invalid_parameter_noinfo();
        }
        return (MctHandle*)(*(byte**)((byte*)a + 12) + _Pos * 8u);
    }

    /// <summary>
    /// The list head is at offset 20. Its left link is the first element, or the head itself in an
    /// empty list, which makes begin equal to end.
    /// </summary>
    internal static unsafe ListIterator* BeginIterator(ListContainer2* a, ListIterator* b) {
        InitListIterator(b, *GetLeftLink(*(ListNodeBase._Node**)((byte*)a + 20)), a);
        return b;
    }

    /// <summary>
    /// The end position is the head node itself.
    /// </summary>
    internal static unsafe ListIterator* EndIterator(ListContainer2* a, ListIterator* b) {
        InitListIterator(b, *(ListNodeBase._Node**)((byte*)a + 20), a);
        return b;
    }

    /// <summary>
    /// The element count is kept at offset 24.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(ListContainer2* a) {
        return *(int*)((byte*)a + 24) == 0;
    }

    /// <summary>
    /// First detaches every node by linking the head to itself and zeroing the count. It then walks
    /// the detached chain through left links, destroying and freeing each node until it returns to
    /// the head. Each next link is read before its node is freed.
    /// </summary>
    internal static unsafe void ClearList(ListContainer2* a) {
        ListNodeBase._Node* b = *GetLeftLink(*(ListNodeBase._Node**)((byte*)a + 20));
        *GetLeftLink(*(ListNodeBase._Node**)((byte*)a + 20)) = *(ListNodeBase._Node**)((byte*)a + 20);
        *GetRightLink(*(ListNodeBase._Node**)((byte*)a + 20)) = *(ListNodeBase._Node**)((byte*)a + 20);
        *(int*)((byte*)a + 24) = 0;
        while (b != *(ListNodeBase._Node**)((byte*)a + 20)) {
            ListNodeBase._Node* c = *GetLeftLink(b);
            DestroyListNode((ListNodeAllocator*)((byte*)a + 8), b);
            DeallocateListNode((ListNodeAllocator*)((byte*)a + 8), b, 1u);
            b = c;
        }
    }

    /// <summary>
    /// Number of stored 16-bit elements: the byte distance from the first pointer at 12 to the last
    /// pointer at 16, halved. For example, 10 bytes give 5 elements.
    /// </summary>
    internal static unsafe uint GetElementCount(VectorContainer* a) {
        return (uint)(*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12) >> 1);
    }

    /// <summary>
    /// Positions at or past GetElementCount are invalid.
    /// </summary>
    internal static unsafe ushort* GetElementAtIndex(VectorContainer* a, uint _Pos) {
        if (_Pos >= GetElementCount(a)) {
            _invalid_parameter_noinfo();
        }
        return *(ushort**)((byte*)a + 12) + _Pos;
    }

    internal static unsafe galsaren.lgr5300.USB1616LGREncoder._ENTRY_** DereferenceEntry(ListIterator* a) {
        return DereferenceIterator((ListIteratorBase*)a);
    }

    internal static unsafe ListIterator* IncrementEntryIterator(ListIterator* a) {
        IncrementIterator((ListIteratorBase*)a);
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqual(ListIteratorBase* a, ListIteratorBase* _Right) {
        return !IsEqual(a, _Right);
    }

    internal static unsafe void DestroyListRoot(ListRoot* a) {
        DestroyListBase((ListBase*)a);
    }

    internal static unsafe void DestroyMapRoot(MapRoot* a) {
        DestroyMapBase((MapBase*)a);
    }

    internal static unsafe void DestroyListBase(ListBase* a) {
        DestroyListNodeBase((ListNodeBase*)a);
    }

    internal static unsafe void DestroyListNodeBase(ListNodeBase* a) {
        DestroyListValueBase((ListValueBase*)a);
    }

    /// <summary>
    /// Fills _Count uninitialized 12-byte slots with copies of *_Val and returns the address just
    /// past them. For example, 3 elements move the pointer 36 bytes.
    /// </summary>
    internal static unsafe ElementRef* UninitializedCopyArray(DequeHeader* a, ElementRef* _Ptr, uint _Count, ElementRef* _Val) {
        UninitializedFillElements(_Ptr, _Count, _Val, (NativeAssignOpH*)((byte*)a + 8));
        return (ElementRef*)((byte*)_Ptr + (int)(_Count * 12u));
    }

    /// <summary>
    /// List node layout: the left link at 0 is the forward link used for iteration, and the right
    /// link is at 4.
    /// </summary>
    internal static unsafe ListNodeBase._Node** GetLeftLink(ListNodeBase._Node* _Pnode) {
        return (ListNodeBase._Node**)_Pnode;
    }

    internal static unsafe ListNodeBase._Node** GetRightLink(ListNodeBase._Node* _Pnode) {
        return (ListNodeBase._Node**)((byte*)_Pnode + 4);
    }

    /// <summary>
    /// Removes all elements, destroys both head links, frees the head and zeroes the head pointer
    /// at offset 20. Any later access through the head would then find null.
    /// </summary>
    internal static unsafe void ClearListStorage(ListContainer2* a) {
        ClearList(a);
        DestroyLink((ListLinkAllocator*)((byte*)a + 12), GetLeftLink(*(ListNodeBase._Node**)((byte*)a + 20)));
        DestroyLink((ListLinkAllocator*)((byte*)a + 12), GetRightLink(*(ListNodeBase._Node**)((byte*)a + 20)));
        DeallocateListNode((ListNodeAllocator*)((byte*)a + 8), *(ListNodeBase._Node**)((byte*)a + 20), 1u);
        *(int*)((byte*)a + 20) = 0;
    }

    internal static unsafe NativeAssignOpI* Assign(NativeAssignOpI* a) {
        return a;
    }

    internal static unsafe NativeAssignOpI* Assign(NativeAssignOpI* a, NativeAssignOpI* b) {
        return a;
    }

    internal static unsafe void DeallocateListNode(ListNodeAllocator* a, ListNodeBase._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }

    internal static unsafe void DestroyListNode(ListNodeAllocator* a, ListNodeBase._Node* _Ptr) {
        DestroyListNodeValue(_Ptr);
    }

    internal static unsafe NativeAssignOpJ* Assign(NativeAssignOpJ* a) {
        return a;
    }

    internal static unsafe NativeAssignOpJ* Assign(NativeAssignOpJ* a, NativeAssignOpJ* b) {
        return a;
    }

    /// <summary>
    /// Measures up to the capacity end at offset 20 rather than to the last element, so it gives
    /// allocated slots and not stored elements. A null first pointer yields 0. For example, with 8
    /// slots reserved and 3 used it returns 8.
    /// </summary>
    internal static unsafe uint GetVectorSize(VectorContainer* a) {
        int c;
        if (*(int*)((byte*)a + 12) == 0) {
            c = 0;
        } else {
            c = *(int*)((byte*)a + 20) - *(int*)((byte*)a + 12) >> 1;
        }
        return (uint)c;
    }

    /// <summary>
    /// Begin is the first pointer at offset 12.
    /// </summary>
    internal static unsafe VectorIterator* MakeBeginIterator(VectorContainer* a, VectorIterator* b) {
        InitVectorIterator(b, *(ushort**)((byte*)a + 12), (std._Container_base_aux*)a);
        return b;
    }

    /// <summary>
    /// End is the last-element pointer at offset 16, not the capacity end.
    /// </summary>
    internal static unsafe VectorIterator* MakeEndIterator(VectorContainer* a, VectorIterator* b) {
        InitVectorIterator(b, *(ushort**)((byte*)a + 16), (std._Container_base_aux*)a);
        return b;
    }

    /// <summary>
    /// Starts the vector empty. For a nonzero capacity it allocates exactly _Capacity slots and
    /// sets first and last to the start and the capacity end just past them. Zero capacity returns
    /// false without allocating, and a capacity above GetMaxSize goes to ThrowLengthError.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveElements(VectorContainer* a, uint _Capacity) {
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
        if (_Capacity == 0u) {
            return false;
        }
        if (GetMaxSize(a) < _Capacity) {
            ThrowLengthError();
        } else {
            *(ushort**)((byte*)a + 12) = AllocateElements((NativeAssignOpJ*)((byte*)a + 8), _Capacity);
            *(ushort**)((byte*)a + 16) = *(ushort**)((byte*)a + 12);
            *(ushort**)((byte*)a + 20) = *(ushort**)((byte*)a + 12) + _Capacity;
        }
        return true;
    }

    /// <summary>
    /// Destroys the used range and frees the full capacity (capacity end minus first, halved), then
    /// nulls all three pointers. A vector with no storage only has its pointers zeroed.
    /// </summary>
    internal static unsafe void ClearVector(VectorContainer* a) {
        if (*(int*)((byte*)a + 12) != 0) {
            DestroyRange(a, *(ushort**)((byte*)a + 12), *(ushort**)((byte*)a + 16));
            DeallocateElements((NativeAssignOpJ*)((byte*)a + 8), *(ushort**)((byte*)a + 12), (uint)(*(int*)((byte*)a + 20) - *(int*)((byte*)a + 12) >> 1));
        }
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
    }

    /// <summary>
    /// Returns the address just past the _Count filled values.
    /// </summary>
    internal static unsafe ushort* CopyUshortRange(VectorContainer* a, ushort* _Ptr, uint _Count, ushort* _Val) {
        UninitializedFillUshorts(_Ptr, _Count, _Val, (NativeAssignOpJ*)((byte*)a + 8));
        return _Ptr + _Count;
    }

    internal static unsafe ListIterator* InitListIterator(ListIterator* a, ListNodeBase._Node* _Pnode, ListContainer2* _Plist) {
        InitListIteratorBase((ListIteratorBase*)a, _Pnode, _Plist);
        return a;
    }

    /// <summary>
    /// Same checks as Dereference, except that the list head at offset 20 of the container marks
    /// the end position.
    /// </summary>
    internal static unsafe galsaren.lgr5300.USB1616LGREncoder._ENTRY_** DereferenceIterator(ListIteratorBase* a) {
        if (!IteratorHasContainer((std._Iterator_base_aux*)a)) {
            _invalid_parameter_noinfo();
        }
        if (*(ListNodeBase._Node**)((byte*)a + 4) == *(ListNodeBase._Node**)((byte*)GetContainer((std._Iterator_base_aux*)a) + 20)) {
            _invalid_parameter_noinfo();
        }
        return GetListNodeValue(*(ListNodeBase._Node**)((byte*)a + 4));
    }

    /// <summary>
    /// Steps to the next node through the left link. Advancing an unbound iterator, or one already
    /// at the head, is invalid.
    /// </summary>
    internal static unsafe ListIteratorBase* IncrementIterator(ListIteratorBase* a) {
        if (!IteratorHasContainer((std._Iterator_base_aux*)a)) {
            _invalid_parameter_noinfo();
        }
        if (*(ListNodeBase._Node**)((byte*)a + 4) == *(ListNodeBase._Node**)((byte*)GetContainer((std._Iterator_base_aux*)a) + 20)) {
            _invalid_parameter_noinfo();
        }
        *(ListNodeBase._Node**)((byte*)a + 4) = *GetLeftLink(*(ListNodeBase._Node**)((byte*)a + 4));
        return a;
    }
}
