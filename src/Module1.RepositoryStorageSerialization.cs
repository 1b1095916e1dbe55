internal partial class Module1
{
	/// <summary>
	/// Runs InitNoncopyable on the block a points to, viewed as a singleton_module, and returns the
	/// same pointer so the call can be used as an expression. ozd undoes it with
	/// DisposeNoncopyable.
	/// </summary>
	internal static unsafe boost.serialization.mv* ozc(boost.serialization.mv* a)
	{
		InitNoncopyable((singleton_module*)a);
		return a;
	}

	/// <summary>
	/// Counterpart of ozc. It expects a block that ozc set up and calls DisposeNoncopyable on it
	/// through the same singleton_module view.
	/// </summary>
	internal static unsafe void ozd(boost.serialization.mv* a)
	{
		DisposeNoncopyable((singleton_module*)a);
	}

	/// <summary>
	/// Caches the result of oww in the static field eqy. Until this runs, eqy keeps whatever it
	/// already held.
	/// </summary>
	internal static unsafe void oze()
	{
		eqy = oww();
	}

	/// <summary>
	/// Same pattern as oze: stores the result of owx in eqv.
	/// </summary>
	internal static unsafe void ozi()
	{
		eqv = owx();
	}

	/// <summary>
	/// Writes t through pci into the archive from oln(a), then returns oln(a) read again, so calls
	/// can be chained on the result. The 0 fills pci's unused int parameter. The write travels pci
	/// → pec → pev → pfj → pfl and ends in xtb with the serializer from pfn.
	/// </summary>
	internal static unsafe boost.archive.xml_oarchive* ozm(boost.archive.detail.ga* a, boost.serialization.mb* t)
	{
		pci((boost.archive.gn*)(oln(a)), t, 0);
		boost.archive.xml_oarchive* result = oln(a);
		return result;
	}

	/// <summary>
	/// Same as ozm for mc arguments. The path pcj → ped → pew → pfk → pfm ends in xtb with the
	/// serializer from pft.
	/// </summary>
	internal static unsafe boost.archive.xml_oarchive* ozn(boost.archive.detail.ga* a, boost.serialization.mc* t)
	{
		pcj((boost.archive.gn*)(oln(a)), t, 0);
		boost.archive.xml_oarchive* result = oln(a);
		return result;
	}

	/// <summary>
	/// Load-side counterpart of ozm. The pointer from okx(a) is moved 8 bytes forward and
	/// reinterpreted as a gb before it reaches pcs. pcs calls okx again on that shifted pointer, so
	/// the result comes from the object 8 bytes in, not from a itself.
	/// </summary>
	internal static unsafe boost.archive.xml_iarchive* ozq(boost.archive.detail.gb* a, boost.serialization.mb* t)
	{
		boost.archive.xml_iarchive* result = pcs((boost.archive.detail.gb*)((sbyte*)(okx(a)) + 8), t);
		return result;
	}

	/// <summary>
	/// Same as ozq for mc arguments, going through pct instead of pcs.
	/// </summary>
	internal static unsafe boost.archive.xml_iarchive* ozr(boost.archive.detail.gb* a, boost.serialization.mc* t)
	{
		boost.archive.xml_iarchive* result = pct((boost.archive.detail.gb*)((sbyte*)(okx(a)) + 8), t);
		return result;
	}

	/// <summary>
	/// Stores oxs() in eqs. pai forwards to the same call without caching.
	/// </summary>
	internal static unsafe void ozs()
	{
		eqs = oxs();
	}

	/// <summary>
	/// Stores oxt() in eqq. paj returns the same call directly.
	/// </summary>
	internal static unsafe void ozu()
	{
		eqq = oxt();
	}

	/// <summary>
	/// Stores oym() in eqo.
	/// </summary>
	internal static unsafe void ozw()
	{
		eqo = oym();
	}

	/// <summary>
	/// Stores oyn() in eqm.
	/// </summary>
	internal static unsafe void ozx()
	{
		eqm = oyn();
	}

	/// <summary>
	/// Ignores a and always returns a null boost.my pointer. ozz, paa, pab and pac have the same
	/// body.
	/// </summary>
	internal static unsafe boost.my* ozy(sbyte* a)
	{
		boost.my* result = default;
		return result;
	}

	internal static unsafe boost.my* ozz(sbyte* a)
	{
		boost.my* result = default;
		return result;
	}

	internal static unsafe boost.my* paa(sbyte* a)
	{
		boost.my* result = default;
		return result;
	}

	internal static unsafe boost.my* pab(sbyte* a)
	{
		boost.my* result = default;
		return result;
	}

	internal static unsafe boost.my* pac(sbyte* a)
	{
		boost.my* result = default;
		return result;
	}

	/// <summary>
	/// Ignores a and always returns a null boost.mz pointer, as pae through pah do.
	/// </summary>
	internal static unsafe boost.mz* pad(sbyte* a)
	{
		boost.mz* result = default;
		return result;
	}

	internal static unsafe boost.mz* pae(sbyte* a)
	{
		boost.mz* result = default;
		return result;
	}

	internal static unsafe boost.mz* paf(sbyte* a)
	{
		boost.mz* result = default;
		return result;
	}

	internal static unsafe boost.mz* pag(sbyte* a)
	{
		boost.mz* result = default;
		return result;
	}

	internal static unsafe boost.mz* pah(sbyte* a)
	{
		boost.mz* result = default;
		return result;
	}

	/// <summary>
	/// Returns oxs() without touching eqs.
	/// </summary>
	internal static unsafe boost.archive.detail.ml* pai()
	{
		boost.archive.detail.ml* result = oxs();
		return result;
	}

	internal static unsafe boost.archive.detail.mn* paj()
	{
		boost.archive.detail.mn* result = oxt();
		return result;
	}

	/// <summary>
	/// Forwards to pao, the call that pck caches in eps.
	/// </summary>
	internal static unsafe boost.archive.detail.nb* pak()
	{
		boost.archive.detail.nb* result = pao();
		return result;
	}

	/// <summary>
	/// Does not use a. The result is paq(), which is pbm(), reinterpreted as a basic_iserializer
	/// pointer.
	/// </summary>
	internal static unsafe boost.archive.detail.basic_iserializer* pal(boost.archive.detail.nb* a)
	{
		boost.archive.detail.basic_iserializer* result = (boost.archive.detail.basic_iserializer*)paq();
		return result;
	}

	/// <summary>
	/// Forwards to pap, the call that pco caches in epn.
	/// </summary>
	internal static unsafe boost.archive.detail.nd* pam()
	{
		boost.archive.detail.nd* result = pap();
		return result;
	}

	/// <summary>
	/// Like pal: a is ignored and pax(), which is pbn(), comes back as a basic_iserializer pointer.
	/// </summary>
	internal static unsafe boost.archive.detail.basic_iserializer* pan(boost.archive.detail.nd* a)
	{
		boost.archive.detail.basic_iserializer* result = (boost.archive.detail.basic_iserializer*)pax();
		return result;
	}

	/// <summary>
	/// Returns pbm(). pdi is identical, and pcw caches the same call in epk.
	/// </summary>
	internal static unsafe boost.archive.detail.nf* paq()
	{
		boost.archive.detail.nf* result = pbm();
		return result;
	}

	/// <summary>
	/// Treats address as a Repository and hands it to pda; the nf argument is unused. pdm calls pda
	/// the same way on a held non-null pointer.
	/// </summary>
	internal static unsafe void par(boost.archive.detail.nf* a, void* address)
	{
		pda((galsaren.Repository*)address);
	}

	/// <summary>
	/// Returns constant true for any a.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool pas(boost.archive.detail.nf* a)
	{
		var result = true;
		return result;
	}

	/// <summary>
	/// Returns the flag that IsISerializerTracking reports for a, viewed as a basic_iserializer.
	/// The int step maps false to 0 and true to 1 and back, so the result equals that flag; b is
	/// never read.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool pat(boost.archive.detail.nf* a, uint b)
	{
		int result;
		if ((IsISerializerTracking((boost.archive.detail.basic_iserializer*)(a))) == false)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}

		var result2 = result != 0;
		return result2;
	}

	/// <summary>
	/// Returns constant 0u for any a.
	/// </summary>
	internal static unsafe uint pau(boost.archive.detail.nf* a)
	{
		uint result = 0u;
		return result;
	}

	/// <summary>
	/// Returns constant true for any a.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool pav(boost.archive.detail.nf* a)
	{
		var result = true;
		return result;
	}

	/// <summary>
	/// Returns pbn(). pdj is identical, and pcy caches the same call in epi.
	/// </summary>
	internal static unsafe boost.archive.detail.nh* pax()
	{
		boost.archive.detail.nh* result = pbn();
		return result;
	}

	/// <summary>
	/// DeviceStorage counterpart of par: address goes to txb and a is unused. pdr calls txb the
	/// same way.
	/// </summary>
	internal static unsafe void pay(boost.archive.detail.nh* a, void* address)
	{
		txb((galsaren.DeviceStorage*)address);
	}

	/// <summary>
	/// Returns constant true for any a.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool paz(boost.archive.detail.nh* a)
	{
		var result = true;
		return result;
	}

	/// <summary>
	/// Same as pat: returns the IsISerializerTracking flag for a and ignores b.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool pba(boost.archive.detail.nh* a, uint b)
	{
		int result;
		if ((IsISerializerTracking((boost.archive.detail.basic_iserializer*)(a))) == false)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}

		var result2 = result != 0;
		return result2;
	}

	/// <summary>
	/// Returns constant 0u for any a.
	/// </summary>
	internal static unsafe uint pbb(boost.archive.detail.nh* a)
	{
		uint result = 0u;
		return result;
	}

	/// <summary>
	/// Returns constant true for any a.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool pbc(boost.archive.detail.nh* a)
	{
		var result = true;
		return result;
	}

	/// <summary>
	/// Empty body, so any pointer, null included, is accepted and nothing happens. pbl, pbw and pby
	/// are empty too.
	/// </summary>
	internal static unsafe void pbk(boost.archive.detail.nb* a)
	{
	}

	internal static unsafe void pbl(boost.archive.detail.nd* a)
	{
	}

	internal static unsafe void pbw(boost.archive.detail.nf* a)
	{
	}

	internal static unsafe void pby(boost.archive.detail.nh* a)
	{
	}

	/// <summary>
	/// Passes a, name and t to pdg and returns a, so the call can be used as an expression.
	/// </summary>
	internal static unsafe boost.serialization.nm* pcd(boost.serialization.nm* a, sbyte* name, galsaren.Repository* t)
	{
		pdg(a, name, t);
		boost.serialization.nm* result = a;
		return result;
	}

	/// <summary>
	/// Writes t through pdz into the archive from oln(a) and returns oln(a) read afterwards. The
	/// Repository pointer inside t reaches xtb along pdz → pet → phl → piq → pis, with the
	/// serializer from owy.
	/// </summary>
	internal static unsafe boost.archive.xml_oarchive* pce(boost.archive.detail.ga* a, boost.serialization.nm* t)
	{
		pdz((boost.archive.gn*)(oln(a)), t, 0);
		boost.archive.xml_oarchive* result = oln(a);
		return result;
	}

	/// <summary>
	/// DeviceStorage version of pcd: pdh receives the arguments, and a is returned.
	/// </summary>
	internal static unsafe boost.serialization.nn* pcg(boost.serialization.nn* a, sbyte* name, galsaren.DeviceStorage* t)
	{
		pdh(a, name, t);
		boost.serialization.nn* result = a;
		return result;
	}

	/// <summary>
	/// DeviceStorage version of pce. The path peb → peu → phm → pir → pit ends in xtb with the
	/// serializer from oxe.
	/// </summary>
	internal static unsafe boost.archive.xml_oarchive* pch(boost.archive.detail.ga* a, boost.serialization.nn* t)
	{
		peb((boost.archive.gn*)(oln(a)), t, 0);
		boost.archive.xml_oarchive* result = oln(a);
		return result;
	}

	/// <summary>
	/// Runs three steps in fixed order: xqc with the name from pdc(t), then pec with the pointer
	/// from pdd(t), then xqb with the same name. Both outer calls act on oln applied to a + 8 and
	/// get the identical name pointer, so the call before the value and the call after it stay
	/// matched. Reordering the steps or changing one name would break that pairing.
	/// </summary>
	internal static unsafe void pci(boost.archive.gn* a, boost.serialization.mb* t, int __unnamed001)
	{
		xqc((boost.archive.gn*)(oln((boost.archive.detail.ga*)((sbyte*)(a) + 8))), pdc(t));
		pec((boost.archive.detail.gs*)(a), pdd(t), 0);
		xqb((boost.archive.gn*)(oln((boost.archive.detail.ga*)((sbyte*)(a) + 8))), pdc(t));
	}

	/// <summary>
	/// Same bracket as pci for mc arguments: the name comes from pde(t) and the payload from
	/// pdf(t), written through ped.
	/// </summary>
	internal static unsafe void pcj(boost.archive.gn* a, boost.serialization.mc* t, int __unnamed001)
	{
		xqc((boost.archive.gn*)(oln((boost.archive.detail.ga*)((sbyte*)(a) + 8))), pde(t));
		ped((boost.archive.detail.gs*)(a), pdf(t), 0);
		xqb((boost.archive.gn*)(oln((boost.archive.detail.ga*)((sbyte*)(a) + 8))), pde(t));
	}

	/// <summary>
	/// Caches pao() in eps.
	/// </summary>
	internal static unsafe void pck()
	{
		eps = pao();
	}

	/// <summary>
	/// Caches pap() in epn.
	/// </summary>
	internal static unsafe void pco()
	{
		epn = pap();
	}

	/// <summary>
	/// Calls pej with okx(a) viewed as a go and a 0 for its unused flag, then returns okx(a) read
	/// again. pej passes t on to the load bracket in pfb.
	/// </summary>
	internal static unsafe boost.archive.xml_iarchive* pcs(boost.archive.detail.gb* a, boost.serialization.mb* t)
	{
		pej((boost.archive.go*)(okx(a)), t, 0);
		boost.archive.xml_iarchive* result = okx(a);
		return result;
	}

	/// <summary>
	/// Like pcs for mc arguments, going through pek and pfc.
	/// </summary>
	internal static unsafe boost.archive.xml_iarchive* pct(boost.archive.detail.gb* a, boost.serialization.mc* t)
	{
		pek((boost.archive.go*)(okx(a)), t, 0);
		boost.archive.xml_iarchive* result = okx(a);
		return result;
	}

	/// <summary>
	/// Caches pbm() in epk.
	/// </summary>
	internal static unsafe void pcw()
	{
		epk = pbm();
	}

	/// <summary>
	/// Caches pbn() in epi.
	/// </summary>
	internal static unsafe void pcy()
	{
		epi = pbn();
	}

	/// <summary>
	/// Reads the first pointer-sized word of a as the name. pdd reads the payload at offset 4,
	/// which fits only if this first word takes four bytes.
	/// </summary>
	internal static unsafe sbyte* pdc(boost.serialization.mb* a)
	{
		sbyte* result = *((sbyte**)(a));
		return result;
	}

	/// <summary>
	/// Reads the payload pointer of an mb at byte offset 4, right after the name. pfh has the same
	/// body.
	/// </summary>
	internal static unsafe std.cq* pdd(boost.serialization.mb* a)
	{
		std.cq* result = *((std.cq**)((sbyte*)(a) + 4));
		return result;
	}

	/// <summary>
	/// Reads the name of an mc from its first word, the same layout pdc uses.
	/// </summary>
	internal static unsafe sbyte* pde(boost.serialization.mc* a)
	{
		sbyte* result = *((sbyte**)(a));
		return result;
	}

	/// <summary>
	/// Reads the payload pointer of an mc at byte offset 4. pfi is identical.
	/// </summary>
	internal static unsafe std.md* pdf(boost.serialization.mc* a)
	{
		std.md* result = *((std.md**)((sbyte*)(a) + 4));
		return result;
	}

	/// <summary>
	/// Returns pbm(), the same as paq.
	/// </summary>
	internal static unsafe boost.archive.detail.nf* pdi()
	{
		boost.archive.detail.nf* result = pbm();
		return result;
	}

	/// <summary>
	/// Returns pbn(), the same as pax.
	/// </summary>
	internal static unsafe boost.archive.detail.nh* pdj()
	{
		boost.archive.detail.nh* result = pbn();
		return result;
	}

	/// <summary>
	/// Returns the 172-byte block from pdw. Nothing here writes into it.
	/// </summary>
	internal static unsafe galsaren.Repository* pdk()
	{
		galsaren.Repository* result = pdw();
		return result;
	}

	/// <summary>
	/// Stores p in the first word of a and returns a. pdm, pdn and pdo all work on that single held
	/// pointer.
	/// </summary>
	internal static unsafe boost.archive.detail.np* pdl(boost.archive.detail.np* a, galsaren.Repository* p)
	{
		*(galsaren.Repository**)(a) = p;
		return a;
	}

	/// <summary>
	/// Passes the held pointer to pda only if it is non-null, so a pointer cleared by pdo is
	/// skipped. The word itself is left unchanged.
	/// </summary>
	internal static unsafe void pdm(boost.archive.detail.np* a)
	{
		if ((*(galsaren.Repository**)(a)) != default)
		{
			pda(*(galsaren.Repository**)(a));
		}
	}

	/// <summary>
	/// Returns the held pointer without changing a.
	/// </summary>
	internal static unsafe galsaren.Repository* pdn(boost.archive.detail.np* a)
	{
		galsaren.Repository* result = *(galsaren.Repository**)(a);
		return result;
	}

	/// <summary>
	/// Reads the held pointer first, then sets the word to null and returns the old value. A later
	/// pdm on a therefore will not pass this pointer to pda. Clearing before reading would return
	/// null.
	/// </summary>
	internal static unsafe galsaren.Repository* pdo(boost.archive.detail.np* a)
	{
		galsaren.Repository* result;
		var released = *(galsaren.Repository**)(a);
		*(galsaren.Repository**)(a) = default;
		result = released;
		return result;
	}

	/// <summary>
	/// Returns the 304-byte block from pdx, untouched here.
	/// </summary>
	internal static unsafe galsaren.DeviceStorage* pdp()
	{
		galsaren.DeviceStorage* result = pdx();
		return result;
	}

	/// <summary>
	/// DeviceStorage counterpart of pdl: stores p in the first word of a and returns a.
	/// </summary>
	internal static unsafe boost.archive.detail.nr* pdq(boost.archive.detail.nr* a, galsaren.DeviceStorage* p)
	{
		*(galsaren.DeviceStorage**)(a) = p;
		return a;
	}

	/// <summary>
	/// DeviceStorage counterpart of pdm: calls txb only when the held pointer is non-null.
	/// </summary>
	internal static unsafe void pdr(boost.archive.detail.nr* a)
	{
		if ((*(galsaren.DeviceStorage**)(a)) != default)
		{
			txb(*(galsaren.DeviceStorage**)(a));
		}
	}

	/// <summary>
	/// Returns the held DeviceStorage pointer unchanged.
	/// </summary>
	internal static unsafe galsaren.DeviceStorage* pds(boost.archive.detail.nr* a)
	{
		galsaren.DeviceStorage* result = *(galsaren.DeviceStorage**)(a);
		return result;
	}

	/// <summary>
	/// DeviceStorage counterpart of pdo: reads the held pointer, nulls the word and returns the old
	/// value, so a later pdr on a does nothing.
	/// </summary>
	internal static unsafe galsaren.DeviceStorage* pdt(boost.archive.detail.nr* a)
	{
		galsaren.DeviceStorage* result;
		var released = *(galsaren.DeviceStorage**)(a);
		*(galsaren.DeviceStorage**)(a) = default;
		result = released;
		return result;
	}

	/// <summary>
	/// Copies the pointer _Val1 points to into the first word of a, and the pointer _Val2 points to
	/// into offset 4. Both arguments are dereferenced, so neither may be null. Only the pointers
	/// are copied; what they point to is not read.
	/// </summary>
	internal static unsafe std.ns* pdu(std.ns* a, sbyte** _Val1, galsaren.Repository** _Val2)
	{
		*(sbyte**)(a) = *(sbyte**)(_Val1);
		*(galsaren.Repository**)((sbyte*)(a) + 4) = *(galsaren.Repository**)(_Val2);
		return a;
	}

	/// <summary>
	/// Same two-word fill as pdu, with a DeviceStorage pointer at offset 4.
	/// </summary>
	internal static unsafe std.nt* pdv(std.nt* a, sbyte** _Val1, galsaren.DeviceStorage** _Val2)
	{
		*(sbyte**)(a) = *(sbyte**)(_Val1);
		*(galsaren.DeviceStorage**)((sbyte*)(a) + 4) = *(galsaren.DeviceStorage**)(_Val2);
		return a;
	}

	internal static unsafe galsaren.Repository* pdw()
	{
		galsaren.Repository* result = (galsaren.Repository*)@new(172u);
		return result;
	}

	internal static unsafe galsaren.DeviceStorage* pdx()
	{
		galsaren.DeviceStorage* result = (galsaren.DeviceStorage*)@new(304u);
		return result;
	}

	/// <summary>
	/// Empty body that ignores all three arguments. pea is the same for DeviceStorage.
	/// </summary>
	internal static unsafe void pdy(boost.archive.xml_oarchive* a, galsaren.Repository* b, uint c)
	{
	}

	/// <summary>
	/// Save bracket for an nm, in the same order as pci: xqc with the name from pep(t), then pet
	/// with the Repository pointer from peq(t), then xqb with that same name. All three act on the
	/// archive from oln at a + 8.
	/// </summary>
	internal static unsafe void pdz(boost.archive.gn* a, boost.serialization.nm* t, int __unnamed001)
	{
		xqc((boost.archive.gn*)(oln((boost.archive.detail.ga*)((sbyte*)(a) + 8))), pep(t));
		pet((boost.archive.detail.gs*)(a), peq(t), 0);
		xqb((boost.archive.gn*)(oln((boost.archive.detail.ga*)((sbyte*)(a) + 8))), pep(t));
	}

	internal static unsafe void pea(boost.archive.xml_oarchive* a, galsaren.DeviceStorage* b, uint c)
	{
	}

	/// <summary>
	/// DeviceStorage version of pdz: the name comes from per(t) and the payload from pes(t),
	/// written through peu.
	/// </summary>
	internal static unsafe void peb(boost.archive.gn* a, boost.serialization.nn* t, int __unnamed001)
	{
		xqc((boost.archive.gn*)(oln((boost.archive.detail.ga*)((sbyte*)(a) + 8))), per(t));
		peu((boost.archive.detail.gs*)(a), pes(t), 0);
		xqb((boost.archive.gn*)(oln((boost.archive.detail.ga*)((sbyte*)(a) + 8))), per(t));
	}

	/// <summary>
	/// Moves 8 bytes into a, gets the archive through oln, and passes it with t to pev. The int
	/// argument is unused.
	/// </summary>
	internal static unsafe void pec(boost.archive.detail.gs* a, std.cq* t, int __unnamed001)
	{
		pev(oln((boost.archive.detail.ga*)((sbyte*)(a) + 8)), t);
	}

	/// <summary>
	/// Same as pec for std.md pointers, going through pew.
	/// </summary>
	internal static unsafe void ped(boost.archive.detail.gs* a, std.md* t, int __unnamed001)
	{
		pew(oln((boost.archive.detail.ga*)((sbyte*)(a) + 8)), t);
	}

	/// <summary>
	/// Load counterpart of pce: pey reads into t through okx(a), and okx(a) is returned afterwards.
	/// The Repository pointer travels pey → pho → piu → pku.
	/// </summary>
	internal static unsafe boost.archive.xml_iarchive* peg(boost.archive.detail.gb* a, boost.serialization.nm* t)
	{
		pey((boost.archive.go*)(okx(a)), t, 0);
		boost.archive.xml_iarchive* result = okx(a);
		return result;
	}

	/// <summary>
	/// DeviceStorage version of peg, along pfa → phq → piv → pkv.
	/// </summary>
	internal static unsafe boost.archive.xml_iarchive* pei(boost.archive.detail.gb* a, boost.serialization.nn* t)
	{
		pfa((boost.archive.go*)(okx(a)), t, 0);
		boost.archive.xml_iarchive* result = okx(a);
		return result;
	}

	/// <summary>
	/// Passes a on as a gt, with t and a 0 flag, to pfb. The int argument is unused.
	/// </summary>
	internal static unsafe void pej(boost.archive.go* a, boost.serialization.mb* t, int __unnamed001)
	{
		pfb((boost.archive.gt*)(a), t, 0);
	}

	/// <summary>
	/// Same as pej for mc arguments, forwarding to pfc.
	/// </summary>
	internal static unsafe void pek(boost.archive.go* a, boost.serialization.mc* t, int __unnamed001)
	{
		pfc((boost.archive.gt*)(a), t, 0);
	}

	/// <summary>
	/// Forwards unchanged to pfd, which calls pht with t first and ar second.
	/// </summary>
	internal static unsafe void pel(boost.archive.xml_oarchive* ar, galsaren.Repository* t, uint file_version)
	{
		pfd(ar, t, file_version);
	}

	/// <summary>
	/// Forwards unchanged to pfe, which calls phu with t first.
	/// </summary>
	internal static unsafe void pem(boost.archive.xml_oarchive* ar, galsaren.DeviceStorage* t, uint file_version)
	{
		pfe(ar, t, file_version);
	}

	/// <summary>
	/// Reads the name of an nm from its first word.
	/// </summary>
	internal static unsafe sbyte* pep(boost.serialization.nm* a)
	{
		sbyte* result = *((sbyte**)(a));
		return result;
	}

	/// <summary>
	/// Reads the Repository pointer of an nm at byte offset 4, after the name. pio has the same
	/// body.
	/// </summary>
	internal static unsafe galsaren.Repository* peq(boost.serialization.nm* a)
	{
		galsaren.Repository* result = *((galsaren.Repository**)((sbyte*)(a) + 4));
		return result;
	}

	/// <summary>
	/// Reads the name of an nn from its first word.
	/// </summary>
	internal static unsafe sbyte* per(boost.serialization.nn* a)
	{
		sbyte* result = *((sbyte**)(a));
		return result;
	}

	/// <summary>
	/// Reads the DeviceStorage pointer of an nn at byte offset 4. pip is identical.
	/// </summary>
	internal static unsafe galsaren.DeviceStorage* pes(boost.serialization.nn* a)
	{
		galsaren.DeviceStorage* result = *((galsaren.DeviceStorage**)((sbyte*)(a) + 4));
		return result;
	}

	/// <summary>
	/// Moves 8 bytes into a, gets the archive through oln, and passes it with t to phl. The int
	/// flag is unused.
	/// </summary>
	internal static unsafe void pet(boost.archive.detail.gs* a, galsaren.Repository* t, int __unnamed001)
	{
		phl(oln((boost.archive.detail.ga*)((sbyte*)(a) + 8)), t);
	}

	/// <summary>
	/// DeviceStorage version of pet, going through phm.
	/// </summary>
	internal static unsafe void peu(boost.archive.detail.gs* a, galsaren.DeviceStorage* t, int __unnamed001)
	{
		phm(oln((boost.archive.detail.ga*)((sbyte*)(a) + 8)), t);
	}

	/// <summary>
	/// Forwards to pfj, which forwards to pfl, where xtb is called.
	/// </summary>
	internal static unsafe void pev(boost.archive.xml_oarchive* ar, std.cq* t)
	{
		pfj(ar, t);
	}

	/// <summary>
	/// Forwards to pfk, which forwards to pfm.
	/// </summary>
	internal static unsafe void pew(boost.archive.xml_oarchive* ar, std.md* t)
	{
		pfk(ar, t);
	}

	/// <summary>
	/// Passes only t to phn; the archive and the version are ignored. pez does the same for
	/// DeviceStorage through php.
	/// </summary>
	internal static unsafe void pex(boost.archive.xml_iarchive* ar, galsaren.Repository* t, uint __unnamed002)
	{
		phn(t);
	}

	/// <summary>
	/// Casts a to a gt and passes it with t and a 0 flag to pho. The int argument is unused.
	/// </summary>
	internal static unsafe void pey(boost.archive.go* a, boost.serialization.nm* t, int __unnamed001)
	{
		pho((boost.archive.gt*)(a), t, 0);
	}

	internal static unsafe void pez(boost.archive.xml_iarchive* ar, galsaren.DeviceStorage* t, uint __unnamed002)
	{
		php(t);
	}

	/// <summary>
	/// DeviceStorage version of pey, forwarding to phq.
	/// </summary>
	internal static unsafe void pfa(boost.archive.go* a, boost.serialization.nn* t, int __unnamed001)
	{
		phq((boost.archive.gt*)(a), t, 0);
	}

	/// <summary>
	/// Load bracket mirroring pci: xqa with the name from pdc(t), then phr with the payload from
	/// pfh(t), then xpz with the same name. All three act on okx applied to a + 8, and the shared
	/// name keeps the outer calls matched.
	/// </summary>
	internal static unsafe void pfb(boost.archive.gt* a, boost.serialization.mb* t, int __unnamed001)
	{
		xqa((boost.archive.gt*)(okx((boost.archive.detail.gb*)((sbyte*)(a) + 8))), pdc(t));
		phr((boost.archive.detail.gx*)(a), pfh(t), 0);
		xpz((boost.archive.gt*)(okx((boost.archive.detail.gb*)((sbyte*)(a) + 8))), pdc(t));
	}

	/// <summary>
	/// Same load bracket for mc arguments: the name comes from pde(t) and the payload from pfi(t),
	/// read through phs.
	/// </summary>
	internal static unsafe void pfc(boost.archive.gt* a, boost.serialization.mc* t, int __unnamed001)
	{
		xqa((boost.archive.gt*)(okx((boost.archive.detail.gb*)((sbyte*)(a) + 8))), pde(t));
		phs((boost.archive.detail.gx*)(a), pfi(t), 0);
		xpz((boost.archive.gt*)(okx((boost.archive.detail.gb*)((sbyte*)(a) + 8))), pde(t));
	}

	/// <summary>
	/// Reorders the arguments so pht gets t first, then ar, then the version.
	/// </summary>
	internal static unsafe void pfd(boost.archive.xml_oarchive* ar, galsaren.Repository* t, uint file_version)
	{
		pht(t, ar, file_version);
	}

	/// <summary>
	/// Reorders the arguments to phu(t, ar, file_version).
	/// </summary>
	internal static unsafe void pfe(boost.archive.xml_oarchive* ar, galsaren.DeviceStorage* t, uint file_version)
	{
		phu(t, ar, file_version);
	}

	/// <summary>
	/// Keeps the argument order for phv, which then reorders them to pjc(t, ar, file_version).
	/// </summary>
	internal static unsafe void pff(boost.archive.xml_iarchive* ar, galsaren.Repository* t, uint file_version)
	{
		phv(ar, t, file_version);
	}

	/// <summary>
	/// Keeps the argument order for phw, which reorders them to pjd(t, ar, file_version).
	/// </summary>
	internal static unsafe void pfg(boost.archive.xml_iarchive* ar, galsaren.DeviceStorage* t, uint file_version)
	{
		phw(ar, t, file_version);
	}

	/// <summary>
	/// Same read as pdd: the word at byte offset 4 of a.
	/// </summary>
	internal static unsafe std.cq* pfh(boost.serialization.mb* a)
	{
		std.cq* result = *((std.cq**)((sbyte*)(a) + 4));
		return result;
	}

	/// <summary>
	/// Same read as pdf.
	/// </summary>
	internal static unsafe std.md* pfi(boost.serialization.mc* a)
	{
		std.md* result = *((std.md**)((sbyte*)(a) + 4));
		return result;
	}

	/// <summary>
	/// Forwards to pfl.
	/// </summary>
	internal static unsafe void pfj(boost.archive.xml_oarchive* ar, std.cq* t)
	{
		pfl(ar, t);
	}

	/// <summary>
	/// Forwards to pfm.
	/// </summary>
	internal static unsafe void pfk(boost.archive.xml_oarchive* ar, std.md* t)
	{
		pfm(ar, t);
	}

	/// <summary>
	/// Passes t to xtb with ar viewed as a basic_oarchive. The serializer comes from pfn(), which
	/// is pgb(), the same call phx caches in enc.
	/// </summary>
	internal static unsafe void pfl(boost.archive.xml_oarchive* ar, std.cq* t)
	{
		xtb((boost.archive.detail.basic_oarchive*)(ar), t, (boost.archive.detail.basic_oserializer*)pfn());
	}

	/// <summary>
	/// Same as pfl, but the serializer comes from pft(), which is pgc(), the call phz caches in
	/// ena.
	/// </summary>
	internal static unsafe void pfm(boost.archive.xml_oarchive* ar, std.md* t)
	{
		xtb((boost.archive.detail.basic_oarchive*)(ar), t, (boost.archive.detail.basic_oserializer*)pft());
	}

	/// <summary>
	/// Returns pgb() directly.
	/// </summary>
	internal static unsafe boost.archive.detail.nx* pfn()
	{
		boost.archive.detail.nx* result = pgb();
		return result;
	}

	/// <summary>
	/// Returns constant true for any a.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool pfo(boost.archive.detail.nx* a)
	{
		var result = true;
		return result;
	}

	/// <summary>
	/// Returns the IsOSerializerTracking flag, converted through an int exactly as in pat. b is
	/// unused.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool pfp(boost.archive.detail.nx* a, uint b)
	{
		int result;
		if ((IsOSerializerTracking((boost.archive.detail.basic_oserializer*)(a))) == false)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}

		var result2 = result != 0;
		return result2;
	}

	/// <summary>
	/// Returns constant 0u.
	/// </summary>
	internal static unsafe uint pfq(boost.archive.detail.nx* a)
	{
		uint result = 0u;
		return result;
	}

	/// <summary>
	/// Returns constant false for any a. pfx and pjv also return false, while pav and pbc return
	/// true.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool pfr(boost.archive.detail.nx* a)
	{
		var result = false;
		return result;
	}

	/// <summary>
	/// Returns pgc() directly.
	/// </summary>
	internal static unsafe boost.archive.detail.nz* pft()
	{
		boost.archive.detail.nz* result = pgc();
		return result;
	}

	/// <summary>
	/// Returns constant true.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool pfu(boost.archive.detail.nz* a)
	{
		var result = true;
		return result;
	}

	/// <summary>
	/// Same tracking check as pfp, with b ignored.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool pfv(boost.archive.detail.nz* a, uint b)
	{
		int result;
		if ((IsOSerializerTracking((boost.archive.detail.basic_oserializer*)(a))) == false)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}

		var result2 = result != 0;
		return result2;
	}

	/// <summary>
	/// Returns constant 0u.
	/// </summary>
	internal static unsafe uint pfw(boost.archive.detail.nz* a)
	{
		uint result = 0u;
		return result;
	}

	/// <summary>
	/// Returns constant false.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool pfx(boost.archive.detail.nz* a)
	{
		var result = false;
		return result;
	}

	/// <summary>
	/// Empty body. pgl, pgp, pgr, phb and phe are empty too, so their arguments are never read.
	/// </summary>
	internal static unsafe void pgj(boost.archive.detail.nx* a)
	{
	}

	internal static unsafe void pgl(boost.archive.detail.nz* a)
	{
	}

	internal static unsafe void pgp(boost.serialization.od* a, void* b)
	{
	}

	/// <summary>
	/// Returns pgt(), the call pib caches in emy.
	/// </summary>
	internal static unsafe boost.serialization.od* pgq()
	{
		boost.serialization.od* result = pgt();
		return result;
	}

	internal static unsafe void pgr(boost.serialization.of* a, void* b)
	{
	}

	/// <summary>
	/// Returns pgu(), the call pic caches in emw.
	/// </summary>
	internal static unsafe boost.serialization.of* pgs()
	{
		boost.serialization.of* result = pgu();
		return result;
	}

	internal static unsafe void phb(boost.serialization.od* a)
	{
	}

	internal static unsafe void phe(boost.serialization.of* a)
	{
	}

	/// <summary>
	/// Same InitNoncopyable pattern as ozc, for an oe. phi is its DisposeNoncopyable counterpart.
	/// </summary>
	internal static unsafe boost.serialization.oe* phh(boost.serialization.oe* a)
	{
		InitNoncopyable((singleton_module*)(a));
		return a;
	}

	internal static unsafe void phi(boost.serialization.oe* a)
	{
		DisposeNoncopyable((singleton_module*)(a));
	}

	/// <summary>
	/// Same pattern for an og. phk disposes it.
	/// </summary>
	internal static unsafe boost.serialization.og* phj(boost.serialization.og* a)
	{
		InitNoncopyable((singleton_module*)(a));
		return a;
	}

	internal static unsafe void phk(boost.serialization.og* a)
	{
		DisposeNoncopyable((singleton_module*)(a));
	}

	/// <summary>
	/// Forwards to piq, which forwards to pis, where xtb is called.
	/// </summary>
	internal static unsafe void phl(boost.archive.xml_oarchive* ar, galsaren.Repository* t)
	{
		piq(ar, t);
	}

	/// <summary>
	/// Forwards to pir, which forwards to pit.
	/// </summary>
	internal static unsafe void phm(boost.archive.xml_oarchive* ar, galsaren.DeviceStorage* t)
	{
		pir(ar, t);
	}

	/// <summary>
	/// Load bracket for an nm: xqa with the name from pep(t), then piu with the Repository pointer
	/// from pio(t), then xpz with the same name. All three act on okx applied to a + 8.
	/// </summary>
	internal static unsafe void pho(boost.archive.gt* a, boost.serialization.nm* t, int __unnamed001)
	{
		xqa((boost.archive.gt*)(okx((boost.archive.detail.gb*)((sbyte*)(a) + 8))), pep(t));
		piu((boost.archive.detail.gx*)(a), pio(t), 0);
		xpz((boost.archive.gt*)(okx((boost.archive.detail.gb*)((sbyte*)(a) + 8))), pep(t));
	}

	/// <summary>
	/// Load bracket for an nn: the name comes from per(t) and the DeviceStorage pointer from
	/// pip(t), read through piv.
	/// </summary>
	internal static unsafe void phq(boost.archive.gt* a, boost.serialization.nn* t, int __unnamed001)
	{
		xqa((boost.archive.gt*)(okx((boost.archive.detail.gb*)((sbyte*)(a) + 8))), per(t));
		piv((boost.archive.detail.gx*)(a), pip(t), 0);
		xpz((boost.archive.gt*)(okx((boost.archive.detail.gb*)((sbyte*)(a) + 8))), per(t));
	}

	/// <summary>
	/// Moves 8 bytes into a, gets the archive through okx, and reads t through piw. The flag is
	/// unused.
	/// </summary>
	internal static unsafe void phr(boost.archive.detail.gx* a, std.cq* t, int __unnamed001)
	{
		piw(okx((boost.archive.detail.gb*)((sbyte*)(a) + 8)), t);
	}

	/// <summary>
	/// Same as phr for std.md pointers, going through pix.
	/// </summary>
	internal static unsafe void phs(boost.archive.detail.gx* a, std.md* t, int __unnamed001)
	{
		pix(okx((boost.archive.detail.gb*)((sbyte*)(a) + 8)), t);
	}

	/// <summary>
	/// Calls pjc with t first, then ar and file_version.
	/// </summary>
	internal static unsafe void phv(boost.archive.xml_iarchive* ar, galsaren.Repository* t, uint file_version)
	{
		pjc(t, ar, file_version);
	}

	/// <summary>
	/// Calls pjd with t first.
	/// </summary>
	internal static unsafe void phw(boost.archive.xml_iarchive* ar, galsaren.DeviceStorage* t, uint file_version)
	{
		pjd(t, ar, file_version);
	}

	/// <summary>
	/// Caches pgb() in enc. pfn returns the same call without caching.
	/// </summary>
	internal static unsafe void phx()
	{
		enc = pgb();
	}

	/// <summary>
	/// Caches pgc() in ena. pft forwards to the same call.
	/// </summary>
	internal static unsafe void phz()
	{
		ena = pgc();
	}

	/// <summary>
	/// Caches pgt() in emy.
	/// </summary>
	internal static unsafe void pib()
	{
		emy = pgt();
	}

	/// <summary>
	/// Caches pgu() in emw.
	/// </summary>
	internal static unsafe void pic()
	{
		emw = pgu();
	}

	/// <summary>
	/// Ignores a and always returns a null boost.oj pointer. pif through pii are the same.
	/// </summary>
	internal static unsafe boost.oj* pie(sbyte* a)
	{
		boost.oj* result = default;
		return result;
	}

	internal static unsafe boost.oj* pif(sbyte* a)
	{
		boost.oj* result = default;
		return result;
	}

	internal static unsafe boost.oj* pig(sbyte* a)
	{
		boost.oj* result = default;
		return result;
	}

	internal static unsafe boost.oj* pih(sbyte* a)
	{
		boost.oj* result = default;
		return result;
	}

	internal static unsafe boost.oj* pii(sbyte* a)
	{
		boost.oj* result = default;
		return result;
	}

	/// <summary>
	/// Ignores a and always returns a null boost.ok pointer. pik through pin are the same.
	/// </summary>
	internal static unsafe boost.ok* pij(sbyte* a)
	{
		boost.ok* result = default;
		return result;
	}

	internal static unsafe boost.ok* pik(sbyte* a)
	{
		boost.ok* result = default;
		return result;
	}

	internal static unsafe boost.ok* pil(sbyte* a)
	{
		boost.ok* result = default;
		return result;
	}

	internal static unsafe boost.ok* pim(sbyte* a)
	{
		boost.ok* result = default;
		return result;
	}

	internal static unsafe boost.ok* pin(sbyte* a)
	{
		boost.ok* result = default;
		return result;
	}

	/// <summary>
	/// Same read as peq: the Repository pointer at offset 4 of an nm.
	/// </summary>
	internal static unsafe galsaren.Repository* pio(boost.serialization.nm* a)
	{
		galsaren.Repository* result = *((galsaren.Repository**)((sbyte*)(a) + 4));
		return result;
	}

	/// <summary>
	/// Same read as pes.
	/// </summary>
	internal static unsafe galsaren.DeviceStorage* pip(boost.serialization.nn* a)
	{
		galsaren.DeviceStorage* result = *((galsaren.DeviceStorage**)((sbyte*)(a) + 4));
		return result;
	}

	/// <summary>
	/// Forwards to pis.
	/// </summary>
	internal static unsafe void piq(boost.archive.xml_oarchive* ar, galsaren.Repository* t)
	{
		pis(ar, t);
	}

	/// <summary>
	/// Forwards to pit.
	/// </summary>
	internal static unsafe void pir(boost.archive.xml_oarchive* ar, galsaren.DeviceStorage* t)
	{
		pit(ar, t);
	}

	/// <summary>
	/// Passes t to xtb with ar viewed as a basic_oarchive and the serializer from owy().
	/// </summary>
	internal static unsafe void pis(boost.archive.xml_oarchive* ar, galsaren.Repository* t)
	{
		xtb((boost.archive.detail.basic_oarchive*)(ar), t, (boost.archive.detail.basic_oserializer*)owy());
	}

	/// <summary>
	/// Same as pis, with the serializer from oxe().
	/// </summary>
	internal static unsafe void pit(boost.archive.xml_oarchive* ar, galsaren.DeviceStorage* t)
	{
		xtb((boost.archive.detail.basic_oarchive*)(ar), t, (boost.archive.detail.basic_oserializer*)oxe());
	}

	/// <summary>
	/// Moves 8 bytes into a, gets the archive through okx, and passes it with t to pku. The int
	/// flag is unused.
	/// </summary>
	internal static unsafe void piu(boost.archive.detail.gx* a, galsaren.Repository* t, int __unnamed001)
	{
		pku(okx((boost.archive.detail.gb*)((sbyte*)(a) + 8)), t);
	}

	/// <summary>
	/// DeviceStorage version of piu, going through pkv.
	/// </summary>
	internal static unsafe void piv(boost.archive.detail.gx* a, galsaren.DeviceStorage* t, int __unnamed001)
	{
		pkv(okx((boost.archive.detail.gb*)((sbyte*)(a) + 8)), t);
	}

	/// <summary>
	/// Forwards to pjh, which forwards to pjm, where xst is called.
	/// </summary>
	internal static unsafe void piw(boost.archive.xml_iarchive* ar, std.cq* t)
	{
		pjh(ar, t);
	}

	/// <summary>
	/// Forwards to pji, which forwards to pjn.
	/// </summary>
	internal static unsafe void pix(boost.archive.xml_iarchive* ar, std.md* t)
	{
		pji(ar, t);
	}

	/// <summary>
	/// Calls pjj first and discards its result, then returns pkw(d). pjj reaches plg through pjo
	/// with two null pointers, so d plays no part in that first call.
	/// </summary>
	internal static unsafe galsaren.Location* piy(galsaren.Repository* d)
	{
		pjj();
		galsaren.Location* result = pkw(d);
		return result;
	}

	/// <summary>
	/// Passes a, name and t to pjg and returns a.
	/// </summary>
	internal static unsafe boost.serialization.oo* piz(boost.serialization.oo* a, sbyte* name, galsaren.Location* t)
	{
		pjg(a, name, t);
		boost.serialization.oo* result = a;
		return result;
	}

	/// <summary>
	/// Moves 8 bytes into the archive from oln(a), views that address as a ga, and returns whatever
	/// pkx gives for it and t.
	/// </summary>
	internal static unsafe boost.archive.xml_oarchive* pja(boost.archive.detail.ga* a, boost.serialization.oo* t)
	{
		boost.archive.xml_oarchive* result = pkx((boost.archive.detail.ga*)((sbyte*)(oln(a)) + 8), t);
		return result;
	}

	/// <summary>
	/// DeviceStorage version of piy: calls pjk and drops its result before returning pky(d).
	/// </summary>
	internal static unsafe galsaren.Location* pjb(galsaren.DeviceStorage* d)
	{
		pjk();
		galsaren.Location* result = pky(d);
		return result;
	}

	/// <summary>
	/// Forwards to pjm.
	/// </summary>
	internal static unsafe void pjh(boost.archive.xml_iarchive* ar, std.cq* t)
	{
		pjm(ar, t);
	}

	/// <summary>
	/// Forwards to pjn.
	/// </summary>
	internal static unsafe void pji(boost.archive.xml_iarchive* ar, std.md* t)
	{
		pjn(ar, t);
	}

	/// <summary>
	/// Returns pjo(); piy ignores this value.
	/// </summary>
	internal static unsafe void* pjj()
	{
		void* result = pjo();
		return result;
	}

	/// <summary>
	/// Returns pjp(); pjb ignores this value.
	/// </summary>
	internal static unsafe void* pjk()
	{
		void* result = pjp();
		return result;
	}

	/// <summary>
	/// Same two-word fill as pdu, with a Location pointer at offset 4. Both arguments are
	/// dereferenced.
	/// </summary>
	internal static unsafe std.ov* pjl(std.ov* a, sbyte** _Val1, galsaren.Location** _Val2)
	{
		*(sbyte**)(a) = *(sbyte**)(_Val1);
		*(galsaren.Location**)((sbyte*)(a) + 4) = *(galsaren.Location**)(_Val2);
		return a;
	}

	/// <summary>
	/// Widens the payload pointer to void* and passes it to xst, with ar viewed as a basic_iarchive
	/// and the serializer from pjq(), which is pkg().
	/// </summary>
	internal static unsafe void pjm(boost.archive.xml_iarchive* ar, std.cq* t)
	{
		void* x = t;
		xst((boost.archive.detail.basic_iarchive*)(ar), x, (boost.archive.detail.basic_iserializer*)pjq());
	}

	/// <summary>
	/// Same as pjm, with the serializer from pjx(), which is pkh().
	/// </summary>
	internal static unsafe void pjn(boost.archive.xml_iarchive* ar, std.md* t)
	{
		void* x = t;
		xst((boost.archive.detail.basic_iarchive*)(ar), x, (boost.archive.detail.basic_iserializer*)pjx());
	}

	/// <summary>
	/// Builds a null Repository pointer and a null Location pointer and returns plg's result for
	/// them, cast to void*. No non-null object is passed.
	/// </summary>
	internal static unsafe void* pjo()
	{
		void* result;
		galsaren.Repository* x = default;
		galsaren.Location* y = default;
		result = (void*)plg(x, y);
		return result;
	}

	/// <summary>
	/// Same as pjo with a null DeviceStorage pointer, calling plh.
	/// </summary>
	internal static unsafe void* pjp()
	{
		void* result;
		galsaren.DeviceStorage* x = default;
		galsaren.Location* y = default;
		result = (void*)plh(x, y);
		return result;
	}

	/// <summary>
	/// Returns pkg().
	/// </summary>
	internal static unsafe boost.archive.detail.ox* pjq()
	{
		boost.archive.detail.ox* result = pkg();
		return result;
	}

	/// <summary>
	/// Treats address as a std.cq and passes it to pli. The ox argument is unused.
	/// </summary>
	internal static unsafe void pjr(boost.archive.detail.ox* a, void* address)
	{
		pli((std.cq*)address);
	}

	/// <summary>
	/// Returns constant true.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool pjs(boost.archive.detail.ox* a)
	{
		var result = true;
		return result;
	}

	/// <summary>
	/// Returns the IsISerializerTracking flag, converted as in pat. b is ignored.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool pjt(boost.archive.detail.ox* a, uint b)
	{
		int result;
		if ((IsISerializerTracking((boost.archive.detail.basic_iserializer*)(a))) == false)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}

		var result2 = result != 0;
		return result2;
	}

	/// <summary>
	/// Returns constant 0u.
	/// </summary>
	internal static unsafe uint pju(boost.archive.detail.ox* a)
	{
		uint result = 0u;
		return result;
	}

	/// <summary>
	/// Returns constant false.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool pjv(boost.archive.detail.ox* a)
	{
		var result = false;
		return result;
	}

	/// <summary>
	/// Returns pkh().
	/// </summary>
	internal static unsafe boost.archive.detail.oz* pjx()
	{
		boost.archive.detail.oz* result = pkh();
		return result;
	}

	/// <summary>
	/// Treats address as a std.md and passes it to plj. a is unused.
	/// </summary>
	internal static unsafe void pjy(boost.archive.detail.oz* a, void* address)
	{
		plj((std.md*)address);
	}

	/// <summary>
	/// Returns constant true.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool pjz(boost.archive.detail.oz* a)
	{
		var result = true;
		return result;
	}
}
