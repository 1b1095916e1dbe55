/*
 * Pointer-level helpers over native structures that hold logger settings and check log paths. The
 * archive helpers turn OArchiveLink and OArchiveDetail pointers into xml_oarchive pointers by
 * fixed byte offsets, then pass class ids, object ids and versions to SaveArchiveItem. The
 * serializer singletons send both saving and loading of a LocationsManager to the same
 * SerializeLocations routine. The shared and weak helpers copy a target pointer together with its
 * count block and add or release references. Other helpers compare and advance directory iterators
 * by their implementation pointer, keep up to 16 flags in one bitset word, and mark a config item
 * dirty only when an option changes.
 */
using System.Runtime.InteropServices;
using boost;
using boost.archive;
using boost.archive.detail;
using boost.detail;
using boost.filesystem3;
using boost.filesystem3.detail;
using boost.mpl;
using boost.noncopyable_;
using boost.serialization;
using boost.system;
using galsaren;
using galsaren.lgr5300;

internal partial class Module1
{
    /// <summary>
    /// Adds 9 bytes to the link, converts back with ToXmlOArchive (which subtracts 9), then adds 9
    /// again. The net effect is to pass the link address plus 9: for example 100 becomes 109, then
    /// 100, then 109. The other *From wrappers below follow the same pattern.
    /// </summary>
    internal static unsafe void SaveClassName(OArchiveLink* _this, class_name_type* t) => SaveClassName((OArchiveDetail*)((byte*)ToXmlOArchive((OArchiveDetail*)((byte*)_this + 9)) + 9), t);

    /// <summary>
    /// Writes the reference through the XML archive's item saver and returns that archive, so calls
    /// can be chained. The trailing 0 is passed on unchanged, as in every Save* helper here.
    /// </summary>
    internal static unsafe xml_oarchive* SaveClassIdReference(OArchiveDetail* _this, class_id_reference_type* t)
    {
        SaveArchiveItem((OArchiveBase*)ToXmlOArchive(_this), t, 0);
        return ToXmlOArchive(_this);
    }

    internal static unsafe void SaveClassIdReferenceFrom(OArchiveLink* _this, class_id_reference_type* t) => SaveClassIdReference((OArchiveDetail*)((byte*)ToXmlOArchive((OArchiveDetail*)((byte*)_this + 9)) + 9), t);

    internal static unsafe xml_oarchive* SaveClassIdOptional(OArchiveDetail* _this, class_id_optional_type* t)
    {
        SaveArchiveItem((OArchiveBase*)ToXmlOArchive(_this), t, 0);
        return ToXmlOArchive(_this);
    }

    internal static unsafe void SaveClassIdOptionalFrom(OArchiveLink* _this, class_id_optional_type* t) => SaveClassIdOptional((OArchiveDetail*)((byte*)ToXmlOArchive((OArchiveDetail*)((byte*)_this + 9)) + 9), t);

    internal static unsafe xml_oarchive* SaveClassId(OArchiveDetail* _this, class_id_type* t)
    {
        SaveArchiveItem((OArchiveBase*)ToXmlOArchive(_this), t, 0);
        return ToXmlOArchive(_this);
    }

    internal static unsafe void SaveClassIdFrom(OArchiveLink* _this, class_id_type* t) => SaveClassId((OArchiveDetail*)((byte*)ToXmlOArchive((OArchiveDetail*)((byte*)_this + 9)) + 9), t);

    internal static unsafe xml_oarchive* SaveObjectReference(OArchiveDetail* _this, object_reference_type* t)
    {
        SaveArchiveItem((OArchiveBase*)ToXmlOArchive(_this), t, 0);
        return ToXmlOArchive(_this);
    }

    internal static unsafe void SaveObjectReferenceFrom(OArchiveLink* _this, object_reference_type* t) => SaveObjectReference((OArchiveDetail*)((byte*)ToXmlOArchive((OArchiveDetail*)((byte*)_this + 9)) + 9), t);

    internal static unsafe xml_oarchive* SaveObjectId(OArchiveDetail* _this, object_id_type* t)
    {
        SaveArchiveItem((OArchiveBase*)ToXmlOArchive(_this), t, 0);
        return ToXmlOArchive(_this);
    }

    internal static unsafe void SaveObjectIdFrom(OArchiveLink* _this, object_id_type* t) => SaveObjectId((OArchiveDetail*)((byte*)ToXmlOArchive((OArchiveDetail*)((byte*)_this + 9)) + 9), t);

    internal static unsafe xml_oarchive* SaveVersion(OArchiveDetail* _this, boost.archive.version_type* t)
    {
        SaveArchiveItem((OArchiveBase*)ToXmlOArchive(_this), t, 0);
        return ToXmlOArchive(_this);
    }

    /// <summary>
    /// The archive object lies 9 bytes before the detail part, so this steps back 9 bytes. A null
    /// input stays null instead of becoming a bogus address 9 bytes below zero.
    /// </summary>
    internal static unsafe xml_oarchive* ToXmlOArchive(OArchiveDetail* _this) => _this != null
        ? (xml_oarchive*)((byte*)_this - 9)
        : null;

    internal static unsafe void SaveVersionFrom(OArchiveLink* _this, boost.archive.version_type* t) => SaveVersion((OArchiveDetail*)((byte*)ToXmlOArchive((OArchiveDetail*)((byte*)_this + 9)) + 9), t);

    /// <summary>
    /// Fills the caller's file_status in place and returns it. Any failure is written into ec
    /// rather than into the return value.
    /// </summary>
    internal static unsafe file_status* GetFileStatus(file_status* _this, FilePath* p, error_code* ec)
    {
        QueryFileStatus(_this, p, ec);
        return _this;
    }

    /// <summary>
    /// Resets the error_code to value 0 in the system category, which is the no-error state that
    /// callers test after a filesystem query.
    /// </summary>
    internal static unsafe error_code* ClearErrorCode(error_code* _this)
    {
        _this->Value = 0;
        _this->Category = GetSystemCategory();
        return _this;
    }

    internal static unsafe void SetFoundFlag(Config* _this, [MarshalAs(UnmanagedType.U1)] bool found) => _this->Found = found;

    /// <summary>
    /// Passes a null error_code pointer, so no error is collected here for the caller.
    /// </summary>
    internal static unsafe ulong GetPathSize(FilePath* p) => QueryFileSize(p, null);

    /// <summary>
    /// The uint is stored as int, so sizes above int.MaxValue wrap negative; for example 3000000000
    /// is stored as -1294967296. GetItemCount casts back to uint, which restores the original bits.
    /// </summary>
    internal static unsafe void SetItemSize(LocationItem* _this, uint sz) => _this->ItemSize = (int)sz;

    internal static unsafe uint GetItemCount(LocationItem* _this) => (uint)_this->ItemCount;

    internal static unsafe void SetItemCount(LocationItem* _this, uint cs) => _this->ItemCount = (int)cs;

    internal static unsafe NativeOperatorShims.ErrorMessageBuffer* GetItemNameBuffer(LocationItem* _this) => &_this->NameBuffer;

    /// <summary>
    /// Any nonzero byte counts as set, not only 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsItemFlagged(LocationItem* _this) => _this->Flagged != 0;

    internal static unsafe sbyte* GetErrorMessage(NativeOperatorShims.runtime_error* _this) => GetCString(&_this->Message);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PathExists(FilePath* p) => QueryPathExists(p, null);

    /// <summary>
    /// Copies the target pointer and hands the count block to CopySharedCount, so the two holders
    /// end up sharing one count.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe DataLogValueHolder* AssignPointer(DataLogValueHolder* _this, DataLogValueHolder* def)
    {
        _this->p = def->p;
        SharedCountCopy(&_this->pn, &def->pn);
        return _this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PathIsRoot(FilePath* p) => QueryPathIsRoot(p, null);

    /// <summary>
    /// Copies the block pointer and adds a weak reference, but never releases one the target
    /// already held. It therefore fits a weak_count that holds no block yet; use ReassignWeakCount
    /// for one that does.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe weak_count* AssignWeakCount(weak_count* _this, weak_count* r)
    {
        _this->p = r->p;
        if (_this->p != 0)
        {
            ong((boost.detail.sp_counted_base*)_this->p);
        }

        return _this;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe WeakPointerBase* AssignWeakPointer(WeakPointerBase* _this, WeakPointerBase* r)
    {
        _this->p = r->p;
        AssignWeakCount(&_this->pn, &r->pn);
        return _this;
    }

    /// <summary>
    /// Builds a strong count from a weak one. If the block exists but TryAddReference fails, the
    /// pointer is cleared, so the result is empty rather than pointing at a released object.
    /// IsSharedEmpty detects that case. The nothrow tag only selects this overload and is not used.
    /// </summary>
    internal static unsafe shared_count* InitSharedFromWeak(shared_count* _this, weak_count* r, sp_nothrow_tag nothrowTag)
    {
        _this->p = r->p;
        // The short-circuit skips TryAddReference when there is no block at all.
        if (_this->p != 0 && !omn(_this->p))
        {
            _this->p = 0;
        }

        return _this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSharedEmpty(shared_count* _this) => _this->p == 0;

    internal static unsafe NativeOperatorShims.ErrorMessageBuffer* GetSecondaryBuffer(LocationItem* _this) => &_this->SecondaryBuffer;

    internal static unsafe NativeOperatorShims.ErrorMessageBuffer* GetPrimaryBuffer(LocationItem* _this) => &_this->PrimaryBuffer;

    /// <summary>
    /// When both counts already share the same block (or both are 0), nothing changes. Otherwise
    /// the incoming block gains a weak reference before the old block loses one, and only then is
    /// the pointer replaced.
    /// </summary>
    internal static unsafe weak_count* ReassignWeakCount(weak_count* _this, weak_count* r)
    {
        var temp = r->p;
        if (temp != _this->p)
        {
            if (temp != 0)
            {
                ong((boost.detail.sp_counted_base*)temp);
            }

            if (_this->p != 0)
            {
                nvd(_this->p);
            }

            _this->p = temp;
        }

        return _this;
    }

    /// <summary>
    /// Unlike AssignWeakPointer, this goes through ReassignWeakCount, so the target's previous weak
    /// reference is released.
    /// </summary>
    internal static unsafe WeakPointerBase* AssignWeakRef(WeakPointerBase* _this, WeakPointerBase* r)
    {
        _this->p = r->p;
        ReassignWeakCount(&_this->pn, &r->pn);
        return _this;
    }

    internal static unsafe Config._Image_* GetPointerValue(DataLogValueHolder* _this) => (Config._Image_*)_this->p;

    /// <summary>
    /// A zero block pointer means there is nothing to release.
    /// </summary>
    internal static unsafe void ReleaseWeakCount(weak_count* _this)
    {
        if (_this->p != 0)
        {
            nvd(_this->p);
        }
    }

    internal static unsafe void ReleaseWeakRef(WeakPointerBase* _this) => ReleaseWeakCount(&_this->pn);

    internal static unsafe void ReleaseSharedRef(DataLogValueHolder* _this) => SharedCountDestructor(&_this->pn);

    /// <summary>
    /// Drops the pointer and the count block reference without calling any release on the old
    /// count.
    /// </summary>
    internal static unsafe DataLogValueHolder* ResetSharedPointer(DataLogValueHolder* _this)
    {
        _this->p = 0;
        ClearSharedCount(&_this->pn);
        return _this;
    }

    internal static unsafe Config* GetConfigPointer(ConfigHolder* _this) => (Config*)_this->p;

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ConfigHolder* AssignSharedPointer(ConfigHolder* _this, ConfigHolder* r)
    {
        _this->p = r->p;
        SharedCountCopy(&_this->pn, &r->pn);
        return _this;
    }

    internal static unsafe ConfigHolder* ResetSharedHolder(ConfigHolder* _this)
    {
        _this->p = 0;
        ClearSharedCount(&_this->pn);
        return _this;
    }

    /// <summary>
    /// An iterator is valid only while it is linked to a container, which is shown by a nonzero
    /// Container field.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIteratorValid(std._Iterator_base_secure* _this) => _this->Container != 0;

    internal static unsafe directory_entry* PassThroughEntry(directory_entry* x) => x;

    internal static unsafe directory_entry* PassThroughEntryCopy(directory_entry* x) => PassThroughEntry(x);

    internal static unsafe dir_itr_imp* GetDirItrImp(DirectoryIteratorImpl* _this) => (dir_itr_imp*)_this->p;

    /// <summary>
    /// Reads the implementation pointer as the entry, so the current directory_entry must sit at
    /// the start of dir_itr_imp.
    /// </summary>
    internal static unsafe directory_entry* GetIteratorEntry(directory_iterator* _this) => (directory_entry*)GetDirItrImp((DirectoryIteratorImpl*)_this);

    internal static unsafe directory_entry* GetIteratorEntryValue(directory_iterator* f) => GetIteratorEntry(f);

    internal static unsafe directory_entry* GetSharedIteratorEntry(DirectoryIteratorFacade* _this) => GetIteratorEntryValue(CastToDirectoryIterator(_this));

    internal static unsafe directory_iterator* CastToDirectoryIterator(DirectoryIteratorFacade* _this) => (directory_iterator*)_this;

    /// <summary>
    /// Goes from the facade to the iterator to the shared entry, and finally through the
    /// pass-through copy. Each step only casts or forwards the same pointer.
    /// </summary>
    internal static unsafe directory_entry* GetIteratorEntryChain(DirectoryIteratorFacade* _this) => PassThroughEntryCopy(GetSharedIteratorEntry((DirectoryIteratorFacade*)CastToDirectoryIterator(_this)));

    internal static unsafe dir_itr_imp* GetDirItrImpHandle(DirectoryIteratorImpl* _this) => (dir_itr_imp*)_this->p;

    /// <summary>
    /// Two iterators are equal only if they share the same implementation object. An iterator reset
    /// by InitDirItr has a null implementation, so it compares equal to any other such iterator.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreSameDirItr(DirectoryIteratorImpl* _this, DirectoryIteratorImpl* rhs) => GetDirItrImpHandle(_this) == GetDirItrImpHandle(rhs);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreIteratorsEqual(directory_iterator* _this, directory_iterator* rhs) => AreSameDirItr((DirectoryIteratorImpl*)_this, (DirectoryIteratorImpl*)rhs);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreIteratorsEqualTagged(directory_iterator* f1, directory_iterator* f2, BoolTag tag) => AreIteratorsEqual(f1, f2);

    /// <summary>
    /// The BoolTag default only selects the tagged overload. The result is the negation of
    /// implementation-pointer equality.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIteratorNotEqual(DirectoryIteratorFacade* lhs, DirectoryIteratorFacade* rhs) => !AreIteratorsEqualTagged((directory_iterator*)lhs, (directory_iterator*)rhs, default);

    /// <summary>
    /// Advances the iterator with a null error_code, so no error code is handed back from this
    /// call.
    /// </summary>
    internal static unsafe void ResetIterator(directory_iterator* _this) => AdvanceDirectoryIterator(_this, null);

    internal static unsafe void ResetIteratorTarget(directory_iterator* f) => ResetIterator(f);

    internal static unsafe directory_iterator* CastToIterator(DirectoryIteratorFacade* _this) => (directory_iterator*)_this;

    /// <summary>
    /// Advances first and then returns the same iterator, in the manner of a prefix increment.
    /// </summary>
    internal static unsafe directory_iterator* ResetAndGetIterator(DirectoryIteratorFacade* _this)
    {
        ResetIteratorTarget(CastToIterator(_this));
        return CastToIterator(_this);
    }

    internal static unsafe void ReleaseCountedBase(DirItrCountedImpl* _this) => DestroyCountedBase((boost.detail.sp_counted_base*)_this);

    internal static unsafe void DestroyDirItrImp(DirItrCountedImpl* _this) => DisposeDirItrImp((dir_itr_imp*)_this->Target);

    /// <summary>
    /// Always returns null, whatever type_info is asked for.
    /// </summary>
    internal static unsafe void* GetTypedPointer(DirItrCountedImpl* _this, type_info* ti)
    {
        void* retval = null;
        return retval;
    }

    /// <summary>
    /// Bit 0 of __flags decides whether the memory is freed after the destructor runs. The pointer
    /// is returned in either case.
    /// </summary>
    internal static unsafe void* DeleteDirItrImp(dir_itr_imp* _this, uint __flags)
    {
        DestructDirItrImp(_this);
        if ((__flags & 1u) != 0u)
        {
            delete(_this);
        }

        return _this;
    }

    /// <summary>
    /// A null implementation is ignored. Otherwise it is destroyed and freed, because flag 1 is
    /// passed.
    /// </summary>
    internal static unsafe void DisposeDirItrImp(dir_itr_imp* x)
    {
        var p = x;
        if (p != null)
        {
            DeleteDirItrImp(p, 1u);
        }
    }

    internal static void NoOpAnyPointers(sp_any_pointer first, sp_any_pointer second, sp_any_pointer third)
    {
    }

    /// <summary>
    /// Returns _this unchanged and ignores value. The next helper does the same.
    /// </summary>
    internal static unsafe sp_any_pointer* ToAnyPointerFromDirItr(sp_any_pointer* _this, dir_itr_imp* value) => _this;

    internal static unsafe sp_any_pointer* ToAnyPointerFromJi(sp_any_pointer* _this, DirectoryIteratorImpl* value) => _this;

    internal static unsafe void ReleaseIterator(directory_iterator* _this) => ReleaseDirItr((DirectoryIteratorImpl*)_this);

    /// <summary>
    /// Only the block pointer is zeroed; no reference is released, so any block it held keeps its
    /// count.
    /// </summary>
    internal static unsafe shared_count* ClearSharedCount(shared_count* _this)
    {
        _this->p = 0;
        return _this;
    }

    /// <summary>
    /// Gives the null implementation and empty count that AreSameDirItr treats as an end iterator.
    /// </summary>
    internal static unsafe DirectoryIteratorImpl* InitDirItr(DirectoryIteratorImpl* _this)
    {
        _this->p = 0;
        ClearSharedCount(&_this->pn);
        return _this;
    }

    internal static unsafe void ReleaseDirItr(DirectoryIteratorImpl* _this) => SharedCountDestructor(&_this->pn);

    internal static unsafe directory_iterator* InitIterator(directory_iterator* _this)
    {
        InitDirItr((DirectoryIteratorImpl*)_this);
        return _this;
    }

    internal static unsafe void NoOpZPointers(ConfigHolder*** a)
    {
    }

    internal static unsafe void ReleaseZ(ConfigHolder* _this) => SharedCountDestructor(&_this->pn);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsOption468Set(USB1616LGRConfig* _this) => _this->Option468 != 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsOption467Set(USB1616LGRConfig* _this) => _this->Option467 != 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsOption466Set(USB1616LGRConfig* _this) => _this->Option466 != 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsOption465Set(USB1616LGRConfig* _this) => _this->Option465 != 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsOption464Set(USB1616LGRConfig* _this) => _this->Option464 != 0;

    /// <summary>
    /// Marks the item dirty only when the stored byte differs from the new value, so writing the
    /// same value again leaves the dirty flag alone. The cast reads the start of USB1616LGRConfig
    /// as a LocationItem. The four setters below repeat this pattern for their own option.
    /// </summary>
    internal static unsafe void SetOption468(USB1616LGRConfig* _this, [MarshalAs(UnmanagedType.U1)] bool ur)
    {
        if (_this->Option468 != (ur ? 1 : 0))
        {
            SetDirty((LocationItem*)_this, true);
        }

        // The byte is written even when it is unchanged; the dirty check above has already run.
        _this->Option468 = (byte)(ur ? 1 : 0);
    }

    internal static unsafe void SetOption467(USB1616LGRConfig* _this, [MarshalAs(UnmanagedType.U1)] bool start)
    {
        if (_this->Option467 != (start ? 1 : 0))
        {
            SetDirty((LocationItem*)_this, true);
        }

        _this->Option467 = (byte)(start ? 1 : 0);
    }

    internal static unsafe void SetOption466(USB1616LGRConfig* _this, [MarshalAs(UnmanagedType.U1)] bool @as)
    {
        if (_this->Option466 != (@as ? 1 : 0))
        {
            SetDirty((LocationItem*)_this, true);
        }

        _this->Option466 = (byte)(@as ? 1 : 0);
    }

    internal static unsafe void SetOption465(USB1616LGRConfig* _this, [MarshalAs(UnmanagedType.U1)] bool hf)
    {
        if (_this->Option465 != (hf ? 1 : 0))
        {
            SetDirty((LocationItem*)_this, true);
        }

        _this->Option465 = (byte)(hf ? 1 : 0);
    }

    internal static unsafe void SetOption464(USB1616LGRConfig* _this, [MarshalAs(UnmanagedType.U1)] bool overwrite)
    {
        if (_this->Option464 != (overwrite ? 1 : 0))
        {
            SetDirty((LocationItem*)_this, true);
        }

        _this->Option464 = (byte)(overwrite ? 1 : 0);
    }

    internal static unsafe USB1616LGRConfig._DAQTRIG_* GetDaqTriggerConfig(SharedAhNode* _this) => (USB1616LGRConfig._DAQTRIG_*)_this->p;

    /// <summary>
    /// The word index starts at 0, so the overflow loop and the shift loop never run. The result is
    /// word 0 read as unsigned. For example, a stored 0x2345 returns 0x2345.
    /// </summary>
    internal static unsafe uint BitsetToUInt(NativeOperatorShims.Bitset16* _Bits)
    {
        int _Wpos = 0;
        for (; 1 <= _Wpos; _Wpos--)
        {
            if (_Bits->_Array[_Wpos] != 0)
            {
                ThrowBitsetOverflow(_Bits);
            }
        }

        var _Ans = (uint)_Bits->_Array[_Wpos];
        while (0 <= --_Wpos)
        {
            // Shifting by 31 and then by 1 moves the bits 32 places without using a single 32-bit
            // shift count.
            _Ans = _Ans << 31 << 1 | (uint)_Bits->_Array[_Wpos];
        }

        return _Ans;
    }

    /// <summary>
    /// Positions 16 and above go to ThrowBitsetRange before the bit is changed. For position 5 the
    /// word is 5/32 = 0 and the mask is 1&lt;&lt;5 = 0x20, which is OR'ed in to set the bit or
    /// AND'ed in inverted to clear it.
    /// </summary>
    internal static unsafe NativeOperatorShims.Bitset16* SetBit(NativeOperatorShims.Bitset16* _Bits, uint _Pos, [MarshalAs(UnmanagedType.U1)] bool _Val)
    {
        if (16u <= _Pos)
        {
            ThrowBitsetRange(_Bits);
        }

        if (_Val)
        {
            _Bits->_Array[(int)(_Pos / 32u)] |= 1 << (int)(_Pos % 32u);
        }
        else
        {
            _Bits->_Array[(int)(_Pos / 32u)] &= ~(1 << (int)(_Pos % 32u));
        }

        return _Bits;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TestBit(NativeOperatorShims.Bitset16* _Bits, uint _Pos)
    {
        if (16u <= _Pos)
        {
            ThrowBitsetRange(_Bits);
        }

        // Uses the same word and mask arithmetic as SetBit. For example, position 15 tests mask
        // 0x8000 in word 0.
        return (_Bits->_Array[(int)(_Pos / 32u)] & 1 << (int)(_Pos % 32u)) != 0;
    }

    /// <summary>
    /// The loop covers only word 0. A nonzero fill is trimmed to 16 bits, so filling with
    /// 0xFFFFFFFF leaves 0xFFFF.
    /// </summary>
    internal static unsafe void SetAllWords(NativeOperatorShims.Bitset16* _Bits, uint _Wordval)
    {
        for (int _Wpos = 0; 0 <= _Wpos; _Wpos--)
        {
            _Bits->_Array[_Wpos] = (int)_Wordval;
        }

        if (_Wordval != 0u)
        {
            TrimBitset(_Bits);
        }
    }

    /// <summary>
    /// Keeps only the low 16 bits, which matches the 16 positions that SetBit and TestBit accept.
    /// </summary>
    internal static unsafe void TrimBitset(NativeOperatorShims.Bitset16* _Bits) => _Bits->_Array[0] &= 0xFFFF;

    /// <summary>
    /// Clears the word, stores the value, then trims it. For example, 0x12345 is stored as 0x2345,
    /// and BitsetToUInt then returns 0x2345.
    /// </summary>
    internal static unsafe NativeOperatorShims.Bitset16* AssignBitsetValue(NativeOperatorShims.Bitset16* _Bits, uint _Val)
    {
        SetAllWords(_Bits, 0u);
        for (int _Wpos = 0; _Wpos < 1; _Wpos++)
        {
            _Bits->_Array[_Wpos] = (int)_Val;
        }

        TrimBitset(_Bits);
        return _Bits;
    }

    internal static unsafe USB1616LGRConfig.DaqScanConfig* GetDaqScanConfig(SharedAgNode* _this) => (USB1616LGRConfig.DaqScanConfig*)_this->p;

    internal static unsafe void SetSampleTime(Config* _this, int ts) => _this->SampleTime = ts;

    internal static unsafe void ReleaseAgCount(SharedAgNode* _this) => SharedCountDestructor(&_this->pn);

    internal static unsafe int GetSampleTime(Config* _this) => _this->SampleTime;

    /// <summary>
    /// Dereferences the caller's string pointer and converts the string it points to.
    /// </summary>
    internal static unsafe void ConvertCStringPointer(sbyte** c_str, NativeOperatorShims.PathBase* to, NativeOperatorShims.CodeConverter* cvt) => ConvertCString(*c_str, to, cvt);

    /// <summary>
    /// Passes null as the range end, leaving the extent of the string to ConvertCStringRange.
    /// </summary>
    internal static unsafe void ConvertCString(sbyte* from, NativeOperatorShims.PathBase* to, NativeOperatorShims.CodeConverter* cvt) => ConvertCStringRange(from, null, to, cvt);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PathIsRelative(FilePath* p) => QueryPathIsRelative(p, null);

    internal static unsafe LocationsOSerializer* CreateOutputArchiveHelper() => GetOSerializerInstance();

    /// <summary>
    /// Always reports true, whatever the serializer state.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CanSaveOutput(LocationsOSerializer* _this) => true;

    /// <summary>
    /// Ignores class_id; the answer depends only on the serializer's tracking setting.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSaveAllowed(LocationsOSerializer* _this, uint class_id) => IsOSerializerTracking((basic_oserializer*)_this);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CanLoadOutput(LocationsOSerializer* _this) => true;

    internal static unsafe void NoOpKc(LocationsOSerializer* _this)
    {
    }

    internal static unsafe LocationsTypeInfo* CreateSerializerRegistry() => GetTypeInfoInstance();

    /// <summary>
    /// The untyped pointer is read as a LocationsManager and deleted. Passing any other object type
    /// here would delete it as the wrong type.
    /// </summary>
    internal static unsafe void DeleteLocationsManagerAt(LocationsTypeInfo* _this, void* p) => DeleteLocationsManager((LocationsManager*)p);

    internal static unsafe void NoOpKf(LocationsTypeInfo* _this)
    {
    }

    /// <summary>
    /// Runs the base setup on the embedded singleton_module and returns the holder for chaining.
    /// </summary>
    internal static unsafe SingletonModuleHolder* InitSingletonModule(SingletonModuleHolder* _this)
    {
        InitNoncopyable((singleton_module*)_this);
        return _this;
    }

    internal static unsafe void DisposeSingletonModule(SingletonModuleHolder* _this) => DisposeNoncopyable((singleton_module*)_this);

    internal static unsafe singleton_module* InitNoncopyable(singleton_module* _this)
    {
        NoncopyableIdentity((noncopyable*)_this);
        return _this;
    }

    internal static unsafe void DisposeNoncopyable(singleton_module* _this) => ConstructNoncopyable((noncopyable*)_this);

    /// <summary>
    /// Returns null, not a pointer to characters.
    /// </summary>
    internal static unsafe sbyte* GetEmptyString(LocationsTypeInfo* _this) => GetNullString();

    /// <summary>
    /// Stores the output serializer instance in a static field. InitCtmSingleton and
    /// InitCtfSingleton do the same for the type-info and input serializer instances.
    /// </summary>
    internal static unsafe void InitCtoSingleton() => OSerializerSingleton = GetOSerializerInstance();

    internal static unsafe void InitCtmSingleton() => TypeInfoSingleton = GetTypeInfoInstance();

    /// <summary>
    /// Always returns null for any name. The four variants below behave the same way.
    /// </summary>
    internal static unsafe LocationsManager* FindLocationsManagerA(sbyte* v) => null;

    internal static unsafe LocationsManager* FindLocationsManagerB(sbyte* v) => null;

    internal static unsafe LocationsManager* FindLocationsManagerC(sbyte* v) => null;

    internal static unsafe LocationsManager* FindLocationsManagerD(sbyte* v) => null;

    internal static unsafe LocationsManager* FindLocationsManagerE(sbyte* v) => null;

    /// <summary>
    /// A null manager is ignored. Otherwise it is destroyed and freed through flag 1.
    /// </summary>
    internal static unsafe void DeleteLocationsManager(LocationsManager* t)
    {
        var p = t;
        if (p != null)
        {
            DestroyLocationsManager(p, 1u);
        }
    }

    internal static unsafe sbyte* GetNullString() => null;

    /// <summary>
    /// Uses the same flag rule as DeleteDirItrImp: bit 0 frees the memory after destruction.
    /// </summary>
    internal static unsafe void* DestroyLocationsManager(LocationsManager* _this, uint __flags)
    {
        DestructLocationsManager(_this);
        if ((__flags & 1u) != 0u)
        {
            delete(_this);
        }

        return _this;
    }

    internal static unsafe LocationsISerializer* CreateIserializerRegistry() => GetISerializerInstance();

    internal static unsafe void DeleteIserializer(LocationsISerializer* _this, void* address) => DeleteLocationsManager((LocationsManager*)address);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CanLoadIserializer(LocationsISerializer* _this) => true;

    /// <summary>
    /// As on the output side, class_id is ignored and the input serializer's tracking setting
    /// decides the result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLoadAllowed(LocationsISerializer* _this, uint class_id) => IsISerializerTracking((basic_iserializer*)_this);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CanLoadAny(LocationsISerializer* _this) => true;

    internal static unsafe void NoOpKi(LocationsISerializer* _this)
    {
    }

    internal static unsafe void InitCtfSingleton() => ISerializerSingleton = GetISerializerInstance();

    /// <summary>
    /// Casts the generic archive to XML input and the untyped object to LocationsManager, passing
    /// the file version through unchanged to the load path.
    /// </summary>
    internal static unsafe void LoadObjectVersioned(LocationsISerializer* _this, basic_iarchive* ar, void* x, uint file_version) => LoadLocationsVersioned(AsXmlInput(ar), (LocationsManager*)x, file_version);

    internal static unsafe xml_oarchive* AsXmlOutput(basic_oarchive* u) => AsXmlOutputChecked(u);

    internal static unsafe xml_iarchive* AsXmlInput(basic_iarchive* u) => AsXmlInputChecked(u);

    internal static unsafe xml_oarchive* AsXmlOutputChecked(basic_oarchive* u) => AsXmlOutputDirect(u);

    internal static unsafe void SaveLocationsVersioned(xml_oarchive* ar, LocationsManager* t, uint file_version) => SaveLocations(ar, t, file_version);

    internal static unsafe xml_iarchive* AsXmlInputChecked(basic_iarchive* u) => AsXmlInputDirect(u);

    internal static unsafe void LoadLocationsVersioned(xml_iarchive* ar, LocationsManager* t, uint file_version) => LoadLocations(ar, t, file_version);

    internal static unsafe xml_oarchive* AsXmlOutputDirect(basic_oarchive* u) => CastToXmlOutput(u);

    /// <summary>
    /// Saving and loading both call SerializeLocations with the archive, so one member list defines
    /// the XML in both directions. A field added there is both written and read.
    /// </summary>
    internal static unsafe void SaveLocations(xml_oarchive* ar, LocationsManager* t, uint file_version) => SerializeLocations(t, ar, file_version);

    internal static unsafe xml_iarchive* AsXmlInputDirect(basic_iarchive* u) => CastToXmlInput(u);

    internal static unsafe void LoadLocations(xml_iarchive* ar, LocationsManager* t, uint file_version) => SerializeLocations(t, ar, file_version);

    /// <summary>
    /// A plain pointer cast with no check, so the archive must really be an xml_oarchive.
    /// CastToXmlInput below does the same for input archives.
    /// </summary>
    internal static unsafe xml_oarchive* CastToXmlOutput(basic_oarchive* u) => (xml_oarchive*)u;

    internal static unsafe xml_iarchive* CastToXmlInput(basic_iarchive* u) => (xml_iarchive*)u;

    /// <summary>
    /// Initializes the entry with its element name and value handle in place, then returns it so it
    /// can be passed straight to a save call.
    /// </summary>
    internal static unsafe SerializedNameEntry* AddNamedEntry(SerializedNameEntry* _this, sbyte* name, NativeOperatorShims.CfStringHandle* t)
    {
        InitNamedEntry(_this, name, t);
        return _this;
    }

    /// <summary>
    /// Moves from the detail part to the archive and back by the 9-byte offset, then writes the
    /// named entry.
    /// </summary>
    internal static unsafe xml_oarchive* SaveNamedEntry(OArchiveDetail* _this, SerializedNameEntry* t) => SaveXmlOutputNamed((OArchiveDetail*)((byte*)ToXmlOArchive(_this) + 9), t);

    /// <summary>
    /// Works like AddNamedEntry but for the string-handle entry type.
    /// </summary>
    internal static unsafe SerializedStringEntry* AddNamedEntryAlt(SerializedStringEntry* _this, sbyte* name, NativeOperatorShims.KoStringHandle* t)
    {
        InitStringEntry(_this, name, t);
        return _this;
    }
}
