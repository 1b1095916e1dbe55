/*
 * Reads and writes fixed-offset fields of native location, location-item, tree-node and
 * path-builder structures, and forwards iterator, locale and shared-count work to native helpers.
 * Most of the code implements an ordered red-black tree of int keys: a container holds a
 * comparator at offset 8, an allocator at offset 12, a sentinel node pointer at offset 24 and a
 * size at 28. The sentinel's parent, left and right links hold the root, the first node and the
 * last node, and every nil child points back to it. Iterators store their current node at offset 4
 * and run checks through _invalid_parameter_noinfo before they move or dereference. The remaining
 * helpers tear down the static locations manager and handle device broadcast headers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
internal partial class Module1
{

	/// <summary>
	/// Initializes both halves of the range in order: ifw on the stream at offset 0, then ifx on
	/// the one at offset 8, passing the same r to each.
	/// </summary>
	internal static unsafe boost.BufferSource* InitializeRange
	(
		boost.BufferSource* a,
		std.ErrorMessageBuffer* r,
		boost.iterator_range_detail.const_range_tag tag
	)
	{
		ifw((std.OutputStream*)a, r);
		ifx((std.OutputStream*)((nint)a + 8), r);
		return a;
	}
	/// <summary>
	/// Goes through SetLocaleState, so lcp receives the buffer first and the stream second, and
	/// returns the same stream pointer for chaining.
	/// </summary>
	internal static unsafe std.OutputStream* ApplyLocale
	(
		std.OutputStream* a,
		std.ErrorMessageBuffer* r
	)
	{
		SetLocaleState(a, r);
		std.OutputStream* result = a;
		return result;
	}
	internal static unsafe std.OutputStream* ApplyLocaleCopy
	(
		std.OutputStream* a,
		std.ErrorMessageBuffer* r
	)
	{
		ClearLocaleState(a, r);
		std.OutputStream* result = a;
		return result;
	}
	internal static unsafe std.OutputStream* SetLocaleState
	(
		std.OutputStream* a,
		std.ErrorMessageBuffer* c
	)
	{
		lcp(c, a);
		std.OutputStream* result = a;
		return result;
	}
	/// <summary>
	/// Same shape as SetLocaleState but calls lck, with the buffer passed as the first argument.
	/// </summary>
	internal static unsafe std.OutputStream* ClearLocaleState
	(
		std.OutputStream* a,
		std.ErrorMessageBuffer* c
	)
	{
		lck(c, a);
		std.OutputStream* result = a;
		return result;
	}
	/// <summary>
	/// Returns 0 for any location, null included, because the pointer is never read.
	/// </summary>
	internal static unsafe int GetDefaultCount
	(
		galsaren.Location* a
	)
	{
		int result = 0;
		return result;
	}
	/// <summary>
	/// Returns the address of the buffer embedded at offset 12, not a copy, so writes through it
	/// change the location itself.
	/// </summary>
	internal static unsafe std.ErrorMessageBuffer* GetNameField
	(
		galsaren.Location* a
	)
	{
		std.ErrorMessageBuffer* result = (std.ErrorMessageBuffer*)((nint)a + 12);
		return result;
	}
	internal static unsafe void OnPathAdded
	(
		galsaren.Location* a,
		boost.filesystem3.FilePath* path
	)
	{
	}
	internal static unsafe void OnPathRemoved
	(
		galsaren.Location* a,
		boost.filesystem3.FilePath* path
	)
	{
	}
	/// <summary>
	/// Any nonzero byte at offset 100 counts as locked.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsLocked
	(
		galsaren.Location* a
	)
	{
		bool result = *(byte*)((nint)a + 100) != 0;
		return result;
	}
	internal static unsafe void ReleaseFacet
	(
		std.locale.facet* a
	)
	{
		lbk(a);
	}
	internal static unsafe uint GetStringLength
	(
		sbyte* s
	)
	{
		uint a = strlen(s);
		return a;
	}
	/// <summary>
	/// Returns true for every pointer, null included, because the pointer is never read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsValidString
	(
		sbyte* a
	)
	{
		bool result = true;
		return result;
	}
	/// <summary>
	/// Reads the pointer stored at offset 4 of the stream; the value is not checked for null.
	/// </summary>
	internal static unsafe sbyte* GetBufferPointer
	(
		std.OutputStream* a
	)
	{
		sbyte* result = *(sbyte**)((nint)a + 4);
		return result;
	}
	internal static unsafe sbyte* GetCheckedBufferPointer
	(
		std.OutputStream* _It,
		std._Different_checked_iterator_base_type_tag tag
	)
	{
		sbyte* a = GetBufferPointer(_It);
		return a;
	}
	/// <summary>
	/// Builds a default tag only so the call resolves to the tagged overload; both paths end at the
	/// pointer read from offset 4.
	/// </summary>
	internal static unsafe sbyte* GetIteratorBuffer
	(
		std.OutputStream* _It
	)
	{
		sbyte* a;
		std._Different_checked_iterator_base_type_tag b = default(std._Different_checked_iterator_base_type_tag);
		a = GetCheckedBufferPointer(_It, b);
		return a;
	}
	/// <summary>
	/// Compares after toupper, so 'a' against 'B' compares 'A' with 'B' and returns true, while 'b'
	/// against 'A' returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLessThanIgnoreCase
	(
		sbyte a,
		sbyte b
	)
	{
		int d;
		if (toupper(a) < toupper(b))
		{
			d = 1;
		}
		else
		{
			d = 0;
		}
		bool result = d != 0;
		return result;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotEqual
	(
		std.OutputStream* a,
		std.OutputStream* _Right
	)
	{
		int flag;
		if (!IsSameQIterator(a, _Right))
		{
			flag = 1;
		}
		else
		{
			flag = 0;
		}
		bool result = flag != 0;
		return result;
	}
	internal static unsafe boost.algorithm.is_iequal* InitializeCaseInsensitive
	(
		boost.algorithm.is_iequal* a,
		std.locale* Loc
	)
	{
		lha((std.locale*)a, Loc);
		return a;
	}
	/// <summary>
	/// The address check skips the exchange when both arguments name the same slot; otherwise the
	/// two stored pointers trade places.
	/// </summary>
	internal static unsafe void SwapContainerPointers
	(
		std._Aux_cont** _Left,
		std._Aux_cont** _Right
	)
	{
		if ((nint)_Left != (nint)_Right)
		{
			std._Aux_cont* saved = *_Left;
			*_Left = *_Right;
			*_Right = saved;
		}
	}
	/// <summary>
	/// The first pointer fields are swapped first, and igu then reads the first int of each object,
	/// so it receives the values as they stand after the swap.
	/// </summary>
	internal static unsafe void SwapContainerBase
	(
		std._Container_base_aux* a,
		std._Container_base_aux* _Right
	)
	{
		SwapContainerPointers((std._Aux_cont**)a, (std._Aux_cont**)_Right);
		igu(*(int*)a, *(int*)_Right);
	}
	internal static unsafe boost.filesystem3.file_status* ReadFileStatus
	(
		boost.filesystem3.file_status* a,
		boost.filesystem3.FilePath* p
	)
	{
		QueryFileStatus(a, p, null);
		boost.filesystem3.file_status* result = a;
		return result;
	}
	internal static unsafe int GetLocationFlags
	(
		galsaren.Location* a
	)
	{
		int result = *(int*)((nint)a + 96);
		return result;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PathsDiffer
	(
		boost.filesystem3.FilePath* lhs,
		boost.filesystem3.FilePath* rhs
	)
	{
		int flag;
		if (!PathEquals(lhs, rhs))
		{
			flag = 1;
		}
		else
		{
			flag = 0;
		}
		bool result = flag != 0;
		return result;
	}
	/// <summary>
	/// Reads the int at offset 176 of the item with no range check.
	/// </summary>
	internal static unsafe int GetItemLevel
	(
		galsaren.LocationItem* a
	)
	{
		int result = *(int*)((nint)a + 176);
		return result;
	}
	/// <summary>
	/// Copies the path into the name buffer at offset 36, then always runs lgn on the buffer at
	/// offset 64.
	/// </summary>
	internal static unsafe void SetItemName
	(
		galsaren.LocationItem* a,
		std.ErrorMessageBuffer* path
	)
	{
		AssignString((ErrorMessageBuffer*)((nint)a + 36), (ErrorMessageBuffer*)path);
		ClearString((ErrorMessageBuffer*)((nint)a + 64));
	}
	/// <summary>
	/// True only when the first int of the object is 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsZero
	(
		boost.SharedSource* a
	)
	{
		int flag;
		if (*(int*)a == 0)
		{
			flag = 1;
		}
		else
		{
			flag = 0;
		}
		bool result = flag != 0;
		return result;
	}
	internal static unsafe galsaren.DeviceStorage* GetDeviceStorage
	(
		boost.SharedRef* a
	)
	{
		galsaren.DeviceStorage* result = *(galsaren.DeviceStorage**)a;
		return result;
	}
	/// <summary>
	/// True when the first int is 0; GetDeviceStorage reads the same slot as a pointer, so a true
	/// result means that pointer is null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEmptyYf
	(
		boost.SharedRef* a
	)
	{
		int flag;
		if (*(int*)a == 0)
		{
			flag = 1;
		}
		else
		{
			flag = 0;
		}
		bool result = flag != 0;
		return result;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEmptyWq
	(
		boost.WeakRepoPtr* a
	)
	{
		int flag;
		if (*(int*)a == 0)
		{
			flag = 1;
		}
		else
		{
			flag = 0;
		}
		bool result = flag != 0;
		return result;
	}
	internal static unsafe void ReleaseNodeRef
	(
		boost.SharedSource*** a
	)
	{
	}
	/// <summary>
	/// Copies the leading int from r, then lets etq handle the shared count at offset 4 for both
	/// objects.
	/// </summary>
	internal static unsafe boost.NativeItemHandle* CopySharedState
	(
		boost.NativeItemHandle* a,
		boost.ConfigHolder* r,
		boost.detail.sp_empty tag
	)
	{
		*(int*)a = *(int*)r;
		SharedCountCopy((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)r + 4));
		return a;
	}
	/// <summary>
	/// Path-builder options sit in single bytes: collapse at 84, insert at 85, split at 86 and
	/// hyphen at 87.
	/// </summary>
	internal static unsafe void SetInsertMode
	(
		galsaren.PathBuilder* a,
		[MarshalAs(UnmanagedType.U1)]
		bool insert
	)
	{
		*(bool*)((nint)a + 85) = insert;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetInsertMode
	(
		galsaren.PathBuilder* a
	)
	{
		bool result = *(byte*)((nint)a + 85) != 0;
		return result;
	}
	internal static unsafe void SetCollapseMode
	(
		galsaren.PathBuilder* a,
		[MarshalAs(UnmanagedType.U1)]
		bool insert
	)
	{
		*(bool*)((nint)a + 84) = insert;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetCollapseMode
	(
		galsaren.PathBuilder* a
	)
	{
		bool result = *(byte*)((nint)a + 84) != 0;
		return result;
	}
	/// <summary>
	/// Turning hyphen mode on clears split mode at offset 86, so the two are never both on through
	/// these setters; turning it off leaves split mode as it was.
	/// </summary>
	internal static unsafe void SetHyphenMode
	(
		galsaren.PathBuilder* a,
		[MarshalAs(UnmanagedType.U1)]
		bool hyph
	)
	{
		*(bool*)((nint)a + 87) = hyph;
		if (hyph)
		{
			*(sbyte*)((nint)a + 86) = 0;
		}
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetHyphenMode
	(
		galsaren.PathBuilder* a
	)
	{
		bool result = *(byte*)((nint)a + 87) != 0;
		return result;
	}
	/// <summary>
	/// Mirror of SetHyphenMode: turning split on clears the hyphen byte at offset 87, and turning
	/// it off touches nothing else.
	/// </summary>
	internal static unsafe void SetSplitMode
	(
		galsaren.PathBuilder* a,
		[MarshalAs(UnmanagedType.U1)]
		bool split
	)
	{
		*(bool*)((nint)a + 86) = split;
		if (split)
		{
			*(sbyte*)((nint)a + 87) = 0;
		}
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetSplitMode
	(
		galsaren.PathBuilder* a
	)
	{
		bool result = *(byte*)((nint)a + 86) != 0;
		return result;
	}
	/// <summary>
	/// The event-name buffer starts at offset 0 of the builder, so the builder pointer itself is
	/// passed as the buffer.
	/// </summary>
	internal static unsafe void SetEventName
	(
		galsaren.PathBuilder* a,
		std.ErrorMessageBuffer* evtName
	)
	{
		AssignString((ErrorMessageBuffer*)a, (ErrorMessageBuffer*)evtName);
	}
	internal static unsafe std.ErrorMessageBuffer* GetEventName
	(
		galsaren.PathBuilder* a
	)
	{
		std.ErrorMessageBuffer* result = (std.ErrorMessageBuffer*)a;
		return result;
	}
	/// <summary>
	/// The data-name buffer lives at offset 28, the same field GetDataName returns.
	/// </summary>
	internal static unsafe void SetDataName
	(
		galsaren.PathBuilder* a,
		std.ErrorMessageBuffer* dataName
	)
	{
		AssignString((ErrorMessageBuffer*)((nint)a + 28), (ErrorMessageBuffer*)dataName);
	}
	internal static unsafe std.ErrorMessageBuffer* GetDataName
	(
		galsaren.PathBuilder* a
	)
	{
		std.ErrorMessageBuffer* result = (std.ErrorMessageBuffer*)((nint)a + 28);
		return result;
	}
	/// <summary>
	/// Location-item fields written here: dirty byte at 256, device type int at 216, file extension
	/// buffer at 148, description buffer at 220.
	/// </summary>
	internal static unsafe void SetDirty
	(
		galsaren.LocationItem* a,
		[MarshalAs(UnmanagedType.U1)]
		bool dirty
	)
	{
		*(bool*)((nint)a + 256) = dirty;
	}
	internal static unsafe void SetDeviceType
	(
		galsaren.LocationItem* a,
		galsaren.eDeviceType dt
	)
	{
		*(int*)((nint)a + 216) = (int)dt;
	}
	internal static unsafe void SetFileExtension
	(
		galsaren.LocationItem* a,
		std.ErrorMessageBuffer* fileext
	)
	{
		AssignString((ErrorMessageBuffer*)((nint)a + 148), (ErrorMessageBuffer*)fileext);
	}
	internal static unsafe void SetDescription
	(
		galsaren.LocationItem* a,
		std.ErrorMessageBuffer* desc
	)
	{
		AssignString((ErrorMessageBuffer*)((nint)a + 220), (ErrorMessageBuffer*)desc);
	}
	internal static unsafe std.ja* DecrementIterator
	(
		std.ja* a
	)
	{
		DecrementIteratorChecked((std.OutputStream*)a);
		std.ja* result = a;
		return result;
	}
	/// <summary>
	/// Unless the first field holds -4, checks that the iterator is valid and that its position at
	/// offset 4 is above lei of the first field, reporting any failure before the position is
	/// decremented by one.
	/// </summary>
	internal static unsafe std.OutputStream* DecrementIteratorChecked
	(
		std.OutputStream* a
	)
	{
		if (*(int*)a != -4)
		{
			if (!IsIteratorValid((std._Iterator_base_secure*)a))
			{
				_invalid_parameter_noinfo();
			}
			// The position is compared as unsigned, so a negative stored position counts as very
			// large and passes this bound check.
			if ((uint)(*(int*)((nint)a + 4)) <= (nuint)(nint)lei(*(int*)a))
			{
				_invalid_parameter_noinfo();
			}
		}
		*(int*)((nint)a + 4) = *(int*)((nint)a + 4) - 1;
		std.OutputStream* result = a;
		return result;
	}
	/// <summary>
	/// Returns false for every item, null included; ExistsAtPath and CanOpenFile below do the same
	/// regardless of the path.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsReadOnly
	(
		galsaren.LocationItem* a
	)
	{
		bool result = false;
		return result;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ExistsAtPath
	(
		galsaren.LocationItem* a,
		std.ErrorMessageBuffer* filePath
	)
	{
		bool result = false;
		return result;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CanOpenFile
	(
		galsaren.LocationItem* a,
		std.ErrorMessageBuffer* fileString
	)
	{
		bool result = false;
		return result;
	}
	internal static unsafe void OnFileChanged
	(
		galsaren.LocationItem* a,
		std.ErrorMessageBuffer* fileString
	)
	{
	}
	internal static unsafe sbyte* GetIteratorString
	(
		std.ja* a
	)
	{
		sbyte* result = fgg((std.OutputStream*)a);
		return result;
	}
	/// <summary>
	/// Always releases the child pointer; the object itself is freed only when bit 0 of b is set,
	/// so b = 1 frees it and b = 0 does not. The pointer is returned in both cases.
	/// </summary>
	internal static unsafe void* ReleaseAndDelete
	(
		boost.NativeItemHandle* a,
		uint b
	)
	{
		ReleaseChildPointer(a);
		if ((b & 1u) != 0u)
		{
			delete((void*)a);
		}
		void* result = (void*)a;
		return result;
	}
	internal static unsafe void ReleaseSlot
	(
		boost.SharedPointerBase*** a
	)
	{
	}
	internal static unsafe void ReleaseHandle
	(
		boost.NullCheck*** a
	)
	{
	}
	/// <summary>
	/// Compares the addresses gwm returns for each handle, not the contents behind them.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSameReference
	(
		boost.NativeLocationHandle* a,
		boost.NativeLocationHandle* b
	)
	{
		int d;
		if ((nint)GetLocationPointer((NativeLocationHandle*)a) == (nint)GetLocationPointer((NativeLocationHandle*)b))
		{
			d = 1;
		}
		else
		{
			d = 0;
		}
		bool result = d != 0;
		return result;
	}
	internal static unsafe std.ListContainer.ListIterator* ResetIterator
	(
		std.ListContainer.ListIterator* a
	)
	{
		ResetIteratorState((std.ListContainer.ListIteratorBase*)a);
		return a;
	}
	/// <summary>
	/// The inner ResetIterator call takes an IteratorBaseWrapper pointer, so it binds to another
	/// overload rather than back to the ListIterator one, and there is no recursion; the field at
	/// offset 4 is zeroed afterwards.
	/// </summary>
	internal static unsafe std.ListContainer.ListIteratorBase* ResetIteratorState
	(
		std.ListContainer.ListIteratorBase* a
	)
	{
		ResetIterator((std.IteratorBaseWrapper*)a);
		*(int*)((nint)a + 4) = 0;
		return a;
	}
	internal static unsafe std.bidirectional_iterator_tag* ReturnBidirectionalTag
	(
		std.bidirectional_iterator_tag* a,
		std.ListContainer.ListIterator* b
	)
	{
		std.bidirectional_iterator_tag* result = a;
		return result;
	}
	/// <summary>
	/// The child list is embedded at offset 320 of the node; GetChildCount reads its count from
	/// offset 24 of that list.
	/// </summary>
	internal static unsafe std.ListContainer* GetNodeItem
	(
		galsaren.LocationItemNode* a
	)
	{
		std.ListContainer* result = (std.ListContainer*)((nint)a + 320);
		return result;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSameShared
	(
		boost.NativeItemHandle* a,
		boost.NativeItemHandle* b
	)
	{
		int d;
		if ((nint)GetLocationItemPointer(a) == (nint)GetLocationItemPointer(b))
		{
			d = 1;
		}
		else
		{
			d = 0;
		}
		bool result = d != 0;
		return result;
	}
	internal static unsafe uint GetNodeCount
	(
		std.ListContainer* a
	)
	{
		uint result = (uint)(*(int*)((nint)a + 24));
		return result;
	}
	internal static unsafe int GetChildCount
	(
		galsaren.LocationItemNode* a
	)
	{
		int result = (int)GetNodeCount((std.ListContainer*)((nint)a + 320));
		return result;
	}
	/// <summary>
	/// Node flags: expanded byte at 316, is-folder byte at 317.
	/// </summary>
	internal static unsafe void SetNodeExpanded
	(
		galsaren.LocationItemNode* a,
		[MarshalAs(UnmanagedType.U1)]
		bool expanded
	)
	{
		*(bool*)((nint)a + 316) = expanded;
	}
	/// <summary>
	/// Reports every node as enabled, null included, since the pointer is never read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNodeEnabled
	(
		galsaren.LocationItemNode* a
	)
	{
		bool result = true;
		return result;
	}
	internal static unsafe void SetNodeIsFolder
	(
		galsaren.LocationItemNode* a,
		[MarshalAs(UnmanagedType.U1)]
		bool isnode
	)
	{
		*(bool*)((nint)a + 317) = isnode;
	}
	internal static unsafe std.random_access_iterator_tag* ReturnRandomAccessTag
	(
		std.random_access_iterator_tag* a,
		std.OutputStream* b,
		std.OutputStream* c
	)
	{
		std.random_access_iterator_tag* result = a;
		return result;
	}
	/// <summary>
	/// Case-insensitive equality through toupper, so 'x' and 'X' compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsEqualIgnoreCase
	(
		sbyte a,
		sbyte b
	)
	{
		int d;
		if (toupper(a) == toupper(b))
		{
			d = 1;
		}
		else
		{
			d = 0;
		}
		bool result = d != 0;
		return result;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNodeExpanded
	(
		galsaren.LocationItemNode* a
	)
	{
		bool result = *(byte*)((nint)a + 316) != 0;
		return result;
	}
	internal static unsafe ulong GetPathHash
	(
		boost.filesystem3.FilePath* p
	)
	{
		ulong a = QueryFileSize(p, null);
		return a;
	}
	internal static unsafe void ClearContainer
	(
		std.zu* a
	)
	{
		ikb((std.zs*)a);
	}
	/// <summary>
	/// Begin is the sentinel's left link, which holds the first node; on an empty tree that link
	/// points back to the sentinel, so begin equals end.
	/// </summary>
	internal static unsafe std.zs.iterator* BeginIterator
	(
		std.zs* a,
		std.zs.iterator* b
	)
	{
		SetIteratorNode(b, *GetHeadLink(a), a);
		std.zs.iterator* result = b;
		return result;
	}
	/// <summary>
	/// End is the sentinel node itself at offset 24.
	/// </summary>
	internal static unsafe std.zs.iterator* EndIterator
	(
		std.zs* a,
		std.zs.iterator* b
	)
	{
		SetIteratorNode(b, *(std.zy._Node**)((nint)a + 24), a);
		std.zs.iterator* result = b;
		return result;
	}
	internal static unsafe int* DereferenceIterator
	(
		std.zs.iterator* a
	)
	{
		int* result = DereferenceConstIterator((std.zs.const_iterator*)a);
		return result;
	}
	internal static unsafe std.zs.iterator* IncrementIterator
	(
		std.zs.iterator* a
	)
	{
		IncrementConstIterator((std.zs.const_iterator*)a);
		std.zs.iterator* result = a;
		return result;
	}
	/// <summary>
	/// Both iterators are checked with ete and etb before comparison; equality then means the same
	/// node address at offset 4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsIteratorEqual
	(
		std.zs.const_iterator* a,
		std.zs.const_iterator* _Right
	)
	{
		if (!IteratorHasContainer((std._Iterator_base_aux*)a) || !IteratorSameContainer((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		int flag;
		if (*(int*)((nint)a + 4) == *(int*)((nint)_Right + 4))
		{
			flag = 1;
		}
		else
		{
			flag = 0;
		}
		bool result = flag != 0;
		return result;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsIteratorNotEqual
	(
		std.zs.const_iterator* a,
		std.zs.const_iterator* _Right
	)
	{
		int flag;
		if (!IsIteratorEqual(a, _Right))
		{
			flag = 1;
		}
		else
		{
			flag = 0;
		}
		bool result = flag != 0;
		return result;
	}
	/// <summary>
	/// The cast chain ends at ClearTreeRoot, which hands the object to ikp.
	/// </summary>
	internal static unsafe void ClearTree
	(
		std.zw* a
	)
	{
		ClearTreeBase((std.zx*)a);
	}
	internal static unsafe void ClearTreeBase
	(
		std.zx* a
	)
	{
		ClearTreeNode((std.zy*)a);
	}
	internal static unsafe void ClearTreeNode
	(
		std.zy* a
	)
	{
		ClearTreeRoot((std.zz*)a);
	}
	internal static unsafe void ClearTreeRoot
	(
		std.zz* a
	)
	{
		ikp((std.aai*)a);
	}
	internal static unsafe std.aaa* GetAllocatorRef
	(
		std.aaa* a
	)
	{
		return a;
	}
	/// <summary>
	/// Node layout: left link at 0, parent at 4, right at 8, int value at 12, color byte at 16, nil
	/// flag byte at 17.
	/// </summary>
	internal static unsafe sbyte* GetNodeIsNil
	(
		std.zy._Node* _Pnode
	)
	{
		sbyte* result = (sbyte*)((nint)_Pnode + 17);
		return result;
	}
	internal static unsafe int* GetNodeValue
	(
		std.zy._Node* _Pnode
	)
	{
		int* a = ReturnValuePointer(GetNodeValuePointer2(_Pnode));
		return a;
	}
	internal static unsafe std.zy._Node** GetNodeLeftLink
	(
		std.zy._Node* _Pnode
	)
	{
		std.zy._Node** result = (std.zy._Node**)_Pnode;
		return result;
	}
	internal static unsafe std.zy._Node** GetNodeRightLink
	(
		std.zy._Node* _Pnode
	)
	{
		std.zy._Node** result = (std.zy._Node**)((nint)_Pnode + 8);
		return result;
	}
	internal static unsafe std.zs.iterator* LowerBoundIterator
	(
		std.zs* a,
		std.zs.iterator* b,
		int* _Keyval
	)
	{
		SetIteratorNode(b, FindLowerBound(a, _Keyval), a);
		std.zs.iterator* result = b;
		return result;
	}
	/// <summary>
	/// The root, first node and last node are kept in the sentinel's parent, left and right links,
	/// so these accessors must run only after InitializeTree has stored the sentinel.
	/// </summary>
	internal static unsafe std.zy._Node** GetHeadLink
	(
		std.zs* a
	)
	{
		std.zy._Node** result = GetNodeLeftLink(*(std.zy._Node**)((nint)a + 24));
		return result;
	}
	internal static unsafe std.zy._Node** GetRootLink
	(
		std.zs* a
	)
	{
		std.zy._Node** result = GetNodeParentLink(*(std.zy._Node**)((nint)a + 24));
		return result;
	}
	internal static unsafe int* ReturnValuePointer
	(
		int* _Val
	)
	{
		int* a = _Val;
		return a;
	}
	/// <summary>
	/// Uses &gt;, so the tree keeps larger keys to the left and iterates in descending order.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsGreaterKey
	(
		std.zt* a,
		int* _Left,
		int* _Right
	)
	{
		int flag;
		if (*_Left > *_Right)
		{
			flag = 1;
		}
		else
		{
			flag = 0;
		}
		bool result = flag != 0;
		return result;
	}
	/// <summary>
	/// Every iterator placement goes through SetConstIteratorNode, which attaches the iterator to
	/// its container.
	/// </summary>
	internal static unsafe std.zs.iterator* SetIteratorNode
	(
		std.zs.iterator* a,
		std.zy._Node* _Pnode,
		std.zs* _Plist
	)
	{
		SetConstIteratorNode((std.zs.const_iterator*)a, _Pnode, _Plist);
		return a;
	}
	internal static unsafe std.zs.iterator* DecrementIteratorNode
	(
		std.zs.iterator* a
	)
	{
		DecrementConstIterator((std.zs.const_iterator*)a);
		std.zs.iterator* result = a;
		return result;
	}
	/// <summary>
	/// Rejects an invalid iterator and an iterator at the sentinel (end), then returns the address
	/// of the value at node offset 12.
	/// </summary>
	internal static unsafe int* DereferenceConstIterator
	(
		std.zs.const_iterator* a
	)
	{
		if (!IteratorHasContainer((std._Iterator_base_aux*)a))
		{
			_invalid_parameter_noinfo();
		}
		if (*(int*)((nint)a + 4) == *(int*)((nint)GetContainer((std._Iterator_base_aux*)a) + 24))
		{
			_invalid_parameter_noinfo();
		}
		int* result = GetNodeValuePointer2(*(std.zy._Node**)((nint)a + 4));
		return result;
	}
	/// <summary>
	/// StepBackwards moves to the next node in tree order, so this advances the iterator despite
	/// that helper's name.
	/// </summary>
	internal static unsafe std.zs.const_iterator* IncrementConstIterator
	(
		std.zs.const_iterator* a
	)
	{
		StepBackwards(a);
		std.zs.const_iterator* result = a;
		return result;
	}
	internal static unsafe std.zy._Node* GetIteratorNode
	(
		std.zs.const_iterator* a
	)
	{
		std.zy._Node* result = *(std.zy._Node**)((nint)a + 4);
		return result;
	}
	[SpecialName]
	internal static unsafe std.aaa* AssignAllocator
	(
		std.aaa* a,
		std.aaa* b
	)
	{
		return a;
	}
	internal static unsafe sbyte* GetNodeColor
	(
		std.zy._Node* _Pnode
	)
	{
		sbyte* result = (sbyte*)((nint)_Pnode + 16);
		return result;
	}
	internal static unsafe std.zy._Node** GetNodeParentLink
	(
		std.zy._Node* _Pnode
	)
	{
		std.zy._Node** result = (std.zy._Node**)((nint)_Pnode + 4);
		return result;
	}
	internal static unsafe int* GetNodeValuePointer2
	(
		std.zy._Node* _Pnode
	)
	{
		int* result = (int*)((nint)_Pnode + 12);
		return result;
	}
	/// <summary>
	/// Always yields 1073741823, since GetMaxAllocationCount takes its first branch for that
	/// constant.
	/// </summary>
	internal static unsafe uint GetMaxSize
	(
		std.zs* a
	)
	{
		uint result = GetMaxAllocationCount((std.aaa*)((nint)a + 20));
		return result;
	}
	/// <summary>
	/// The sentinel is stored before the link setters run because they read offset 24; it is marked
	/// nil, linked to itself as root, first and last, and the size is set to 0.
	/// </summary>
	internal static unsafe void InitializeTree
	(
		std.zs* a
	)
	{
		*(std.zy._Node**)((nint)a + 24) = ils(a);
		*GetNodeIsNil(*(std.zy._Node**)((nint)a + 24)) = 1;
		*GetRootLink(a) = *(std.zy._Node**)((nint)a + 24);
		*GetHeadLink(a) = *(std.zy._Node**)((nint)a + 24);
		*GetTailLink(a) = *(std.zy._Node**)((nint)a + 24);
		*(int*)((nint)a + 28) = 0;
	}
	/// <summary>
	/// Walks from the root: a node whose key is greater than the search key sends the walk right,
	/// and any other node becomes the candidate while the walk goes left. With keys 9, 5 and 2 and
	/// a search for 6, root 5 is not greater, so it becomes the candidate; left child 9 is greater,
	/// so the walk goes right into nil and the result is 5. If no key qualifies, the sentinel (end)
	/// is returned.
	/// </summary>
	internal static unsafe std.zy._Node* FindLowerBound
	(
		std.zs* a,
		int* _Keyval
	)
	{
		std.zy._Node* node = *GetRootLink(a);
		std.zy._Node* bound = *(std.zy._Node**)((nint)a + 24);
		while (*GetNodeIsNil(node) == 0)
		{
			if (IsGreaterKey((std.zt*)((nint)a + 8), GetNodeValue(node), _Keyval))
			{
				node = *GetNodeRightLink(node);
			}
			else
			{
				bound = node;
				node = *GetNodeLeftLink(node);
			}
		}
		std.zy._Node* result = bound;
		return result;
	}
	/// <summary>
	/// Lifts the right child of _Wherenode into its place; in-order sequence is preserved.
	/// </summary>
	internal static unsafe void RotateLeft
	(
		std.zs* a,
		std.zy._Node* _Wherenode
	)
	{
		std.zy._Node* pivot = *GetNodeRightLink(_Wherenode);
		*GetNodeRightLink(_Wherenode) = *GetNodeLeftLink(pivot);
		// Nil children are the sentinel, whose parent link holds the root, so the parent is
		// written only for a real node; writing it for nil would overwrite the root.
		if (*GetNodeIsNil(*GetNodeLeftLink(pivot)) == 0)
		{
			*GetNodeParentLink(*GetNodeLeftLink(pivot)) = _Wherenode;
		}
		*GetNodeParentLink(pivot) = *GetNodeParentLink(_Wherenode);
		// If _Wherenode was the root, the sentinel's root link is redirected; otherwise the
		// matching child slot of its former parent is replaced.
		if (_Wherenode == *GetRootLink(a))
		{
			*GetRootLink(a) = pivot;
		}
		else if (_Wherenode == *GetNodeLeftLink(*GetNodeParentLink(_Wherenode)))
		{
			*GetNodeLeftLink(*GetNodeParentLink(_Wherenode)) = pivot;
		}
		else
		{
			*GetNodeRightLink(*GetNodeParentLink(_Wherenode)) = pivot;
		}
		*GetNodeLeftLink(pivot) = _Wherenode;
		*GetNodeParentLink(_Wherenode) = pivot;
	}
	internal static unsafe std.zy._Node** GetTailLink
	(
		std.zs* a
	)
	{
		std.zy._Node** result = GetNodeRightLink(*(std.zy._Node**)((nint)a + 24));
		return result;
	}
	/// <summary>
	/// Mirror of RotateLeft with left and right exchanged; the same nil guard protects the root
	/// link.
	/// </summary>
	internal static unsafe void RotateRight
	(
		std.zs* a,
		std.zy._Node* _Wherenode
	)
	{
		std.zy._Node* pivot = *GetNodeLeftLink(_Wherenode);
		*GetNodeLeftLink(_Wherenode) = *GetNodeRightLink(pivot);
		if (*GetNodeIsNil(*GetNodeRightLink(pivot)) == 0)
		{
			*GetNodeParentLink(*GetNodeRightLink(pivot)) = _Wherenode;
		}
		*GetNodeParentLink(pivot) = *GetNodeParentLink(_Wherenode);
		if (_Wherenode == *GetRootLink(a))
		{
			*GetRootLink(a) = pivot;
		}
		else if (_Wherenode == *GetNodeRightLink(*GetNodeParentLink(_Wherenode)))
		{
			*GetNodeRightLink(*GetNodeParentLink(_Wherenode)) = pivot;
		}
		else
		{
			*GetNodeLeftLink(*GetNodeParentLink(_Wherenode)) = pivot;
		}
		*GetNodeRightLink(pivot) = _Wherenode;
		*GetNodeParentLink(_Wherenode) = pivot;
	}
	internal static unsafe void DeallocateNode
	(
		std.aaj* a,
		std.zy._Node* _Ptr,
		uint count
	)
	{
		delete((void*)_Ptr);
	}
	internal static unsafe void DeallocateNodePointer
	(
		std.aak* a,
		std.zy._Node** _Ptr
	)
	{
		DestroyNodePointer(_Ptr);
	}
	/// <summary>
	/// The node is stored before the null-container check, so the position is already written when
	/// a null list is reported; esz then registers the iterator with the container.
	/// </summary>
	internal static unsafe std.zs.const_iterator* SetConstIteratorNode
	(
		std.zs.const_iterator* a,
		std.zy._Node* _Pnode,
		std.zs* _Plist
	)
	{
		InitializeIteratorBase((std.aal*)a);
		*(std.zy._Node**)((nint)a + 4) = _Pnode;
		if (_Plist == null)
		{
			_invalid_parameter_noinfo();
		}
		IteratorAdopt((std._Iterator_base_aux*)a, (std._Container_base_aux*)_Plist);
		return a;
	}
	/// <summary>
	/// Moves to the previous node in tree order through StepForwardIterator.
	/// </summary>
	internal static unsafe std.zs.const_iterator* DecrementConstIterator
	(
		std.zs.const_iterator* a
	)
	{
		StepForwardIterator(a);
		std.zs.const_iterator* result = a;
		return result;
	}
	/// <summary>
	/// From end this reports an error, since nothing follows it. With a right subtree the next node
	/// is that subtree's minimum; otherwise the loop climbs while the current node is its parent's
	/// right child, and the first parent reached from the left is the successor. From the last node
	/// that parent is the sentinel, so the iterator becomes end.
	/// </summary>
	internal static unsafe void StepBackwards
	(
		std.zs.const_iterator* a
	)
	{
		std.zy._Node** current = (std.zy._Node**)((nint)a + 4);
		if (!IteratorHasContainer((std._Iterator_base_aux*)a))
		{
			_invalid_parameter_noinfo();
		}
		if (*GetNodeIsNil(*current) != 0)
		{
			_invalid_parameter_noinfo();
		}
		else if (*GetNodeIsNil(*GetNodeRightLink(*current)) == 0)
		{
			*current = FindMinimumNode(*GetNodeRightLink(*current));
		}
		else
		{
			std.zy._Node* parent;
			while (true)
			{
				parent = *GetNodeParentLink(*current);
				if (*GetNodeIsNil(parent) != 0 || *current != *GetNodeRightLink(parent))
				{
					break;
				}
				*current = parent;
			}
			*current = parent;
		}
	}
	internal static unsafe std.aal* InitializeIteratorBase
	(
		std.aal* a
	)
	{
		InitializeIteratorAux((std.aam*)a);
		return a;
	}
	internal static unsafe std.aam* InitializeIteratorAux
	(
		std.aam* a
	)
	{
		IteratorBaseAuxConstruct((std._Iterator_base_aux*)a);
		return a;
	}
	/// <summary>
	/// The constant is positive, so the fallback of 1 is never taken.
	/// </summary>
	internal static unsafe uint GetMaxAllocationCount
	(
		std.aaa* a
	)
	{
		uint maxCount = 1073741823u;
		uint count;
		if (0u < maxCount)
		{
			count = maxCount;
		}
		else
		{
			count = 1u;
		}
		uint result = count;
		return result;
	}
	/// <summary>
	/// Frees every real node first, because DestroyTree needs the root, then points root, first and
	/// last back at the sentinel and zeroes the size; the sentinel itself stays allocated.
	/// </summary>
	internal static unsafe void ClearTreeContents
	(
		std.zs* a
	)
	{
		DestroyTree(a, *GetRootLink(a));
		*GetRootLink(a) = *(std.zy._Node**)((nint)a + 24);
		*(int*)((nint)a + 28) = 0;
		*GetHeadLink(a) = *(std.zy._Node**)((nint)a + 24);
		*GetTailLink(a) = *(std.zy._Node**)((nint)a + 24);
	}
	internal static unsafe std.zy._Node* FindMinimumNode
	(
		std.zy._Node* _Pnode
	)
	{
		while (*GetNodeIsNil(*GetNodeLeftLink(_Pnode)) == 0)
		{
			_Pnode = *GetNodeLeftLink(_Pnode);
		}
		std.zy._Node* result = _Pnode;
		return result;
	}
	internal static unsafe std.zy._Node* AllocateNodes
	(
		std.aaj* a,
		uint _Count
	)
	{
		std.zy._Node* result = imt(_Count, 0);
		return result;
	}
	/// <summary>
	/// From end, moves to the sentinel's right link (the last node); on an empty tree that is the
	/// sentinel again and is reported. Otherwise the previous node is the maximum of the left
	/// subtree or, failing that, the first ancestor reached from the right; from the first node
	/// this lands on the sentinel.
	/// </summary>
	internal static unsafe void StepForwardIterator
	(
		std.zs.const_iterator* a
	)
	{
		std.zy._Node** current = (std.zy._Node**)((nint)a + 4);
		if (!IteratorHasContainer((std._Iterator_base_aux*)a))
		{
			_invalid_parameter_noinfo();
		}
		if (*GetNodeIsNil(*current) != 0)
		{
			*current = *GetNodeRightLink(*current);
			if (*GetNodeIsNil(*current) != 0)
			{
				_invalid_parameter_noinfo();
			}
		}
		else if (*GetNodeIsNil(*GetNodeLeftLink(*current)) == 0)
		{
			*current = FindMaximumNode(*GetNodeLeftLink(*current));
		}
		else
		{
			std.zy._Node* parent;
			while (true)
			{
				parent = *GetNodeParentLink(*current);
				if (*GetNodeIsNil(parent) != 0 || *current != *GetNodeLeftLink(parent))
				{
					break;
				}
				*current = parent;
			}
			if (*GetNodeIsNil(*current) != 0)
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
	/// New nodes always start with the nil flag at offset 17 cleared, so only the sentinel made in
	/// InitializeTree is nil.
	/// </summary>
	internal static unsafe std.zy._Node* InitializeNode
	(
		std.zy._Node* a,
		std.zy._Node* _Larg,
		std.zy._Node* _Parg,
		std.zy._Node* _Rarg,
		int* _Val,
		sbyte _Carg
	)
	{
		*(std.zy._Node**)a = _Larg;
		*(std.zy._Node**)((nint)a + 4) = _Parg;
		*(std.zy._Node**)((nint)a + 8) = _Rarg;
		*(int*)((nint)a + 12) = *_Val;
		*(sbyte*)((nint)a + 16) = _Carg;
		*(sbyte*)((nint)a + 17) = 0;
		return a;
	}
	/// <summary>
	/// Recurses into each right subtree but follows left links in the loop, so call depth grows
	/// only with right-child chains. With root R, left L and right X: X's subtree is freed, node
	/// moves to L, R is freed, then the loop repeats on L.
	/// </summary>
	internal static unsafe void DestroyTree
	(
		std.zs* a,
		std.zy._Node* _Rootnode
	)
	{
		for (std.zy._Node* node = _Rootnode; *GetNodeIsNil(node) == 0; _Rootnode = node)
		{
			DestroyTree(a, *GetNodeRightLink(node));
			node = *GetNodeLeftLink(node);
			ReleaseNodeMemory((std.aaj*)((nint)a + 12), _Rootnode);
			DeallocateNode((std.aaj*)((nint)a + 12), _Rootnode, 1u);
		}
	}
	internal static unsafe std.zy._Node* FindMaximumNode
	(
		std.zy._Node* _Pnode
	)
	{
		while (*GetNodeIsNil(*GetNodeRightLink(_Pnode)) == 0)
		{
			_Pnode = *GetNodeRightLink(_Pnode);
		}
		std.zy._Node* result = _Pnode;
		return result;
	}
	internal static unsafe void ReleaseNodeMemory
	(
		std.aaj* a,
		std.zy._Node* _Ptr
	)
	{
		DestroyNode2(_Ptr);
	}
	internal static unsafe void ConstructNodePointer
	(
		std.aak* a,
		std.zy._Node** _Ptr,
		std.zy._Node** _Val
	)
	{
		ConstructNodeAt(_Ptr, _Val);
	}
	internal static unsafe void DestroyNodePointer
	(
		std.zy._Node** _Ptr
	)
	{
	}
	internal static unsafe std.aak* GetNodeAllocator
	(
		std.aak* a,
		std.aaa* b
	)
	{
		return a;
	}
	internal static unsafe std.aaj* GetNodeAllocatorBase
	(
		std.aaj* a,
		std.aaa* b
	)
	{
		return a;
	}
	internal static unsafe void DestroyNode2
	(
		std.zy._Node* _Ptr
	)
	{
	}
	/// <summary>
	/// Constructs the stored pointer in place through the placement form of new at _Ptr and writes
	/// the value only when a slot comes back non-null.
	/// </summary>
	internal static unsafe void ConstructNodeAt
	(
		std.zy._Node** _Ptr,
		std.zy._Node** _Val
	)
	{
		void* place = _Ptr;
		std.zy._Node** slot = (std.zy._Node**)@new(4u, place);
		if (slot != null)
		{
			*slot = *_Val;
		}
	}
	internal static unsafe std.Container2* GetDictionaryAllocator
	(
		std.Container2* a,
		std.aaa* b
	)
	{
		return a;
	}
	/// <summary>
	/// Destroys the static manager with flag 1 when it exists and always clears ddh afterwards, so
	/// later calls find null and do nothing.
	/// </summary>
	internal static unsafe void ReleaseLocationsManager()
	{
		if (ddh != null)
		{
			galsaren.LocationsManager* manager = ddh;
			if (manager != null)
			{
				DestroyLocationsManager(manager, 1u);
			}
		}
		ddh = null;
	}
	/// <summary>
	/// Switches on the device-type int at offset 4 of the header; only type 2 is handled, and that
	/// header is read as a volume structure. Returns the volume's drive letter, or 0.
	/// </summary>
	internal static unsafe sbyte OnDeviceBroadcast
	(
		_DEV_BROADCAST_HDR* pHdr,
		[MarshalAs(UnmanagedType.U1)]
		bool add
	)
	{
		int deviceType = *(int*)((nint)pHdr + 4);
		switch (deviceType)
		{
		case 2:
		{
			_DEV_BROADCAST_VOLUME* pVol = (_DEV_BROADCAST_VOLUME*)pHdr;
			// The int at offset 12 of the volume structure goes through ina, and the result is
			// kept as a single signed byte.
			sbyte unitmask = FirstDriveFromMask((uint)(*(int*)((nint)pVol + 12)));
			return unitmask;
		}
		}
		return 0;
	}
	/// <summary>
	/// Only the shared count at offset 4 is handed to esx; the first field is not changed.
	/// </summary>
	internal static unsafe void ReleaseSharedCount
	(
		boost.SharedPtrHolder* a
	)
	{
		SharedCountDestructor((boost.detail.shared_count*)((nint)a + 4));
	}
	/// <summary>
	/// Fills b through esi, using the int at offset 20 of a and a itself as the owning container.
	/// </summary>
	internal static unsafe std.CfStringHandle.StringListIteratorBase* CopyFormatState
	(
		std.CfStringHandle* a,
		std.CfStringHandle.StringListIteratorBase* b
	)
	{
		esi(b, *(int*)((nint)a + 20), a);
		std.CfStringHandle.StringListIteratorBase* result = b;
		return result;
	}
}
