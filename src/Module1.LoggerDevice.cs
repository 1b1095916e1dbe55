/*
 * Support routines for a USB data logger device, working on unmanaged memory through fixed byte
 * offsets. Most routines manage shared-ownership pointers, which keep a raw pointer at offset 0
 * and a shared or weak count at offset 4, and their counter objects, which hold the owned pointer
 * at offset 12. A second group builds, walks and tears down a sorted tree of int values. That tree
 * uses a head sentinel node, and its checked iterators are tied to their owning container. Device
 * helpers read and write fields inside the device object and set the device clock with a USB
 * control transfer.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using galsaren;
using galsaren.lgr5300;

internal partial class Module1
{
	internal static unsafe std.ban* ConstructIteratorBase(std.ban* self)
	{
		wyc((std.bap*)self);
		return self;
	}

	/// <summary>
	/// Builds a checked iterator over the contiguous scan item buffer owned by _Pvector. The base
	/// is set up first, then the pointer is range-checked, and then the iterator is adopted by the
	/// container, with the element pointer stored at offset 4.
	/// </summary>
	internal static unsafe std.bam* ConstructCheckedScanIterator(std.bam* self, USB1616LGRDataLog._SCAN_ITEM_* _Ptr, std._Container_base_aux* _Pvector)
	{
		ConstructIteratorBase((std.ban*)self);
		// _Ptr must lie between the addresses stored at offsets 12 and 16 of the container, with
		// both ends allowed, so the one-past-last position passes. A null container is also
		// rejected.
		if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (uint)_Ptr || !((uint)_Ptr <= *(uint*)((byte*)_Pvector + 16)))
		{
			_invalid_parameter_noinfo();
		}
		IteratorAdopt((std._Iterator_base_aux*)self, _Pvector);
		*(USB1616LGRDataLog._SCAN_ITEM_**)((byte*)self + 4) = _Ptr;
		return self;
	}

	internal static unsafe std.azm* ConstructScanIterator(std.azm* self, USB1616LGRDataLog._SCAN_ITEM_* _Ptr, std._Container_base_aux* _Pvector)
	{
		ConstructCheckedScanIterator((std.bam*)self, _Ptr, _Pvector);
		return self;
	}

	/// <summary>
	/// Begin uses the first-element address at offset 12 of the vector. That address always passes
	/// the lower-bound check in ConstructCheckedScanIterator.
	/// </summary>
	internal static unsafe std.azm* ScanVectorBegin(std.azl* vector, std.azm* result)
	{
		ConstructScanIterator(result, *(USB1616LGRDataLog._SCAN_ITEM_**)((byte*)vector + 12), (std._Container_base_aux*)vector);
		std.azm* iterator = result;
		return iterator;
	}

	internal static unsafe void DestroyContainer(std.axl* self)
	{
		DestroyOrderedMap((std.OrderedMap*)self);
	}

	/// <summary>
	/// Returns the raw pointer at offset 0 without checking it for null.
	/// </summary>
	internal static unsafe USB1616LGRDataLog* GetDataLog(boost.aae* pointer)
	{
		USB1616LGRDataLog* dataLog = *(USB1616LGRDataLog**)pointer;
		return dataLog;
	}

	internal static unsafe void DestroySet(std.bho* self)
	{
		DestroyMapTree((std.MapTree*)self);
	}

	/// <summary>
	/// Assignment is done entirely by AssignMapTree on the same object viewed as a MapTree. self is
	/// returned so calls can be chained.
	/// </summary>
	[SpecialName]
	internal static unsafe std.bho* AssignSet(std.bho* self, std.bho* other)
	{
		AssignMapTree((std.MapTree*)self, (std.MapTree*)other);
		return self;
	}

	/// <summary>
	/// Copies the raw pointer and then shares the other object's count through SharedCountCopy.
	/// Both objects then own the same pointee. AssignDevicePointer and AssignConfigPointer repeat
	/// this pattern.
	/// </summary>
	[SpecialName]
	internal static unsafe boost.aux* AssignCqPointer(boost.aux* self, boost.aux* other)
	{
		*(void**)self = *(void**)other;
		SharedCountCopy((boost.detail.shared_count*)((byte*)self + 4), (boost.detail.shared_count*)((byte*)other + 4));
		return self;
	}

	/// <summary>
	/// Accepts exactly five ids: 238, 239, 250, 251 and 252. For example, 240 fails both ranges and
	/// returns false, while 251 passes the second range.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLoggerProductId(ushort pid)
	{
		return (pid > 237 && pid < 240) || (pid > 249 && pid < 253);
	}

	[SpecialName]
	internal static unsafe boost.ak* AssignDevicePointer(boost.ak* self, boost.ak* other)
	{
		*(void**)self = *(void**)other;
		SharedCountCopy((boost.detail.shared_count*)((byte*)self + 4), (boost.detail.shared_count*)((byte*)other + 4));
		return self;
	}

	/// <summary>
	/// Releases only the count at offset 4; the raw pointer at offset 0 is not changed.
	/// DestroyInfoPointer works the same way.
	/// </summary>
	internal static unsafe void DestroyConfigPointer(boost.bhp* self)
	{
		SharedCountDestructor((boost.detail.shared_count*)((byte*)self + 4));
	}

	internal static unsafe void ImportFromPath(USB1616LGRDevice* device, boost.filesystem.fb* path)
	{
	}

	internal static unsafe void ExportToPath(USB1616LGRDevice* device, boost.filesystem.fb* path)
	{
	}

	internal static unsafe int QueryDevice(USB1616LGRDevice* device)
	{
		int result = ReadDeviceState(device);
		return result;
	}

	/// <summary>
	/// Reads the current time and sends it with a control request on the handle from GetUsbHandle.
	/// The int at offset 112 of the device is passed as the third argument. The USB call's status
	/// is returned unchanged.
	/// </summary>
	internal static unsafe int SetDeviceClock(USB1616LGRDevice* device)
	{
		long now = GetTime(null);
		// The 64-bit time is cast to int, so only its low 32 bits reach the device.
		int status = UsbSendControl(GetUsbHandle(), 2, *(int*)((byte*)device + 112), 0, 296, (int)now);
		return status;
	}

	internal static unsafe void DestroyInfoPointer(boost.bhq* self)
	{
		SharedCountDestructor((boost.detail.shared_count*)((byte*)self + 4));
	}

	/// <summary>
	/// Sets up the empty state, a null raw pointer with a cleared count. InitDevicePointer and
	/// InitCqPointer produce the same state for their own types.
	/// </summary>
	internal static unsafe boost.bhp* InitConfigPointer(boost.bhp* self)
	{
		*(void**)self = null;
		ClearSharedCount((boost.detail.shared_count*)((byte*)self + 4));
		return self;
	}

	internal static unsafe USB1616LGRDeviceConfig* GetConfig(boost.bhp* pointer)
	{
		USB1616LGRDeviceConfig* config = *(USB1616LGRDeviceConfig**)pointer;
		return config;
	}

	internal static unsafe USB1616LGRDeviceConfig* GetConfigTarget(boost.bhp* pointer)
	{
		USB1616LGRDeviceConfig* config = *(USB1616LGRDeviceConfig**)pointer;
		return config;
	}

	/// <summary>
	/// Begin is the head's left link, which holds the leftmost node. In an empty tree that link is
	/// the head itself, so begin equals end.
	/// </summary>
	internal static unsafe std.bhn.iterator* SetBegin(std.bhn* tree, std.bhn.iterator* result)
	{
		ConstructSetIterator(result, *TreeLeftmost(tree), tree);
		std.bhn.iterator* iterator = result;
		return iterator;
	}

	/// <summary>
	/// End is the head sentinel node, whose pointer is stored at offset 24 of the tree.
	/// </summary>
	internal static unsafe std.bhn.iterator* SetEnd(std.bhn* tree, std.bhn.iterator* result)
	{
		ConstructSetIterator(result, *(std.bhu._Node**)((byte*)tree + 24), tree);
		std.bhn.iterator* iterator = result;
		return iterator;
	}

	internal static unsafe boost.ak* InitDevicePointer(boost.ak* self)
	{
		*(void**)self = null;
		ClearSharedCount((boost.detail.shared_count*)((byte*)self + 4));
		return self;
	}

	/// <summary>
	/// The mutable iterator shares its layout with const_iterator, so value access, increment and
	/// decrement all reuse the checked const versions.
	/// </summary>
	internal static unsafe int* SetIteratorValue(std.bhn.iterator* iterator)
	{
		int* value = ConstIteratorValue((std.bhn.const_iterator*)iterator);
		return value;
	}

	internal static unsafe std.bhn.iterator* SetIteratorIncrement(std.bhn.iterator* iterator)
	{
		ConstIteratorIncrement((std.bhn.const_iterator*)iterator);
		std.bhn.iterator* result = iterator;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ConstIteratorNotEqual(std.bhn.const_iterator* iterator, std.bhn.const_iterator* _Right)
	{
		return !ConstIteratorEquals(iterator, _Right);
	}

	internal static unsafe boost.aux* InitCqPointer(boost.aux* self)
	{
		*(void**)self = null;
		ClearSharedCount((boost.detail.shared_count*)((byte*)self + 4));
		return self;
	}

	internal static unsafe USB1616LGRDeviceInfo* GetDeviceInfo(boost.bhq* pointer)
	{
		USB1616LGRDeviceInfo* info = *(USB1616LGRDeviceInfo**)pointer;
		return info;
	}

	[SpecialName]
	internal static unsafe boost.bhp* AssignConfigPointer(boost.bhp* self, boost.bhp* other)
	{
		*(void**)self = *(void**)other;
		SharedCountCopy((boost.detail.shared_count*)((byte*)self + 4), (boost.detail.shared_count*)((byte*)other + 4));
		return self;
	}

	internal static unsafe void DestroyTree(std.bhs* self)
	{
		DestroyTreeNodes((std.bht*)self);
	}

	internal static unsafe void DestroyTreeNodes(std.bht* self)
	{
		DestroyTreeValues((std.bhu*)self);
	}

	internal static unsafe void DestroyTreeValues(std.bhu* self)
	{
		DestroyTreeBase((std.bhv*)self);
	}

	internal static unsafe void DestroyTreeBase(std.bhv* self)
	{
		DestroyAllocatorHolder((std.AllocatorHolder*)self);
	}

	internal static unsafe void DestroyConfigPointerSlot(boost.bhp*** self)
	{
	}

	/// <summary>
	/// Swaps the raw pointers and then the counts, so each object keeps its pointer paired with the
	/// matching count.
	/// </summary>
	internal static unsafe void SwapConfigPointer(boost.bhp* self, boost.bhp* other)
	{
		SwapConfigRaw((USB1616LGRDeviceConfig**)self, (USB1616LGRDeviceConfig**)other);
		SwapSharedCounts((boost.detail.shared_count*)((byte*)self + 4), (boost.detail.shared_count*)((byte*)other + 4));
	}

	/// <summary>
	/// Node layout as used by these helpers: left link at 0, parent at 4, right at 8, int value at
	/// 12, color byte at 16 and nil flag at 17. A nonzero nil flag marks the head sentinel, which
	/// also stands in for every missing child.
	/// </summary>
	internal static unsafe sbyte* NodeIsNil(std.bhu._Node* _Pnode)
	{
		sbyte* flag = (sbyte*)((byte*)_Pnode + 17);
		return flag;
	}

	internal static unsafe int* NodeKey(std.bhu._Node* _Pnode)
	{
		int* key = KeyOf(NodeValue(_Pnode));
		return key;
	}

	internal static unsafe std.bhu._Node** NodeLeft(std.bhu._Node* _Pnode)
	{
		std.bhu._Node** link = (std.bhu._Node**)_Pnode;
		return link;
	}

	internal static unsafe std.bhu._Node** NodeRight(std.bhu._Node* _Pnode)
	{
		std.bhu._Node** link = (std.bhu._Node**)((byte*)_Pnode + 8);
		return link;
	}

	/// <summary>
	/// Copies the allocator stored at offset 20 of the tree into result.
	/// </summary>
	internal static unsafe std.auj* GetAllocator(std.bhn* tree, std.auj* result)
	{
		AssignAllocator((std.aaa*)result, (std.aaa*)((byte*)tree + 20));
		std.auj* allocator = result;
		return allocator;
	}

	/// <summary>
	/// Returns the caller's buffer without writing into it.
	/// </summary>
	internal static unsafe std.avf* GetKeyCompare(std.bhn* tree, std.avf* result)
	{
		std.avf* compare = result;
		return compare;
	}

	/// <summary>
	/// Wraps the node found by TreeLowerBound in a checked iterator. When no key qualifies, that
	/// node is the head, that is, end.
	/// </summary>
	internal static unsafe std.bhn.iterator* SetLowerBound(std.bhn* tree, std.bhn.iterator* result, int* _Keyval)
	{
		ConstructSetIterator(result, TreeLowerBound(tree, _Keyval), tree);
		std.bhn.iterator* iterator = result;
		return iterator;
	}

	internal static unsafe std.bhw* SetEqualRange(std.bhn* tree, std.bhw* result, int* _Keyval)
	{
		EqualRangeCore((std.MapTree*)tree, (std.IteratorPair*)result, _Keyval);
		std.bhw* range = result;
		return range;
	}

	/// <summary>
	/// Rebuilds this tree as a copy of _Right. The nodes are copied under this tree's head, and the
	/// size is taken from _Right. The previous root is overwritten, not erased, so the tree's nodes
	/// must already be released before the call.
	/// </summary>
	internal static unsafe void CopyTree(std.bhn* tree, std.bhn* _Right)
	{
		*TreeRoot(tree) = (std.bhu._Node*)CopyMapTreeNodes((std.MapTree*)tree, (std.IntTreeNodeBase._Node*)*TreeRoot(_Right), (std.IntTreeNodeBase._Node*)*(std.bhu._Node**)((byte*)tree + 24));
		*(int*)((byte*)tree + 28) = (int)TreeSize(_Right);
		// A non-nil root means the copy has nodes, so the extremes come from TreeMin and TreeMax.
		// An empty copy points both extreme links back at the head.
		if (*NodeIsNil(*TreeRoot(tree)) == 0)
		{
			*TreeLeftmost(tree) = TreeMin(*TreeRoot(tree));
			*TreeRightmost(tree) = TreeMax(*TreeRoot(tree));
		}
		else
		{
			*TreeLeftmost(tree) = *(std.bhu._Node**)((byte*)tree + 24);
			*TreeRightmost(tree) = *(std.bhu._Node**)((byte*)tree + 24);
		}
	}

	/// <summary>
	/// Sets up the empty-tree invariant. One head node is flagged nil, and root, leftmost and
	/// rightmost all point to it, with size 0. Every later walk relies on reaching this nil flag to
	/// stop.
	/// </summary>
	internal static unsafe void InitTree(std.bhn* tree)
	{
		*(std.bhu._Node**)((byte*)tree + 24) = (std.bhu._Node*)CreateHeadNode((std.MapTree*)tree);
		*NodeIsNil(*(std.bhu._Node**)((byte*)tree + 24)) = 1;
		*TreeRoot(tree) = *(std.bhu._Node**)((byte*)tree + 24);
		*TreeLeftmost(tree) = *(std.bhu._Node**)((byte*)tree + 24);
		*TreeRightmost(tree) = *(std.bhu._Node**)((byte*)tree + 24);
		*(int*)((byte*)tree + 28) = 0;
	}

	/// <summary>
	/// The head's left link is reused as the leftmost node pointer.
	/// </summary>
	internal static unsafe std.bhu._Node** TreeLeftmost(std.bhn* tree)
	{
		std.bhu._Node** link = NodeLeft(*(std.bhu._Node**)((byte*)tree + 24));
		return link;
	}

	/// <summary>
	/// The head's parent link is reused as the root pointer.
	/// </summary>
	internal static unsafe std.bhu._Node** TreeRoot(std.bhn* tree)
	{
		std.bhu._Node** link = NodeParent(*(std.bhu._Node**)((byte*)tree + 24));
		return link;
	}

	/// <summary>
	/// The stored value is itself the key, so the value pointer is returned unchanged.
	/// </summary>
	internal static unsafe int* KeyOf(int* _Val)
	{
		int* key = _Val;
		return key;
	}

	internal static unsafe void SwapDevicePointer(boost.ak* self, boost.ak* other)
	{
		SwapDeviceRaw((USB1616LGRDevice**)self, (USB1616LGRDevice**)other);
		SwapSharedCounts((boost.detail.shared_count*)((byte*)self + 4), (boost.detail.shared_count*)((byte*)other + 4));
	}

	internal static unsafe std.bhn.iterator* ConstructSetIterator(std.bhn.iterator* self, std.bhu._Node* _Pnode, std.bhn* _Plist)
	{
		ConstructConstIterator((std.bhn.const_iterator*)self, _Pnode, _Plist);
		return self;
	}

	internal static unsafe std.bhn.iterator* SetIteratorDecrement(std.bhn.iterator* iterator)
	{
		ConstIteratorDecrement((std.bhn.const_iterator*)iterator);
		std.bhn.iterator* result = iterator;
		return result;
	}

	/// <summary>
	/// Checked dereference. The iterator must belong to a container, and its node must differ from
	/// the pointer at offset 24 of the object nvl returns, which for these trees is the head. This
	/// stops end from being dereferenced.
	/// </summary>
	internal static unsafe int* ConstIteratorValue(std.bhn.const_iterator* iterator)
	{
		if (!IteratorHasContainer((std._Iterator_base_aux*)iterator))
		{
			_invalid_parameter_noinfo();
		}
		if (*(int*)((byte*)iterator + 4) == *(int*)((byte*)nvl((std._Iterator_base_aux*)iterator) + 24))
		{
			_invalid_parameter_noinfo();
		}
		int* value = NodeValue(*(std.bhu._Node**)((byte*)iterator + 4));
		return value;
	}

	internal static unsafe std.bhn.const_iterator* ConstIteratorIncrement(std.bhn.const_iterator* iterator)
	{
		StepForward(iterator);
		std.bhn.const_iterator* result = iterator;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ConstIteratorEquals(std.bhn.const_iterator* iterator, std.bhn.const_iterator* _Right)
	{
		// Both iterators must belong to the same container before their node pointers at offset 4
		// are compared.
		if (!IteratorHasContainer((std._Iterator_base_aux*)iterator) || !IteratorSameContainer((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		bool result = *(int*)((byte*)iterator + 4) == *(int*)((byte*)_Right + 4);
		return result;
	}

	internal static unsafe std.bhu._Node* ConstIteratorNode(std.bhn.const_iterator* iterator)
	{
		std.bhu._Node* node = *(std.bhu._Node**)((byte*)iterator + 4);
		return node;
	}

	internal static unsafe sbyte* NodeColor(std.bhu._Node* _Pnode)
	{
		sbyte* color = (sbyte*)((byte*)_Pnode + 16);
		return color;
	}

	internal static unsafe std.bhu._Node** NodeParent(std.bhu._Node* _Pnode)
	{
		std.bhu._Node** link = (std.bhu._Node**)((byte*)_Pnode + 4);
		return link;
	}

	internal static unsafe int* NodeValue(std.bhu._Node* _Pnode)
	{
		int* value = (int*)((byte*)_Pnode + 12);
		return value;
	}

	/// <summary>
	/// The element count is kept as an int at offset 28 and read back as unsigned.
	/// </summary>
	internal static unsafe uint TreeSize(std.bhn* tree)
	{
		uint size = (uint)(*(int*)((byte*)tree + 28));
		return size;
	}

	/// <summary>
	/// The upper limit comes from the allocator at offset 20 of the tree.
	/// </summary>
	internal static unsafe uint TreeMaxSize(std.bhn* tree)
	{
		uint size = GetMaxAllocationCount((BaseAllocator*)((byte*)tree + 20));
		return size;
	}

	/// <summary>
	/// Frees every node and then restores the same empty state that InitTree produces.
	/// </summary>
	internal static unsafe void ClearTree(std.bhn* tree)
	{
		// Erasing has to happen first, because the root link is overwritten right after.
		EraseSubtree(tree, *TreeRoot(tree));
		*TreeRoot(tree) = *(std.bhu._Node**)((byte*)tree + 24);
		*(int*)((byte*)tree + 28) = 0;
		*TreeLeftmost(tree) = *(std.bhu._Node**)((byte*)tree + 24);
		*TreeRightmost(tree) = *(std.bhu._Node**)((byte*)tree + 24);
	}

	/// <summary>
	/// Finds the first node whose key is not less than the given key, or the head if there is none.
	/// Example with keys 10, 20 and 30 and a search for 15: the root 20 is not less, so the bound
	/// becomes 20 and the walk goes left. Node 10 is less, so the walk goes right, reaches nil and
	/// returns 20. A search for 40 returns the head.
	/// </summary>
	internal static unsafe std.bhu._Node* TreeLowerBound(std.bhn* tree, int* _Keyval)
	{
		std.bhu._Node* node = *TreeRoot(tree);
		std.bhu._Node* bound = *(std.bhu._Node**)((byte*)tree + 24);
		while (*NodeIsNil(node) == 0)
		{
			if (CompareLess((AwIterator*)((byte*)tree + 8), NodeKey(node), _Keyval))
			{
				node = *NodeRight(node);
			}
			else
			{
				bound = node;
				node = *NodeLeft(node);
			}
		}
		std.bhu._Node* result = bound;
		return result;
	}

	/// <summary>
	/// Lifts the right child into _Wherenode's place and makes _Wherenode its left child. Key order
	/// is kept because the pivot's old left subtree moves across to become _Wherenode's right
	/// subtree.
	/// </summary>
	internal static unsafe void RotateLeft(std.bhn* tree, std.bhu._Node* _Wherenode)
	{
		std.bhu._Node* pivot = *NodeRight(_Wherenode);
		*NodeRight(_Wherenode) = *NodeLeft(pivot);
		// The parent of the nil sentinel is never written, because the head's parent link holds
		// the root.
		if (*NodeIsNil(*NodeLeft(pivot)) == 0)
		{
			*NodeParent(*NodeLeft(pivot)) = _Wherenode;
		}
		*NodeParent(pivot) = *NodeParent(_Wherenode);
		// Whichever link pointed at _Wherenode, whether the root link or the parent's left or
		// right link, is redirected to the pivot.
		if (_Wherenode == *TreeRoot(tree))
		{
			*TreeRoot(tree) = pivot;
		}
		else if (_Wherenode == *NodeLeft(*NodeParent(_Wherenode)))
		{
			*NodeLeft(*NodeParent(_Wherenode)) = pivot;
		}
		else
		{
			*NodeRight(*NodeParent(_Wherenode)) = pivot;
		}
		*NodeLeft(pivot) = _Wherenode;
		*NodeParent(_Wherenode) = pivot;
	}

	/// <summary>
	/// Follows right links until the right child is nil. The start node must itself be a real node.
	/// </summary>
	internal static unsafe std.bhu._Node* TreeMax(std.bhu._Node* _Pnode)
	{
		while (*NodeIsNil(*NodeRight(_Pnode)) == 0)
		{
			_Pnode = *NodeRight(_Pnode);
		}
		std.bhu._Node* result = _Pnode;
		return result;
	}

	internal static unsafe std.bhu._Node* TreeMin(std.bhu._Node* _Pnode)
	{
		while (*NodeIsNil(*NodeLeft(_Pnode)) == 0)
		{
			_Pnode = *NodeLeft(_Pnode);
		}
		std.bhu._Node* result = _Pnode;
		return result;
	}

	internal static unsafe std.bhu._Node** TreeRightmost(std.bhn* tree)
	{
		std.bhu._Node** link = NodeRight(*(std.bhu._Node**)((byte*)tree + 24));
		return link;
	}

	/// <summary>
	/// Mirror image of RotateLeft: the left child is lifted, and its old right subtree becomes
	/// _Wherenode's left subtree.
	/// </summary>
	internal static unsafe void RotateRight(std.bhn* tree, std.bhu._Node* _Wherenode)
	{
		std.bhu._Node* pivot = *NodeLeft(_Wherenode);
		*NodeLeft(_Wherenode) = *NodeRight(pivot);
		if (*NodeIsNil(*NodeRight(pivot)) == 0)
		{
			*NodeParent(*NodeRight(pivot)) = _Wherenode;
		}
		*NodeParent(pivot) = *NodeParent(_Wherenode);
		if (_Wherenode == *TreeRoot(tree))
		{
			*TreeRoot(tree) = pivot;
		}
		else if (_Wherenode == *NodeRight(*NodeParent(_Wherenode)))
		{
			*NodeRight(*NodeParent(_Wherenode)) = pivot;
		}
		else
		{
			*NodeLeft(*NodeParent(_Wherenode)) = pivot;
		}
		*NodeRight(pivot) = _Wherenode;
		*NodeParent(_Wherenode) = pivot;
	}

	/// <summary>
	/// count is not used; one delete frees the single node.
	/// </summary>
	internal static unsafe void DeallocateNode(std.bhx* allocator, std.bhu._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe void AllocatorDestroyNodePointer(std.bhy* allocator, std.bhu._Node** _Ptr)
	{
		DestroyNodePointer(_Ptr);
	}

	/// <summary>
	/// The node is stored before the container is checked and adopted. A null container is passed
	/// to _invalid_parameter_noinfo.
	/// </summary>
	internal static unsafe std.bhn.const_iterator* ConstructConstIterator(std.bhn.const_iterator* self, std.bhu._Node* _Pnode, std.bhn* _Plist)
	{
		InitializeIteratorBase((std.aal*)self);
		*(std.bhu._Node**)((byte*)self + 4) = _Pnode;
		if (_Plist == null)
		{
			_invalid_parameter_noinfo();
		}
		IteratorAdopt((std._Iterator_base_aux*)self, (std._Container_base_aux*)_Plist);
		return self;
	}

	internal static unsafe std.bhn.const_iterator* ConstIteratorDecrement(std.bhn.const_iterator* iterator)
	{
		StepBackward(iterator);
		std.bhn.const_iterator* result = iterator;
		return result;
	}

	/// <summary>
	/// In-order successor. If there is a right subtree, the walk moves to its minimum. Otherwise it
	/// climbs while the current node is a right child. Trace with keys 1, 2 and 3 under root 2:
	/// from 3 the climb reaches 2, whose parent is the head, so the iterator becomes end.
	/// </summary>
	internal static unsafe void StepForward(std.bhn.const_iterator* iterator)
	{
		if (!IteratorHasContainer((std._Iterator_base_aux*)iterator))
		{
			_invalid_parameter_noinfo();
		}
		std.bhu._Node** current = (std.bhu._Node**)((byte*)iterator + 4);
		// Advancing end is rejected.
		if (*NodeIsNil(*current) != 0)
		{
			_invalid_parameter_noinfo();
		}
		else if (*NodeIsNil(*NodeRight(*current)) == 0)
		{
			*current = TreeMin(*NodeRight(*current));
		}
		else
		{
			std.bhu._Node* parent;
			while (true)
			{
				parent = *NodeParent(*current);
				if (*NodeIsNil(parent) != 0 || *current != *NodeRight(parent))
				{
					break;
				}
				*current = parent;
			}
			*current = parent;
		}
	}

	/// <summary>
	/// Frees a subtree by recursing on right children and looping down left children. Recursion
	/// depth therefore follows the number of right links on a path, not the subtree size.
	/// </summary>
	internal static unsafe void EraseSubtree(std.bhn* tree, std.bhu._Node* _Rootnode)
	{
		std.bhu._Node* node = _Rootnode;
		while (*NodeIsNil(node) == 0)
		{
			EraseSubtree(tree, *NodeRight(node));
			node = *NodeLeft(node);
			// The left child is saved into node before the current node is destroyed and freed, so
			// the loop can go on without touching freed memory.
			AllocatorDestroyNode((std.bhx*)((byte*)tree + 12), _Rootnode);
			DeallocateNode((std.bhx*)((byte*)tree + 12), _Rootnode, 1u);
			_Rootnode = node;
		}
	}

	internal static unsafe std.bhu._Node* AllocateNode(std.bhx* allocator, uint _Count)
	{
		std.bhu._Node* node = (std.bhu._Node*)AllocateTreeNodes(_Count, null);
		return node;
	}

	internal static unsafe void AllocatorDestroyNode(std.bhx* allocator, std.bhu._Node* _Ptr)
	{
		DestroyNodeValue(_Ptr);
	}

	internal static unsafe void AllocatorConstructNodePointer(std.bhy* allocator, std.bhu._Node** _Ptr, std.bhu._Node** _Val)
	{
		ConstructNodePointer(_Ptr, _Val);
	}

	/// <summary>
	/// In-order predecessor, the mirror of StepForward. It moves to the maximum of the left subtree
	/// or climbs while the current node is a left child.
	/// </summary>
	internal static unsafe void StepBackward(std.bhn.const_iterator* iterator)
	{
		if (!IteratorHasContainer((std._Iterator_base_aux*)iterator))
		{
			_invalid_parameter_noinfo();
		}
		std.bhu._Node** current = (std.bhu._Node**)((byte*)iterator + 4);
		// Decrementing end moves to the head's right link, the rightmost node. If the tree is
		// empty, that link is the head again, which is rejected.
		if (*NodeIsNil(*current) != 0)
		{
			*current = *NodeRight(*current);
			if (*NodeIsNil(*current) != 0)
			{
				_invalid_parameter_noinfo();
			}
		}
		else if (*NodeIsNil(*NodeLeft(*current)) == 0)
		{
			*current = TreeMax(*NodeLeft(*current));
		}
		else
		{
			std.bhu._Node* parent;
			while (true)
			{
				parent = *NodeParent(*current);
				if (*NodeIsNil(parent) != 0 || *current != *NodeLeft(parent))
				{
					break;
				}
				*current = parent;
			}
			if (*NodeIsNil(*current) != 0)
			{
				_invalid_parameter_noinfo();
			}
			else
			{
				*current = parent;
			}
		}
	}

	/// <summary>
	/// Fills every node field. The nil flag is always cleared, because only InitTree marks the head
	/// as nil.
	/// </summary>
	internal static unsafe std.bhu._Node* InitNode(std.bhu._Node* node, std.bhu._Node* _Larg, std.bhu._Node* _Parg, std.bhu._Node* _Rarg, int* _Val, sbyte _Carg)
	{
		*(std.bhu._Node**)node = _Larg;
		*(std.bhu._Node**)((byte*)node + 4) = _Parg;
		*(std.bhu._Node**)((byte*)node + 8) = _Rarg;
		*(int*)((byte*)node + 12) = *_Val;
		*(sbyte*)((byte*)node + 16) = _Carg;
		*(sbyte*)((byte*)node + 17) = 0;
		return node;
	}

	/// <summary>
	/// Converting copy: the raw pointer and count are copied from r, and the tag argument is not
	/// read.
	/// </summary>
	internal static unsafe boost.y* ConvertConfigPointer(boost.y* self, boost.bhp* r, boost.detail.sp_empty tag)
	{
		*(void**)self = *(void**)r;
		SharedCountCopy((boost.detail.shared_count*)((byte*)self + 4), (boost.detail.shared_count*)((byte*)r + 4));
		return self;
	}

	internal static unsafe boost.q* ConvertInfoPointer(boost.q* self, boost.bhq* r, boost.detail.sp_empty tag)
	{
		*(void**)self = *(void**)r;
		SharedCountCopy((boost.detail.shared_count*)((byte*)self + 4), (boost.detail.shared_count*)((byte*)r + 4));
		return self;
	}

	/// <summary>
	/// Swapping a slot with itself is skipped. SwapDeviceRaw and SwapCqRaw follow the same rule.
	/// </summary>
	internal static unsafe void SwapConfigRaw(USB1616LGRDeviceConfig** _Left, USB1616LGRDeviceConfig** _Right)
	{
		if (_Left != _Right)
		{
			USB1616LGRDeviceConfig* temp = *_Left;
			*_Left = *_Right;
			*_Right = temp;
		}
	}

	internal static unsafe void SwapDeviceRaw(USB1616LGRDevice** _Left, USB1616LGRDevice** _Right)
	{
		if (_Left != _Right)
		{
			USB1616LGRDevice* temp = *_Left;
			*_Left = *_Right;
			*_Right = temp;
		}
	}

	internal static unsafe std.bhy* InitNodePointerAllocator(std.bhy* self, std.auj* other)
	{
		return self;
	}

	internal static unsafe void DestroyNodePointer(std.bhu._Node** _Ptr)
	{
	}

	internal static unsafe std.bhx* InitNodeAllocator(std.bhx* self, std.auj* other)
	{
		return self;
	}

	internal static unsafe void DestroyNodeValue(std.bhu._Node* _Ptr)
	{
	}

	/// <summary>
	/// Placement new of 4 bytes at _Ptr returns that same address, and the node pointer is stored
	/// there only if it is non-null.
	/// </summary>
	internal static unsafe void ConstructNodePointer(std.bhu._Node** _Ptr, std.bhu._Node** _Val)
	{
		void* place = (void*)_Ptr;
		std.bhu._Node** slot = (std.bhu._Node**)@new(4u, place);
		if (slot != null)
		{
			*slot = *_Val;
		}
	}

	internal static unsafe void SwapCqPointer(boost.aux* self, boost.aux* other)
	{
		SwapCqRaw((std.cq**)self, (std.cq**)other);
		SwapSharedCounts((boost.detail.shared_count*)((byte*)self + 4), (boost.detail.shared_count*)((byte*)other + 4));
	}

	internal static unsafe boost.detail.sp_any_pointer* AnyPointerFromConfigPointer(boost.detail.sp_any_pointer* self, boost.bhp* source)
	{
		return self;
	}

	internal static unsafe boost.detail.sp_any_pointer* AnyPointerFromConfig(boost.detail.sp_any_pointer* self, USB1616LGRDeviceConfig* source)
	{
		return self;
	}

	internal static unsafe boost.detail.sp_any_pointer* AnyPointerFromInfoPointer(boost.detail.sp_any_pointer* self, boost.bhq* source)
	{
		return self;
	}

	internal static unsafe boost.detail.sp_any_pointer* AnyPointerFromInfo(boost.detail.sp_any_pointer* self, USB1616LGRDeviceInfo* source)
	{
		return self;
	}

	internal static unsafe std.bidirectional_iterator_tag* GetIteratorCategory(std.bidirectional_iterator_tag* self, std.bhn.iterator* iterator)
	{
		std.bidirectional_iterator_tag* tag = self;
		return tag;
	}

	internal static unsafe void SwapCqRaw(std.cq** _Left, std.cq** _Right)
	{
		if (_Left != _Right)
		{
			std.cq* temp = *_Left;
			*_Left = *_Right;
			*_Right = temp;
		}
	}

	/// <summary>
	/// Called when the last owner lets go; the config pointer kept at offset 12 of the counter is
	/// deleted. The info, cq and device counters do the same for their own pointees.
	/// </summary>
	internal static unsafe void DisposeConfigCounter(boost.detail.bhz* counter)
	{
		DeleteDeviceConfig(*(USB1616LGRDeviceConfig**)((byte*)counter + 12));
	}

	/// <summary>
	/// No custom deleter is stored, so every type query returns null.
	/// </summary>
	internal static unsafe void* GetConfigCounterDeleter(boost.detail.bhz* counter, type_info* type)
	{
		return null;
	}

	internal static unsafe void DisposeInfoCounter(boost.detail.bia* counter)
	{
		DeleteDeviceInfo(*(USB1616LGRDeviceInfo**)((byte*)counter + 12));
	}

	internal static unsafe void* GetInfoCounterDeleter(boost.detail.bia* counter, type_info* type)
	{
		return null;
	}

	internal static unsafe void DestroyConfigCounter(boost.detail.bhz* counter)
	{
		DestroyCountedBase((boost.detail.sp_counted_base*)counter);
	}

	internal static unsafe void DestroyInfoCounter(boost.detail.bia* counter)
	{
		DestroyCountedBase((boost.detail.sp_counted_base*)counter);
	}

	internal static unsafe boost.detail.sp_any_pointer* AnyPointerFromCqPointer(boost.detail.sp_any_pointer* self, boost.aux* source)
	{
		return self;
	}

	internal static unsafe boost.detail.sp_any_pointer* AnyPointerFromCq(boost.detail.sp_any_pointer* self, std.cq* source)
	{
		return self;
	}

	/// <summary>
	/// Runs only when pe is non-null. AttachDeleter then receives the owning pointer together with
	/// the raw device.
	/// </summary>
	internal static unsafe void EnableSharedFromThis(boost.ak* ppx, USB1616LGRDevice* py, boost.vm* pe)
	{
		if (pe != null)
		{
			AttachDeleter((Deleter*)pe, (SharedSource*)ppx, py);
		}
	}

	internal static unsafe void DisposeCqCounter(boost.detail.bib* counter)
	{
		DeleteCq(*(std.cq**)((byte*)counter + 12));
	}

	internal static unsafe void* GetCqCounterDeleter(boost.detail.bib* counter, type_info* type)
	{
		return null;
	}

	internal static unsafe void DisposeDeviceCounter(boost.detail.bic* counter)
	{
		DeleteSharedPtrHolder(*(SharedPtrHolder**)((byte*)counter + 12));
	}

	internal static unsafe void* GetDeviceCounterDeleter(boost.detail.bic* counter, type_info* type)
	{
		return null;
	}

	internal static unsafe void DestroyCqCounter(boost.detail.bib* counter)
	{
		DestroyCountedBase((boost.detail.sp_counted_base*)counter);
	}

	internal static unsafe void DestroyDeviceCounter(boost.detail.bic* counter)
	{
		DestroyCountedBase((boost.detail.sp_counted_base*)counter);
	}

	/// <summary>
	/// A null pointer is ignored. Otherwise DeleteCfWithFlags runs with flags set to 1.
	/// </summary>
	internal static unsafe void DeleteCq(std.cq* x)
	{
		std.cq* target = x;
		if (target != null)
		{
			DeleteCfWithFlags((CfStringHandle*)target, 1u);
		}
	}

	/// <summary>
	/// Aliasing constructor: self points at the Location p but shares r's ownership count. p stays
	/// valid only while r's pointee lives.
	/// </summary>
	internal static unsafe boost.w* AliasLocationPointer(boost.w* self, boost.ak* r, Location* p)
	{
		*(Location**)self = p;
		SharedCountCopy((boost.detail.shared_count*)((byte*)self + 4), (boost.detail.shared_count*)((byte*)r + 4));
		return self;
	}

	/// <summary>
	/// With a null argument, _time64 only returns the current time in seconds and writes nothing.
	/// </summary>
	internal static unsafe long GetTime(long* _Time)
	{
		long result = _time64(_Time);
		return result;
	}

	/// <summary>
	/// _localtime64 returns a pointer to a buffer that the C runtime reuses, so the result must be
	/// copied before the next call.
	/// </summary>
	internal static unsafe tm* GetLocalTime(long* _Time)
	{
		tm* result = _localtime64(_Time);
		return result;
	}

	/// <summary>
	/// The ready flag is the byte at offset 148 of the device, and SetReady writes the same byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsReady(USB1616LGRDevice* device)
	{
		bool result = *(byte*)((byte*)device + 148) != 0;
		return result;
	}

	/// <summary>
	/// xpm copies sn into the string member at offset 120.
	/// </summary>
	internal static unsafe void SetSerialNumber(USB1616LGRDevice* device, std.al* sn)
	{
		xpm((std.al*)((byte*)device + 120), sn);
	}

	internal static unsafe void SetReady(USB1616LGRDevice* device, [MarshalAs(UnmanagedType.U1)] bool ready)
	{
		*(bool*)((byte*)device + 148) = ready;
	}

	/// <summary>
	/// The unsigned id is stored as an int at offset 116, so values above int.MaxValue come out
	/// negative.
	/// </summary>
	internal static unsafe void SetProductId(USB1616LGRDevice* device, uint pid)
	{
		*(int*)((byte*)device + 116) = (int)pid;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CheckConfig(USB1616LGRDeviceConfig* config)
	{
		bool flag = false;
		return flag;
	}

	/// <summary>
	/// Adds i elements to the buffer pointer held at the start of array. For example, i = 3 lands 6
	/// bytes in; i must stay within the buffer.
	/// </summary>
	internal static unsafe ushort* ElementAt(boost.ff* array, int i)
	{
		ushort* ptr = *(ushort**)array + i;
		return ptr;
	}

	/// <summary>
	/// The weak count at offset 4 is released by onk. InitWeakDevicePointer sets up a null pointer
	/// whose weak count is prepared by ohj.
	/// </summary>
	internal static unsafe void DestroyWeakDevicePointer(boost.azn* self)
	{
		onk((boost.detail.weak_count*)((byte*)self + 4));
	}

	internal static unsafe boost.azn* InitWeakDevicePointer(boost.azn* self)
	{
		*(void**)self = null;
		ohj((boost.detail.weak_count*)((byte*)self + 4));
		return self;
	}

	internal static unsafe void InitializeInfo(USB1616LGRDeviceInfo* info)
	{
	}

	internal static unsafe void DestroyInfo(USB1616LGRDeviceInfo* info)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadInfo(USB1616LGRDeviceInfo* info)
	{
		bool flag = false;
		return flag;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WriteInfo(USB1616LGRDeviceInfo* info)
	{
		bool flag = false;
		return flag;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WriteInfo(USB1616LGRDeviceInfo* info, std.al* fileString)
	{
		bool flag = false;
		return flag;
	}

	internal static unsafe void ReadInfo(USB1616LGRDeviceInfo* info, std.al* fileString)
	{
	}

	/// <summary>
	/// Copies r's raw pointer and builds the weak count from r's shared count through onh.
	/// </summary>
	internal static unsafe boost.azn* WeakFromDevicePointer(boost.azn* self, boost.ak* r)
	{
		*(void**)self = *(void**)r;
		onh((boost.detail.weak_count*)((byte*)self + 4), (boost.detail.shared_count*)((byte*)r + 4));
		boost.azn* result = self;
		return result;
	}

	/// <summary>
	/// tyl always runs first. Bit 0 of flags then decides whether the memory is freed as well. self
	/// is returned in both cases.
	/// </summary>
	internal static unsafe void* DeleteDevicePointer(boost.ak* self, uint flags)
	{
		tyl(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		void* result = (void*)self;
		return result;
	}
}
