/*
 * Provides the low-level helpers behind three features: ordered tree containers keyed by
 * ErrorMessageBuffer or int, reference-counted native handles, and saving or loading a
 * LocationsManager through Boost XML archives. The tree helpers share one layout: a head node
 * flagged as nil stands for every empty link and the end position, and the root and both end links
 * start out pointing at it. Saving and loading each run as a chain of thin wrappers, from the
 * archive entry point down to one call that writes or reads the object. The range helpers map a
 * range code and a units code to signed limits, and from those to per-count scaling factors.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using boost;
using boost.archive;
using boost.archive.detail;
using boost.filesystem3;
using boost.serialization;
using galsaren;
using galsaren.lgr5300;
using std;

internal unsafe partial class Module1
{
    /// <summary>
    /// Returns true exactly when _Myproxy is null; no element count is read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsContainerEmpty(CfStringHandle* _Myself)
    {
        bool result = _Myself->_Myproxy == null;
        return result;
    }

    /// <summary>
    /// Empty means GetListSize reports zero elements.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsTreeMapEmpty(TreeMap* _Myself)
    {
        bool result = GetListSize(_Myself) == 0U;
        return result;
    }

    internal static galsaren.Location* GetLocationPointer(NativeLocationHandle* _Left)
    {
        galsaren.Location* result = _Left->px;
        return result;
    }

    internal static BitSet* ResetBitSet(BitSet* _Myself)
    {
        FillBitSet(_Myself, 0U);
        return _Myself;
    }

    /// <summary>
    /// Reads one bit from the set, with word index _Pos / 32 and bit _Pos % 32; for example _Pos 5
    /// tests bit 5 of word 0 (mask 32).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TestBit(BitSet* _Myself, uint _Pos)
    {
        // Positions 26 and above go to iol before the word is read, so 26 is the last valid bound.
        if (26U <= _Pos)
            iol(_Myself);

        bool result = ((_Myself->_Array[_Pos / 32U]) & (1 << (int)(_Pos % 32U))) != 0;
        return result;
    }

    /// <summary>
    /// Moves the iterator forward in place by treating it as a const iterator, then returns the
    /// same pointer.
    /// </summary>
    internal static TreeMap.iterator* ReadTreeMapIterator(TreeMap.iterator* _Myself)
    {
        AdvanceConstIterator((TreeMap.const_iterator*)_Myself);
        TreeMap.iterator* result = _Myself;
        return result;
    }

    internal static CfStringHandle* GetContainerPointer(SharedPtrHolder* _Left)
    {
        CfStringHandle* result = _Left->px;
        return result;
    }

    /// <summary>
    /// The Identity overloads here and below ignore their extra argument and return the object
    /// pointer unchanged.
    /// </summary>
    internal static Allocator* Identity(Allocator* _Myself)
    {
        return _Myself;
    }

    /// <summary>
    /// Assign overloads for stateless types such as Allocator and Comparer copy nothing and only
    /// return the target.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static Allocator* Assign(Allocator* _Myself, Allocator* __param0)
    {
        return _Myself;
    }

    /// <summary>
    /// Returns an iterator at the lower-bound node for _Keyval that FindInsertionNode finds; no
    /// node is added here, and the iterator is the head (end) when every key is smaller.
    /// </summary>
    internal static TreeMap.iterator* InsertTreeMapEntry(TreeMap* _Myself, TreeMap.iterator* _Result, ErrorMessageBuffer* _Keyval)
    {
        InitIterator(_Result, FindInsertionNode(_Myself, _Keyval), _Myself);
        TreeMap.iterator* result = _Result;
        return result;
    }

    internal static aas* InsertSetEntry(TreeMap* _Myself, aas* _Result, ErrorMessageBuffer* _Keyval)
    {
        ion(_Myself, _Result, _Keyval);
        aas* result = _Result;
        return result;
    }

    internal static Comparer* Identity(Comparer* _Myself)
    {
        return _Myself;
    }

    /// <summary>
    /// Stores _Wordval into the bit set's words, then masks off bits past position 25 when the fill
    /// is nonzero.
    /// </summary>
    internal static void FillBitSet(BitSet* _Myself, uint _Wordval)
    {
        // The counter starts at 0 and goes down, so only word 0 is written before the index
        // reaches -1 and the loop stops.
        int _Wordcount = 0;
        while (0 <= _Wordcount)
        {
            _Myself->_Array[_Wordcount] = (int)_Wordval;
            _Wordcount--;
        }

        // A zero fill leaves no stray high bits, so the trim runs only for nonzero fills.
        if (_Wordval != 0U)
            TrimBitSet(_Myself);
    }

    /// <summary>
    /// Builds an empty tree whose head node serves as the nil sentinel for every link.
    /// </summary>
    internal static void InitializeTreeMap(TreeMap* _Myself)
    {
        // The head must exist and carry the nil flag before the root and both end links are
        // pointed at it.
        _Myself->_Myhead = gmm(_Myself);
        *NodeIsNilPointer(_Myself->_Myhead) = 1;
        *RootNodeLink(_Myself) = _Myself->_Myhead;
        *HeadNodeLink(_Myself) = _Myself->_Myhead;
        *TailNodeLink(_Myself) = _Myself->_Myhead;
        _Myself->_Mysize = 0U;
    }

    /// <summary>
    /// Lower-bound search: returns the first node whose key is not less than _Keyval, or the head
    /// when none is.
    /// </summary>
    internal static nb._Node* FindInsertionNode(TreeMap* _Myself, ErrorMessageBuffer* _Keyval)
    {
        nb._Node* _Wherenode = *RootNodeLink(_Myself);
        nb._Node* _Bound = _Myself->_Myhead;
        // A node whose nil flag is set ends the walk; this is always the head sentinel.
        while (*NodeIsNilPointer(_Wherenode) == 0)
        {
            // When the node's key is less than _Keyval, the answer lies further along, so the walk
            // takes the right link and keeps the current bound.
            if (glw(&_Myself->_Compval, glt(_Wherenode), _Keyval))
                _Wherenode = *NodeRightLink(_Wherenode);
            else
            {
                // This node is a candidate, so it is recorded before the search goes left for a
                // smaller one; with keys 2, 5, 8 and _Keyval 4 the walk ends with _Bound at 5.
                _Bound = _Wherenode;
                _Wherenode = *NodeLeftLink(_Wherenode);
            }
        }

        nb._Node* result = _Bound;
        return result;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Comparer* Assign(Comparer* _Myself, Comparer* __param0)
    {
        return _Myself;
    }

    /// <summary>
    /// 67108863 is 2^26 - 1, so only bits 0 through 25 of word 0 survive, which matches the
    /// 26-position bound in TestBit.
    /// </summary>
    internal static void TrimBitSet(BitSet* _Myself)
    {
        _Myself->_Array[0] &= 67108863;
    }

    internal static void SwapTreeNodes(MapBase* _This, nb._Node** _Ptr, nb._Node** _Val)
    {
        AllocateNodePointer(_Ptr, _Val);
    }

    /// <summary>
    /// ipu stores the element name and the LocationsManager pointer into the context that the save
    /// and load chains read later.
    /// </summary>
    internal static SerializationContext* SetContextName(SerializationContext* _This, sbyte* name, LocationsManager* t)
    {
        ipu(_This, name, t);
        SerializationContext* result = _This;
        return result;
    }

    /// <summary>
    /// Load entry point: offsets the archive pointer by 9 bytes after conversion, then runs the
    /// load chain on the context.
    /// </summary>
    internal static boost.archive.xml_iarchive* CreateXmlInputArchive(IArchiveDetail* _This, SerializationContext* t)
    {
        boost.archive.xml_iarchive* result = LoadInputArchive((IArchiveDetail*)((nint)GetIArchiveFromDetail(_This) + 9), t);
        return result;
    }

    /// <summary>
    /// Save entry point, mirroring the load one with the same 9-byte offset.
    /// </summary>
    internal static boost.archive.xml_oarchive* CreateXmlOutputArchive(OArchiveDetail* _This, SerializationContext* t)
    {
        boost.archive.xml_oarchive* result = SaveOutputArchive((OArchiveDetail*)((nint)ToXmlOArchive(_This) + 9), t);
        return result;
    }

    internal static ObjectBase* Identity(ObjectBase* _This, Allocator* __param0)
    {
        return _This;
    }

    internal static ObjectView* Identity(ObjectView* _This, Allocator* __param0)
    {
        return _This;
    }

    internal static MapBase* Identity(MapBase* _This, Comparer* __param0)
    {
        return _This;
    }

    internal static Container2* Identity(Container2* _This, Allocator* __param0)
    {
        return _This;
    }

    internal static LinkedBase* Identity(LinkedBase* _This, Comparer* __param0)
    {
        return _This;
    }

    /// <summary>
    /// Builds a 4-byte slot at _Ptr with PlacementNew and copies the node pointer from _Val into it
    /// only when a slot comes back.
    /// </summary>
    internal static void AllocateNodePointer(nb._Node** _Ptr, nb._Node** _Val)
    {
        nb._Node** _Tmp = (nb._Node**)PlacementNew(4U, _Ptr);
        if (_Tmp != null)
            *_Tmp = *_Val;
    }

    internal static Container2* Identity(Container2* _This, Comparer* __param0)
    {
        return _This;
    }

    /// <summary>
    /// Copies the pointed-to name and manager pointers into the pair; the caller keeps ownership of
    /// both.
    /// </summary>
    internal static PairHolder* InitializePair(PairHolder* _This, sbyte** _Val1, LocationsManager** _Val2)
    {
        _This->first = *_Val1;
        _This->second = *_Val2;
        return _This;
    }

    /// <summary>
    /// Handing over to the deleter happens only when one is supplied; with a null pe nothing is
    /// done.
    /// </summary>
    internal static void ResetWithDeleter(NativeLocationHandle* ppx, Repository* py, Deleter* pe)
    {
        if (pe != null)
            iqo(pe, ppx, py);
    }

    /// <summary>
    /// Loads the context's object through the archive base, then returns the archive itself so
    /// calls can be chained.
    /// </summary>
    internal static boost.archive.xml_iarchive* LoadInputArchive(IArchiveDetail* _This, SerializationContext* t)
    {
        LoadArchiveObject((IArchiveBase*)GetIArchiveFromDetail(_This), t, 0);
        boost.archive.xml_iarchive* result = GetIArchiveFromDetail(_This);
        return result;
    }

    internal static bidirectional_iterator_tag* Identity(bidirectional_iterator_tag* _This, CfStringHandle.StringListIterator* _Newcontainer)
    {
        bidirectional_iterator_tag* result = _This;
        return result;
    }

    internal static boost.archive.xml_oarchive* SaveOutputArchive(OArchiveDetail* _This, SerializationContext* t)
    {
        SaveArchiveObject((OArchiveBase*)ToXmlOArchive(_This), t, 0);
        boost.archive.xml_oarchive* result = ToXmlOArchive(_This);
        return result;
    }

    /// <summary>
    /// Shares ownership: the raw pointer is copied, and etq makes this handle's count refer to r's
    /// count.
    /// </summary>
    internal static NativeLocationHandle* CopySharedPointer(NativeLocationHandle* _Myself, SharedSource* r, boost.detail.sp_empty _param0)
    {
        _Myself->px = r->px;
        boost.detail.shared_count* _Tmp = &_Myself->pn;
        boost.detail.shared_count* _Other = &r->pn;
        // The count is copied after px, so px and pn describe the same object when the method
        // returns.
        SharedCountCopy(_Tmp, _Other);
        return _Myself;
    }

    internal static bidirectional_iterator_tag* Identity(bidirectional_iterator_tag* _This, CfStringHandle.StringListIteratorBase* _Std__Iterator_tag)
    {
        bidirectional_iterator_tag* result = _This;
        return result;
    }

    internal static bidirectional_iterator_tag* Identity(bidirectional_iterator_tag* _This, TreeMap.iterator* _Std__Iterator_tag)
    {
        bidirectional_iterator_tag* result = _This;
        return result;
    }

    internal static void ReleaseControl(boost.detail.SharedControl* _This)
    {
        iqn(_This->id_);
    }

    /// <summary>
    /// Always returns null, whatever type_info is asked for.
    /// </summary>
    internal static void* GetTypedPointer(boost.detail.SharedControl* self, type_info* ti)
    {
        void* result = null;
        return result;
    }

    /// <summary>
    /// Hands the control block, as a counted base, to fin.
    /// </summary>
    internal static void DisposeControl(boost.detail.SharedControl* _This)
    {
        fin((boost.detail.sp_counted_base*)_This);
    }

    internal static void LoadArchiveObject(IArchiveBase* _This, SerializationContext* t, int _param0)
    {
        LoadImplObject((IArchiveImpl*)_This, t, 0);
    }

    /// <summary>
    /// Writes the context's object wrapped by its element name: lcm gets the name before the data
    /// is saved and lcl gets the same name after.
    /// </summary>
    internal static void SaveArchiveObject(OArchiveBase* _This, SerializationContext* t, int _param0)
    {
        // The same 9-byte offset used by the entry points is applied here and at each level below;
        // every such cast depends on that layout.
        SaveStart((OArchiveBase*)ToXmlOArchive((OArchiveDetail*)((nint)_This + 9)), GetContextName(t));
        // SaveLinkObject leads to SaveXmlLocations, then SaveXmlObject, and finally
        // WriteXmlObject, which writes the LocationsManager.
        SaveLinkObject((OArchiveLink*)_This, GetContextLocations(t), 0);
        SaveEnd((OArchiveBase*)ToXmlOArchive((OArchiveDetail*)((nint)_This + 9)), GetContextName(t));
    }

    internal static void ResetWithDeviceStorage(NativeLocationHandle* ppx, DeviceStorage* py, Deleter* pe)
    {
        if (pe != null)
            iqw(pe, ppx, py);
    }

    internal static sbyte* GetContextName(SerializationContext* _This)
    {
        sbyte* result = _This->name_;
        return result;
    }

    internal static LocationsManager* GetContextLocations(SerializationContext* _This)
    {
        LocationsManager* result = _This->t_;
        return result;
    }

    /// <summary>
    /// Load counterpart of SaveArchiveObject: lcj and lci take the context name before and after
    /// the object is read, so the read order matches the save order.
    /// </summary>
    internal static void LoadImplObject(IArchiveImpl* _This, SerializationContext* t, int _param0)
    {
        LoadStart((IArchiveImpl*)GetIArchiveFromDetail((IArchiveDetail*)((nint)_This + 9)), GetContextName(t));
        LoadLinkObject((IArchiveLink*)_This, GetContextLocationsAlt(t), 0);
        LoadEnd((IArchiveImpl*)GetIArchiveFromDetail((IArchiveDetail*)((nint)_This + 9)), GetContextName(t));
    }

    internal static void SaveLinkObject(OArchiveLink* _This, LocationsManager* t, int _param0)
    {
        SaveXmlLocations(ToXmlOArchive((OArchiveDetail*)((nint)_This + 9)), t);
    }

    internal static LocationsManager* GetContextLocationsAlt(SerializationContext* _This)
    {
        LocationsManager* result = _This->t_;
        return result;
    }

    internal static void LoadLinkObject(IArchiveLink* _This, LocationsManager* t, int _param0)
    {
        LoadXmlLocations(GetIArchiveFromDetail((IArchiveDetail*)((nint)_This + 9)), t);
    }

    internal static void SaveXmlLocations(boost.archive.xml_oarchive* ar, LocationsManager* t)
    {
        SaveXmlObject(ar, t);
    }

    /// <summary>
    /// Runs the empty export registration and then reads the object; the save side runs its own
    /// empty hook in the same position.
    /// </summary>
    internal static void LoadXmlLocations(boost.archive.xml_iarchive* ar, LocationsManager* t)
    {
        RegisterXmlInputExports();
        LoadXmlObject(ar, t);
    }

    internal static void SaveXmlObject(boost.archive.xml_oarchive* ar, LocationsManager* t)
    {
        RegisterXmlOutputExports();
        WriteXmlObject(ar, t);
    }

    internal static void RegisterXmlInputExports()
    {
    }

    /// <summary>
    /// Both hooks called here are empty, so the read goes straight to ReadXmlObject.
    /// </summary>
    internal static void LoadXmlObject(boost.archive.xml_iarchive* ar, LocationsManager* t)
    {
        RegisterXmlOutputExports();
        RegisterXmlSerializers();
        ReadXmlObject(ar, t);
    }

    internal static void RegisterXmlOutputExports()
    {
    }

    /// <summary>
    /// Passes the manager as an untyped pointer to xtb (save_object), together with the serializer that
    /// CreateOutputArchiveHelper returns.
    /// </summary>
    internal static void WriteXmlObject(boost.archive.xml_oarchive* ar, LocationsManager* t)
    {
        xtb((boost.archive.detail.basic_oarchive*)ar, (void*)t, (boost.archive.detail.basic_oserializer*)CreateOutputArchiveHelper());
    }

    internal static void RegisterXmlSerializers()
    {
    }

    /// <summary>
    /// Passes the manager as an untyped pointer to xst (load_object), together with the serializer that
    /// CreateIserializerRegistry returns; the object is filled in place.
    /// </summary>
    internal static void ReadXmlObject(boost.archive.xml_iarchive* ar, LocationsManager* t)
    {
        void* t_ptr = (void*)t;
        xst((boost.archive.detail.basic_iarchive*)ar, t_ptr, (boost.archive.detail.basic_iserializer*)CreateIserializerRegistry());
    }

    /// <summary>
    /// Each Initialize method below calls one function and stores its result in the static field of
    /// the matching name, overwriting any earlier value.
    /// </summary>
    internal static void InitializeCto()
    {
        OSerializerSingleton = GetOSerializerInstance();
    }

    internal static void InitializeCtm()
    {
        TypeInfoSingleton = GetTypeInfoInstance();
    }

    internal static void InitializeCtf()
    {
        ISerializerSingleton = GetISerializerInstance();
    }

    internal static void InitializeCpt()
    {
        cpt = fnk();
    }

    internal static void InitializeCpq()
    {
        cpq = fnl();
    }

    internal static void InitializeCpn()
    {
        cpn = fog();
    }

    internal static void InitializeCpk()
    {
        cpk = foh();
    }

    internal static void InitializeCph()
    {
        cph = fpb();
    }

    internal static void InitializeCpf()
    {
        cpf = fpc();
    }

    internal static void InitializeCok()
    {
        cok = frj();
    }

    internal static void InitializeCof()
    {
        cof = frk();
    }

    internal static void InitializeCoc()
    {
        coc = fsi();
    }

    internal static void InitializeCoa()
    {
        coa = fsj();
    }

    internal static void InitializeCkf()
    {
        ckf = fyb();
    }

    internal static void InitializeCkd()
    {
        ckd = fyc();
    }

    internal static void InitializeCjv()
    {
        cjv = fyv();
    }

    internal static void InitializeCjt()
    {
        cjt = fyw();
    }

    internal static void InitializeCjj()
    {
        cjj = gbr();
    }

    internal static void InitializeCjf()
    {
        cjf = gbs();
    }

    internal static void InitializeChs()
    {
        chs = gff();
    }

    internal static void InitializeChq()
    {
        chq = gfg();
    }

    internal static void InitializeCho()
    {
        cho = gfh();
    }

    internal static void InitializeCgi()
    {
        cgi = gio();
    }

    internal static void InitializeCfs()
    {
        cfs = glc();
    }

    internal static void InitializeCcs()
    {
        ccs = gqo();
    }

    internal static void InitializeCcp()
    {
        ccp = gqp();
    }

    internal static void InitializeCca()
    {
        cca = grg();
    }

    internal static void InitializeCby()
    {
        cby = grh();
    }

    internal static void InitializeCbh()
    {
        cbh = gva();
    }

    internal static void InitializeCbf()
    {
        cbf = gvb();
    }

    internal static void InitializeBzu()
    {
        bzu = gyp();
    }

    internal static void InitializeBzo()
    {
        bzo = gyy();
    }

    internal static void InitializeByo()
    {
        byo = hbj();
    }

    internal static void InitializeByl()
    {
        byl = hbk();
    }

    internal static void InitializeBxz()
    {
        bxz = hci();
    }

    internal static void InitializeBxo()
    {
        bxo = hdw();
    }

    internal static void InitializeBwl()
    {
        bwl = hey();
    }

    internal static void InitializeBvx()
    {
        bvx = hgw();
    }

    internal static void InitializeBvo()
    {
        bvo = hhh();
    }

    internal static void InitializeBuy()
    {
        buy = hiw();
    }

    internal static void InitializeBuv()
    {
        buv = hji();
    }

    /// <summary>
    /// Releases the shared state first; memory is freed only when bit 0 of sp_this_size is set. The
    /// pointer is returned either way, even after delete.
    /// </summary>
    internal static void* DestroyAndFree(NullCheck* _This, uint sp_this_size)
    {
        ReleaseAiShared(_This);
        // Bit 0 chooses between destroying only and destroying then freeing; other bits of the
        // flag are ignored.
        if ((sp_this_size & 1U) != 0U)
        {
            delete(_This);
        }

        void* result = _This;
        return result;
    }

    /// <summary>
    /// Builds a handle that shares r's object and count, the same way CopySharedPointer does.
    /// </summary>
    internal static NativeItemHandle* ConstructSharedRef(NativeItemHandle* _This, NullCheck* r, boost.detail.sp_empty _param0)
    {
        _This->px = r->px;
        boost.detail.shared_count* _Tmp = &_This->pn;
        boost.detail.shared_count* _Other = &r->pn;
        SharedCountCopy(_Tmp, _Other);
        return _This;
    }

    /// <summary>
    /// Copies the pointer and, through etq, the count reference from r; there is no guard for
    /// assigning a handle to itself.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static MctHandle* Assign(MctHandle* _Myself, MctHandle* r)
    {
        _Myself->px = r->px;
        boost.detail.shared_count* _Tmp = &_Myself->pn;
        boost.detail.shared_count* _Other = &r->pn;
        AssignSharedCount(_Tmp, _Other);
        return _Myself;
    }

    /// <summary>
    /// Same release-then-maybe-free pattern as DestroyAndFree, with the count released by esx.
    /// </summary>
    internal static void* DestroyAndFreeObject(MctHandle* _This, uint sp_this_size)
    {
        ReleaseSharedCount(_This);
        if ((sp_this_size & 1U) != 0U)
        {
            delete(_This);
        }

        void* result = _This;
        return result;
    }

    internal static void ReleaseSharedCount(MctHandle* _This)
    {
        SharedCountDestructor(&_This->pn);
    }

    /// <summary>
    /// Returns the element at _Pos, after checking _Pos against eui's count.
    /// </summary>
    internal static DequeElement* GetVectorElement(ChannelListA* _Myself, uint _Pos)
    {
        // A position equal to the count is rejected as well, so valid indices run from 0 to count
        // - 1.
        if (_Pos >= GetElementCount((NativeOperatorShims.ChannelListA*)_Myself))
            _invalid_parameter_noinfo();

        DequeElement* result = _Myself->_Myfirst + _Pos;
        return result;
    }

    /// <summary>
    /// Element count from the byte distance between _Myfirst and _Mylast, shifted right by 3 for
    /// 8-byte elements; a 24-byte span gives 3.
    /// </summary>
    internal static uint GetRangeCount(ListSource* _Myself)
    {
        uint result = (uint)((int)((nint)_Myself->_Mylast - (nint)_Myself->_Myfirst) >> 3);
        return result;
    }

    /// <summary>
    /// Leaves the handle empty: the pointer becomes null and ClearSharedCount resets the count.
    /// </summary>
    internal static MctHandle* ResetSharedObject(MctHandle* _This)
    {
        _This->px = null;
        ClearSharedCount(&_This->pn);
        return _This;
    }

    internal static void NoOp(MctHandle** _This)
    {
    }

    /// <summary>
    /// Swaps pointer and count separately; both swaps must run together so each handle's px still
    /// matches its pn.
    /// </summary>
    internal static void SwapSharedObjects(MctHandle* _Left, MctHandle* _Right)
    {
        SwapPointers(&_Left->px, &_Right->px);
        SwapSharedCounts(&_Left->pn, &_Right->pn);
    }

    /// <summary>
    /// Moves a checked iterator by _Off elements. The iterator must first pass ete, and the result
    /// must stay within its container.
    /// </summary>
    internal static ListIterator* AdvanceRangeIterator(ListIterator* _This, int _Off)
    {
        if (!IteratorHasContainer((_Iterator_base_aux*)_This))
            _invalid_parameter_noinfo();

        ListSource* _Cont = (ListSource*)GetContainer((_Iterator_base_aux*)_This);
        // The allowed range is _Myfirst through _Mylast inclusive, so the position one past the
        // last element is accepted.
        if ((_This->_Ptr + _Off) > _Cont->_Mylast || (_This->_Ptr + _Off) < _Cont->_Myfirst)
            _invalid_parameter_noinfo();

        _This->_Ptr += _Off;
        ListIterator* result = _This;
        return result;
    }

    /// <summary>
    /// Swaps two config pointers; when both arguments are the same address the swap is skipped.
    /// </summary>
    internal static void SwapPointers(USB1616LGRConfig.MctConfig** _Left, USB1616LGRConfig.MctConfig** _Right)
    {
        if ((nint)_Left != (nint)_Right)
        {
            USB1616LGRConfig.MctConfig* _Tmp = *_Left;
            *_Left = *_Right;
            *_Right = _Tmp;
        }
    }

    internal static double AbsoluteValue(double _X)
    {
        double result = fabs(_X);
        return result;
    }

    internal static void ReleaseHandle(SharedAhNode* _This)
    {
        SharedCountDestructor(&_This->pn);
    }

    internal static void* DestroyAndFreeRef(ConfigHolder* _This, uint sp_this_size)
    {
        ReleaseZ(_This);
        if ((sp_this_size & 1U) != 0U)
        {
            delete(_This);
        }

        void* result = _This;
        return result;
    }

    /// <summary>
    /// Makes sure the buffer starts with a dot: when index 0 is not '.' and ldo returns false, lhp
    /// gets index 0, count 1 and '.'.
    /// </summary>
    internal static ErrorMessageBuffer* GetExtensionDot(PathBuilder* _This)
    {
        if ((*lhq(&_This->_byteBuilder, 0U) != '.') && !ldo(&_This->_byteBuilder))
            lhp(&_This->_byteBuilder, 0U, 1U, (sbyte)'.');

        ErrorMessageBuffer* result = &_This->_byteBuilder;
        return result;
    }

    /// <summary>
    /// lcr is applied to the path's container first, then ezn fills it from source using the value
    /// that ldu returns.
    /// </summary>
    internal static FilePath* AssignPath(FilePath* _This, ErrorMessageBuffer* source)
    {
        lcr(&_This->_container);
        ConvertPathSource((std.ErrorMessageBuffer*)source, (std.PathBase*)&_This->_container, GetPathCodecvt());
        FilePath* result = _This;
        return result;
    }

    /// <summary>
    /// Scale factor per count for a range and units pair; units 0 always give 1.0.
    /// </summary>
    internal static double ComputeScaledRange(int range, int units)
    {
        double result1 = 1.0;
        switch (units)
        {
            case 0:
                return 1.0;
            default:
                // The sign is flipped because ComputeRangeValue returns the negative limit; range
                // 1 with units 1 gives 10 / 32768, about 0.000305, and with units 2 gives 10000 /
                // 32768, about 0.305.
                result1 = -ComputeRangeValue(range, units);
                result1 = result1 / 32768.0;
                return result1;
        }
    }

    /// <summary>
    /// Size of one count across the full span in base units: range 1 gives (10 - (-10)) / 65535,
    /// about 0.000305.
    /// </summary>
    internal static double ComputeRangeSpan(int range)
    {
        // ComputeRangeLimit is negative, so subtracting it from its negation yields the positive
        // full width.
        double result = ComputeNegativeLimit(range) - ComputeRangeLimit(range);
        result = result / 65535.0;
        return result;
    }

    /// <summary>
    /// Negates ComputeRangeLimit; since that limit is negative for known ranges, the result is
    /// positive.
    /// </summary>
    internal static double ComputeNegativeLimit(int range)
    {
        double result = -ComputeRangeLimit(range);
        return result;
    }

    /// <summary>
    /// Fixes units at 1, which leaves the value from the range switch unscaled.
    /// </summary>
    internal static double ComputeRangeLimit(int range)
    {
        double result = ComputeRangeValue(range, 1);
        return result;
    }

    /// <summary>
    /// Positive counterpart of ComputeRangeUnits for known ranges; range 2 with units 2 gives 5000.
    /// </summary>
    internal static double ComputeNegativeUnits(int range, int units)
    {
        double result = -ComputeRangeUnits(range, units);
        return result;
    }

    internal static double ComputeRangeUnits(int range, int units)
    {
        double result = ComputeRangeValue(range, units);
        return result;
    }

    /// <summary>
    /// Negative end of the range, in the requested units.
    /// </summary>
    internal static double ComputeRangeValue(int range, int units)
    {
        double result = 0.0;
        // Range codes 0 to 3 map to -30, -10, -5 and -1; any other code leaves 0.0.
        switch (range)
        {
            case 0:
                result = -30.0;
                break;
            case 1:
                result = -10.0;
                break;
            case 2:
                result = -5.0;
                break;
            case 3:
                result = -1.0;
                break;
        }

        // Units 0 forces 0.0 whatever the range, units 2 multiply by 1000 (range 3 gives -1000),
        // and any other units code keeps the value unchanged.
        switch (units)
        {
            case 0:
                result = 0.0;
                break;
            case 2:
                result = result * 1000.0;
                break;
        }

        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsTreeSetEmpty(TreeSet* _Myself)
    {
        bool result = GetTreeSetSize(_Myself) == 0U;
        return result;
    }

    /// <summary>
    /// Lower-bound search over the int-keyed tree; returns the head when every key is below
    /// _Keyval.
    /// </summary>
    internal static SetTreeBase._Node* FindTreeSetNode(TreeSet* _Myself, int* _Keyval)
    {
        SetTreeBase._Node* _Wherenode = *GetRootPointer(_Myself);
        SetTreeBase._Node* _Bound = _Myself->_Myhead;
        while (*iwv(_Wherenode) == 0)
        {
            // CompareLess is a plain int '<', so equal keys fall to the else branch and become the
            // bound.
            if (CompareLess(&_Myself->_Compval, GetNodeValuePointer3(_Wherenode), _Keyval))
                _Wherenode = *ixj(_Wherenode);
            else
            {
                _Bound = _Wherenode;
                _Wherenode = *ixf(_Wherenode);
            }
        }

        SetTreeBase._Node* result = _Bound;
        return result;
    }

    /// <summary>
    /// Wraps the node from FindTreeSetNode into an iterator through ixc; no node is inserted here.
    /// </summary>
    internal static TreeSet.iterator* InsertTreeSetEntry(TreeSet* _Myself, TreeSet.iterator* _Result, int* _Keyval)
    {
        ixc(_Result, FindTreeSetNode(_Myself, _Keyval), _Myself);
        TreeSet.iterator* result = _Result;
        return result;
    }

    /// <summary>
    /// ixb runs on the iterator base before ptr is cleared to null.
    /// </summary>
    internal static TreeSet.const_iterator* ResetConstIterator(TreeSet.const_iterator* _This)
    {
        ixb((ConstIteratorBase*)_This);
        _This->ptr = null;
        return _This;
    }

    internal static uint GetTreeSetSize(TreeSet* _This)
    {
        uint result = (uint)_This->_Mysize;
        return result;
    }

    /// <summary>
    /// Advances a checked const iterator to the next node, with ixf, ixj and ixg as the node links
    /// used below.
    /// </summary>
    internal static void IncrementConstIterator2(TreeSet.const_iterator* _This)
    {
        if (!IteratorHasContainer((_Iterator_base_aux*)_This))
            _invalid_parameter_noinfo();

        // At the head, the iterator moves to the head's ixj link; if that is also nil the tree is
        // empty and the step is rejected.
        if ((*iwv(_This->ptr)) != 0)
        {
            _This->ptr = *ixj(_This->ptr);
            if ((*iwv(_This->ptr)) != 0)
                _invalid_parameter_noinfo();
        }
        else if ((*iwv(*ixf(_This->ptr))) == 0)
            _This->ptr = FindMinimumNode2(*ixf(_This->ptr));
        else
        {
            // Otherwise it climbs through ixg while the current node is its parent's ixf child; it
            // stops at the first parent reached from the other side, or at the head.
            SetTreeBase._Node* _Pnode;
            while (true)
            {
                _Pnode = *ixg(_This->ptr);
                if ((*iwv(_Pnode) != 0) || (_This->ptr != *ixf(_Pnode)))
                    break;

                _This->ptr = _Pnode;
            }

            // Reaching a nil node here means the walk ran off the tree, which is rejected.
            if ((*iwv(_This->ptr)) != 0)
                _invalid_parameter_noinfo();
            else
                _This->ptr = _Pnode;
        }
    }

    internal static TreeSet.const_iterator* AdvanceConstIterator2(TreeSet.const_iterator* _This)
    {
        IncrementConstIterator2(_This);
        TreeSet.const_iterator* result = _This;
        return result;
    }

    internal static TreeSet.iterator* AdvanceIterator(TreeSet.iterator* _This)
    {
        AdvanceConstIterator2((TreeSet.const_iterator*)_This);
        TreeSet.iterator* result = _This;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CompareLess(AwIterator* _This, int* _Left, int* _Right)
    {
        bool result = (*_Left) < (*_Right);
        return result;
    }

    internal static int* GetValuePointer(SetValue* _Val)
    {
        int* result = &_Val->first;
        return result;
    }

    internal static int* GetNodeValuePointer3(SetTreeBase._Node* _Pnode)
    {
        int* result = GetValuePointer(GetNodeStorage(_Pnode));
        return result;
    }

    /// <summary>
    /// Returns 134217727, because the comparison with 0 always picks _Diff; the allocator argument
    /// is not read.
    /// </summary>
    internal static uint GetMaxSize(NativeAssignOpA* _Alty)
    {
        uint _Diff = 134217727U;
        uint result = 0U < _Diff ? _Diff : 1U;
        return result;
    }

    internal static uint GetTreeSetMaxSize(TreeSet* _This)
    {
        uint result = GetMaxSize(&_This->_Alval);
        return result;
    }

    /// <summary>
    /// Copies the int key directly and passes the buffer to lbu for its own assignment.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static SetValue* Assign(SetValue* _Myself, SetValue* __param1)
    {
        _Myself->first = __param1->first;
        AssignString(&_Myself->second, &__param1->second);
        return _Myself;
    }

    internal static SetValue* AssignValue(SetValue* _Myself, int* _Val1, ErrorMessageBuffer* _Val2)
    {
        _Myself->first = *_Val1;
        AssignString(&_Myself->second, _Val2);
        return _Myself;
    }

    internal static SetValue* GetNodeStorage(SetTreeBase._Node* _Pnode)
    {
        SetValue* result = &_Pnode->_Myval;
        return result;
    }

    /// <summary>
    /// Dereferencing is rejected both for an iterator that fails ete and for one at the head
    /// sentinel, which holds no value.
    /// </summary>
    internal static SetValue* DereferenceConstIterator2(TreeSet.const_iterator* _This)
    {
        if (!IteratorHasContainer((_Iterator_base_aux*)_This))
            _invalid_parameter_noinfo();

        if (_This->ptr == ((TreeSet*)GetContainer((_Iterator_base_aux*)_This))->_Myhead)
            _invalid_parameter_noinfo();

        SetValue* result = GetNodeStorage(_This->ptr);
        return result;
    }

    internal static SetValue* DereferenceIterator2(TreeSet.iterator* _This)
    {
        SetValue* result = DereferenceConstIterator2((TreeSet.const_iterator*)_This);
        return result;
    }

    internal static void ClearSetWrapper(AwHolder* _This)
    {
        ixm((TreeSet*)_This);
    }

    internal static Container2* Identity(Container2* _This, NativeAssignOpA* _param0)
    {
        return _This;
    }

    internal static SetHead* Identity(SetHead* _This, NativeAssignOpA* _param0)
    {
        return _This;
    }

    internal static SetNodeAllocator* Identity(SetNodeAllocator* _This, NativeAssignOpA* _param0)
    {
        return _This;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static NativeAssignOpA* Assign(NativeAssignOpA* _Myself, NativeAssignOpA* __param1)
    {
        return _Myself;
    }

    /// <summary>
    /// Passes the count and a null hint to ivs and returns the block unchanged.
    /// </summary>
    internal static SetTreeBase._Node* AllocateSetNodes(SetHead* _This, uint _Count)
    {
        SetTreeBase._Node* result = ivs(_Count, null);
        return result;
    }

    /// <summary>
    /// Same slot construction as AllocateNodePointer, for int-keyed tree nodes.
    /// </summary>
    internal static void AllocateNodePointerAlt(SetTreeBase._Node** _Ptr, SetTreeBase._Node** _Val)
    {
        SetTreeBase._Node** _Tmp = (SetTreeBase._Node**)PlacementNew(4U, _Ptr);
        if (_Tmp != null)
            *_Tmp = *_Val;
    }

    internal static void AllocateNodeWithPointers(SetNodeAllocator* _This, SetTreeBase._Node** _Ptr, SetTreeBase._Node** _Val)
    {
        AllocateNodePointerAlt(_Ptr, _Val);
    }

    /// <summary>
    /// Same empty-tree setup as InitializeTreeMap; the head must be flagged nil before the root and
    /// both end links point at it.
    /// </summary>
    internal static void InitializeTreeSet(TreeSet* _This)
    {
        _This->_Myhead = iva(_This);
        (*iwv(_This->_Myhead)) = 1;
        (*GetRootPointer(_This)) = _This->_Myhead;
        (*ixd(_This)) = _This->_Myhead;
        (*GetHeadPointer(_This)) = _This->_Myhead;
        _This->_Mysize = 0U;
    }

    internal static NativeAssignOpA* Identity(NativeAssignOpA* _Myself)
    {
        return _Myself;
    }

    /// <summary>
    /// The ClearSet methods below each cast the object one layer inward; the chain ends in ivy.
    /// </summary>
    internal static void ClearSetBase(SetBase* _Right)
    {
        ivy((SetBaseWrapper*)_Right);
    }

    internal static void ClearSetTree(SetTreeBase* _Left)
    {
        ClearSetBase((SetBase*)_Left);
    }

    internal static void ClearSetTreeBase(SetTreeBaseAlt* _Left)
    {
        ClearSetTree((SetTreeBase*)_Left);
    }

    internal static void ClearSetTreeRoot(SetTreeRoot* _Right)
    {
        ClearSetTreeBase((SetTreeBaseAlt*)_Right);
    }

    /// <summary>
    /// Frees one subtree: it recurses into the ixj side and loops down the ixf side, so recursion
    /// depth follows only one side.
    /// </summary>
    internal static void EraseSubtree(TreeSet* _This, SetTreeBase._Node* _Rootnode)
    {
        SetTreeBase._Node* _Root = _Rootnode;
        // A node with the nil flag set ends the subtree, so the head is never freed here.
        while ((*iwv(_Rootnode)) == 0)
        {
            EraseSubtree(_This, *ixj(_Rootnode));
            _Rootnode = *ixf(_Rootnode);
            // _Rootnode has already moved to the ixf child, so that link is read before the old
            // node goes to iws and then to ixk with a count of 1.
            iws(&_This->_Alnod, _Root);
            ixk(&_This->_Alnod, _Root, 1U);
            _Root = _Rootnode;
        }
    }

    /// <summary>
    /// After the nodes are freed, the root, the size and both end links go back to the empty-tree
    /// state, so the head stays valid for later use.
    /// </summary>
    internal static void ClearTreeSet(TreeSet* _This)
    {
        EraseSubtree(_This, *GetRootPointer(_This));
        *GetRootPointer(_This) = _This->_Myhead;
        _This->_Mysize = 0U;
        *ixd(_This) = _This->_Myhead;
        *GetHeadPointer(_This) = _This->_Myhead;
    }

    /// <summary>
    /// The pair is checked with ete and etb before comparing; a failed check is reported through
    /// _invalid_parameter_noinfo.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsEqualIterator(TreeSet.const_iterator* _This, TreeSet.const_iterator* _Right)
    {
        if (!IteratorHasContainer((_Iterator_base_aux*)_This) || !IteratorSameContainer((_Iterator_base_aux*)_This, (_Iterator_base_aux*)_Right))
            _invalid_parameter_noinfo();

        bool result = _This->ptr == _Right->ptr;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotEqualIterator(TreeSet.const_iterator* _This, TreeSet.const_iterator* _Right)
    {
        bool result = !IsEqualIterator(_This, _Right);
        return result;
    }

    internal static SetTreeBase._Node* GetIteratorNode2(TreeSet.const_iterator* _This)
    {
        SetTreeBase._Node* result = _This->ptr;
        return result;
    }

    internal static SetTreeBase._Node** GetHeadPointer(TreeSet* _This)
    {
        SetTreeBase._Node** result = ixj(_This->_Myhead);
        return result;
    }

    /// <summary>
    /// Follows ixj links until the next one is nil and returns the last non-nil node; _Pnode must
    /// not be nil itself.
    /// </summary>
    internal static SetTreeBase._Node* FindMinimumNode2(SetTreeBase._Node* _Pnode)
    {
        while ((*iwv(*ixj(_Pnode))) == 0)
            _Pnode = *ixj(_Pnode);

        SetTreeBase._Node* result = _Pnode;
        return result;
    }

    /// <summary>
    /// Rotation around _Wherenode: its ixj child _Pnode takes its place, and _Wherenode becomes
    /// _Pnode's ixf child.
    /// </summary>
    internal static void RemoveNodeLeft(TreeSet* _This, SetTreeBase._Node* _Wherenode)
    {
        SetTreeBase._Node* _Pnode = *ixj(_Wherenode);
        *ixj(_Wherenode) = *ixf(_Pnode);
        // The moved subtree gets a new parent only when it is a real node; the nil head is shared
        // and its parent link stays unchanged.
        if ((*iwv(*ixf(_Pnode))) == 0)
            *ixg(*ixf(_Pnode)) = _Wherenode;

        *ixg(_Pnode) = *ixg(_Wherenode);
        // _Pnode takes over _Wherenode's slot, which is the tree root or one of the parent's two
        // links, before _Wherenode's own parent link is changed.
        if (_Wherenode == (*GetRootPointer(_This)))
            *GetRootPointer(_This) = _Pnode;
        else if (_Wherenode == (*ixf(*ixg(_Wherenode))))
            *ixf(*ixg(_Wherenode)) = _Pnode;
        else
            *ixj(*ixg(_Wherenode)) = _Pnode;

        *ixf(_Pnode) = _Wherenode;
        *ixg(_Wherenode) = _Pnode;
    }

    internal static SetTreeBase._Node** GetRootPointer(TreeSet* _This)
    {
        SetTreeBase._Node** result = ixg(_This->_Myhead);
        return result;
    }

    /// <summary>
    /// Mirror of RemoveNodeLeft with ixf and ixj swapped: the ixf child rises and _Wherenode
    /// becomes its ixj child.
    /// </summary>
    internal static void RemoveNodeRight(TreeSet* _This, SetTreeBase._Node* _Wherenode)
    {
        SetTreeBase._Node* _Pnode = *ixf(_Wherenode);
        *ixf(_Wherenode) = *ixj(_Pnode);
        if ((*iwv(*ixj(_Pnode))) == 0)
            *ixg(*ixj(_Pnode)) = _Wherenode;

        *ixg(_Pnode) = *ixg(_Wherenode);
        // _Wherenode's old parent link must still be in place when this slot is chosen, so it is
        // changed only at the end.
        if (_Wherenode == (*GetRootPointer(_This)))
            *GetRootPointer(_This) = _Pnode;
        else if (_Wherenode == (*ixj(*ixg(_Wherenode))))
            *ixj(*ixg(_Wherenode)) = _Pnode;
        else
            *ixf(*ixg(_Wherenode)) = _Pnode;

        *ixj(_Pnode) = _Wherenode;
        *ixg(_Wherenode) = _Pnode;
    }

    /// <summary>
    /// Returns the address of the node's _Color field as a byte pointer.
    /// </summary>
    internal static sbyte* GetNodeBuffer(SetTreeBase._Node* _Pnode)
    {
        sbyte* result = &_Pnode->_Color;
        return result;
    }

    /// <summary>
    /// Only the buffer half of the value needs releasing, through lbq; the int key has nothing to
    /// release.
    /// </summary>
    internal static void ReleaseSetValue(SetValue* _This)
    {
        lbq(&_This->second);
    }

    internal static void ReleaseSetNode(SetTreeBase._Node* _This)
    {
        ReleaseSetValue(&_This->_Myval);
    }

    /// <summary>
    /// Releases the node's value and frees the node only when bit 0 of sp_this_size is set,
    /// returning the pointer either way.
    /// </summary>
    internal static void* DestroyAndFreeNode2(SetTreeBase._Node* _This, uint sp_this_size)
    {
        ReleaseSetNode(_This);
        if ((sp_this_size & 1U) != 0U)
        {
            delete(_This);
        }

        void* result = _This;
        return result;
    }
}
