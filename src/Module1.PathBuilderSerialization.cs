/*
 * Provides the low-level steps that write and read PathBuilder objects, PathBuilder pointers and
 * bool values through XML output and input archives, and it manages small structs that hold an
 * object pointer in their first word and a shared count at offset 4. Name/value structs keep a
 * name pointer at offset 0 and a value pointer at offset 4, and every pointer is stored as a
 * 32-bit int, so each second field sits 4 bytes in. Each named save or load calls one archive
 * routine with the name, then serializes the value, then calls a second routine with the same
 * name. Pointer loads compare the serializer the archive actually used with the expected one and
 * convert the pointer when they differ. Several parameterless methods fill static fields from
 * serializer singleton getters.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal partial class Module1
{
	/// <summary>
	/// Returns raw storage from qne. No constructor is run here, so the caller must construct the
	/// Location before using it.
	/// </summary>
	internal static unsafe galsaren.Location* qmz()
	{
		// The caller receives the block and owns it.
		return qne();
	}

	/// <summary>
	/// Puts p into the first word of a, which makes a the single owner of that Location. Later, qnb
	/// frees it, qnc reads it, and qnd takes it back.
	/// </summary>
	internal static unsafe boost.archive.detail.wc* qna(boost.archive.detail.wc* a, galsaren.Location* p)
	{
		*(int*)(void*)a = (int)p;
		return a;
	}

	/// <summary>
	/// Frees the held Location through pwj only when the slot is non-zero. After qnd has zeroed the
	/// slot, this call does nothing, so an object that was handed out is not freed a second time.
	/// </summary>
	internal static unsafe void qnb(boost.archive.detail.wc* a)
	{
		if (*(int*)(void*)a != 0)
			pwj((galsaren.Location*)*(int*)(void*)a);
	}

	/// <summary>
	/// Reads the held pointer and leaves ownership with a. A following qnb still frees the object.
	/// </summary>
	internal static unsafe galsaren.Location* qnc(boost.archive.detail.wc* a)
	{
		galsaren.Location* result = (galsaren.Location*)*(int*)(void*)a;
		return result;
	}

	/// <summary>
	/// Gives up ownership. It reads the pointer and then zeroes the slot before returning it. A
	/// later qnb therefore skips the free, and the caller now owns the Location.
	/// </summary>
	internal static unsafe galsaren.Location* qnd(boost.archive.detail.wc* a)
	{
		galsaren.Location* result;
		galsaren.Location* ptr = (galsaren.Location*)*(int*)(void*)a;
		*(int*)(void*)a = 0;
		result = ptr;
		return result;
	}

	internal static unsafe galsaren.Location* qne()
	{
		galsaren.Location* result = (galsaren.Location*)@new(112u);
		return result;
	}

	/// <summary>
	/// Moves 8 bytes into a to reach the sub-object that oln takes. It then saves the PathBuilder
	/// pointer that t points to.
	/// </summary>
	internal static unsafe void qnf(boost.archive.detail.gs* a, [Out] galsaren.PathBuilder** t, int __unnamed001)
	{
		qni(oln((boost.archive.detail.ga*)((ulong)(long)(nint)a + 8uL)), t);
	}

	/// <summary>
	/// Dereferences t once, so that qnq receives the PathBuilder pointer itself and not its slot.
	/// </summary>
	internal static unsafe void qni(boost.archive.xml_oarchive* ar, galsaren.PathBuilder** t)
	{
		qnq(ar, (galsaren.PathBuilder*)*(int*)(void*)t);
	}

	/// <summary>
	/// Ignores the archive and the version and passes only the Location to qog.
	/// </summary>
	internal static unsafe void qnj(boost.archive.xml_iarchive* ar, galsaren.Location* t, uint __unnamed002)
	{
		qog(t);
	}

	/// <summary>
	/// Fills the name/value struct through qnp and returns a, so the call can be used inline.
	/// </summary>
	internal static unsafe boost.serialization.wd* qnk(boost.serialization.wd* a, sbyte* name, galsaren.PathBuilder** t)
	{
		qnp(a, name, t);
		boost.serialization.wd* result = a;
		return result;
	}

	/// <summary>
	/// Runs the load for pair t on the archive that okx returns, then returns that same archive so
	/// that calls can be chained.
	/// </summary>
	internal static unsafe boost.archive.xml_iarchive* qnl(boost.archive.detail.gb* a, [In] boost.serialization.wd* t)
	{
		qoh((boost.archive.go*)okx(a), t, 0);
		boost.archive.xml_iarchive* result = okx(a);
		return result;
	}

	/// <summary>
	/// Saves one PathBuilder pointer. qom is called before the null test, so the pointer serializer
	/// is obtained on both paths.
	/// </summary>
	internal static unsafe void qnq(boost.archive.xml_oarchive* ar, galsaren.PathBuilder* t)
	{
		qom(ar, t);
		// A non-null pointer is written through qon. A null pointer takes the branch that calls
		// xrs on the basic_oarchive view from qij and then calls qik.
		if (((long)(nint)t != 0L))
		{
			qon(ar, t);
			return;
		}
		else
		{
			boost.archive.detail.basic_oarchive* bao = qij(ar);
			xrs(bao);
			qik(ar);
		}
	}

	internal static unsafe void qns(boost.serialization.wi* a, void* param1)
	{
	}

	/// <summary>
	/// qrd uses this type info from qnx as the target type when it converts a loaded pointer.
	/// </summary>
	internal static unsafe boost.serialization.wi* qnt()
	{
		boost.serialization.wi* result = qnx();
		return result;
	}

	/// <summary>
	/// Default-initializes a: the pointer word becomes 0 and the count at offset 4 is cleared. For
	/// example, a at 0x1000 gets 0 at 0x1000 and an empty count at 0x1004.
	/// </summary>
	internal static unsafe boost.ua* qnu([Out] boost.ua* a)
	{
		*(int*)(void*)a = 0;
		ClearSharedCount((boost.detail.shared_count*)((ulong)(long)(nint)a + 4uL));
		return a;
	}

	/// <summary>
	/// Swaps both words with other. The pointers are exchanged through qot and the counts through
	/// SwapSharedCounts, so both sides keep the same total of references.
	/// </summary>
	internal static unsafe void qnv(boost.ua* a, [In] [Out] boost.ua* other)
	{
		qot((galsaren.PathBuilder**)(void*)a, (galsaren.PathBuilder**)(void*)other);
		SwapSharedCounts((boost.detail.shared_count*)((ulong)(long)(nint)a + 4uL), (boost.detail.shared_count*)((ulong)(long)(nint)other + 4uL));
	}

	/// <summary>
	/// Copies the two pointer values into a: the name into word 0 and the PathBuilder** into offset
	/// 4. The pointed-to data is not copied.
	/// </summary>
	internal static unsafe std.wk* qnw(std.wk* a, sbyte** _Val1, galsaren.PathBuilder*** _Val2)
	{
		*(int*)(void*)a = *(int*)(void*)_Val1;
		*(int*)(void*)((ulong)(long)(nint)a + 4uL) = *(int*)(void*)_Val2;
		return a;
	}

	internal static unsafe void qoc(boost.serialization.wi* a)
	{
	}

	/// <summary>
	/// Runs the noncopyable setup on a. qof is its matching teardown.
	/// </summary>
	internal static unsafe boost.serialization.wj* qoe(boost.serialization.wj* a)
	{
		InitNoncopyable((singleton_module*)(void*)a);
		return a;
	}

	internal static unsafe void qof(boost.serialization.wj* a)
	{
		DisposeNoncopyable((singleton_module*)(void*)a);
	}

	/// <summary>
	/// Forwards the named load unchanged to qpr.
	/// </summary>
	internal static unsafe void qoh(boost.archive.go* a, [In] boost.serialization.wd* t, int __unnamed001)
	{
		qpr((boost.archive.gt*)(void*)a, t, 0);
	}

	/// <summary>
	/// Caches the qnx singleton in ebz.
	/// </summary>
	internal static unsafe void qoi()
	{
		ebz = qnx();
	}

	/// <summary>
	/// Makes a point at p while it shares r's count through SharedCountCopy. As a result, a can
	/// point at a different address than r and still keep r's object counted.
	/// </summary>
	internal static unsafe boost.jj* qok([Out] boost.jj* a, boost.ua* r, void* p)
	{
		*(int*)(void*)a = (int)p;
		SharedCountCopy((boost.detail.shared_count*)((ulong)(long)(nint)a + 4uL), (boost.detail.shared_count*)((ulong)(long)(nint)r + 4uL));
		return a;
	}

	/// <summary>
	/// Does the same as qok in the other direction: a takes p as its pointer and copies the count
	/// from r.
	/// </summary>
	internal static unsafe boost.ua* qol(boost.ua* a, boost.jj* r, galsaren.PathBuilder* p)
	{
		*(int*)(void*)a = (int)p;
		SharedCountCopy((boost.detail.shared_count*)((ulong)(long)(nint)a + 4uL), (boost.detail.shared_count*)((ulong)(long)(nint)r + 4uL));
		return a;
	}

	/// <summary>
	/// param1 is used only to choose the type. The result always comes from qou.
	/// </summary>
	internal static unsafe boost.archive.detail.basic_pointer_oserializer* qom(boost.archive.xml_oarchive* ar, [In] galsaren.PathBuilder* param1)
	{
		boost.archive.detail.basic_pointer_oserializer* result = qou(ar);
		return result;
	}

	internal static unsafe void qon(boost.archive.xml_oarchive* ar, galsaren.PathBuilder* t)
	{
		qov(ar, t);
	}

	/// <summary>
	/// Each of qoo through qos ignores its argument and returns null.
	/// </summary>
	internal static unsafe boost.wm* qoo(sbyte* a)
	{
		boost.wm* result = null;
		return result;
	}

	internal static unsafe boost.wm* qop(sbyte* a)
	{
		boost.wm* result = null;
		return result;
	}

	internal static unsafe boost.wm* qoq(sbyte* a)
	{
		boost.wm* result = null;
		return result;
	}

	internal static unsafe boost.wm* qor(sbyte* a)
	{
		boost.wm* result = null;
		return result;
	}

	internal static unsafe boost.wm* qos(sbyte* a)
	{
		boost.wm* result = null;
		return result;
	}

	/// <summary>
	/// Swaps two PathBuilder pointers in place. For example, with *_Left=A and *_Right=B, the
	/// result is *_Left=B and *_Right=A.
	/// </summary>
	internal static unsafe void qot([In] [Out] galsaren.PathBuilder** _Left, galsaren.PathBuilder** _Right)
	{
		// When both arguments are the same slot, nothing is written.
		if ((long)(nint)_Left != (long)(nint)_Right)
		{
			galsaren.PathBuilder* _Tmp = (galsaren.PathBuilder*)*(int*)(void*)_Left;
			*(int*)(void*)_Left = (int)(*(int*)(void*)_Right);
			*(int*)(void*)_Right = (int)_Tmp;
		}
	}

	/// <summary>
	/// ar+8 reaches the sub-object that qpt takes.
	/// </summary>
	internal static unsafe boost.archive.detail.basic_pointer_oserializer* qou(boost.archive.xml_oarchive* ar)
	{
		boost.archive.detail.basic_pointer_oserializer* result = qpt((boost.archive.detail.ga*)((ulong)(long)(nint)ar + 8uL), 0);
		return result;
	}

	/// <summary>
	/// Gets the pointer serializer from qow and passes the archive, the object and that serializer
	/// to xrq.
	/// </summary>
	internal static unsafe void qov(boost.archive.xml_oarchive* ar, galsaren.PathBuilder* t)
	{
		boost.archive.detail.basic_pointer_oserializer* bpos = (boost.archive.detail.basic_pointer_oserializer*)(qow());
		xrq((boost.archive.detail.basic_oarchive*)(void*)ar, (void*)t, bpos);
	}

	internal static unsafe boost.archive.detail.wo* qow()
	{
		boost.archive.detail.wo* result = qoy();
		return result;
	}

	/// <summary>
	/// Ignores a. The result is the qoz singleton cast to basic_oserializer, which is the same
	/// object that qrm passes to xtb.
	/// </summary>
	internal static unsafe boost.archive.detail.basic_oserializer* qox(boost.archive.detail.wo* a)
	{
		boost.archive.detail.basic_oserializer* result = (boost.archive.detail.basic_oserializer*)(qoz());
		return result;
	}

	internal static unsafe boost.archive.detail.wq* qoz()
	{
		boost.archive.detail.wq* result = qpj();
		return result;
	}

	/// <summary>
	/// qpa, qpc and qpd return the fixed values true, 0 and false for any argument. qpb is the only
	/// one of these that inspects a.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool qpa(boost.archive.detail.wq* a)
	{
		bool result = true;
		return result;
	}

	/// <summary>
	/// Converts IsOSerializerTracking through an int, so any true result becomes true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool qpb(boost.archive.detail.wq* a, uint __unnamed001)
	{
		int _Tmp0;
		if (!IsOSerializerTracking((boost.archive.detail.basic_oserializer*)a))
			_Tmp0 = 0;
		else
			_Tmp0 = 1;
		bool result = _Tmp0 != 0;
		return result;
	}

	internal static unsafe uint qpc(boost.archive.detail.wq* a)
	{
		uint result = 0u;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool qpd(boost.archive.detail.wq* a)
	{
		bool result = false;
		return result;
	}

	internal static unsafe void qpi(boost.archive.detail.wo* a)
	{
	}

	internal static unsafe void qpo(boost.archive.detail.wq* a)
	{
	}

	/// <summary>
	/// Loads one named PathBuilder pointer. xqa gets the name, qqd reads the value, and xpz gets
	/// the same name. The value is read only between those two calls. Both name calls reach the
	/// archive at a+8 through okx.
	/// </summary>
	internal static unsafe void qpr(boost.archive.gt* a, [In] boost.serialization.wd* t, int __unnamed001)
	{
		xqa((boost.archive.gt*)(void*)okx((boost.archive.detail.gb*)((ulong)(long)(nint)a + 8uL)), qqa(t));
		qqd((boost.archive.detail.gx*)(void*)a, qqb(t), 0);
		xpz((boost.archive.gt*)(void*)okx((boost.archive.detail.gb*)((ulong)(long)(nint)a + 8uL)), qqa(t));
	}

	/// <summary>
	/// Caches the qoy singleton in ebm. qpy does the same for qpj in ebj.
	/// </summary>
	internal static unsafe void qpu()
	{
		ebm = qoy();
	}

	internal static unsafe void qpy()
	{
		ebj = qpj();
	}

	/// <summary>
	/// Reads the name pointer at offset 0 of the pair. qqb reads the value slot at offset 4.
	/// </summary>
	internal static unsafe sbyte* qqa(boost.serialization.wd* a)
	{
		sbyte* result = (sbyte*)*(int*)(void*)a;
		return result;
	}

	internal static unsafe galsaren.PathBuilder** qqb(boost.serialization.wd* a)
	{
		galsaren.PathBuilder** result = (galsaren.PathBuilder**)*(int*)(void*)((ulong)(long)(nint)a + 4uL);
		return result;
	}

	internal static unsafe boost.archive.detail.wq* qqc()
	{
		boost.archive.detail.wq* result = qpj();
		return result;
	}

	/// <summary>
	/// Reaches the archive at a+8 through okx and loads the pointer into *t through qqs.
	/// </summary>
	internal static unsafe void qqd(boost.archive.detail.gx* a, [Out] galsaren.PathBuilder** t, int __unnamed001)
	{
		qqs(okx((boost.archive.detail.gb*)((ulong)(long)(nint)a + 8uL)), t);
	}

	/// <summary>
	/// qqf and qqg ignore their second argument and return a unchanged.
	/// </summary>
	internal static unsafe boost.detail.sp_any_pointer* qqf([Out] boost.detail.sp_any_pointer* a, [In] boost.ua* param1)
	{
		boost.detail.sp_any_pointer* result = a;
		return result;
	}

	internal static unsafe boost.detail.sp_any_pointer* qqg([Out] boost.detail.sp_any_pointer* a, [In] galsaren.PathBuilder* param1)
	{
		boost.detail.sp_any_pointer* result = a;
		return result;
	}

	internal static unsafe boost.serialization.wt* qqi(boost.serialization.wt* a, sbyte* name, [Out] galsaren.PathBuilder* t)
	{
		qql(a, name, t);
		boost.serialization.wt* result = a;
		return result;
	}

	internal static unsafe boost.archive.xml_oarchive* qqj(boost.archive.detail.ga* a, boost.serialization.wt* t)
	{
		qqv((boost.archive.gn*)(void*)oln(a), t, 0);
		boost.archive.xml_oarchive* result = oln(a);
		return result;
	}

	/// <summary>
	/// The PathBuilder pointer is read from offset 12 of a and then destroyed through qqt.
	/// </summary>
	internal static unsafe void qqn(boost.detail.wu* a)
	{
		qqt((galsaren.PathBuilder*)*(int*)(void*)((ulong)(long)(nint)a + 12uL));
	}

	/// <summary>
	/// Returns null for any type_info.
	/// </summary>
	internal static unsafe void* qqo(boost.detail.wu* a, type_info* b)
	{
		void* result = null;
		return result;
	}

	/// <summary>
	/// Runs DestroyCountedBase on p through its counted-base view.
	/// </summary>
	internal static unsafe void qqq(boost.detail.wu* p)
	{
		DestroyCountedBase((boost.detail.sp_counted_base*)(void*)p);
	}

	/// <summary>
	/// Works like qnw, except that the second word holds a PathBuilder* instead of a PathBuilder**.
	/// </summary>
	internal static unsafe std.wv* qqr(std.wv* a, sbyte** _Val1, galsaren.PathBuilder** _Val2)
	{
		*(int*)(void*)a = *(int*)(void*)_Val1;
		*(int*)(void*)((ulong)(long)(nint)a + 4uL) = *(int*)(void*)_Val2;
		return a;
	}

	internal static unsafe void qqs(boost.archive.xml_iarchive* ar, galsaren.PathBuilder** t)
	{
		qqz(ar, t);
	}

	/// <summary>
	/// Destroys and frees x through qqw with flag 1. A null x is skipped.
	/// </summary>
	internal static unsafe void qqt(galsaren.PathBuilder* x)
	{
		galsaren.PathBuilder* tmp_ = x;
		void* _Tmp1;
		if ((long)(nint)tmp_ != 0L)
			_Tmp1 = qqw(tmp_, 1u);
		else
			_Tmp1 = null;
	}

	internal static unsafe void qqu(boost.archive.xml_oarchive* p0, galsaren.PathBuilder* p1, uint file_version)
	{
	}

	/// <summary>
	/// The save counterpart of qpr. xqc gets the name, qra writes the object, and xqb gets the same
	/// name, all on the archive at a+8.
	/// </summary>
	internal static unsafe void qqv(boost.archive.gn* a, [In] boost.serialization.wt* t, int __unnamed001)
	{
		xqc((boost.archive.gn*)(void*)oln((boost.archive.detail.ga*)((ulong)(long)(nint)a + 8uL)), qqx(t));
		qra((boost.archive.detail.gs*)(void*)a, qqy(t), 0);
		xqb((boost.archive.gn*)(void*)oln((boost.archive.detail.ga*)((ulong)(long)(nint)a + 8uL)), qqx(t));
	}

	/// <summary>
	/// Forwards to qrb, which in turn calls qrg with the object first and the archive second.
	/// </summary>
	internal static unsafe void qkf(boost.archive.xml_oarchive* ar, [In] galsaren.PathBuilder* t, uint file_version)
	{
		qrb(ar, t, file_version);
	}

	/// <summary>
	/// Always runs uqt on p. The memory is released with delete only when bit 0 of f is set. For
	/// example, f=1 runs uqt and then frees the memory, and f=0 runs only uqt. p is returned in
	/// both cases.
	/// </summary>
	internal static unsafe void* qqw(galsaren.PathBuilder* p, uint f)
	{
		uqt(p);
		if (((f & 1u) != 0u))
			delete((void*)p);
		void* result = (void*)p;
		return result;
	}

	internal static unsafe sbyte* qqx(boost.serialization.wt* a)
	{
		sbyte* result = (sbyte*)*(int*)(void*)a;
		return result;
	}

	internal static unsafe galsaren.PathBuilder* qqy(boost.serialization.wt* a)
	{
		galsaren.PathBuilder* result = (galsaren.PathBuilder*)*(int*)(void*)((ulong)(long)(nint)a + 4uL);
		return result;
	}

	/// <summary>
	/// Loads a PathBuilder pointer. The expected serializer from qrc goes to xro, which writes the
	/// loaded pointer into *t and returns the serializer it used.
	/// </summary>
	internal static unsafe void qqz(boost.archive.xml_iarchive* ar, galsaren.PathBuilder** t)
	{
		boost.archive.detail.basic_pointer_iserializer* bpis;
		boost.archive.detail.basic_pointer_iserializer* _Tmp0 = qrc(ar, (galsaren.PathBuilder*)*(int*)(void*)t);
		bpis = xro((boost.archive.detail.basic_iarchive*)(void*)ar, (void**)t, _Tmp0);
		boost.serialization.extended_type_info* eti;
		galsaren.PathBuilder* this_ptr;
		// When the returned serializer differs from the expected one, the type info is read from
		// the first word at offset 4 of it. qrd then converts *t from that type to the qnt type
		// and stores the converted pointer back. When they match, *t stays as xro left it.
		if ((long)(nint)bpis != (long)(nint)_Tmp0)
		{
			eti = quk((boost.archive.detail.basic_serializer*)(void*)((ulong)(long)(nint)bpis + 4uL));
			this_ptr = (galsaren.PathBuilder*)*(int*)(void*)t;
			*(int*)(void*)t = (int)qrd(eti, (void*)this_ptr, this_ptr);
		}
	}

	/// <summary>
	/// Reaches the archive at a+8 and writes the object body through the chain qrf, qri, qrm.
	/// </summary>
	internal static unsafe void qra(boost.archive.detail.gs* a, [Out] galsaren.PathBuilder* t, int __unnamed001)
	{
		qrf(oln((boost.archive.detail.ga*)((ulong)(long)(nint)a + 8uL)), t);
	}

	internal static unsafe void qrb(boost.archive.xml_oarchive* ar, galsaren.PathBuilder* t, uint file_version)
	{
		qrg(t, ar, file_version);
	}

	/// <summary>
	/// param1 is used only to choose the type. The result always comes from qre.
	/// </summary>
	internal static unsafe boost.archive.detail.basic_pointer_iserializer* qrc(boost.archive.xml_iarchive* ar, galsaren.PathBuilder* param1)
	{
		boost.archive.detail.basic_pointer_iserializer* result = qre(ar);
		return result;
	}

	/// <summary>
	/// param2 is ignored. The conversion works on t through quj, from eti to the qnt type.
	/// </summary>
	internal static unsafe galsaren.PathBuilder* qrd(boost.serialization.extended_type_info* eti, void* t, [Out] galsaren.PathBuilder* param2)
	{
		galsaren.PathBuilder* result = (galsaren.PathBuilder*)(quj(eti, (boost.serialization.extended_type_info*)(qnt()), t));
		return result;
	}

	internal static unsafe boost.archive.detail.basic_pointer_iserializer* qre(boost.archive.xml_iarchive* ar)
	{
		boost.archive.detail.basic_pointer_iserializer* result = qrh((boost.archive.detail.gb*)((ulong)(long)(nint)ar + 8uL), 0);
		return result;
	}

	internal static unsafe void qrf(boost.archive.xml_oarchive* ar, galsaren.PathBuilder* t)
	{
		qri(ar, t);
	}

	internal static unsafe void qri(boost.archive.xml_oarchive* ar, galsaren.PathBuilder* t)
	{
		qrm(ar, t);
	}

	internal static unsafe boost.archive.detail.xa* qrj()
	{
		boost.archive.detail.xa* result = qrl();
		return result;
	}

	/// <summary>
	/// Ignores a and returns the qrn singleton cast to basic_iserializer. qtv passes this same
	/// object to xst.
	/// </summary>
	internal static unsafe boost.archive.detail.basic_iserializer* qrk(boost.archive.detail.xa* a)
	{
		boost.archive.detail.basic_iserializer* result = (boost.archive.detail.basic_iserializer*)(qrn());
		return result;
	}

	/// <summary>
	/// Writes the object body through xtb with the qoz serializer.
	/// </summary>
	internal static unsafe void qrm(boost.archive.xml_oarchive* ar, galsaren.PathBuilder* t)
	{
		xtb((boost.archive.detail.basic_oarchive*)(void*)ar, (void*)t, (boost.archive.detail.basic_oserializer*)(qoz()));
	}

	internal static unsafe boost.archive.detail.xc* qrn()
	{
		boost.archive.detail.xc* result = qry();
		return result;
	}

	/// <summary>
	/// Treats address as a PathBuilder and destroys and frees it through qso. A null address is
	/// skipped.
	/// </summary>
	internal static unsafe void qro(boost.archive.detail.xc* a, void* address)
	{
		qso((galsaren.PathBuilder*)(void*)address);
	}

	/// <summary>
	/// These are the input-side counterparts of qpa through qpd: qrp returns true, qrr returns 0
	/// and qrs returns false for any argument, and qrq follows IsISerializerTracking.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool qrp(boost.archive.detail.xc* a)
	{
		bool result = true;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool qrq(boost.archive.detail.xc* a, uint __unnamed001)
	{
		int _Tmp0;
		if (!IsISerializerTracking((boost.archive.detail.basic_iserializer*)a))
			_Tmp0 = 0;
		else
			_Tmp0 = 1;
		bool result = _Tmp0 != 0;
		return result;
	}

	internal static unsafe uint qrr(boost.archive.detail.xc* a)
	{
		uint result = 0u;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool qrs(boost.archive.detail.xc* a)
	{
		bool result = false;
		return result;
	}

	internal static unsafe void qrx(boost.archive.detail.xa* a)
	{
	}

	internal static unsafe void qsd(boost.archive.detail.xc* a)
	{
	}

	/// <summary>
	/// Builds a name/value pair for a bool through qsp and returns a.
	/// </summary>
	internal static unsafe boost.serialization.xf* qsg(boost.serialization.xf* a, sbyte* name, bool* t)
	{
		qsp(a, name, t);
		boost.serialization.xf* result = a;
		return result;
	}

	/// <summary>
	/// Moves 8 bytes into the archive that oln returns, then writes the bool pair through qsy.
	/// </summary>
	internal static unsafe boost.archive.xml_oarchive* qsh(boost.archive.detail.ga* a, boost.serialization.xf* t)
	{
		boost.archive.xml_oarchive* result = qsy((boost.archive.detail.ga*)((ulong)(long)(nint)oln(a) + 8uL), t);
		return result;
	}

	/// <summary>
	/// Caches the qrl singleton in eas. qsm caches the qry singleton in eap.
	/// </summary>
	internal static unsafe void qsi()
	{
		eas = qrl();
	}

	internal static unsafe void qsm()
	{
		eap = qry();
	}

	/// <summary>
	/// Behaves the same as qqt: a non-null t is destroyed and freed through qqw with flag 1.
	/// </summary>
	internal static unsafe void qso(galsaren.PathBuilder* t)
	{
		galsaren.PathBuilder* tmp_ = t;
		void* _Tmp1;
		if ((long)(nint)tmp_ != 0L)
			_Tmp1 = qqw(tmp_, 1u);
		else
			_Tmp1 = null;
	}

	internal static unsafe boost.archive.detail.xc* qsq()
	{
		boost.archive.detail.xc* result = qry();
		return result;
	}

	/// <summary>
	/// Returns an unconstructed PathBuilder block from qsx. qtd can construct it in place.
	/// </summary>
	internal static unsafe galsaren.PathBuilder* qsr()
	{
		galsaren.PathBuilder* result = qsx();
		return result;
	}

	/// <summary>
	/// Works like qna through qnd but for PathBuilder: qss stores the pointer, qst frees it through
	/// qso only when it is non-zero, qsu reads it, and qsv zeroes the slot and hands the pointer
	/// out.
	/// </summary>
	internal static unsafe boost.archive.detail.xh* qss([Out] boost.archive.detail.xh* a, galsaren.PathBuilder* p)
	{
		*(int*)(void*)a = (int)p;
		return a;
	}

	internal static unsafe void qst(boost.archive.detail.xh* a)
	{
		if (*(int*)(void*)a != 0)
			qso((galsaren.PathBuilder*)*(int*)(void*)a);
	}

	internal static unsafe galsaren.PathBuilder* qsu(boost.archive.detail.xh* a)
	{
		galsaren.PathBuilder* result = (galsaren.PathBuilder*)*(int*)(void*)a;
		return result;
	}

	internal static unsafe galsaren.PathBuilder* qsv(boost.archive.detail.xh* a)
	{
		galsaren.PathBuilder* result;
		galsaren.PathBuilder* ptr = (galsaren.PathBuilder*)*(int*)(void*)a;
		*(int*)(void*)a = 0;
		result = ptr;
		return result;
	}

	internal static unsafe std.xi* qsw([Out] std.xi* _0, sbyte** _Val1, bool** _Val2)
	{
		*(int*)(void*)_0 = *(int*)(void*)_Val1;
		*(int*)(void*)((ulong)(long)(nint)_0 + 4uL) = *(int*)(void*)_Val2;
		return _0;
	}

	internal static unsafe galsaren.PathBuilder* qsx()
	{
		galsaren.PathBuilder* result = (galsaren.PathBuilder*)@new(88u);
		return result;
	}

	internal static unsafe boost.archive.xml_oarchive* qsy(boost.archive.detail.ga* a, [In] boost.serialization.xf* t)
	{
		qtc((boost.archive.gn*)(void*)oln(a), t, 0);
		boost.archive.xml_oarchive* result = oln(a);
		return result;
	}

	internal static unsafe boost.archive.xml_iarchive* qta(boost.archive.detail.gb* a, [In] boost.serialization.wt* t)
	{
		qte((boost.archive.go*)(void*)okx(a), t, 0);
		boost.archive.xml_iarchive* result = okx(a);
		return result;
	}

	/// <summary>
	/// Saves a named bool by calling xqc, then qth, then xqb, with the same name pointer at both
	/// ends.
	/// </summary>
	internal static unsafe void qtc(boost.archive.gn* a, [In] boost.serialization.xf* t, int __unnamed001)
	{
		xqc((boost.archive.gn*)(void*)oln((boost.archive.detail.ga*)((ulong)(long)(nint)a + 8uL)), qtf(t));
		qth((boost.archive.detail.gs*)(void*)a, qtg(t), 0);
		xqb((boost.archive.gn*)(void*)oln((boost.archive.detail.ga*)((ulong)(long)(nint)a + 8uL)), qtf(t));
	}

	/// <summary>
	/// Constructs a PathBuilder in place at p1. The archive and the version are ignored.
	/// </summary>
	internal static unsafe void qtd(boost.archive.xml_iarchive* p0, galsaren.PathBuilder* p1, uint __unnamed002)
	{
		ConstructPathBuilder(p1);
	}

	internal static unsafe void qte(boost.archive.go* a, [In] boost.serialization.wt* t, int __unnamed001)
	{
		qtj((boost.archive.gt*)(void*)a, t, 0);
	}

	/// <summary>
	/// Passes the object before the archive when it forwards through qtk to qto.
	/// </summary>
	internal static unsafe void qmc(boost.archive.xml_iarchive* p0, galsaren.PathBuilder* p1, uint file_version)
	{
		qtk(p0, p1, file_version);
	}

	internal static unsafe sbyte* qtf(boost.serialization.xf* a)
	{
		sbyte* result = (sbyte*)*(int*)(void*)a;
		return result;
	}

	internal static unsafe bool* qtg(boost.serialization.xf* a)
	{
		bool* result = (bool*)*(int*)(void*)((ulong)(long)(nint)a + 4uL);
		return result;
	}

	internal static unsafe void qth(boost.archive.detail.gs* a, [Out] bool* t, int __unnamed001)
	{
		qtm(oln((boost.archive.detail.ga*)((ulong)(long)(nint)a + 8uL)), t);
	}

	/// <summary>
	/// Loads a named PathBuilder object, not a pointer, between the xqa and xpz calls.
	/// </summary>
	internal static unsafe void qtj(boost.archive.gt* a, [In] boost.serialization.wt* t, int __unnamed001)
	{
		xqa((boost.archive.gt*)(void*)okx((boost.archive.detail.gb*)((ulong)(long)(nint)a + 8uL)), qqx(t));
		qtn((boost.archive.detail.gx*)(void*)a, qtl(t), 0);
		xpz((boost.archive.gt*)(void*)okx((boost.archive.detail.gb*)((ulong)(long)(nint)a + 8uL)), qqx(t));
	}

	internal static unsafe void qtk(boost.archive.xml_iarchive* p0, galsaren.PathBuilder* p1, uint file_version)
	{
		qto(p1, p0, file_version);
	}

	internal static unsafe galsaren.PathBuilder* qtl(boost.serialization.wt* a)
	{
		galsaren.PathBuilder* result = (galsaren.PathBuilder*)*(int*)(void*)((ulong)(long)(nint)a + 4uL);
		return result;
	}

	internal static unsafe void qtm(boost.archive.xml_oarchive* p0, [Out] bool* p1)
	{
		qtp(p0, p1);
	}

	/// <summary>
	/// The load then runs through qtr, qtu and qtv, and finally calls xst with the qrn serializer.
	/// </summary>
	internal static unsafe void qtn(boost.archive.detail.gx* a, [Out] galsaren.PathBuilder* t, int __unnamed001)
	{
		qtr(okx((boost.archive.detail.gb*)((ulong)(long)(nint)a + 8uL)), t);
	}

	internal static unsafe void qtp(boost.archive.xml_oarchive* p0, bool* p1)
	{
		qtq(p0, p1);
	}

	internal static unsafe void qtq(boost.archive.xml_oarchive* p0, bool* p1)
	{
		qtt(p0, p1);
	}

	internal static unsafe void qtr(boost.archive.xml_iarchive* p0, galsaren.PathBuilder* p1)
	{
		qtu(p0, p1);
	}

	internal static unsafe boost.archive.xml_iarchive* qts(boost.archive.detail.gb* a, [In] boost.serialization.xf* t)
	{
		boost.archive.xml_iarchive* result = qtw((boost.archive.detail.gb*)((ulong)(long)(nint)okx(a) + 8uL), t);
		return result;
	}

	/// <summary>
	/// xpy is called on the archive before the value is written through qtx.
	/// </summary>
	internal static unsafe void qtt(boost.archive.xml_oarchive* oa, [In] bool* t)
	{
		xpy((boost.archive.gn*)(void*)oa);
		qtx((boost.archive.hc*)(void*)oa, t);
	}

	internal static unsafe void qtu(boost.archive.xml_iarchive* ar, galsaren.PathBuilder* t)
	{
		qtv(ar, t);
	}

	internal static unsafe void qtv(boost.archive.xml_iarchive* ar, galsaren.PathBuilder* t)
	{
		void* t_ = (void*)(t);
		xst((boost.archive.detail.basic_iarchive*)(void*)ar, t_, (boost.archive.detail.basic_iserializer*)(qrn()));
	}

	internal static unsafe boost.archive.xml_iarchive* qtw(boost.archive.detail.gb* a, [In] boost.serialization.xf* t)
	{
		qtz((boost.archive.go*)(void*)okx(a), t, 0);
		boost.archive.xml_iarchive* result = okx(a);
		return result;
	}

	/// <summary>
	/// Reads the bool as a byte and passes it on as a true bool, using the sub-object at offset 16.
	/// For example, a byte of 2 is passed as true.
	/// </summary>
	internal static unsafe void qtx(boost.archive.hc* a, bool* t)
	{
		qty((boost.archive.hd*)((ulong)(long)(nint)a + 16uL), *(byte*)(void*)t != 0);
	}

	internal static unsafe void qtz(boost.archive.go* a, [In] boost.serialization.xf* t, int __unnamed001)
	{
		qua((boost.archive.gt*)(void*)a, t, 0);
	}

	/// <summary>
	/// Loads a named bool. The value is read by quc between the xqa and xpz calls that receive the
	/// same name.
	/// </summary>
	internal static unsafe void qua(boost.archive.gt* a, [In] boost.serialization.xf* t, int __unnamed001)
	{
		xqa((boost.archive.gt*)(void*)okx((boost.archive.detail.gb*)((ulong)(long)(nint)a + 8uL)), qtf(t));
		quc((boost.archive.detail.gx*)(void*)a, qub(t), 0);
		xpz((boost.archive.gt*)(void*)okx((boost.archive.detail.gb*)((ulong)(long)(nint)a + 8uL)), qtf(t));
	}

	internal static unsafe bool* qub(boost.serialization.xf* a)
	{
		bool* result = (bool*)*(int*)(void*)((ulong)(long)(nint)a + 4uL);
		return result;
	}

	internal static unsafe void quc(boost.archive.detail.gx* a, [Out] bool* t, int __unnamed001)
	{
		qud(okx((boost.archive.detail.gb*)((ulong)(long)(nint)a + 8uL)), t);
	}

	internal static unsafe void qud(boost.archive.xml_iarchive* ar, [Out] bool* t)
	{
		que(ar, t);
	}

	internal static unsafe void que(boost.archive.xml_iarchive* p0, bool* p1)
	{
		quf(p0, p1);
	}

	internal static unsafe void quf(boost.archive.xml_iarchive* p0, bool* p1)
	{
		qug(p0, p1);
	}

	internal static unsafe void qug(boost.archive.xml_iarchive* ar, [Out] bool* t)
	{
		quh((boost.archive.go*)(void*)ar, t);
	}

	/// <summary>
	/// The bool is read by qui, using the sub-object 12 bytes into the archive.
	/// </summary>
	internal static unsafe void quh(boost.archive.go* a, [Out] bool* t)
	{
		qui((boost.archive.hg*)((ulong)(long)(nint)a + 12uL), t);
	}

	/// <summary>
	/// Copy-initializes a from _0: the pointer word is copied and the count is shared through
	/// SharedCountCopy.
	/// </summary>
	[SpecialName]
	internal static unsafe boost.ua* qnu([Out] boost.ua* a, [In] boost.ua* _0)
	{
		*(int*)(void*)a = *(int*)(void*)_0;
		SharedCountCopy((boost.detail.shared_count*)((ulong)(long)(nint)a + 4uL), (boost.detail.shared_count*)((ulong)(long)(nint)_0 + 4uL));
		return a;
	}

	internal static unsafe void* quj(boost.serialization.extended_type_info* derived, [Out] boost.serialization.extended_type_info* @base, void* t)
	{
		void* result = xzk(derived, @base, t);
		return result;
	}

	/// <summary>
	/// Makes the weak count a refer to r's counted base. When both already refer to the same base,
	/// nothing changes. Otherwise ong is called on the new base if it is non-null, nvd is called on
	/// the old base if it is non-null, and the new base is stored.
	/// </summary>
	internal static unsafe boost.detail.weak_count* onh([Out] boost.detail.weak_count* a, boost.detail.shared_count* r)
	{
		boost.detail.sp_counted_base* tmp_ = (boost.detail.sp_counted_base*)*(int*)(void*)r;
		if (!((long)(nint)tmp_ == (long)(nint)(*(int*)(void*)a)))
		{
			if ((long)(nint)tmp_ != 0L)
				ong(tmp_);
			if (((long)(nint)(*(int*)(void*)a) != 0L))
				nvd(*(int*)(void*)a);
			*(int*)(void*)a = (int)tmp_;
		}
		boost.detail.weak_count* result = a;
		return result;
	}

	/// <summary>
	/// The first word of a basic_serializer holds its extended_type_info pointer.
	/// </summary>
	internal static unsafe boost.serialization.extended_type_info* quk(boost.archive.detail.basic_serializer* a)
	{
		boost.serialization.extended_type_info* result = (boost.serialization.extended_type_info*)*(int*)(void*)a;
		return result;
	}

	/// <summary>
	/// Returns qul of the counted base, or 0 when a holds none.
	/// </summary>
	internal static unsafe int qum(boost.detail.weak_count* a)
	{
		int _Tmp0;
		if (((long)(nint)(*(int*)(void*)a) != 0L))
			_Tmp0 = qul(*(int*)(void*)a);
		else
			_Tmp0 = 0;
		int result = _Tmp0;
		return result;
	}

	/// <summary>
	/// Only the count at offset 4 is torn down. The pointer word is left as it is.
	/// </summary>
	internal static unsafe void qun(boost.ua* p)
	{
		SharedCountDestructor((boost.detail.shared_count*)((ulong)(long)(nint)p + 4uL));
	}

	/// <summary>
	/// quo and quq both view a as its single uint word without copying it.
	/// </summary>
	internal static unsafe uint* quo(boost.serialization.collection_size_type* a)
	{
		uint* result = (uint*)(void*)a;
		return result;
	}

	internal static unsafe boost.serialization.collection_size_type* qup([Out] boost.serialization.collection_size_type* a)
	{
		boost.serialization.collection_size_type* result = a;
		return result;
	}

	internal static unsafe uint* quq(boost.serialization.collection_size_type* a)
	{
		uint* result = (uint*)(void*)a;
		return result;
	}

	/// <summary>
	/// Stores t_ as the size. For example, t_=5 leaves 5 in a's first word. qus does the same for a
	/// version.
	/// </summary>
	internal static unsafe boost.serialization.collection_size_type* qup([Out] boost.serialization.collection_size_type* a, uint t_)
	{
		*(int*)(void*)a = (int)t_;
		boost.serialization.collection_size_type* result = a;
		return result;
	}

	internal static unsafe uint* qur(boost.serialization.version_type* a)
	{
		uint* result = (uint*)(void*)a;
		return result;
	}

	internal static unsafe boost.serialization.version_type* qus([Out] boost.serialization.version_type* a, uint t_)
	{
		*(int*)(void*)a = (int)t_;
		boost.serialization.version_type* result = a;
		return result;
	}

	internal static unsafe void qut(boost.noncopyable_.noncopyable* param0)
	{
	}

	internal static unsafe boost.noncopyable_.noncopyable* quu([Out] boost.noncopyable_.noncopyable* a)
	{
		boost.noncopyable_.noncopyable* result = a;
		return result;
	}

	/// <summary>
	/// quv, quw and qux each tear down only the count at offset 4 of their argument.
	/// </summary>
	internal static unsafe void quv(boost.aac* p)
	{
		SharedCountDestructor((boost.detail.shared_count*)((ulong)(long)(nint)p + 4uL));
	}

	internal static unsafe void quw(boost.aad* p)
	{
		SharedCountDestructor((boost.detail.shared_count*)((ulong)(long)(nint)p + 4uL));
	}

	internal static unsafe void qux(boost.aae* p)
	{
		SharedCountDestructor((boost.detail.shared_count*)((ulong)(long)(nint)p + 4uL));
	}

	/// <summary>
	/// Default-initializes a in the same way as qnu: a zero pointer word and an empty count.
	/// </summary>
	internal static unsafe boost.aac* quy([Out] boost.aac* a)
	{
		*(int*)(void*)a = 0;
		ClearSharedCount((boost.detail.shared_count*)((ulong)(long)(nint)a + 4uL));
		return a;
	}

	/// <summary>
	/// Returns the pointer word typed as USB1616LGRConfig. The count is not changed.
	/// </summary>
	internal static unsafe galsaren.lgr5300.USB1616LGRConfig* qva(boost.aac* p)
	{
		galsaren.lgr5300.USB1616LGRConfig* result = (galsaren.lgr5300.USB1616LGRConfig*)*(int*)(void*)p;
		return result;
	}

	/// <summary>
	/// Returns true only when the pointer word is 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool qvb(boost.aac* p)
	{
		int _Tmp0;
		if (((long)(nint)(*(int*)(void*)p) == 0L))
			_Tmp0 = 1;
		else
			_Tmp0 = 0;
		bool result = _Tmp0 != 0;
		return result;
	}

	internal static unsafe boost.aad* qvc([Out] boost.aad* a)
	{
		*(int*)(void*)a = 0;
		ClearSharedCount((boost.detail.shared_count*)((ulong)(long)(nint)a + 4uL));
		return a;
	}

	internal static unsafe galsaren.Repository* qve(boost.aad* p)
	{
		galsaren.Repository* result = (galsaren.Repository*)*(int*)(void*)p;
		return result;
	}

	internal static unsafe galsaren.lgr5300.USB1616LGRDataLog* qvg(boost.aae* p)
	{
		galsaren.lgr5300.USB1616LGRDataLog* result = (galsaren.lgr5300.USB1616LGRDataLog*)*(int*)(void*)p;
		return result;
	}

	/// <summary>
	/// Copy-initializes a from param1 by copying the pointer word and sharing the count.
	/// </summary>
	[SpecialName]
	internal static unsafe boost.aac* quy([Out] boost.aac* a, [In] boost.aac* param1)
	{
		*(int*)(void*)a = (int)(*(int*)(void*)param1);
		SharedCountCopy((boost.detail.shared_count*)((ulong)(long)(nint)a + 4uL), (boost.detail.shared_count*)((ulong)(long)(nint)param1 + 4uL));
		boost.aac* result = a;
		return result;
	}

	[SpecialName]
	internal static unsafe boost.aad* qvc([Out] boost.aad* a, [In] boost.aad* param1)
	{
		*(int*)(void*)a = (int)(*(int*)(void*)param1);
		SharedCountCopy((boost.detail.shared_count*)((ulong)(long)(nint)a + 4uL), (boost.detail.shared_count*)((ulong)(long)(nint)param1 + 4uL));
		boost.aad* result = a;
		return result;
	}

	/// <summary>
	/// Swaps the pointers through qvn and the counts through SwapSharedCounts. qvj does the same
	/// for the Repository type.
	/// </summary>
	internal static unsafe void qvh(boost.aac* a, [In] [Out] boost.aac* other)
	{
		qvn((galsaren.lgr5300.USB1616LGRConfig**)(void*)a, (galsaren.lgr5300.USB1616LGRConfig**)(void*)other);
		SwapSharedCounts((boost.detail.shared_count*)((ulong)(long)(nint)a + 4uL), (boost.detail.shared_count*)((ulong)(long)(nint)other + 4uL));
	}

	internal static unsafe void qvi(boost.aad*** param0)
	{
	}

	internal static unsafe void qvj(boost.aad* a, [In] [Out] boost.aad* other)
	{
		qvo((galsaren.Repository**)(void*)a, (galsaren.Repository**)(void*)other);
		SwapSharedCounts((boost.detail.shared_count*)((ulong)(long)(nint)a + 4uL), (boost.detail.shared_count*)((ulong)(long)(nint)other + 4uL));
	}

	/// <summary>
	/// Copies r's pointer and shares its count into a. param2 is ignored.
	/// </summary>
	internal static unsafe boost.y* obo([Out] boost.y* a, boost.aac* r, boost.detail.sp_empty param2)
	{
		*(int*)(void*)a = (int)(*(int*)(void*)r);
		SharedCountCopy((boost.detail.shared_count*)((ulong)(long)(nint)a + 4uL), (boost.detail.shared_count*)((ulong)(long)(nint)r + 4uL));
		boost.y* result = a;
		return result;
	}

	/// <summary>
	/// qvn and qvo swap two pointer slots in place and do nothing when both arguments are the same
	/// slot.
	/// </summary>
	internal static unsafe void qvn(galsaren.lgr5300.USB1616LGRConfig** _Left, galsaren.lgr5300.USB1616LGRConfig** _Right)
	{
		if ((long)(nint)_Left != (long)(nint)_Right)
		{
			galsaren.lgr5300.USB1616LGRConfig* _Tmp = (galsaren.lgr5300.USB1616LGRConfig*)*(int*)(void*)_Left;
			*(int*)(void*)_Left = (int)(*(int*)(void*)_Right);
			*(int*)(void*)_Right = (int)_Tmp;
		}
	}

	internal static unsafe void qvo(galsaren.Repository** _Left, galsaren.Repository** _Right)
	{
		if ((long)(nint)_Left != (long)(nint)_Right)
		{
			galsaren.Repository* _Tmp = (galsaren.Repository*)*(int*)(void*)_Left;
			*(int*)(void*)_Left = (int)(*(int*)(void*)_Right);
			*(int*)(void*)_Right = (int)_Tmp;
		}
	}

	/// <summary>
	/// Gives the shared count a the same counted base as r. Nothing changes when they already
	/// match. Otherwise nvu is called on the new base if it is non-null, nve is called on the old
	/// base if it is non-null, and the new base is stored.
	/// </summary>
	internal static unsafe boost.detail.shared_count* qvs([Out] boost.detail.shared_count* a, [In] boost.detail.shared_count* r)
	{
		boost.detail.sp_counted_base* tmp_ = (boost.detail.sp_counted_base*)*(int*)(void*)r;
		if (!((long)(nint)tmp_ == (long)(nint)(*(int*)(void*)a)))
		{
			if ((long)(nint)tmp_ != 0L)
				nvu((int)tmp_);
			if (((long)(nint)(*(int*)(void*)a) != 0L))
				nve(*(int*)(void*)a);
			*(int*)(void*)a = (int)tmp_;
		}
		boost.detail.shared_count* result = a;
		return result;
	}

	/// <summary>
	/// Returns the address 304 bytes into the Config, not a copy of the data there.
	/// </summary>
	internal static unsafe std.al* qvv(galsaren.Config* a)
	{
		std.al* result = (std.al*)((ulong)(long)(nint)a + 304uL);
		return result;
	}

	/// <summary>
	/// Reads the int at offset 4 of the LocationItem.
	/// </summary>
	internal static unsafe int qvw(galsaren.LocationItem* p)
	{
		int result = *(int*)(void*)((ulong)(long)(nint)p + 4uL);
		return result;
	}

	/// <summary>
	/// Returns the first word of p typed as a LocationItem pointer.
	/// </summary>
	internal static unsafe galsaren.LocationItem* qvx(boost.q* p)
	{
		galsaren.LocationItem* result = (galsaren.LocationItem*)*(int*)(void*)p;
		return result;
	}

	internal static unsafe void qvz(boost.aah* p)
	{
		SharedCountDestructor((boost.detail.shared_count*)((ulong)(long)(nint)p + 4uL));
	}

	internal static unsafe void qwh(galsaren.DataLog* p0, [In] std.al* filesString)
	{
	}
}
