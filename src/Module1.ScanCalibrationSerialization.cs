/*
 * Saves and loads a container (std.axl), its elements (std.baq), calibration records (_CAL_) and
 * named ushort and double values through XML archives. Saving a named pair goes through wqb or wts
 * into a routine that calls xqc with the pair's name, passes the value pointer down a forwarding
 * chain that ends in xtb with an output serializer, and then calls xqb with the same name. Loading
 * mirrors this with xqa, xst and xpz. One-line initializers copy the serializer pointers those
 * chains use into static fields. The last helpers read or write single fields at fixed byte
 * offsets in log, encoder and location records.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
internal partial class Module1
{
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wnh(boost.archive.detail.bfk* self, uint flags)
    {
        // Tracking for this output serializer is decided by IsOSerializerTracking alone; flags is
        // not consulted.
        return IsOSerializerTracking((boost.archive.detail.basic_oserializer*)self);
    }
    /// <summary>
    /// Returns 0 whatever self is, and wnj returns false in the same way, so neither result depends
    /// on serializer state.
    /// </summary>
    internal unsafe static uint wni(boost.archive.detail.bfk* self)
    {
        return 0u;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wnj(boost.archive.detail.bfk* self)
    {
        return false;
    }
    internal unsafe static void wnq(boost.archive.detail.bfk* self)
    {
    }
    internal unsafe static void wnt(boost.serialization.bfm* self, void* pointer)
    {
    }
    /// <summary>
    /// Returns what wnv gives, the same source wol stores in mtz.
    /// </summary>
    internal unsafe static boost.serialization.bfm* wnu()
    {
        return wnv();
    }
    internal unsafe static void woa(boost.serialization.bfm* self)
    {
    }
    internal unsafe static boost.serialization.bfn* woc(boost.serialization.bfn* self)
    {
        // Initialises the noncopyable base in place and returns self so the call can be chained;
        // wod undoes it with DisposeNoncopyable.
        InitNoncopyable((singleton_module*)self);
        return self;
    }
    internal unsafe static void wod(boost.serialization.bfn* self)
    {
        DisposeNoncopyable((singleton_module*)self);
    }
    internal unsafe static galsaren.lgr5300.USB1616LGRDataLog._SCAN_ITEM_* woe(std.bam* _It)
    {
        // Unwraps a checked scan iterator to its raw _SCAN_ITEM_ pointer. The tag is
        // default-constructed and only selects the wpi overload, which ignores it and calls wpo.
        std._Different_checked_iterator_base_type_tag tag = default(std._Different_checked_iterator_base_type_tag);
        return wpi(_It, tag);
    }
    internal unsafe static std._Nonscalar_ptr_iterator_tag wof(std.bam* iterator, galsaren.lgr5300.USB1616LGRDataLog._SCAN_ITEM_** pointer)
    {
        // Both arguments are ignored; the result is always a default tag value.
        std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
        return result;
    }
    internal unsafe static void woh(boost.archive.xml_iarchive* ar, std.axl* t)
    {
        // Entry point for loading a std.axl: woh → wor → wos, which hands the object to xst
        // together with the input serializer from wot.
        wor(ar, t);
    }
    internal unsafe static void woj()
    {
        // woj and wol only copy serializer pointers into the statics mub and mtz; wol stores the
        // same wnv result that wnu returns.
        mub = wnm();
    }
    internal unsafe static void wol()
    {
        mtz = wnv();
    }
    internal unsafe static boost.bfp* wom(sbyte* key)
    {
        // wom to woq each ignore key and return null, so a lookup through any of them finds
        // nothing for any key, including null.
        return null;
    }
    internal unsafe static boost.bfp* won(sbyte* key)
    {
        return null;
    }
    internal unsafe static boost.bfp* woo(sbyte* key)
    {
        return null;
    }
    internal unsafe static boost.bfp* wop(sbyte* key)
    {
        return null;
    }
    internal unsafe static boost.bfp* woq(sbyte* key)
    {
        return null;
    }
    internal unsafe static void wor(boost.archive.xml_iarchive* ar, std.axl* t)
    {
        wos(ar, t);
    }
    internal unsafe static void wos(boost.archive.xml_iarchive* ar, std.axl* t)
    {
        // xst receives t only as void*, so the type information travels in the third argument, the
        // serializer that wot obtains from wpb.
        void* t2 = t;
        xst((boost.archive.detail.basic_iarchive*)ar, t2, (boost.archive.detail.basic_iserializer*)wot());
    }
    internal unsafe static boost.archive.detail.bfs* wot()
    {
        return wpb();
    }
    internal unsafe static void wou(boost.archive.detail.bfs* self, void* address)
    {
        // Destroys the std.axl at address through wpm; self is unused, and wpm skips a null
        // address.
        wpm((std.axl*)address);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wov(boost.archive.detail.bfs* self)
    {
        // wov returns true and woy false for every instance, and wox returns 0; only wow consults
        // state, through IsISerializerTracking.
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wow(boost.archive.detail.bfs* self, uint flags)
    {
        return IsISerializerTracking((boost.archive.detail.basic_iserializer*)self);
    }
    internal unsafe static uint wox(boost.archive.detail.bfs* self)
    {
        return 0u;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool woy(boost.archive.detail.bfs* self)
    {
        return false;
    }
    internal unsafe static void wpf(boost.archive.detail.bfs* self)
    {
    }
    internal unsafe static galsaren.lgr5300.USB1616LGRDataLog._SCAN_ITEM_* wpi(std.bam* _It, std._Different_checked_iterator_base_type_tag tag)
    {
        return wpo(_It);
    }
    internal unsafe static void wpk()
    {
        // mtr holds the same wpb pointer that wot returns to the loading path.
        mtr = wpb();
    }
    internal unsafe static void wpm(std.axl* t)
    {
        std.axl* buf = t;
        // The null check keeps wpn, which destroys and frees, from running on a null container.
        if (buf != null)
        {
            wpn(buf, 1u);
        }
    }
    internal unsafe static void* wpn(std.axl* buf, uint flags)
    {
        // Destroys the container's contents, then frees the memory only when bit 0 of flags is
        // set. With flags 1 it destroys and deletes; with flags 0 it destroys only and leaves the
        // storage to the caller. The pointer is returned in both cases, so after flags 1 it must
        // not be dereferenced.
        DestroyContainer(buf);
        if ((flags & 1u) != 0u)
        {
            delete(buf);
        }
        return buf;
    }
    internal unsafe static galsaren.lgr5300.USB1616LGRDataLog._SCAN_ITEM_* wpo(std.bam* iterator)
    {
        // The element pointer sits 4 bytes into the iterator object, so an iterator at address A
        // yields the pointer stored at A+4.
        return *(galsaren.lgr5300.USB1616LGRDataLog._SCAN_ITEM_**)((int)iterator + 4);
    }
    internal unsafe static void wpp(boost.archive.xml_oarchive* ar, std.axl* t, uint file_version)
    {
        // The save chain wpp → wpr → wpt and the load chain wps → wpu → wpw pass file_version
        // through unchanged.
        wpr(ar, t, file_version);
    }
    internal unsafe static void wpr(boost.archive.xml_oarchive* ar, std.axl* t, uint file_version)
    {
        wpt(ar, t, file_version);
    }
    internal unsafe static void wps(boost.archive.xml_iarchive* ar, std.axl* t, uint file_version)
    {
        wpu(ar, t, file_version);
    }
    internal unsafe static void wpu(boost.archive.xml_iarchive* ar, std.axl* t, uint file_version)
    {
        wpw(ar, t, file_version);
    }
    internal unsafe static void wpv(boost.archive.xml_oarchive* ar, std.axl* t, uint fileVersion)
    {
        // wpv and wpy drop the version and call the version-free wpx and wqc.
        wpx(ar, t);
    }
    internal unsafe static void wpy(boost.archive.xml_iarchive* ar, std.axl* t, uint fileVersion)
    {
        wqc(ar, t);
    }
    internal unsafe static boost.serialization.bfw* wqa(boost.serialization.bfw* self, sbyte* name, std.baq* t)
    {
        // Builds a named pair for a std.baq through wqd and returns self so the pair can go
        // straight to wqb.
        wqd(self, name, t);
        return self;
    }
    internal unsafe static boost.archive.xml_oarchive* wqb(boost.archive.detail.ga* self, boost.serialization.bfw* t)
    {
        // Saves a named std.baq pair: wqt gets the archive that oln derives from self, with tag 0,
        // and the same oln result is returned for chaining.
        wqt((boost.archive.gn*)oln(self), t, 0);
        return oln(self);
    }
    internal unsafe static void wqe(boost.serialization.stl.bfx* self, std.axl* container, uint count)
    {
    }
    /// <summary>
    /// Nothing is done with container or count, whatever count is.
    /// </summary>
    internal unsafe static std.baq* wqg(std.ax.const_iterator* iterator)
    {
        // Dereferences a const iterator through wkp to get the element pointer.
        return wkp(iterator);
    }
    internal unsafe static std.bfz* wqh(std.bfz* pair, sbyte** _Val1, std.baq** _Val2)
    {
        *(sbyte**)pair = *_Val1;
        *(std.baq**)((int)pair + 4) = *_Val2;
        // Stores the name pointer at byte 0 and the value pointer at byte 4. This is the same 0/4
        // layout that wqy/wqz and wri/wrj read back, so writers and readers must keep it.
        return pair;
    }
    internal unsafe static std.baq* wqk(boost.serialization.detail.bgb* self)
    {
        // wqn → wqq → wqr collapse to self, so the std.baq lives at the very start of the bgb
        // storage.
        return wqn(self);
    }
    internal unsafe static boost.serialization.detail.bgb* wql(boost.serialization.detail.bgb* self)
    {
        // wql and wqm only delegate to wqo and wqp, which just return self or return, so
        // construction and destruction add no work.
        wqo((boost.bgc*)self);
        return self;
    }
    internal unsafe static void wqm(boost.serialization.detail.bgb* self)
    {
        wqp((boost.bgc*)self);
    }
    internal unsafe static std.baq* wqn(boost.serialization.detail.bgb* self)
    {
        return (std.baq*)wqq((boost.bgc*)self);
    }
    internal unsafe static boost.bgc* wqo(boost.bgc* self)
    {
        return self;
    }
    internal unsafe static void wqp(boost.bgc* self)
    {
    }
    internal unsafe static void* wqq(boost.bgc* self)
    {
        return wqr((boost.detail.aligned_storage.bgd*)self);
    }
    internal unsafe static void* wqr(boost.detail.aligned_storage.bgd* self)
    {
        return self;
    }
    internal unsafe static void wqs(boost.archive.xml_oarchive* ar, std.baq* t, uint fileVersion)
    {
    }
    internal unsafe static void wqt(boost.archive.gn* self, boost.serialization.bfw* t, int tag)
    {
        // Both bracketing calls get their archive by offsetting self by 8 bytes and passing it
        // through oln, so xqc and xqb receive the same archive and the same name from wqy. wrc,
        // called between them, gets self and the value from wqz.
        xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((int)self + 8)), wqy(t));
        wrc((boost.archive.detail.gs*)self, wqz(t), 0);
        xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((int)self + 8)), wqy(t));
    }
    internal unsafe static boost.serialization.bge* wqu(boost.serialization.bge* self, sbyte* name, std.baq* t)
    {
        // Load-side counterpart of wqa: builds a named std.baq pair through wra and returns it for
        // chaining into wqv.
        wra(self, name, t);
        return self;
    }
    internal unsafe static boost.archive.xml_iarchive* wqv(boost.archive.detail.gb* self, boost.serialization.bge* t)
    {
        wrd((boost.archive.go*)okx(self), t, 0);
        return okx(self);
    }
    internal unsafe static sbyte* wqy(boost.serialization.bfw* self)
    {
        return *(sbyte**)self;
    }
    internal unsafe static std.baq* wqz(boost.serialization.bfw* self)
    {
        return *(std.baq**)((int)self + 4);
    }
    internal unsafe static std.bgg* wrb(std.bgg* pair, sbyte** _Val1, std.baq** _Val2)
    {
        *(sbyte**)pair = *_Val1;
        *(std.baq**)((int)pair + 4) = *_Val2;
        return pair;
    }
    internal unsafe static void wrc(boost.archive.detail.gs* self, std.baq* t, int tag)
    {
        // The 8-byte offset and oln mirror wqt, so the element goes to the same archive that
        // received the bracketing calls.
        wrf(oln((boost.archive.detail.ga*)((int)self + 8)), t);
    }
    internal unsafe static void wrd(boost.archive.go* self, boost.serialization.bge* t, int tag)
    {
        // The go object is reused as a gt; tag is dropped and 0 is passed on.
        wrg((boost.archive.gt*)self, t, 0);
    }
    internal unsafe static void wre(boost.archive.xml_iarchive* ar, std.baq* t, uint fileVersion)
    {
        // This route ignores ar and fileVersion; the work depends only on t, through wrh.
        wrh(t);
    }
    internal unsafe static void wrf(boost.archive.xml_oarchive* ar, std.baq* t)
    {
        wrk(ar, t);
    }
    internal unsafe static void wrg(boost.archive.gt* self, boost.serialization.bge* t, int tag)
    {
        // Load-side mirror of wqt: xqa runs before and xpz after, both with the name from wri,
        // around wsl reading the value pointer from wrj.
        xqa((boost.archive.gt*)okx((boost.archive.detail.gb*)((int)self + 8)), wri(t));
        wsl((boost.archive.detail.gx*)self, wrj(t), 0);
        xpz((boost.archive.gt*)okx((boost.archive.detail.gb*)((int)self + 8)), wri(t));
    }
    internal unsafe static std.baq* wjz(std.baq* self)
    {
        *(short*)self = 0;
        wxy((galsaren.lgr5300._CAL_*)((int)self + 8));
        return self;
    }
    internal unsafe static sbyte* wri(boost.serialization.bge* self)
    {
        return *(sbyte**)self;
    }
    internal unsafe static std.baq* wrj(boost.serialization.bge* self)
    {
        return *(std.baq**)((int)self + 4);
    }
    internal unsafe static void wrk(boost.archive.xml_oarchive* ar, std.baq* t)
    {
        wrl(ar, t);
    }
    internal unsafe static void wrl(boost.archive.xml_oarchive* ar, std.baq* t)
    {
        // Follows the same pattern as wos, for saving: t is passed untyped and the output
        // serializer from wrm (itself wrt) is cast to basic_oserializer.
        xtb((boost.archive.detail.basic_oarchive*)ar, t, (boost.archive.detail.basic_oserializer*)wrm());
    }
    internal unsafe static boost.archive.detail.bgj* wrm()
    {
        return wrt();
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wrn(boost.archive.detail.bgj* self)
    {
        // wrn returns true, wrq false and wrp 0 for every instance; only wro asks
        // IsOSerializerTracking.
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wro(boost.archive.detail.bgj* self, uint flags)
    {
        return IsOSerializerTracking((boost.archive.detail.basic_oserializer*)self);
    }
    internal unsafe static uint wrp(boost.archive.detail.bgj* self)
    {
        return 0u;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wrq(boost.archive.detail.bgj* self)
    {
        return false;
    }
    internal unsafe static void wrx(boost.archive.detail.bgj* self)
    {
    }
    internal unsafe static void wsa(boost.serialization.bgl* self, void* pointer)
    {
    }
    internal unsafe static boost.serialization.bgl* wsb()
    {
        // Returns wsc's result, which wso also stores in msm.
        return wsc();
    }
    internal unsafe static void wsh(boost.serialization.bgl* self)
    {
    }
    internal unsafe static boost.serialization.bgm* wsj(boost.serialization.bgm* self)
    {
        // This is the same initialise and dispose pairing for the noncopyable base that woc and
        // wod use.
        InitNoncopyable((singleton_module*)self);
        return self;
    }
    internal unsafe static void wsk(boost.serialization.bgm* self)
    {
        DisposeNoncopyable((singleton_module*)self);
    }
    internal unsafe static void wsl(boost.archive.detail.gx* self, std.baq* t, int tag)
    {
        // Loads the element into the archive reached through self plus 8 and okx; the chain wsu →
        // wsw → wsx ends in xst.
        wsu(okx((boost.archive.detail.gb*)((int)self + 8)), t);
    }
    internal unsafe static void wsm()
    {
        // mso, msm and msd receive the same pointers that wrm, wsb and wsy return.
        mso = wrt();
    }
    internal unsafe static void wso()
    {
        msm = wsc();
    }
    internal unsafe static boost.bgo* wsp(sbyte* key)
    {
        // wsp to wst, like the bfp lookups above, return null for every key.
        return null;
    }
    internal unsafe static boost.bgo* wsq(sbyte* key)
    {
        return null;
    }
    internal unsafe static boost.bgo* wsr(sbyte* key)
    {
        return null;
    }
    internal unsafe static boost.bgo* wss(sbyte* key)
    {
        return null;
    }
    internal unsafe static boost.bgo* wst(sbyte* key)
    {
        return null;
    }
    internal unsafe static void wsu(boost.archive.xml_iarchive* ar, std.baq* t)
    {
        wsw(ar, t);
    }
    internal unsafe static void wsw(boost.archive.xml_iarchive* ar, std.baq* t)
    {
        wsx(ar, t);
    }
    internal unsafe static void wsx(boost.archive.xml_iarchive* ar, std.baq* t)
    {
        void* t2 = t;
        xst((boost.archive.detail.basic_iarchive*)ar, t2, (boost.archive.detail.basic_iserializer*)wsy());
    }
    internal unsafe static boost.archive.detail.bgr* wsy()
    {
        return wtg();
    }
    internal unsafe static void wsz(boost.archive.detail.bgr* self, void* address)
    {
        // Frees the std.baq at address with delete directly, without the separate destroy step
        // that wpn performs for containers.
        wtq((std.baq*)address);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wta(boost.archive.detail.bgr* self)
    {
        // wta returns true, wtd false and wtc 0 for every instance; tracking is decided only by
        // IsISerializerTracking in wtb.
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wtb(boost.archive.detail.bgr* self, uint flags)
    {
        return IsISerializerTracking((boost.archive.detail.basic_iserializer*)self);
    }
    internal unsafe static uint wtc(boost.archive.detail.bgr* self)
    {
        return 0u;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wtd(boost.archive.detail.bgr* self)
    {
        return false;
    }
    internal unsafe static void wtk(boost.archive.detail.bgr* self)
    {
    }
    internal unsafe static void wto()
    {
        msd = wtg();
    }
    internal unsafe static void wtq(std.baq* t)
    {
        delete(t);
    }
    internal unsafe static boost.serialization.bgt* wtr(boost.serialization.bgt* self, sbyte* name, galsaren.lgr5300._CAL_* t)
    {
        // Builds a named pair for a _CAL_ through wtu; wts then saves it.
        wtu(self, name, t);
        return self;
    }
    internal unsafe static boost.archive.xml_oarchive* wts(boost.archive.detail.ga* self, boost.serialization.bgt* t)
    {
        // The archive reached by oln is offset by 8 and handed to wtw, which applies oln again
        // before calling wty.
        return wtw((boost.archive.detail.ga*)((int)oln(self) + 8), t);
    }
    internal unsafe static std.bgu* wtv(std.bgu* pair, sbyte** _Val1, galsaren.lgr5300._CAL_** _Val2)
    {
        *(sbyte**)pair = *_Val1;
        *(galsaren.lgr5300._CAL_**)((int)pair + 4) = *_Val2;
        // Uses the same 0/4 layout as wqh: name pointer first, value pointer at byte 4, matching
        // wub and wuc.
        return pair;
    }
    internal unsafe static boost.archive.xml_oarchive* wtw(boost.archive.detail.ga* self, boost.serialization.bgt* t)
    {
        wty((boost.archive.gn*)oln(self), t, 0);
        return oln(self);
    }
    internal unsafe static void wty(boost.archive.gn* self, boost.serialization.bgt* t, int tag)
    {
        // Saves a named _CAL_ the way wqt saves a std.baq: wub names the element and wuc supplies
        // the value passed to wud.
        xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((int)self + 8)), wub(t));
        wud((boost.archive.detail.gs*)self, wuc(t), 0);
        xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((int)self + 8)), wub(t));
    }
    internal unsafe static boost.archive.xml_iarchive* wtz(boost.archive.detail.gb* self, boost.serialization.akc* t)
    {
        // wtz and wua adjust the archive by 8 bytes after okx, then call wue or wuf, which apply
        // okx once more and return that archive.
        return wue((boost.archive.detail.gb*)((int)okx(self) + 8), t);
    }
    internal unsafe static boost.archive.xml_iarchive* wua(boost.archive.detail.gb* self, boost.serialization.bgt* t)
    {
        return wuf((boost.archive.detail.gb*)((int)okx(self) + 8), t);
    }
    internal unsafe static sbyte* wub(boost.serialization.bgt* self)
    {
        return *(sbyte**)self;
    }
    internal unsafe static galsaren.lgr5300._CAL_* wuc(boost.serialization.bgt* self)
    {
        return *(galsaren.lgr5300._CAL_**)((int)self + 4);
    }
    internal unsafe static void wud(boost.archive.detail.gs* self, galsaren.lgr5300._CAL_* t, int tag)
    {
        // Continues through wug → wuj → wuk, which hands t untyped to xtb with the output
        // serializer from wul (itself wus).
        wug(oln((boost.archive.detail.ga*)((int)self + 8)), t);
    }
    internal unsafe static boost.archive.xml_iarchive* wue(boost.archive.detail.gb* self, boost.serialization.akc* t)
    {
        wuh((boost.archive.go*)okx(self), t, 0);
        return okx(self);
    }
    internal unsafe static boost.archive.xml_iarchive* wuf(boost.archive.detail.gb* self, boost.serialization.bgt* t)
    {
        wui((boost.archive.go*)okx(self), t, 0);
        return okx(self);
    }
    internal unsafe static void wug(boost.archive.xml_oarchive* ar, galsaren.lgr5300._CAL_* t)
    {
        wuj(ar, t);
    }
    internal unsafe static void wuh(boost.archive.go* self, boost.serialization.akc* t, int tag)
    {
        // tag is discarded and 0 is passed on; the go object is reused as a gt.
        wvk((boost.archive.gt*)self, t, 0);
    }
    internal unsafe static void wui(boost.archive.go* self, boost.serialization.bgt* t, int tag)
    {
        wvl((boost.archive.gt*)self, t, 0);
    }
    internal unsafe static void wuj(boost.archive.xml_oarchive* ar, galsaren.lgr5300._CAL_* t)
    {
        wuk(ar, t);
    }
    internal unsafe static void wuk(boost.archive.xml_oarchive* ar, galsaren.lgr5300._CAL_* t)
    {
        xtb((boost.archive.detail.basic_oarchive*)ar, t, (boost.archive.detail.basic_oserializer*)wul());
    }
    internal unsafe static boost.archive.detail.bgx* wul()
    {
        return wus();
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wum(boost.archive.detail.bgx* self)
    {
        // wum returns true, wup false and wuo 0 for every instance; only wun asks
        // IsOSerializerTracking.
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wun(boost.archive.detail.bgx* self, uint flags)
    {
        return IsOSerializerTracking((boost.archive.detail.basic_oserializer*)self);
    }
    internal unsafe static uint wuo(boost.archive.detail.bgx* self)
    {
        return 0u;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wup(boost.archive.detail.bgx* self)
    {
        return false;
    }
    internal unsafe static void wuw(boost.archive.detail.bgx* self)
    {
    }
    internal unsafe static void wuz(boost.serialization.bgz* self, void* pointer)
    {
    }
    internal unsafe static boost.serialization.bgz* wva()
    {
        return wvb();
    }
    internal unsafe static void wvg(boost.serialization.bgz* self)
    {
    }
    internal unsafe static boost.serialization.bha* wvi(boost.serialization.bha* self)
    {
        InitNoncopyable((singleton_module*)self);
        return self;
    }
    internal unsafe static void wvj(boost.serialization.bha* self)
    {
        DisposeNoncopyable((singleton_module*)self);
    }
    internal unsafe static void wvk(boost.archive.gt* self, boost.serialization.akc* t, int tag)
    {
        // Loads a named ushort. GetUShortNvpName is called twice, once for xqa and once for xpz,
        // so both receive the name it returns for t. The value pointer comes from wvu at byte 4.
        xqa((boost.archive.gt*)okx((boost.archive.detail.gb*)((int)self + 8)), GetUShortNvpName(t));
        wvw((boost.archive.detail.gx*)self, wvu(t), 0);
        xpz((boost.archive.gt*)okx((boost.archive.detail.gb*)((int)self + 8)), GetUShortNvpName(t));
    }
    internal unsafe static void wvl(boost.archive.gt* self, boost.serialization.bgt* t, int tag)
    {
        // Loads a named _CAL_. Unlike wvk, the name comes from wub, the same reader the saving
        // side uses, so one bgt layout serves both directions.
        xqa((boost.archive.gt*)okx((boost.archive.detail.gb*)((int)self + 8)), wub(t));
        wvx((boost.archive.detail.gx*)self, wvv(t), 0);
        xpz((boost.archive.gt*)okx((boost.archive.detail.gb*)((int)self + 8)), wub(t));
    }
    internal unsafe static void wvm()
    {
        // mrd and mrb cache wus and wvb, the same sources that wul and wva return.
        mrd = wus();
    }
    internal unsafe static void wvo()
    {
        mrb = wvb();
    }
    internal unsafe static boost.bhc* wvp(sbyte* key)
    {
        // wvp to wvt return null for any key.
        return null;
    }
    internal unsafe static boost.bhc* wvq(sbyte* key)
    {
        return null;
    }
    internal unsafe static boost.bhc* wvr(sbyte* key)
    {
        return null;
    }
    internal unsafe static boost.bhc* wvs(sbyte* key)
    {
        return null;
    }
    internal unsafe static boost.bhc* wvt(sbyte* key)
    {
        return null;
    }
    internal unsafe static ushort* wvu(boost.serialization.akc* self)
    {
        return *(ushort**)((int)self + 4);
    }
    internal unsafe static galsaren.lgr5300._CAL_* wvv(boost.serialization.bgt* self)
    {
        // Reads the same byte-4 slot as wuc, so the two give the same result for a bgt.
        return *(galsaren.lgr5300._CAL_**)((int)self + 4);
    }
    internal unsafe static void wvw(boost.archive.detail.gx* self, ushort* t, int tag)
    {
        // The ushort path runs wvz → wwc → wwe → wwv → wwz and ends at wxb on the object 12 bytes
        // into the archive. No serializer pointer is involved, unlike the _CAL_ path through wwf
        // and xst.
        wvz(okx((boost.archive.detail.gb*)((int)self + 8)), t);
    }
    internal unsafe static void wvx(boost.archive.detail.gx* self, galsaren.lgr5300._CAL_* t, int tag)
    {
        wwa(okx((boost.archive.detail.gb*)((int)self + 8)), t);
    }
    internal unsafe static void wvz(boost.archive.xml_iarchive* ar, ushort* t)
    {
        wwc(ar, t);
    }
    internal unsafe static void wwa(boost.archive.xml_iarchive* ar, galsaren.lgr5300._CAL_* t)
    {
        wwd(ar, t);
    }
    internal unsafe static void wwc(boost.archive.xml_iarchive* ar, ushort* t)
    {
        wwe(ar, t);
    }
    internal unsafe static void wwd(boost.archive.xml_iarchive* ar, galsaren.lgr5300._CAL_* t)
    {
        wwf(ar, t);
    }
    internal unsafe static void wwe(boost.archive.xml_iarchive* ar, ushort* t)
    {
        wwv(ar, t);
    }
    internal unsafe static void wwf(boost.archive.xml_iarchive* ar, galsaren.lgr5300._CAL_* t)
    {
        void* t2 = t;
        // As in wos, t is passed untyped, and the input serializer from wwg (itself wwo)
        // accompanies it into xst.
        xst((boost.archive.detail.basic_iarchive*)ar, t2, (boost.archive.detail.basic_iserializer*)wwg());
    }
    internal unsafe static boost.archive.detail.bhg* wwg()
    {
        return wwo();
    }
    internal unsafe static void wwh(boost.archive.detail.bhg* self, void* address)
    {
        // Frees the _CAL_ at address with delete; self is ignored.
        wwy((galsaren.lgr5300._CAL_*)address);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wwi(boost.archive.detail.bhg* self)
    {
        // wwi returns true, wwl false and wwk 0 for every instance; only wwj consults
        // IsISerializerTracking.
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wwj(boost.archive.detail.bhg* self, uint flags)
    {
        return IsISerializerTracking((boost.archive.detail.basic_iserializer*)self);
    }
    internal unsafe static uint wwk(boost.archive.detail.bhg* self)
    {
        return 0u;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wwl(boost.archive.detail.bhg* self)
    {
        return false;
    }
    internal unsafe static void wws(boost.archive.detail.bhg* self)
    {
    }
    internal unsafe static void wwv(boost.archive.xml_iarchive* ar, ushort* t)
    {
        wwz((boost.archive.go*)ar, t);
    }
    internal unsafe static void www()
    {
        // mqu holds the wwo pointer that wwg also returns.
        mqu = wwo();
    }
    internal unsafe static void wwy(galsaren.lgr5300._CAL_* t)
    {
        delete(t);
    }
    internal unsafe static void wwz(boost.archive.go* self, ushort* t)
    {
        wxb((boost.archive.hg*)((int)self + 12), t);
    }
    internal unsafe static boost.archive.xml_iarchive* wxd(boost.archive.detail.gb* self, boost.serialization.akd* t)
    {
        // Loading a named double follows the ushort pattern: the archive is adjusted by 8 after
        // okx, wxe applies okx again, and wxf passes on to wxg with tag 0.
        return wxe((boost.archive.detail.gb*)((int)okx(self) + 8), t);
    }
    internal unsafe static boost.archive.xml_iarchive* wxe(boost.archive.detail.gb* self, boost.serialization.akd* t)
    {
        wxf((boost.archive.go*)okx(self), t, 0);
        return okx(self);
    }
    internal unsafe static void wxf(boost.archive.go* self, boost.serialization.akd* t, int tag)
    {
        wxg((boost.archive.gt*)self, t, 0);
    }
    internal unsafe static void wxg(boost.archive.gt* self, boost.serialization.akd* t, int tag)
    {
        // GetDoubleNvpName is called for xqa and again for xpz; the value pointer comes from wxh,
        // read at byte 4 of the pair.
        xqa((boost.archive.gt*)okx((boost.archive.detail.gb*)((int)self + 8)), GetDoubleNvpName(t));
        wxi((boost.archive.detail.gx*)self, wxh(t), 0);
        xpz((boost.archive.gt*)okx((boost.archive.detail.gb*)((int)self + 8)), GetDoubleNvpName(t));
    }
    internal unsafe static double* wxh(boost.serialization.akd* self)
    {
        return *(double**)((int)self + 4);
    }
    internal unsafe static void wxi(boost.archive.detail.gx* self, double* t, int tag)
    {
        // wxj → wxk → wxl → wxm → wxn only forward; wxn hands the value to wxo on the object 12
        // bytes into the archive, as the ushort path does with wxb.
        wxj(okx((boost.archive.detail.gb*)((int)self + 8)), t);
    }
    internal unsafe static void wxj(boost.archive.xml_iarchive* ar, double* t)
    {
        wxk(ar, t);
    }
    internal unsafe static void wxk(boost.archive.xml_iarchive* ar, double* t)
    {
        wxl(ar, t);
    }
    internal unsafe static void wxl(boost.archive.xml_iarchive* ar, double* t)
    {
        wxm(ar, t);
    }
    internal unsafe static void wxm(boost.archive.xml_iarchive* ar, double* t)
    {
        wxn((boost.archive.go*)ar, t);
    }
    internal unsafe static void wxn(boost.archive.go* self, double* t)
    {
        wxo((boost.archive.hg*)((int)self + 12), t);
    }
    internal unsafe static std.ios_base* wxp(std.ios_base* _Iosbase)
    {
        // wxp and wxq call lif with the same third argument, 3584, and differ only in the second,
        // 512 versus 2048. Each returns the stream so calls can be chained.
        lif(_Iosbase, 512, 3584);
        return _Iosbase;
    }
    internal unsafe static std.ios_base* wxq(std.ios_base* _Iosbase)
    {
        lif(_Iosbase, 2048, 3584);
        return _Iosbase;
    }
    internal unsafe static std.azm* wiu(std.azl* vector, std.azm* result)
    {
        // Builds the iterator in result from the element pointer stored 16 bytes into the vector,
        // passing the vector itself as the container base.
        ConstructScanIterator(result, (USB1616LGRDataLog._SCAN_ITEM_*)(*(int*)((int)vector + 16)), (std._Container_base_aux*)vector);
        return result;
    }
    internal unsafe static std.azm* wxr(galsaren.lgr5300.USB1616LGRDataLog* log, std.azm* result)
    {
        // wxr and wxs both work on the vector 520 bytes into the log: wxr through wiu, which uses
        // the pointer at byte 16, and wxs through ScanVectorBegin.
        wiu((std.azl*)((int)log + 520), result);
        return result;
    }
    internal unsafe static std.azm* wxs(galsaren.lgr5300.USB1616LGRDataLog* log, std.azm* result)
    {
        ScanVectorBegin((std.azl*)((int)log + 520), result);
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wxx(std.ez.sentry* sentry)
    {
        // True when the byte at offset 4 of the sentry is non-zero; any non-zero value counts as
        // true.
        return *(byte*)((int)sentry + 4) != 0;
    }
    /// <summary>
    /// Sets the first double to 1.0 and the second, 8 bytes on, to 0.0, and returns the same
    /// pointer; wjz uses this for the _CAL_ inside a std.baq.
    /// </summary>
    internal unsafe static galsaren.lgr5300._CAL_* wxy(galsaren.lgr5300._CAL_* calibration)
    {
        *(double*)calibration = 1d;
        *(double*)((int)calibration + 8) = 0d;
        return calibration;
    }
    /// <summary>
    /// Writes value into the 32-bit slot 296 bytes into the log.
    /// </summary>
    internal unsafe static void uft(galsaren.DataLog* log, uint value)
    {
        *(uint*)((int)log + 296) = value;
    }
    internal unsafe static uint wxz(galsaren.lgr5300.USB1616LGREncoder* encoder)
    {
        // wxz reads a 32-bit value at byte 108 and wyb a 16-bit value at byte 32 of the encoder;
        // ols reads a 32-bit value at byte 180 of a location item.
        return *(uint*)((int)encoder + 108);
    }
    internal unsafe static ushort wyb(galsaren.lgr5300.USB1616LGREncoder* encoder)
    {
        return *(ushort*)((int)encoder + 32);
    }
    internal unsafe static uint ols(galsaren.LocationItem* item)
    {
        return *(uint*)((int)item + 180);
    }
    /// <summary>
    /// index is not checked. The slot is at 488 + index × 8, so index 0 writes at byte 488 and
    /// index 2 at byte 504. The slot ufw writes, at 480, lies just before index 0.
    /// </summary>
    internal unsafe static void ufv(galsaren.DataLog* log, int index, long position)
    {
        *(long*)((int)log + 488 + index * 8) = position;
    }
    internal unsafe static void ufw(galsaren.DataLog* log, long time)
    {
        *(long*)((int)log + 480) = time;
    }
    internal unsafe static std.bap* wyc(std.bap* iterator)
    {
        // Constructs the aux iterator base in place and returns the same pointer.
        IteratorBaseAuxConstruct((std._Iterator_base_aux*)iterator);
        return iterator;
    }
}
