/*
 * Routes XML save and load of Location values, name-value pairs and boost.w and std.qa objects
 * through Boost.Serialization archives, with list and tree iterator helpers alongside. Saving
 * starts in pvr..pvu, which take the xml_oarchive from oln at offset 8 and pass through three
 * forwarding layers. It ends either in pzw/pzx (xpy, then a writer at offset 16) or in xtb with a
 * serializer from pxq or pxw. Loading starts in pvw, pvy, pwb and pwd and runs through pxa..pxe
 * into pzo..pzs, which bracket each value read with xqa and xpz on the pair's name. The
 * argument-less setters cache the results of pux, pye, pyf, pyw, pyx, qco and qcp in static
 * fields. qdn and qdo destroy and free single objects through ptn and ptq.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Ignores the comparer and returns xpf(left, right), so the ordering depends only on xpf; the
	/// U1 attribute marshals the bool as one byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ptw(std.ri* comparer, std.al* left, std.al* right)
	{
		return xpf(left, right);
	}

	/// <summary>
	/// Passes the allocator stored 20 bytes into the list to pvf, which ignores it and returns a
	/// fixed constant, so the result does not depend on the list's contents.
	/// </summary>
	internal static unsafe uint puq(std.li* list)
	{
		return pvf((std.ru*)((byte*)list + 20));
	}

	/// <summary>
	/// Forwards to pua, whose body is empty, so the call leaves the holder untouched.
	/// </summary>
	internal static unsafe void ptm(boost.serialization.detail.rf* holder)
	{
		pua((boost.rj*)holder);
	}

	/// <summary>
	/// Runs LocationPtrDestructor on self and calls delete only when bit 0 of flags is set: flags
	/// 1, as qdn passes, destroys and frees, while flags 0 only destroys. Self is returned in both
	/// cases.
	/// </summary>
	internal static unsafe void* ptn(boost.w* self, uint flags)
	{
		LocationPtrDestructor(self);
		if ((flags & 1U) != 0) delete((void*)self);
		return (void*)self;
	}

	/// <summary>
	/// puc returns its argument unchanged, so the holder address comes back as is after the two
	/// casts.
	/// </summary>
	internal static unsafe boost.serialization.detail.rh* pto(boost.serialization.detail.rh* holder)
	{
		puc((boost.rk*)holder);
		return (boost.serialization.detail.rh*)holder;
	}

	internal static unsafe void ptp(boost.serialization.detail.rh* holder)
	{
		pud((boost.rk*)holder);
	}

	/// <summary>
	/// Same pattern as ptn: por destroys self, and bit 0 of flags decides whether delete also frees
	/// it.
	/// </summary>
	internal static unsafe void* ptq(std.qa* self, uint flags)
	{
		por(self);
		if ((flags & 1U) != 0) delete((void*)self);
		return (void*)self;
	}

	/// <summary>
	/// Advances in place by treating the iterator as a const iterator and running pus, which
	/// performs the checked pvh step; the same address is returned.
	/// </summary>
	internal static unsafe std.li.iterator* ptx(std.li.iterator* iterator)
	{
		pus((std.li.const_iterator*)iterator);
		return (std.li.iterator*)iterator;
	}

	/// <summary>
	/// Takes the value from the node through pqq; ptv only reinterprets that pointer as std.al*.
	/// </summary>
	internal static unsafe std.al* ptt(std.pp._Node* node)
	{
		return ptv(pqq(node));
	}

	internal static unsafe std.al* ptv(std.qa* value)
	{
		return (std.al*)value;
	}

	/// <summary>
	/// puv and pvj only cast, so the result is the holder's own address typed as boost.w*; pub does
	/// the same for std.qa* through puw and pvk.
	/// </summary>
	internal static unsafe boost.w* pty(boost.serialization.detail.rf* holder)
	{
		return (boost.w*)puv((boost.rj*)holder);
	}

	internal static unsafe boost.rj* ptz(boost.rj* storage)
	{
		return (boost.rj*)storage;
	}

	internal static unsafe void pua(boost.rj* storage)
	{
	}

	internal static unsafe std.qa* pub(boost.serialization.detail.rh* holder)
	{
		return (std.qa*)puw((boost.rk*)holder);
	}

	internal static unsafe boost.rk* puc(boost.rk* storage)
	{
		return (boost.rk*)storage;
	}

	internal static unsafe void pud(boost.rk* storage)
	{
	}

	internal static unsafe std.cq.ct* puf(std.cq.ct* iterator)
	{
		put((std.cq.cr*)iterator);
		return (std.cq.ct*)iterator;
	}

	/// <summary>
	/// Returns pux(), the same value pwf stores in eis.
	/// </summary>
	internal static unsafe boost.archive.detail.rm* pug()
	{
		return pux();
	}

	/// <summary>
	/// Ignores the serializer and destroys the Location at address through pwj.
	/// </summary>
	internal static unsafe void puh(boost.archive.detail.rm* serializer, void* address)
	{
		pwj((galsaren.Location*)address);
	}

	/// <summary>
	/// Fixed answers for the rm serializer: pui and pul return true, puk returns 1, and puj defers
	/// to IsISerializerTracking without reading version.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool pui(boost.archive.detail.rm* serializer)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool puj(boost.archive.detail.rm* serializer, uint version)
	{
		return IsISerializerTracking((boost.archive.detail.basic_iserializer*)serializer);
	}

	internal static unsafe uint puk(boost.archive.detail.rm* serializer)
	{
		return 1U;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool pul(boost.archive.detail.rm* serializer)
	{
		return true;
	}

	/// <summary>
	/// Steps the iterator in place with pvh and returns the same address.
	/// </summary>
	internal static unsafe std.li.const_iterator* pus(std.li.const_iterator* iterator)
	{
		pvh(iterator);
		return (std.li.const_iterator*)iterator;
	}

	/// <summary>
	/// The checked increment of the locations list, LocationConstIteratorIncrement: stepping from
	/// the end, or with no live container, goes to the parameter handler.
	/// </summary>
	internal static unsafe std.cq.cr* put(std.cq.cr* iterator)
	{
		return LocationConstIteratorIncrement(iterator);
	}

	/// <summary>
	/// Reads the node pointer kept 4 bytes into the iterator, the same slot pvh updates.
	/// </summary>
	internal static unsafe std.cy._Node* puu(std.cq.cr* iterator)
	{
		return *(std.cy._Node**)((byte*)iterator + 4);
	}

	internal static unsafe void* puv(boost.rj* storage)
	{
		return pvj((boost.detail.aligned_storage.sb*)storage);
	}

	internal static unsafe void* puw(boost.rk* storage)
	{
		return pvk((boost.detail.aligned_storage.sc*)storage);
	}

	/// <summary>
	/// Passes the allocator 16 bytes into the list to pvq, which ignores it and returns a fixed
	/// constant.
	/// </summary>
	internal static unsafe uint pvb(std.cq* list)
	{
		return pvq((std.rp*)((byte*)list + 16));
	}

	/// <summary>
	/// Ignores the allocator and hands pointer and value to pwk.
	/// </summary>
	internal static unsafe void pvc(std.rp* allocator, boost.w* pointer, boost.w* value)
	{
		pwk(pointer, value);
	}

	/// <summary>
	/// Ignores the allocator and requests count nodes from pwl with a null second argument; pvg
	/// does the same through pwn.
	/// </summary>
	internal static unsafe std.cy._Node* pvd(std.df* allocator, uint count)
	{
		return pwl(count, null);
	}

	/// <summary>
	/// Ignores the allocator; pwm writes *value into the slot at pointer.
	/// </summary>
	internal static unsafe void pve(std.dg* allocator, std.cy._Node** pointer, std.cy._Node** value)
	{
		pwm(pointer, value);
	}

	/// <summary>
	/// The test 0 &lt; maxSize is true for this constant, so the fallback 1 is never chosen; pvq
	/// has the same shape.
	/// </summary>
	internal static unsafe uint pvf(std.ru* allocator)
	{
		uint maxSize = 119304647U;
		return (0U < maxSize) ? maxSize : 1U;
	}

	internal static unsafe std.pp._Node* pvg(std.pu* allocator, uint count)
	{
		return pwn(count, null);
	}

	/// <summary>
	/// Advances a tree iterator in place, with the current node kept 4 bytes into the iterator. An
	/// iterator without a container is reported through _invalid_parameter_noinfo before any node
	/// is read.
	/// </summary>
	internal static unsafe void pvh(std.li.const_iterator* iterator)
	{
		if (!IteratorHasContainer((std._Iterator_base_aux*)iterator)) _invalid_parameter_noinfo();
		std.pp._Node** node = (std.pp._Node**)((byte*)iterator + 4);
		// If the current node's png byte is nonzero, the step moves to pmo(node), and landing on
		// another such node is reported. Otherwise, when pmm(node) has a zero png byte, the result
		// is pnj(pmm(node)).
		if (*png(*node) != 0)
		{
			*node = *pmo(*node);
			if (*png(*node) != 0) _invalid_parameter_noinfo();
		}
		else if (*png(*pmm(*node)) == 0) *node = pnj(*pmm(*node));
		else
		{
			// Remaining case: climb with pmn while the parent's png byte is zero and the node is
			// that parent's pmm link.
			std.pp._Node* parent = *pmn(*node);
			// The climb stops at the first parent with a nonzero png byte or whose pmm link is not
			// the node. For example, if the node is pmm of its parent but not of the grandparent,
			// one step is climbed and the grandparent becomes the result.
			while (*png(parent) == 0 && *node == *pmm(parent))
			{
				*node = parent;
				parent = *pmn(*node);
			}
			if (*png(*node) != 0) _invalid_parameter_noinfo();
			else *node = parent;
		}
	}

	internal static unsafe void* pvj(boost.detail.aligned_storage.sb* storage)
	{
		return (void*)storage;
	}

	internal static unsafe void* pvk(boost.detail.aligned_storage.sc* storage)
	{
		return (void*)storage;
	}

	internal static unsafe void pvl(boost.archive.detail.rm* serializer)
	{
	}

	/// <summary>
	/// Copies the int at offset 0 from other and copy-constructs the shared count at offset 4 from
	/// other's with SharedCountCopy, then returns self.
	/// </summary>
	internal static unsafe boost.w* pvp(boost.w* self, boost.w* other)
	{
		*(int*)self = *(int*)other;
		SharedCountCopy((boost.detail.shared_count*)((byte*)self + 4), (boost.detail.shared_count*)((byte*)other + 4));
		return (boost.w*)self;
	}

	internal static unsafe uint pvq(std.rp* allocator)
	{
		uint maxSize = 536870911U;
		return (0U < maxSize) ? maxSize : 1U;
	}

	/// <summary>
	/// Saves a collection size on the xml_oarchive that oln finds 8 bytes into self; the unused int
	/// is not read. pvs, pvt and pvu follow the same pattern for uint, boost.w and std.qa.
	/// </summary>
	internal static unsafe void pvr(boost.archive.detail.gs* self, boost.serialization.collection_size_type* t, int unused)
	{
		pww(oln((boost.archive.detail.ga*)((byte*)self + 8)), t);
	}

	internal static unsafe void pvs(boost.archive.detail.gs* self, uint* t, int unused)
	{
		pwx(oln((boost.archive.detail.ga*)((byte*)self + 8)), t);
	}

	internal static unsafe void pvt(boost.archive.detail.gs* self, boost.w* t, int unused)
	{
		pwy(oln((boost.archive.detail.ga*)((byte*)self + 8)), t);
	}

	internal static unsafe void pvu(boost.archive.detail.gs* self, std.qa* t, int unused)
	{
		pwz(oln((boost.archive.detail.ga*)((byte*)self + 8)), t);
	}

	/// <summary>
	/// Fills the pair with name and t through pwo and returns it; pvx, pwa and pwc do the same for
	/// their value types.
	/// </summary>
	internal static unsafe boost.serialization.sd* pvv(boost.serialization.sd* self, sbyte* name, boost.serialization.collection_size_type* t)
	{
		pwo(self, name, t);
		return (boost.serialization.sd*)self;
	}

	/// <summary>
	/// Loads the pair from the archive given by okx(self) and returns that same archive, so further
	/// loads can be chained; pvy, pwb and pwd match this for their pair types.
	/// </summary>
	internal static unsafe boost.archive.xml_iarchive* pvw(boost.archive.detail.gb* self, boost.serialization.sd* t)
	{
		pxa((boost.archive.go*)okx(self), t, 0);
		return okx(self);
	}

	internal static unsafe boost.serialization.se* pvx(boost.serialization.se* self, sbyte* name, uint* t)
	{
		pwp(self, name, t);
		return (boost.serialization.se*)self;
	}

	internal static unsafe boost.archive.xml_iarchive* pvy(boost.archive.detail.gb* self, boost.serialization.se* t)
	{
		pxb((boost.archive.go*)okx(self), t, 0);
		return okx(self);
	}

	/// <summary>
	/// Start of the Location save chain. pxc, pzq, qay, qbg and qbp only forward, with the archive
	/// and object argument order swapped at pxc to pzq and at qbp to qdg. The chain ends in qdg(t,
	/// ar, file_version).
	/// </summary>
	internal static unsafe void pvz(boost.archive.xml_oarchive* ar, galsaren.Location* t, uint file_version)
	{
		pxc(ar, t, file_version);
	}

	internal static unsafe boost.serialization.sf* pwa(boost.serialization.sf* self, sbyte* name, boost.w* t)
	{
		pwq(self, name, t);
		return (boost.serialization.sf*)self;
	}

	internal static unsafe boost.archive.xml_iarchive* pwb(boost.archive.detail.gb* self, boost.serialization.sf* t)
	{
		pxd((boost.archive.go*)okx(self), t, 0);
		return okx(self);
	}

	internal static unsafe boost.serialization.sg* pwc(boost.serialization.sg* self, sbyte* name, std.qa* t)
	{
		pwr(self, name, t);
		return (boost.serialization.sg*)self;
	}

	internal static unsafe boost.archive.xml_iarchive* pwd(boost.archive.detail.gb* self, boost.serialization.sg* t)
	{
		pxe((boost.archive.go*)okx(self), t, 0);
		return okx(self);
	}

	/// <summary>
	/// Caches pux(), the value pug also returns, in the static field eis.
	/// </summary>
	internal static unsafe void pwf()
	{
		eis = pux();
	}

	/// <summary>
	/// Placement new of 4 bytes at pointer allocates nothing; *value is copied only when the
	/// returned address is non-null.
	/// </summary>
	internal static unsafe void pwm(std.cy._Node** pointer, std.cy._Node** value)
	{
		void* place = (void*)pointer;
		std.cy._Node** created = (std.cy._Node**)@new(4U, place);
		if (created != null) *created = *value;
	}

	/// <summary>
	/// Stores the 32-bit word read from first at offset 0 and the one from second at offset 4; pwt,
	/// pwu and pwv do the same for other second types.
	/// </summary>
	internal static unsafe std.si* pws(std.si* self, sbyte** first, boost.serialization.collection_size_type** second)
	{
		*(int*)self = *(int*)first;
		*(int*)((byte*)self + 4) = *(int*)second;
		return (std.si*)self;
	}

	internal static unsafe std.sj* pwt(std.sj* self, sbyte** first, uint** second)
	{
		*(int*)self = *(int*)first;
		*(int*)((byte*)self + 4) = *(int*)second;
		return (std.sj*)self;
	}

	internal static unsafe std.sk* pwu(std.sk* self, sbyte** first, boost.w** second)
	{
		*(int*)self = *(int*)first;
		*(int*)((byte*)self + 4) = *(int*)second;
		return (std.sk*)self;
	}

	internal static unsafe std.sm* pwv(std.sm* self, sbyte** first, std.qa** second)
	{
		*(int*)self = *(int*)first;
		*(int*)((byte*)self + 4) = *(int*)second;
		return (std.sm*)self;
	}

	/// <summary>
	/// pww, pwx, pwy and pwz forward to pxi..pxl, which forward again to pxm..pxp.
	/// </summary>
	internal static unsafe void pww(boost.archive.xml_oarchive* ar, boost.serialization.collection_size_type* t)
	{
		pxi(ar, t);
	}

	internal static unsafe void pwx(boost.archive.xml_oarchive* ar, uint* t)
	{
		pxj(ar, t);
	}

	internal static unsafe void pwy(boost.archive.xml_oarchive* ar, boost.w* t)
	{
		pxk(ar, t);
	}

	internal static unsafe void pwz(boost.archive.xml_oarchive* ar, std.qa* t)
	{
		pxl(ar, t);
	}

	/// <summary>
	/// Treats the archive as boost.archive.gt and loads through pzo, passing the unused int on as
	/// 0; pxb, pxd and pxe do the same through pzp, pzr and pzs.
	/// </summary>
	internal static unsafe void pxa(boost.archive.go* self, boost.serialization.sd* t, int unused)
	{
		pzo((boost.archive.gt*)self, t, 0);
	}

	internal static unsafe void pxb(boost.archive.go* self, boost.serialization.se* t, int unused)
	{
		pzp((boost.archive.gt*)self, t, 0);
	}

	internal static unsafe void pxc(boost.archive.xml_oarchive* ar, galsaren.Location* t, uint file_version)
	{
		pzq(t, ar, file_version);
	}

	internal static unsafe void pxd(boost.archive.go* self, boost.serialization.sf* t, int unused)
	{
		pzr((boost.archive.gt*)self, t, 0);
	}

	internal static unsafe void pxe(boost.archive.go* self, boost.serialization.sg* t, int unused)
	{
		pzs((boost.archive.gt*)self, t, 0);
	}

	/// <summary>
	/// Ignores the archive and version and passes only t to pzu; pxh does the same for std.qa
	/// through pzv.
	/// </summary>
	internal static unsafe void pxg(boost.archive.xml_iarchive* ar, boost.w* t, uint version)
	{
		pzu(t);
	}

	internal static unsafe void pxh(boost.archive.xml_iarchive* ar, std.qa* t, uint version)
	{
		pzv(t);
	}

	internal static unsafe void pxi(boost.archive.xml_oarchive* ar, boost.serialization.collection_size_type* t)
	{
		pxm(ar, t);
	}

	internal static unsafe void pxj(boost.archive.xml_oarchive* ar, uint* t)
	{
		pxn(ar, t);
	}

	internal static unsafe void pxk(boost.archive.xml_oarchive* ar, boost.w* t)
	{
		pxo(ar, t);
	}

	internal static unsafe void pxl(boost.archive.xml_oarchive* ar, std.qa* t)
	{
		pxp(ar, t);
	}

	internal static unsafe void pxm(boost.archive.xml_oarchive* ar, boost.serialization.collection_size_type* t)
	{
		pzw(ar, t);
	}

	internal static unsafe void pxn(boost.archive.xml_oarchive* ar, uint* t)
	{
		pzx(ar, t);
	}

	/// <summary>
	/// Saves the object at t through xtb with the serializer from pxq (pye); pxp uses pxw (pyf) for
	/// std.qa.
	/// </summary>
	internal static unsafe void pxo(boost.archive.xml_oarchive* ar, boost.w* t)
	{
		xtb((boost.archive.detail.basic_oarchive*)ar, (void*)t, (boost.archive.detail.basic_oserializer*)pxq());
	}

	internal static unsafe void pxp(boost.archive.xml_oarchive* ar, std.qa* t)
	{
		xtb((boost.archive.detail.basic_oarchive*)ar, (void*)t, (boost.archive.detail.basic_oserializer*)pxw());
	}

	internal static unsafe boost.archive.detail.su* pxq()
	{
		return pye();
	}

	/// <summary>
	/// Fixed answers for the su serializer: pxr returns true, pxs returns false without reading
	/// version, pxt returns 1, and pxu returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool pxr(boost.archive.detail.su* serializer)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool pxs(boost.archive.detail.su* serializer, uint version)
	{
		return false;
	}

	internal static unsafe uint pxt(boost.archive.detail.su* serializer)
	{
		return 1U;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool pxu(boost.archive.detail.su* serializer)
	{
		return false;
	}

	internal static unsafe boost.archive.detail.sw* pxw()
	{
		return pyf();
	}

	/// <summary>
	/// Fixed answers for the sw serializer: pxx returns true, pxy defers to IsOSerializerTracking,
	/// pxz returns 0, and pya returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool pxx(boost.archive.detail.sw* serializer)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool pxy(boost.archive.detail.sw* serializer, uint version)
	{
		return IsOSerializerTracking((boost.archive.detail.basic_oserializer*)serializer);
	}

	internal static unsafe uint pxz(boost.archive.detail.sw* serializer)
	{
		return 0U;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool pya(boost.archive.detail.sw* serializer)
	{
		return false;
	}

	internal static unsafe void pym(boost.archive.detail.su* serializer)
	{
	}

	internal static unsafe void pyo(boost.archive.detail.sw* serializer)
	{
	}

	internal static unsafe void pys(boost.serialization.ta* typeInfo, void* address)
	{
	}

	/// <summary>
	/// pyt and pyv return pyw() and pyx(), the values qac and qad cache in egg and ege.
	/// </summary>
	internal static unsafe boost.serialization.ta* pyt()
	{
		return pyw();
	}

	internal static unsafe void pyu(boost.serialization.tc* typeInfo, void* address)
	{
	}

	internal static unsafe boost.serialization.tc* pyv()
	{
		return pyx();
	}

	internal static unsafe void pze(boost.serialization.ta* typeInfo)
	{
	}

	internal static unsafe void pzh(boost.serialization.tc* typeInfo)
	{
	}

	/// <summary>
	/// Initialises the object in place through InitNoncopyable and returns it; pzl reverses this
	/// with DisposeNoncopyable, and pzm and pzn do the same for td.
	/// </summary>
	internal static unsafe boost.serialization.tb* pzk(boost.serialization.tb* singleton)
	{
		InitNoncopyable((singleton_module*)singleton);
		return (boost.serialization.tb*)singleton;
	}

	internal static unsafe void pzl(boost.serialization.tb* singleton)
	{
		DisposeNoncopyable((singleton_module*)singleton);
	}

	internal static unsafe boost.serialization.td* pzm(boost.serialization.td* singleton)
	{
		InitNoncopyable((singleton_module*)singleton);
		return (boost.serialization.td*)singleton;
	}

	internal static unsafe void pzn(boost.serialization.td* singleton)
	{
		DisposeNoncopyable((singleton_module*)singleton);
	}

	/// <summary>
	/// Loads one pair on the archive from okx 8 bytes into self. xqa gets the name from qao before
	/// qaw reads the value from qap, and xpz gets the same name afterwards, so the value read sits
	/// between the two name calls.
	/// </summary>
	internal static unsafe void pzo(boost.archive.gt* self, boost.serialization.sd* t, int unused)
	{
		xqa((boost.archive.gt*)okx((boost.archive.detail.gb*)((byte*)self + 8)), qao(t));
		qaw((boost.archive.detail.gx*)self, qap(t), 0);
		xpz((boost.archive.gt*)okx((boost.archive.detail.gb*)((byte*)self + 8)), qao(t));
	}

	internal static unsafe void pzp(boost.archive.gt* self, boost.serialization.se* t, int unused)
	{
		xqa((boost.archive.gt*)okx((boost.archive.detail.gb*)((byte*)self + 8)), qaq(t));
		qax((boost.archive.detail.gx*)self, qar(t), 0);
		xpz((boost.archive.gt*)okx((boost.archive.detail.gb*)((byte*)self + 8)), qaq(t));
	}

	internal static unsafe void pzq(galsaren.Location* location, boost.archive.xml_oarchive* ar, uint file_version)
	{
		qay(ar, location, file_version);
	}

	internal static unsafe void pzr(boost.archive.gt* self, boost.serialization.sf* t, int unused)
	{
		xqa((boost.archive.gt*)okx((boost.archive.detail.gb*)((byte*)self + 8)), qas(t));
		qaz((boost.archive.detail.gx*)self, qat(t), 0);
		xpz((boost.archive.gt*)okx((boost.archive.detail.gb*)((byte*)self + 8)), qas(t));
	}

	internal static unsafe void pzs(boost.archive.gt* self, boost.serialization.sg* t, int unused)
	{
		xqa((boost.archive.gt*)okx((boost.archive.detail.gb*)((byte*)self + 8)), qau(t));
		qba((boost.archive.detail.gx*)self, qav(t), 0);
		xpz((boost.archive.gt*)okx((boost.archive.detail.gb*)((byte*)self + 8)), qau(t));
	}

	/// <summary>
	/// Start of the Location load chain. qbb, qbl, qdc and qdp only forward, with qbb to qbl
	/// swapping the argument order and qbl to qdc swapping it back. The chain ends in qea.
	/// </summary>
	internal static unsafe void pzt(boost.archive.xml_iarchive* ar, galsaren.Location* t, uint file_version)
	{
		qbb(ar, t, file_version);
	}

	/// <summary>
	/// xpy runs on the archive before the value is handed through qbc and qbm to the writer 16
	/// bytes in; pzx does the same for uint through qbd and rga.
	/// </summary>
	internal static unsafe void pzw(boost.archive.xml_oarchive* ar, boost.serialization.collection_size_type* t)
	{
		xpy((boost.archive.gn*)ar);
		qbc((boost.archive.hc*)ar, t);
	}

	internal static unsafe void pzx(boost.archive.xml_oarchive* ar, uint* t)
	{
		xpy((boost.archive.gn*)ar);
		qbd((boost.archive.hc*)ar, t);
	}

	/// <summary>
	/// pzy, qaa, qac and qad cache pye, pyf, pyw and pyx in egk, egi, egg and ege; pxq, pxw, pyt
	/// and pyv make the same calls directly.
	/// </summary>
	internal static unsafe void pzy()
	{
		egk = pye();
	}

	internal static unsafe void qaa()
	{
		egi = pyf();
	}

	internal static unsafe void qac()
	{
		egg = pyw();
	}

	internal static unsafe void qad()
	{
		ege = pyx();
	}

	/// <summary>
	/// Returns null for every name without reading it; qaf through qai and the boost.th versions
	/// qaj through qan behave identically.
	/// </summary>
	internal static unsafe boost.tg* qae(sbyte* name)
	{
		boost.tg* result = null;
		return result;
	}

	internal static unsafe boost.tg* qaf(sbyte* name)
	{
		boost.tg* result = null;
		return result;
	}

	internal static unsafe boost.tg* qag(sbyte* name)
	{
		boost.tg* result = null;
		return result;
	}

	internal static unsafe boost.tg* qah(sbyte* name)
	{
		boost.tg* result = null;
		return result;
	}

	internal static unsafe boost.tg* qai(sbyte* name)
	{
		boost.tg* result = null;
		return result;
	}

	internal static unsafe boost.th* qaj(sbyte* name)
	{
		boost.th* result = null;
		return result;
	}

	internal static unsafe boost.th* qak(sbyte* name)
	{
		boost.th* result = null;
		return result;
	}

	internal static unsafe boost.th* qal(sbyte* name)
	{
		boost.th* result = null;
		return result;
	}

	internal static unsafe boost.th* qam(sbyte* name)
	{
		boost.th* result = null;
		return result;
	}

	internal static unsafe boost.th* qan(sbyte* name)
	{
		boost.th* result = null;
		return result;
	}

	/// <summary>
	/// Resets self: zeroes the int at offset 0 and clears the shared count at offset 4 with
	/// ClearSharedCount.
	/// </summary>
	internal static unsafe boost.w* pvp(boost.w* self)
	{
		*(int*)self = 0;
		ClearSharedCount((boost.detail.shared_count*)((byte*)self + 4));
		return (boost.w*)self;
	}

	/// <summary>
	/// qao, qaq, qas and qau read a pair's name pointer at offset 0; qap, qar, qat and qav read its
	/// value pointer at offset 4.
	/// </summary>
	internal static unsafe sbyte* qao(boost.serialization.sd* pair)
	{
		return *(sbyte**)pair;
	}

	internal static unsafe boost.serialization.collection_size_type* qap(boost.serialization.sd* pair)
	{
		return *(boost.serialization.collection_size_type**)((byte*)pair + 4);
	}

	internal static unsafe sbyte* qaq(boost.serialization.se* pair)
	{
		return *(sbyte**)pair;
	}

	internal static unsafe uint* qar(boost.serialization.se* pair)
	{
		return *(uint**)((byte*)pair + 4);
	}

	internal static unsafe sbyte* qas(boost.serialization.sf* pair)
	{
		return *(sbyte**)pair;
	}

	internal static unsafe boost.w* qat(boost.serialization.sf* pair)
	{
		return *(boost.w**)((byte*)pair + 4);
	}

	internal static unsafe sbyte* qau(boost.serialization.sg* pair)
	{
		return *(sbyte**)pair;
	}

	internal static unsafe std.qa* qav(boost.serialization.sg* pair)
	{
		return *(std.qa**)((byte*)pair + 4);
	}

	/// <summary>
	/// Reads the value from the xml_iarchive that okx finds 8 bytes into self. qax, qaz and qba
	/// differ only in value type, each descending through qbh..qbk and then qbq..qbt.
	/// </summary>
	internal static unsafe void qaw(boost.archive.detail.gx* self, boost.serialization.collection_size_type* t, int unused)
	{
		qbh(okx((boost.archive.detail.gb*)((byte*)self + 8)), t);
	}

	internal static unsafe void qax(boost.archive.detail.gx* self, uint* t, int unused)
	{
		qbi(okx((boost.archive.detail.gb*)((byte*)self + 8)), t);
	}

	internal static unsafe void qay(boost.archive.xml_oarchive* ar, galsaren.Location* t, uint file_version)
	{
		qbg(ar, t, file_version);
	}

	internal static unsafe void qaz(boost.archive.detail.gx* self, boost.w* t, int unused)
	{
		qbj(okx((boost.archive.detail.gb*)((byte*)self + 8)), t);
	}

	internal static unsafe void qba(boost.archive.detail.gx* self, std.qa* t, int unused)
	{
		qbk(okx((boost.archive.detail.gb*)((byte*)self + 8)), t);
	}

	internal static unsafe void qbb(boost.archive.xml_iarchive* ar, galsaren.Location* t, uint file_version)
	{
		qbl(t, ar, file_version);
	}

	/// <summary>
	/// Passes the value to the writer 16 bytes into the archive via qbm; qbd uses rga instead.
	/// </summary>
	internal static unsafe void qbc(boost.archive.hc* self, boost.serialization.collection_size_type* t)
	{
		qbm((boost.archive.hd*)((byte*)self + 16), t);
	}

	internal static unsafe void qbd(boost.archive.hc* self, uint* t)
	{
		rga((boost.archive.hd*)((byte*)self + 16), t);
	}

	internal static unsafe void qbg(boost.archive.xml_oarchive* ar, galsaren.Location* t, uint file_version)
	{
		qbp(ar, t, file_version);
	}

	internal static unsafe void qbh(boost.archive.xml_iarchive* ar, boost.serialization.collection_size_type* t)
	{
		qbq(ar, t);
	}

	internal static unsafe void qbi(boost.archive.xml_iarchive* ar, uint* t)
	{
		qbr(ar, t);
	}

	internal static unsafe void qbj(boost.archive.xml_iarchive* ar, boost.w* t)
	{
		qbs(ar, t);
	}

	internal static unsafe void qbk(boost.archive.xml_iarchive* ar, std.qa* t)
	{
		qbt(ar, t);
	}

	internal static unsafe void qbl(galsaren.Location* location, boost.archive.xml_iarchive* ar, uint file_version)
	{
		qdc(ar, location, file_version);
	}

	internal static unsafe void pvz(boost.archive.xml_oarchive* ar, boost.w* t, uint file_version)
	{
		qdd(ar, t, file_version);
	}

	internal static unsafe void qbp(boost.archive.xml_oarchive* ar, galsaren.Location* t, uint file_version)
	{
		qdg(t, ar, file_version);
	}

	internal static unsafe void qbq(boost.archive.xml_iarchive* ar, boost.serialization.collection_size_type* t)
	{
		qbu(ar, t);
	}

	internal static unsafe void qbr(boost.archive.xml_iarchive* ar, uint* t)
	{
		qbv(ar, t);
	}

	internal static unsafe void qbs(boost.archive.xml_iarchive* ar, boost.w* t)
	{
		qbw(ar, t);
	}

	internal static unsafe void qbt(boost.archive.xml_iarchive* ar, std.qa* t)
	{
		qbx(ar, t);
	}

	/// <summary>
	/// Collection sizes end in qdw, and uint values end in XmlLoad, both on the archive treated as
	/// boost.archive.go.
	/// </summary>
	internal static unsafe void qbu(boost.archive.xml_iarchive* ar, boost.serialization.collection_size_type* t)
	{
		qdh(ar, t);
	}

	internal static unsafe void qbv(boost.archive.xml_iarchive* ar, uint* t)
	{
		qdi(ar, t);
	}

	/// <summary>
	/// Loads the object at t through xst with the serializer from qby (qco); qbx uses qcf (qcp) for
	/// std.qa.
	/// </summary>
	internal static unsafe void qbw(boost.archive.xml_iarchive* ar, boost.w* t)
	{
		xst((boost.archive.detail.basic_iarchive*)ar, (void*)t, (boost.archive.detail.basic_iserializer*)qby());
	}

	internal static unsafe void qbx(boost.archive.xml_iarchive* ar, std.qa* t)
	{
		xst((boost.archive.detail.basic_iarchive*)ar, (void*)t, (boost.archive.detail.basic_iserializer*)qcf());
	}

	internal static unsafe boost.archive.detail.tq* qby()
	{
		return qco();
	}

	/// <summary>
	/// Ignores the serializer and hands address to qdn, which destroys and frees a non-null
	/// boost.w; qcg does the same through qdo for std.qa.
	/// </summary>
	internal static unsafe void qbz(boost.archive.detail.tq* serializer, void* address)
	{
		qdn((boost.w*)address);
	}

	/// <summary>
	/// Fixed answers for the tq serializer: qca returns true, qcb returns false without reading
	/// version, qcc returns 1, and qcd returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool qca(boost.archive.detail.tq* serializer)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool qcb(boost.archive.detail.tq* serializer, uint version)
	{
		return false;
	}

	internal static unsafe uint qcc(boost.archive.detail.tq* serializer)
	{
		return 1U;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool qcd(boost.archive.detail.tq* serializer)
	{
		return false;
	}

	internal static unsafe boost.archive.detail.tu* qcf()
	{
		return qcp();
	}

	internal static unsafe void qcg(boost.archive.detail.tu* serializer, void* address)
	{
		qdo((std.qa*)address);
	}

	/// <summary>
	/// Fixed answers for the tu serializer: qch returns true, qci defers to IsISerializerTracking,
	/// qcj returns 0, and qck returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool qch(boost.archive.detail.tu* serializer)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool qci(boost.archive.detail.tu* serializer, uint version)
	{
		return IsISerializerTracking((boost.archive.detail.basic_iserializer*)serializer);
	}

	internal static unsafe uint qcj(boost.archive.detail.tu* serializer)
	{
		return 0U;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool qck(boost.archive.detail.tu* serializer)
	{
		return false;
	}

	internal static unsafe void qcw(boost.archive.detail.tq* serializer)
	{
	}

	internal static unsafe void qcy(boost.archive.detail.tu* serializer)
	{
	}

	internal static unsafe void qdc(boost.archive.xml_iarchive* ar, galsaren.Location* t, uint file_version)
	{
		qdp(ar, t, file_version);
	}

	internal static unsafe void qdd(boost.archive.xml_oarchive* ar, boost.w* t, uint file_version)
	{
		qdq(ar, t, file_version);
	}

	/// <summary>
	/// Saves through SaveStringNvp on the object 8 bytes past the archive from oln(self); qdf and
	/// qds use the same offset with qdr and SaveConstStringNvp.
	/// </summary>
	internal static unsafe boost.archive.xml_oarchive* qde(boost.archive.detail.ga* self, boost.serialization.fz* t)
	{
		return SaveStringNvp((boost.archive.detail.ga*)((byte*)oln(self) + 8), t);
	}

	internal static unsafe boost.archive.xml_oarchive* qdf(boost.archive.detail.ga* self, boost.serialization.sf* t)
	{
		return qdr((boost.archive.detail.ga*)((byte*)oln(self) + 8), t);
	}

	internal static unsafe void qdh(boost.archive.xml_iarchive* ar, boost.serialization.collection_size_type* t)
	{
		qdw((boost.archive.go*)ar, t);
	}

	internal static unsafe void qdi(boost.archive.xml_iarchive* ar, uint* t)
	{
		XmlLoad((boost.archive.go*)ar, t);
	}

	/// <summary>
	/// qdj and qdl cache qco and qcp, the values qby and qcf return, in efs and efq.
	/// </summary>
	internal static unsafe void qdj()
	{
		efs = qco();
	}

	internal static unsafe void qdl()
	{
		efq = qcp();
	}

	/// <summary>
	/// A null t is skipped; otherwise ptn with flags 1 runs the destructor and then frees the
	/// storage.
	/// </summary>
	internal unsafe static void qdn(boost.w* t)
	{
		boost.w* pointer = t;
		if (pointer != null) ptn(pointer, 1U);
	}

	internal unsafe static void qdo(std.qa* t)
	{
		std.qa* pointer = t;
		if (pointer != null) ptq(pointer, 1U);
	}

	internal static unsafe void qdp(boost.archive.xml_iarchive* ar, galsaren.Location* t, uint file_version)
	{
		qea(ar, t, file_version);
	}

	/// <summary>
	/// Saves the pair through qef on the archive from oln(self) and returns that archive so calls
	/// can be chained.
	/// </summary>
	internal static unsafe boost.archive.xml_oarchive* qdr(boost.archive.detail.ga* self, boost.serialization.sf* t)
	{
		qef((boost.archive.gn*)oln(self), t, 0);
		return oln(self);
	}

	internal static unsafe boost.archive.xml_oarchive* qds(boost.archive.detail.ga* self, boost.serialization.gd* t)
	{
		return SaveConstStringNvp((boost.archive.detail.ga*)((byte*)oln(self) + 8), t);
	}
}
