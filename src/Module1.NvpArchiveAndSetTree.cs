/*
 * Unsafe helpers over raw native layouts, with every field reached by a fixed byte offset from a
 * base pointer and every pointer taken as 4 bytes wide. The archive save and load helpers read a
 * name pointer at offset 0 and a value pointer at offset 4 of a pair, then bracket the value
 * transfer between two calls that both get that name. The list and tree helpers tear nodes down in
 * two stages: a destroy step with flag 0 runs the node's cleanup, and a separate call frees the
 * memory. Checked iterator helpers test container attachment and the end sentinel before moving,
 * and report misuse through _invalid_parameter_noinfo. The rest are small swaps, bit reversals,
 * shared-count copies and releases, and fixed-result accessors.
 */
using System;

internal partial class Module1
{
    internal static unsafe boost.archive.xml_iarchive* oah(boost.archive.detail.gb* a, boost.serialization.gf* t)
    {
        // Runs the load of the pair through obw, then returns the archive object that okx derives
        // from a, so the caller can chain further loads.
        obw((boost.archive.go*)okx(a), t, 0);
        boost.archive.xml_iarchive* result = okx(a);
        return result;
    }
    internal static unsafe void oak(galsaren.Config._Image_** _Left, galsaren.Config._Image_** _Right)
    {
        // Comparing the slot addresses skips the exchange when both arguments point at the same
        // slot. In that case the swap would leave the value unchanged anyway.
        if ((nint)_Left != (nint)_Right)
        {
            galsaren.Config._Image_* _Tmp = *_Left;
            *_Left = *_Right;
            *_Right = _Tmp;
        }
    }
    internal static unsafe void oam(ushort** _Left, ushort** _Right)
    {
        if ((nint)_Left != (nint)_Right)
        {
            ushort* _Tmp = *_Left;
            *_Left = *_Right;
            *_Right = _Tmp;
        }
    }
    internal static unsafe std.fv* oan(std.fv* a, std.fg* b)
    {
        return a;
    }
    internal static unsafe void oap(std.fn._Node** _Ptr, std.fn._Node** _Val)
    {
        std.fn._Node** _Result;
        void* __unnamed001 = (void*)_Ptr;
        // The placement form of @new returns the slot address unchanged and ignores the size, so
        // _Result equals _Ptr. The null test only skips the store when _Ptr itself is null.
        _Result = (std.fn._Node**)@new(4u, __unnamed001);
        if (_Result != null)
        {
            *_Result = *_Val;
        }
    }
    internal static unsafe void oaq(std.fn._Node** _Ptr)
    {
    }
    internal static unsafe std.fu* oar(std.fu* a, std.fg* b)
    {
        return a;
    }
    internal static unsafe void oat(std.fn._Node* _Ptr)
    {
        // Flag 0 runs only the node's cleanup. The node memory is left for the caller to release.
        oav(_Ptr, 0u);
    }
    internal static unsafe std.dr* oau(std.dr* a, std.fg* b)
    {
        return a;
    }
    internal static unsafe void* oav(std.fn._Node* a, uint b)
    {
        oaw(a);
        // Bit 0 of b decides whether the memory is freed after cleanup. For example, b = 1
        // destroys and deletes, while b = 0 (as used by oat) only destroys.
        if ((b & 1u) != 0u)
        {
            delete((void*)a);
        }
        void* result = (void*)a;
        return result;
    }
    internal static unsafe void oaw(std.fn._Node* a)
    {
        // The node's payload starts 8 bytes in, after the two link words, and its shared count is
        // released there.
        ReleaseZ((boost.ConfigHolder*)((nint)a + 8));
    }
    internal static unsafe void obb(boost.eu* a, ushort* x)
    {
        oca(x);
    }
    internal static uint obc(uint x)
    {
        uint result = ocb(x);
        return result;
    }
    internal static uint obd(uint x)
    {
        uint result = x;
        return result;
    }
    internal static unsafe void obf(boost.detail.gi* a)
    {
        // Frees the buffer whose pointer is stored at offset 12, passing along the object at
        // offset 16.
        obb((boost.eu*)((nint)a + 16), *(ushort**)((nint)a + 12));
    }
    internal static unsafe void obi(boost.detail.gi* a)
    {
        DestroyCountedBase((boost.detail.sp_counted_base*)a);
    }
    internal static unsafe std.gj* obk(std.gj* a, sbyte** _Val1, std.al** _Val2)
    {
        *(int*)a = *(int*)_Val1;
        *(int*)((nint)a + 4) = *(int*)_Val2;
        return a;
    }
    internal static unsafe std.gk* obl(std.gk* a, sbyte** _Val1, std.al** _Val2)
    {
        *(int*)a = *(int*)_Val1;
        *(int*)((nint)a + 4) = *(int*)_Val2;
        return a;
    }
    internal static unsafe std.gl* obm(std.gl* a, sbyte** _Val1, int** _Val2)
    {
        *(int*)a = *(int*)_Val1;
        *(int*)((nint)a + 4) = *(int*)_Val2;
        return a;
    }
    internal static unsafe std.gm* obn(std.gm* a, sbyte** _Val1, int** _Val2)
    {
        *(int*)a = *(int*)_Val1;
        *(int*)((nint)a + 4) = *(int*)_Val2;
        return a;
    }
    internal static unsafe void obp(boost.archive.gn* a, boost.serialization.fz* t, int __unnamed001)
    {
        // The value write is bracketed by xqc and xqb, and both get the same name pointer from
        // offset 0 of the pair. Swapping or dropping one of them would leave the two calls
        // unmatched.
        xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((nint)a + 8)), ocd(t));
        // The value pointer is read from offset 4 of the pair. The archive base used by oln sits 8
        // bytes into a.
        ocv((boost.archive.detail.gs*)a, oce(t), 0);
        xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((nint)a + 8)), ocd(t));
    }
    internal static unsafe void obq(boost.archive.go* a, boost.serialization.fz* t, int __unnamed001)
    {
        ocw((boost.archive.gt*)a, t, 0);
    }
    internal static unsafe uint obr(boost.gc* a)
    {
        // Returns uint.MaxValue (4294967295) whatever a holds.
        uint result = uint.MaxValue;
        return result;
    }
    internal static unsafe void obu(boost.archive.gn* a, boost.serialization.gd* t, int __unnamed001)
    {
        // Same bracketed save as obp, this time for a pair of type boost.serialization.gd, with
        // the name at offset 0 and the value at offset 4.
        xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((nint)a + 8)), ocf(t));
        ocv((boost.archive.detail.gs*)a, ocg(t), 0);
        xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((nint)a + 8)), ocf(t));
    }
    internal static unsafe void obv(boost.archive.gn* a, boost.serialization.ge* t, int __unnamed001)
    {
        xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((nint)a + 8)), och(t));
        // The value here is an int pointer, so the int writer ocx is used instead of ocv.
        ocx((boost.archive.detail.gs*)a, oci(t), 0);
        xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((nint)a + 8)), och(t));
    }
    internal static unsafe void obw(boost.archive.go* a, boost.serialization.gf* t, int __unnamed001)
    {
        // The load side delegates to ocy, which brackets the int read between xqa and xpz.
        ocy((boost.archive.gt*)a, t, 0);
    }
    internal static unsafe std.bidirectional_iterator_tag* oby(std.bidirectional_iterator_tag* a, std.ev.ew* b)
    {
        std.bidirectional_iterator_tag* result = a;
        return result;
    }
    internal static unsafe void oca(ushort* x)
    {
        FreeMemory((void*)x);
    }
    internal static uint ocb(uint x)
    {
        uint i;
        uint result_1 = 0u;
        // Reverses all 32 bits. The bit at position i moves to position 31 - i as x is shifted
        // right on each pass. For example, x = 1 gives 0x80000000 and x = 6 gives 0x60000000;
        // after 32 passes x is fully consumed.
        for (i = 0u; i < 32u; ++i)
        {
            if ((x & 1u) != 0u)
            {
                result_1 |= 1u << (31 - (int)i);
            }
            x >>= 1;
        }
        uint result_2 = result_1;
        return result_2;
    }
    internal static unsafe sbyte* ocd(boost.serialization.fz* a)
    {
        // The name pointer of the pair is read from offset 0. The value pointer is read from
        // offset 4 by oce, odd and their counterparts.
        sbyte* result_1 = *(sbyte**)a;
        return result_1;
    }
    internal static unsafe std.al* oce(boost.serialization.fz* a)
    {
        std.al* result_1 = *(std.al**)((nint)a + 4);
        return result_1;
    }
    internal static unsafe sbyte* ocf(boost.serialization.gd* a)
    {
        sbyte* result_1 = *(sbyte**)a;
        return result_1;
    }
    internal static unsafe std.al* ocg(boost.serialization.gd* a)
    {
        std.al* result_1 = *(std.al**)((nint)a + 4);
        return result_1;
    }
    internal static unsafe sbyte* och(boost.serialization.ge* a)
    {
        sbyte* result_1 = *(sbyte**)a;
        return result_1;
    }
    internal static unsafe int* oci(boost.serialization.ge* a)
    {
        int* result_1 = *(int**)((nint)a + 4);
        return result_1;
    }
    internal static unsafe boost.y* ocj(std.ev.ew* a)
    {
        // Dereferencing needs an iterator attached to a container.
        if (!IteratorHasContainer((std._Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        // The node pointer lives at offset 4 of the iterator, and the container keeps its sentinel
        // head at offset 20. Equal values mean the iterator is at end, which cannot be
        // dereferenced.
        if (*(int*)((nint)a + 4) == *(int*)((nint)nvl((std._Iterator_base_aux*)a) + 20))
        {
            _invalid_parameter_noinfo();
        }
        boost.y* result = ImageNodeValue((std.fn._Node*)*(int*)((nint)a + 4));
        return result;
    }
    internal static unsafe std.ev.ew* ock(std.ev.ew* a)
    {
        if (!IteratorHasContainer((std._Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        // An increment is reported when the iterator is at end, because the sentinel has no
        // successor to step to.
        if (*(int*)((nint)a + 4) == *(int*)((nint)nvl((std._Iterator_base_aux*)a) + 20))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)a + 4) = *(int*)ImageNodeNext((std.fn._Node*)*(int*)((nint)a + 4));
        std.ev.ew* result = a;
        return result;
    }
    internal static unsafe std.ev.ew* ocl(std.ev.ew* a)
    {
        if (!IteratorHasContainer((std._Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)a + 4) = *(int*)ImageNodePrev((std.fn._Node*)*(int*)((nint)a + 4));
        if (*(int*)((nint)a + 4) == *(int*)((nint)nvl((std._Iterator_base_aux*)a) + 20))
        {
            _invalid_parameter_noinfo();
        }
        std.ev.ew* result = a;
        return result;
    }
    internal static unsafe bool ocm(std.ev.ew* a, std.ev.ew* _Right)
    {
        // Inequality is the negation of ocr, so it runs the same attachment and same-container
        // checks.
        bool result = !ocr(a, _Right) ? true : false;
        return result;
    }
    internal static byte ocn(uint rem, byte x)
    {
        // The cast keeps only the low 8 bits of the XOR. For example, rem = 0x1234 and x = 0x10
        // give 0x1224, which truncates to 0x24.
        byte result = (byte)(x ^ rem);
        return result;
    }
    internal static uint oco(uint rem)
    {
        // Drops the low byte. For example, 0x1234 becomes 0x12.
        uint result = rem >> 8;
        return result;
    }
    internal static byte ocp(byte x)
    {
        byte result = odc(x);
        return result;
    }
    internal static unsafe bool ocr(std.ev.ew* a, std.ev.ew* _Right)
    {
        // Comparing iterators is reported as misuse unless the left one is attached and both
        // belong to the same container.
        if (!IteratorHasContainer((std._Iterator_base_aux*)a) || !IteratorSameContainer((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        // Equality compares only the node pointers stored at offset 4 of each iterator.
        bool result = *(int*)((nint)a + 4) == *(int*)((nint)_Right + 4) ? true : false;
        return result;
    }
    internal static unsafe boost.detail.sp_any_pointer* oct(boost.detail.sp_any_pointer* a, boost.y* b)
    {
        return a;
    }
    internal static unsafe boost.detail.sp_any_pointer* ocu(boost.detail.sp_any_pointer* a, galsaren.lgr5300.USB1616LGRConfig* b)
    {
        return a;
    }
    internal static unsafe void ocv(boost.archive.detail.gs* a, std.al* t, int __unnamed001)
    {
        // The archive for the string write is found through oln on the base 8 bytes into a.
        odr(oln((boost.archive.detail.ga*)((nint)a + 8)), t);
    }
    internal static unsafe void ocw(boost.archive.gt* a, boost.serialization.fz* t, int __unnamed001)
    {
        // The load path mirrors obp: xqa and xpz enclose the read of the value at offset 4 and
        // both receive the same name, and okx locates the input archive 8 bytes into a.
        xqa((boost.archive.gt*)okx((boost.archive.detail.gb*)((nint)a + 8)), ocd(t));
        ods((boost.archive.detail.gx*)a, odd(t), 0);
        xpz((boost.archive.gt*)okx((boost.archive.detail.gb*)((nint)a + 8)), ocd(t));
    }
    internal static unsafe void ocx(boost.archive.detail.gs* a, int* t, int __unnamed001)
    {
        odt(oln((boost.archive.detail.ga*)((nint)a + 8)), t);
    }
    internal static unsafe void ocy(boost.archive.gt* a, boost.serialization.gf* t, int __unnamed001)
    {
        // Same bracketed load for an int value, with the name from ode and the target from odf.
        xqa((boost.archive.gt*)okx((boost.archive.detail.gb*)((nint)a + 8)), ode(t));
        odu((boost.archive.detail.gx*)a, odf(t), 0);
        xpz((boost.archive.gt*)okx((boost.archive.detail.gb*)((nint)a + 8)), ode(t));
    }
    internal static unsafe boost.detail.sp_any_pointer* oda(boost.detail.sp_any_pointer* a, boost.ey* b)
    {
        return a;
    }
    internal static unsafe boost.detail.sp_any_pointer* odb(boost.detail.sp_any_pointer* a, galsaren.Config._Image_* b)
    {
        return a;
    }
    internal static byte odc(byte x)
    {
        uint i;
        byte result_1 = 0;
        // Byte version of ocb: bit i moves to bit 7 - i. For example, 0x01 becomes 0x80 and 0x03
        // becomes 0xC0.
        for (i = 0u; i < 8u; ++i)
        {
            if ((x & 1) != 0)
            {
                result_1 |= (byte)(1 << (7 - (int)i));
            }
            x = (byte)((uint)x >> 1);
        }
        byte result_2 = result_1;
        return result_2;
    }
    internal static unsafe std.al* odd(boost.serialization.fz* a)
    {
        std.al* result = *(std.al**)((nint)a + 4);
        return result;
    }
    internal static unsafe sbyte* ode(boost.serialization.gf* a)
    {
        sbyte* result = *(sbyte**)a;
        return result;
    }
    internal static unsafe int* odf(boost.serialization.gf* a)
    {
        int* result = *(int**)((nint)a + 4);
        return result;
    }
    internal static unsafe void odh(boost.detail.gv* a)
    {
        // The owned object's pointer is stored at offset 12 of the counted holder.
        DisposeOwnedObject(*(void**)((nint)a + 12));
    }
    internal static unsafe void* odi(boost.detail.gv* a, type_info* b)
    {
        // Returns null for every type_info, so no type-based lookup succeeds through this holder.
        // odl behaves the same way.
        void* result = null;
        return result;
    }
    internal static unsafe void odk(boost.detail.gw* a)
    {
        // Hands the pointer held at offset 12 to odv, which destroys and frees it when it is
        // non-null.
        odv(*(galsaren.Config._Image_**)((nint)a + 12));
    }
    internal static unsafe void* odl(boost.detail.gw* a, type_info* b)
    {
        void* result = null;
        return result;
    }
    internal static unsafe void odo(boost.detail.gv* a)
    {
        DestroyCountedBase((boost.detail.sp_counted_base*)a);
    }
    internal static unsafe void odp(boost.detail.gw* a)
    {
        DestroyCountedBase((boost.detail.sp_counted_base*)a);
    }
    internal static unsafe void odr(boost.archive.xml_oarchive* ar, std.al* t)
    {
        ody(ar, t);
    }
    internal static unsafe void ods(boost.archive.detail.gx* a, std.al* t, int __unnamed001)
    {
        oec(okx((boost.archive.detail.gb*)((nint)a + 8)), t);
    }
    internal static unsafe void odt(boost.archive.xml_oarchive* ar, int* t)
    {
        odz(ar, t);
    }
    internal static unsafe void odu(boost.archive.detail.gx* a, int* t, int __unnamed001)
    {
        oed(okx((boost.archive.detail.gb*)((nint)a + 8)), t);
    }
    internal static unsafe void odv(galsaren.Config._Image_* x)
    {
        galsaren.Config._Image_* tmp = x;
        // A null pointer is skipped, so an empty holder disposes of nothing.
        if (tmp != null)
        {
            // Flag 1 asks odw to run the cleanup and then delete the memory.
            odw(tmp, 1u);
        }
    }
    internal static unsafe void* odw(galsaren.Config._Image_* a, uint b)
    {
        odx(a);
        if ((b & 1u) != 0u)
        {
            delete((void*)a);
        }
        void* result = (void*)a;
        return result;
    }
    internal static unsafe void odx(galsaren.Config._Image_* a)
    {
        // The member released here starts at offset 4. ohn then releases that member's shared
        // count at offset 8 of the object.
        ohn((boost.ff*)((nint)a + 4));
    }
    internal static unsafe void ody(boost.archive.xml_oarchive* ar, std.al* t)
    {
        oea(ar, t);
    }
    internal static unsafe void odz(boost.archive.xml_oarchive* ar, int* t)
    {
        oeb(ar, t);
    }
    internal static unsafe void oea(boost.archive.xml_oarchive* ar, std.al* t)
    {
        oee(ar, t);
    }
    internal static unsafe void oeb(boost.archive.xml_oarchive* ar, int* t)
    {
        oef(ar, t);
    }
    internal static unsafe void oec(boost.archive.xml_iarchive* ar, std.al* t)
    {
        oeg(ar, t);
    }
    internal static unsafe void oed(boost.archive.xml_iarchive* ar, int* t)
    {
        oeh(ar, t);
    }
    internal static unsafe void oee(boost.archive.xml_oarchive* ar, std.al* t)
    {
        // On save, xpy is called on the archive before the value is written in both the string and
        // int paths.
        xpy((boost.archive.gn*)ar);
        xpx((boost.archive.hc*)ar, t);
    }
    internal static unsafe void oef(boost.archive.xml_oarchive* ar, int* t)
    {
        xpy((boost.archive.gn*)ar);
        // The int path goes through oek, which writes through the sub-object 16 bytes into the
        // archive.
        oek((boost.archive.hc*)ar, t);
    }
    internal static unsafe void oeg(boost.archive.xml_iarchive* ar, std.al* t)
    {
        oei(ar, t);
    }
    internal static unsafe void oeh(boost.archive.xml_iarchive* ar, int* t)
    {
        oej(ar, t);
    }
    internal static unsafe void oei(boost.archive.xml_iarchive* ar, std.al* t)
    {
        oel(ar, t);
    }
    internal static unsafe void oej(boost.archive.xml_iarchive* ar, int* t)
    {
        oem(ar, t);
    }
    internal static unsafe void oek(boost.archive.hc* a, int* t)
    {
        oen((boost.archive.hd*)((nint)a + 16), t);
    }
    internal static unsafe void oel(boost.archive.xml_iarchive* ar, std.al* t)
    {
        // The string load ends at xpw on the archive itself. The int load goes through oeo to the
        // sub-object at offset 12.
        xpw((boost.archive.go*)ar, t);
    }
    internal static unsafe void oem(boost.archive.xml_iarchive* ar, int* t)
    {
        oeo((boost.archive.go*)ar, t);
    }
    internal static unsafe void oeo(boost.archive.go* a, int* t)
    {
        oeq((boost.archive.hg*)((nint)a + 12), t);
    }
    internal static unsafe uint oet(galsaren.Config* a)
    {
        // The int read from the result of onj on the member at offset 288 is reinterpreted as
        // unsigned, so -1 becomes 4294967295.
        uint result = (uint)(*(int*)onj((boost.ey*)((nint)a + 288)));
        return result;
    }
    internal static unsafe boost.ff* nyc(boost.ff* a, boost.ff* b)
    {
        *(int*)a = *(int*)b;
        // Copies the raw pointer word and then lets SharedCountCopy handle the count at offset 4.
        SharedCountCopy((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)b + 4));
        return a;
    }
    internal static unsafe bool oev(galsaren.Config* a, galsaren.eDeviceType devType)
    {
        // Returns false for every devType.
        bool result = false;
        return result;
    }
    internal static unsafe int oew(galsaren.LocationItem* a)
    {
        // Returns 1 regardless of the item. ogo, ogp and ogq likewise return 0, false and false.
        int result = 1;
        return result;
    }
    internal static unsafe std.al* oez(galsaren.LocationItem* a)
    {
        // oez and ofa both return the address of the same field at offset 260, not a copy.
        std.al* result = (std.al*)((nint)a + 260);
        return result;
    }
    internal static unsafe std.al* ofa(galsaren.LocationItem* a)
    {
        std.al* result = (std.al*)((nint)a + 260);
        return result;
    }
    internal static unsafe void ofb(galsaren.LocationItem* a, std.al* dir)
    {
    }
    internal static unsafe void ofc(galsaren.LocationItem* a, std.al* name)
    {
    }
    internal static unsafe boost.q* ofd(boost.q* a)
    {
        *(int*)a = 0;
        ClearSharedCount((boost.detail.shared_count*)((nint)a + 4));
        return a;
    }
    internal static unsafe boost.q* ofd(boost.q* a, boost.q* b)
    {
        *(int*)a = *(int*)b;
        // The copy form copies the pointer word and copies the count through SharedCountCopy.
        SharedCountCopy((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)b + 4));
        return a;
    }
    internal static unsafe std.dr* off(std.dr* a, std.ho* b)
    {
        return a;
    }
    internal static unsafe std.hv* ofh(std.hv* a, std.ho* b)
    {
        return a;
    }
    internal static unsafe std.hx* ofj(std.hx* a, std.ho* b)
    {
        return a;
    }
    internal static unsafe std.ho* ofl(std.ho* a, std.ho* b)
    {
        return a;
    }
    internal static unsafe std.ho* ofl(std.ho* a)
    {
        return a;
    }
    internal static unsafe std.hw._Node* ofo(std.hv* a, uint _Count)
    {
        // The allocator argument is ignored. The count goes to ofn with a null hint.
        std.hw._Node* result = ofn(_Count, 0);
        return result;
    }
    internal static unsafe void ofp(std.hw._Node** _Ptr, std.hw._Node** _Val)
    {
        std.hw._Node** _Result;
        void* __unnamed001 = (void*)_Ptr;
        _Result = (std.hw._Node**)@new(4u, __unnamed001);
        if (_Result != null)
        {
            *_Result = *_Val;
        }
    }
    internal static unsafe void ofq(std.hx* a, std.hw._Node** _Ptr, std.hw._Node** _Val)
    {
        ofp(_Ptr, _Val);
    }
    internal static unsafe void ofu(std.hw* a)
    {
        oft((std.hu*)a);
    }
    internal static unsafe void ofv(std.hy* a)
    {
        ofu((std.hw*)a);
    }
    internal static unsafe void ofw(std.hz* a)
    {
        ofv((std.hy*)a);
    }
    internal static unsafe void ofx(std.hw._Node* a)
    {
        ogm((boost.q*)((nint)a + 8));
    }
    internal static unsafe void* ofy(std.hw._Node* a, uint b)
    {
        ofx(a);
        if ((b & 1u) != 0u)
        {
            delete((void*)a);
        }
        void* result = (void*)a;
        return result;
    }
    internal static unsafe void ofz(std.hw._Node* _Ptr)
    {
        ofy(_Ptr, 0u);
    }
    internal static unsafe void oga(std.hv* a, std.hw._Node* _Ptr)
    {
        ofz(_Ptr);
    }
    internal static unsafe void ogb(std.z* a)
    {
        // The first real node is the successor of the sentinel head at offset 20. It is read
        // before the head's links are reset, so the old chain can still be walked.
        std.hw._Node* node = *ogc(*(std.hw._Node**)((nint)a + 20));
        *ogc(*(std.hw._Node**)((nint)a + 20)) = *(std.hw._Node**)((nint)a + 20);
        *ogf(*(std.hw._Node**)((nint)a + 20)) = *(std.hw._Node**)((nint)a + 20);
        *(int*)((nint)a + 24) = 0;
        // For example, with H→A→B→H, node starts at A. A is freed with next = B, then B is freed
        // with next = H, and the loop stops at H.
        while (node != *(std.hw._Node**)((nint)a + 20))
        {
            // The successor has to be read before the node is destroyed and freed, because its
            // link lives inside the freed memory.
            std.hw._Node* next = *ogc(node);
            oga((std.hv*)((nint)a + 8), node);
            ogg((std.hv*)((nint)a + 8), node, 1u);
            node = next;
        }
    }
    internal static unsafe std.hw._Node** ogc(std.hw._Node* _Pnode)
    {
        // The successor link is the first word of a node, so the node's address doubles as the
        // address of that link.
        std.hw._Node** result = (std.hw._Node**)_Pnode;
        return result;
    }
    internal static unsafe void ogd(std.hw._Node** _Ptr)
    {
    }
    internal static unsafe void oge(std.hx* a, std.hw._Node** _Ptr)
    {
        ogd(_Ptr);
    }
    internal static unsafe std.hw._Node** ogf(std.hw._Node* _Pnode)
    {
        // The predecessor link is the second word, 4 bytes in.
        std.hw._Node** result = (std.hw._Node**)((nint)_Pnode + 4);
        return result;
    }
    internal static unsafe void ogg(std.hv* a, std.hw._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal static unsafe void ogh(std.z* a)
    {
        // Clears the elements first, then lets oge run on the head's two link slots (ogd does
        // nothing with them) and frees the head itself.
        ogb(a);
        oge((std.hx*)((nint)a + 12), ogc(*(std.hw._Node**)((nint)a + 20)));
        oge((std.hx*)((nint)a + 12), ogf(*(std.hw._Node**)((nint)a + 20)));
        ogg((std.hv*)((nint)a + 8), *(std.hw._Node**)((nint)a + 20), 1u);
        *(int*)((nint)a + 20) = 0;
    }
    internal static unsafe void ogk(galsaren.LocationItem* a, boost.q* kid)
    {
        // Only releases the shared count of kid at offset 4. Nothing is added to the item. ogn
        // does the same.
        ogm(kid);
    }
    internal static unsafe void ogl(galsaren.LocationItem* a, std.z* kids)
    {
    }
    internal static unsafe void ogm(boost.q* a)
    {
        SharedCountDestructor((boost.detail.shared_count*)((nint)a + 4));
    }
    internal static unsafe void ogn(galsaren.LocationItem* a, boost.q* kid)
    {
        ogm(kid);
    }
    internal static unsafe int ogo(galsaren.LocationItem* a)
    {
        int result = 0;
        return result;
    }
    internal static unsafe bool ogp(galsaren.LocationItem* a)
    {
        bool result = false;
        return result;
    }
    internal static unsafe void ogp(galsaren.LocationItem* a, bool expanded)
    {
    }
    internal static unsafe bool ogq(galsaren.LocationItem* a)
    {
        bool result = false;
        return result;
    }
    internal static unsafe void ogq(galsaren.LocationItem* a, bool isnode)
    {
    }
    internal static unsafe void ogr(boost.archive.archive_exception* a)
    {
    }
    internal static unsafe void ogs(boost.archive.archive_exception* a)
    {
        // The no-op ogr and the cleanup xpj both act on the part starting 12 bytes into the
        // exception object.
        ogr((boost.archive.archive_exception*)((nint)a + 12));
        xpj((std.exception*)((nint)a + 12));
    }
    internal static unsafe void ogx(galsaren.Config** _Left, galsaren.Config** _Right)
    {
        if ((nint)_Left != (nint)_Right)
        {
            galsaren.Config* _Tmp = *_Left;
            *_Left = *_Right;
            *_Right = _Tmp;
        }
    }
    internal static unsafe void ogy(boost.y* a, boost.y* other)
    {
        // The raw pointer words and the shared counts are swapped separately. Both steps are
        // needed to keep each pointer paired with its own count.
        ogx((galsaren.Config**)a, (galsaren.Config**)other);
        SwapSharedCounts((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)other + 4));
    }
    internal static unsafe boost.filesystem.file_status* oha(boost.filesystem.file_status* a, boost.filesystem.fb* ph)
    {
        // Fills a with the status for the given path and returns a.
        ReadFileStatus((boost.filesystem3.file_status*)a, (boost.filesystem3.FilePath*)ph);
        boost.filesystem.file_status* result = a;
        return result;
    }
    internal static unsafe std._Aux_cont* ohc(std._Aux_cont* a, std._Container_base_aux* _Pcont)
    {
        *(std._Container_base_aux**)a = _Pcont;
        return a;
    }
    internal static unsafe std._Aux_cont* ohe(std.dr* a, uint _Count)
    {
        // Takes its size from _Count alone. The first argument is not used.
        std._Aux_cont* result = AllocateAuxContainers(_Count, null);
        return result;
    }
    internal static unsafe void* @new(uint __unnamed000, void* _Where)
    {
        // Placement form: the object is built in storage the caller already owns, so no allocation
        // happens here.
        void* result = _Where;
        return result;
    }
    internal static unsafe std._Container_base_aux* ohf(std._Container_base_aux* a)
    {
        return a;
    }
    internal static unsafe boost.detail.weak_count* ohj(boost.detail.weak_count* a)
    {
        *(int*)a = 0;
        return a;
    }
    internal static unsafe void ohn(boost.ff* a)
    {
        SharedCountDestructor((boost.detail.shared_count*)((nint)a + 4));
    }
    internal static unsafe void ohp(galsaren.LocationItem* a, std.al* name)
    {
        xpm((std.al*)((nint)a + 188), name);
    }
    internal static unsafe boost.archive.detail.shared_ptr_helper* ohr(boost.archive.detail.shared_ptr_helper* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }
    internal static unsafe void oht(std.jf* a)
    {
        ohs((std.je*)a);
    }
    internal static unsafe void ohu(std.jg* a)
    {
        oht((std.jf*)a);
    }
    internal static unsafe void ohv(std.jh* a)
    {
        ohu((std.jg*)a);
    }
    internal static unsafe void ohw(std.ji* a)
    {
        ohv((std.jh*)a);
    }
    internal static unsafe void ohx(std.aw* a, std.jg._Node* _Rootnode)
    {
        std.jg._Node* tmp = _Rootnode;
        // A nonzero byte at offset 25 marks a nil node, so the loop stops when it reaches one.
        while (*oir(tmp) == 0)
        {
            _Rootnode = tmp;
            // Recursion runs down the ojg side, while the loop walks the ojc side. This way each
            // node is freed only after its whole ojg subtree.
            ohx(a, *ojg(tmp));
            // The ojc child is saved before the node is destroyed and freed.
            std.jg._Node* right = *ojc(tmp);
            oio((std.jl*)((nint)a + 12), _Rootnode);
            // Destroy with flag 0 (oio) followed by an explicit free (ojh) keeps the payload
            // cleanup separate from releasing the memory.
            ojh((std.jl*)((nint)a + 12), _Rootnode, 1u);
            tmp = right;
        }
    }
    internal static unsafe void ohy(std.aw* a)
    {
        // Erasing starts at the root, which is the parent link of the head node stored at offset
        // 24.
        ohx(a, *oig(a));
        *oig(a) = *(std.jg._Node**)((nint)a + 24);
        *(int*)((nint)a + 28) = 0;
        *(int*)oja(a) = *(int*)((nint)a + 24);
        *oic(a) = *(std.jg._Node**)((nint)a + 24);
    }
    internal static unsafe bool ohz(std.aw.const_iterator* a, std.aw.const_iterator* _Right)
    {
        if (!IteratorHasContainer((std._Iterator_base_aux*)a) || !IteratorSameContainer((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        // Like ocr, the result depends only on the node pointers at offset 4, after the same
        // attachment and same-container checks.
        bool result = *(int*)((nint)a + 4) == *(int*)((nint)_Right + 4) ? true : false;
        return result;
    }
    internal static unsafe bool oia(std.aw.const_iterator* a, std.aw.const_iterator* _Right)
    {
        bool result = !ohz(a, _Right) ? true : false;
        return result;
    }
    internal static unsafe std.jg._Node* oib(std.aw.const_iterator* a)
    {
        std.jg._Node* result = *(std.jg._Node**)((nint)a + 4);
        return result;
    }
    internal static unsafe std.jg._Node** oic(std.aw* a)
    {
        std.jg._Node** result = ojg(*(std.jg._Node**)((nint)a + 24));
        return result;
    }
    internal static unsafe std.jg._Node* oid(std.jg._Node* _Pnode)
    {
        // Follows ojg links until the next one is nil. The result is the extreme node on that side
        // of the subtree starting at _Pnode.
        while (*oir(*ojg(_Pnode)) == 0)
        {
            _Pnode = *ojg(_Pnode);
        }
        std.jg._Node* result = _Pnode;
        return result;
    }
    internal static unsafe void oie(sbyte* _Left, sbyte* _Right)
    {
        if ((nint)_Left != (nint)_Right)
        {
            sbyte _Tmp = *_Left;
            *_Left = *_Right;
            *_Right = _Tmp;
        }
    }
    internal static unsafe void oif(std.aw* a, std.jg._Node* _Wherenode)
    {
        // Rotation around _Wherenode: its ojg child takes its place, and the child's ojc subtree
        // becomes _Wherenode's new ojg subtree.
        std.jg._Node* node = *ojg(_Wherenode);
        *ojg(_Wherenode) = *ojc(node);
        // The moved subtree gets a new parent only when it is a real node, because nil nodes are
        // shared and their parent link is not updated.
        if (*oir(*ojc(node)) == 0)
        {
            *ojd(*ojc(node)) = _Wherenode;
        }
        *ojd(node) = *ojd(_Wherenode);
        // If _Wherenode was the root, the head's parent link is redirected. Otherwise the matching
        // child slot of the old parent is redirected.
        if (_Wherenode == *oig(a))
        {
            *oig(a) = node;
        }
        else if (_Wherenode == *ojc(*ojd(_Wherenode)))
        {
            *ojc(*ojd(_Wherenode)) = node;
        }
        else
        {
            *ojg(*ojd(_Wherenode)) = node;
        }
        *ojc(node) = _Wherenode;
        *ojd(_Wherenode) = node;
    }
    internal static unsafe std.jg._Node** oig(std.aw* a)
    {
        std.jg._Node** result = ojd(*(std.jg._Node**)((nint)a + 24));
        return result;
    }
    internal static unsafe void oih(std.aw* a, std.jg._Node* _Wherenode)
    {
        // Mirror rotation of oif: the ojc child is lifted, and its ojg subtree moves under
        // _Wherenode.
        std.jg._Node* node = *ojc(_Wherenode);
        *ojc(_Wherenode) = *ojg(node);
        if (*oir(*ojg(node)) == 0)
        {
            *ojd(*ojg(node)) = _Wherenode;
        }
        *ojd(node) = *ojd(_Wherenode);
        if (_Wherenode == *oig(a))
        {
            *oig(a) = node;
        }
        else if (_Wherenode == *ojg(*ojd(_Wherenode)))
        {
            *ojg(*ojd(_Wherenode)) = node;
        }
        else
        {
            *ojc(*ojd(_Wherenode)) = node;
        }
        *ojg(node) = _Wherenode;
        *ojd(_Wherenode) = node;
    }
    internal static unsafe sbyte* oii(std.jg._Node* _Pnode)
    {
        // Returns the address of the byte at offset 24 of the node, just before the nil flag byte
        // at offset 25.
        sbyte* result = (sbyte*)((nint)_Pnode + 24);
        return result;
    }
    internal static unsafe void oij(boost.jj* a)
    {
        SharedCountDestructor((boost.detail.shared_count*)((nint)a + 4));
    }
    internal static unsafe void oik(std.jk* a)
    {
        oij((boost.jj*)((nint)a + 4));
    }
    internal static unsafe void oil(std.jg._Node* a)
    {
        // The node payload starts at offset 12, and its shared count lies 4 bytes further into the
        // payload's sub-object.
        oik((std.jk*)((nint)a + 12));
    }
    internal static unsafe void* oim(std.jg._Node* a, uint b)
    {
        oil(a);
        if ((b & 1u) != 0u)
        {
            delete((void*)a);
        }
        void* result = (void*)a;
        return result;
    }
    internal static unsafe void oin(std.jg._Node* _Ptr)
    {
        oim(_Ptr, 0u);
    }
    internal static unsafe void oio(std.jl* a, std.jg._Node* _Ptr)
    {
        oin(_Ptr);
    }
    internal static unsafe std.jg._Node* oiq(std.jg._Node* _Pnode)
    {
        // Follows ojc links until the next one is nil, the counterpart of oid on the other side.
        while (*oir(*ojc(_Pnode)) == 0)
        {
            _Pnode = *ojc(_Pnode);
        }
        std.jg._Node* result = _Pnode;
        return result;
    }
    internal static unsafe sbyte* oir(std.jg._Node* _Pnode)
    {
        sbyte* result = (sbyte*)((nint)_Pnode + 25);
        return result;
    }
}
