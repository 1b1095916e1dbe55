internal partial class Module1
{
	/// <summary>
	/// Moves the iterator one node forward in the manner of an ordered-tree successor step. The
	/// current node pointer lives in the iterator's second word, at offset 4. Links are read
	/// through ojg (node offset 8) and ojd (node offset 4). An iterator not tied to a container is
	/// reported through _invalid_parameter_noinfo before any node is touched.
	/// </summary>
	internal unsafe static void ois(std.aw.const_iterator* a)
	{
		if (!global::Module1.IteratorHasContainer((std._Iterator_base_aux*)a))
		{
			_invalid_parameter_noinfo();
		}
		// There are three cases. If the current node's oir byte is nonzero, the step is reported
		// as invalid. If the node at offset 8 has a zero oir byte, the iterator moves to the node
		// oiq gives for it. Otherwise the loop below climbs.
		if (*global::Module1.oir((std.jg._Node*)(*(int*)((nint)a + 4))) != 0)
		{
			_invalid_parameter_noinfo();
		}
		else if (*global::Module1.oir(*global::Module1.ojg((std.jg._Node*)(*(int*)((nint)a + 4)))) == 0)
		{
			*(int*)((nint)a + 4) = (int)global::Module1.oiq(*global::Module1.ojg((std.jg._Node*)(*(int*)((nint)a + 4))));
		}
		else
		{
			std.jg._Node* ptr;
			// Climbs through offset-4 links while the node just left equals the offset-8 link of
			// the node above it and that node's oir byte is zero. The first node that breaks
			// either test becomes current, and is stored again after the loop.
			while (true)
			{
				ptr = (std.jg._Node*)(*(int*)global::Module1.ojd((std.jg._Node*)(*(int*)((nint)a + 4))));
				if ((*global::Module1.oir(ptr) != 0 || *(int*)((nint)a + 4) != *(int*)global::Module1.ojg(ptr)))
				{
					break;
				}
				*(int*)((nint)a + 4) = (int)ptr;
			}
			*(int*)((nint)a + 4) = (int)ptr;
		}
	}

	/// <summary>
	/// Pre-increment form: it advances in place through ois and returns the same iterator, so calls
	/// can be chained.
	/// </summary>
	internal unsafe static std.aw.const_iterator* oit(std.aw.const_iterator* a)
	{
		global::Module1.ois(a);
		std.aw.const_iterator* result = a;
		return result;
	}

	/// <summary>
	/// Points b at the container's own head node, stored at offset 24, rather than at an element.
	/// ojb instead starts from the node linked at the head's offset 0. Both register b with
	/// container a through oiz.
	/// </summary>
	internal unsafe static std.aw.iterator* oiv(std.aw* a, std.aw.iterator* b)
	{
		global::Module1.oiz(b, (std.jg._Node*)(*(int*)((nint)a + 24)), a);
		std.aw.iterator* result = b;
		return result;
	}

	/// <summary>
	/// Prepares the iterator base through IteratorBaseAuxConstruct. oix and oiy reach it only
	/// through casts, because each iterator type starts with this base at offset 0.
	/// </summary>
	internal unsafe static std.jm* oiw(std.jm* a)
	{
		global::Module1.IteratorBaseAuxConstruct((std._Iterator_base_aux*)a);
		return a;
	}

	internal unsafe static std.jn* oix(std.jn* a)
	{
		global::Module1.oiw((std.jm*)a);
		return a;
	}

	/// <summary>
	/// The order matters. The base is initialised first, then the node is stored in word 1, then a
	/// null container is reported before IteratorAdopt ties the iterator to _Plist. ois later
	/// relies on IteratorHasContainer seeing that tie.
	/// </summary>
	internal unsafe static std.aw.const_iterator* oiy(std.aw.const_iterator* a, std.jg._Node* _Pnode, std.aw* _Plist)
	{
		global::Module1.oix((std.jn*)a);
		*(int*)((nint)a + 4) = (int)_Pnode;
		if (_Plist == null)
		{
			_invalid_parameter_noinfo();
		}
		global::Module1.IteratorAdopt((std._Iterator_base_aux*)a, (std._Container_base_aux*)_Plist);
		return a;
	}

	/// <summary>
	/// The non-const iterator reuses the const constructor because both share the same layout.
	/// </summary>
	internal unsafe static std.aw.iterator* oiz(std.aw.iterator* a, std.jg._Node* _Pnode, std.aw* _Plist)
	{
		global::Module1.oiy((std.aw.const_iterator*)a, _Pnode, _Plist);
		return a;
	}

	/// <summary>
	/// Returns the head node reinterpreted as a pointer to its first link. Dereferencing the result
	/// yields the node linked at the head's offset 0, which ojb uses.
	/// </summary>
	internal unsafe static std.jg._Node** oja(std.aw* a)
	{
		std.jg._Node** result = global::Module1.ojc((std.jg._Node*)(*(int*)((nint)a + 24)));
		return result;
	}

	internal unsafe static std.aw.iterator* ojb(std.aw* a, std.aw.iterator* b)
	{
		global::Module1.oiz(b, (std.jg._Node*)(*(int*)global::Module1.oja(a)), a);
		std.aw.iterator* result = b;
		return result;
	}

	/// <summary>
	/// The link accessors ojc, ojd and ojg give the addresses of a node's words at offsets 0, 4 and
	/// 8. These are the words that ois and oja read and write.
	/// </summary>
	internal unsafe static std.jg._Node** ojc(std.jg._Node* _Pnode)
	{
		return (std.jg._Node**)_Pnode;
	}

	internal unsafe static std.jg._Node** ojd(std.jg._Node* _Pnode)
	{
		return (std.jg._Node**)((nint)_Pnode + 4);
	}

	/// <summary>
	/// Destroying a stored link does nothing, since the link is a plain pointer. ojf only forwards
	/// to it.
	/// </summary>
	internal unsafe static void oje(std.jg._Node** _Ptr)
	{
	}

	internal unsafe static void ojf(std.jo* a, std.jg._Node** _Ptr)
	{
		global::Module1.oje(_Ptr);
	}

	internal unsafe static std.jg._Node** ojg(std.jg._Node* _Pnode)
	{
		std.jg._Node** result = (std.jg._Node**)((nint)_Pnode + 8);
		return result;
	}

	/// <summary>
	/// Frees the node memory with delete; the count argument plays no part in what is freed.
	/// </summary>
	internal unsafe static void ojh(std.jl* a, std.jg._Node* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void ojk(std.jd* a)
	{
		global::Module1.ojj((std.aw*)a);
	}

	/// <summary>
	/// Destroys the object through ojk, then frees it only when bit 0 of b is set. With b = 1, as
	/// okj passes, both steps happen; with b = 0 only the destructor runs. The original address is
	/// returned either way.
	/// </summary>
	internal unsafe static void* ojl(std.jd* a, uint b)
	{
		global::Module1.ojk(a);
		if ((b & 1u) != 0u)
		{
			delete((void*)a);
		}
		void* result = a;
		return result;
	}

	/// <summary>
	/// Destructor chain: ojp, ojo and ojn each reinterpret the same address as the next type down,
	/// ending in ojm.
	/// </summary>
	internal unsafe static void ojn(std.jq* a)
	{
		global::Module1.ojm((std.jp*)a);
	}

	internal unsafe static void ojo(std.jr* a)
	{
		global::Module1.ojn((std.jq*)a);
	}

	internal unsafe static void ojp(std.js* a)
	{
		global::Module1.ojo((std.jr*)a);
	}

	/// <summary>
	/// Locks on construction by saving the mutex address in the lock's first word and calling
	/// EnterCriticalSection on it. ojr must later receive this same lock object, so that
	/// LeaveCriticalSection gets the saved address.
	/// </summary>
	internal unsafe static boost.detail.lightweight_mutex.scoped_lock* ojq(boost.detail.lightweight_mutex.scoped_lock* a, boost.detail.lightweight_mutex* m)
	{
		*(int*)a = (int)m;
		EnterCriticalSection(*(int*)a);
		return a;
	}

	internal unsafe static void ojr(boost.detail.lightweight_mutex.scoped_lock* a)
	{
		LeaveCriticalSection(*(int*)a);
	}

	/// <summary>
	/// Releases the counter through ojt only when one is held; a zero word means an empty count and
	/// nothing happens.
	/// </summary>
	internal unsafe static void oju(boost_132.detail.shared_count* a)
	{
		if (*(int*)a != 0)
		{
			global::Module1.ojt(*(int*)a);
		}
	}

	/// <summary>
	/// ojv and ojw are destructors that narrow down to the count word. The count sits at offset 4
	/// of the smart pointer, and the smart pointer sits at offset 8 of the list node.
	/// </summary>
	internal unsafe static void ojv(boost_132.ju* a)
	{
		global::Module1.oju((boost_132.detail.shared_count*)((nint)a + 4));
	}

	internal unsafe static void ojw(std.jq._Node* a)
	{
		global::Module1.ojv((boost_132.ju*)((nint)a + 8));
	}

	/// <summary>
	/// Follows the same deleting-destructor pattern: bit 0 of b decides whether the node is freed
	/// after ojw runs. ojy passes 0, so only the stored value is destroyed and okf frees the memory
	/// separately.
	/// </summary>
	internal unsafe static void* ojx(std.jq._Node* a, uint b)
	{
		global::Module1.ojw(a);
		if ((b & 1u) != 0u)
		{
			delete((void*)a);
		}
		void* result = a;
		return result;
	}

	internal unsafe static void ojy(std.jq._Node* _Ptr)
	{
		global::Module1.ojx(_Ptr, 0u);
	}

	internal unsafe static void ojz(std.jv* a, std.jq._Node* _Ptr)
	{
		global::Module1.ojy(_Ptr);
	}

	/// <summary>
	/// Empties a circular list whose head node pointer is at offset 20 and whose element count is
	/// at offset 24. The first element is read from the head's offset-0 link first. Then the head's
	/// offset-0 and offset-4 links are pointed back at itself and the count is zeroed, so the
	/// container is already empty while its nodes are released.
	/// </summary>
	internal unsafe static void oka(std.aq* a)
	{
		std.jq._Node* array = (std.jq._Node*)(*(int*)global::Module1.okb((std.jq._Node*)(*(int*)((nint)a + 20))));
		*(int*)global::Module1.okb((std.jq._Node*)(*(int*)((nint)a + 20))) = *(int*)((nint)a + 20);
		*(int*)global::Module1.oke((std.jq._Node*)(*(int*)((nint)a + 20))) = *(int*)((nint)a + 20);
		*(int*)((nint)a + 24) = 0;
		// Walks the detached chain until it comes back to the head. Each node's next link is saved
		// before the node is destroyed (ojz) and freed (okf), because it cannot be read
		// afterwards. For head→n1→n2→head, the loop frees n1, then n2, then stops at the head.
		while ((nint)array != *(int*)((nint)a + 20))
		{
			std.jq._Node* ptr = (std.jq._Node*)(*(int*)global::Module1.okb(array));
			global::Module1.ojz((std.jv*)((nint)a + 8), array);
			global::Module1.okf((std.jv*)((nint)a + 8), array, 1u);
			array = ptr;
		}
	}

	internal unsafe static std.jq._Node** okb(std.jq._Node* _Pnode)
	{
		return (std.jq._Node**)_Pnode;
	}

	internal unsafe static void okc(std.jq._Node** _Ptr)
	{
	}

	internal unsafe static void okd(std.jw* a, std.jq._Node** _Ptr)
	{
		global::Module1.okc(_Ptr);
	}

	internal unsafe static std.jq._Node** oke(std.jq._Node* _Pnode)
	{
		std.jq._Node** result = (std.jq._Node**)((nint)_Pnode + 4);
		return result;
	}

	internal unsafe static void okf(std.jv* a, std.jq._Node* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Full teardown. oka must run first because it reads the head. The head's link fields then go
	/// through okd, the head is freed, and offset 20 is set to 0 so the object no longer refers to
	/// the freed head.
	/// </summary>
	internal unsafe static void okg(std.aq* a)
	{
		global::Module1.oka(a);
		global::Module1.okd((std.jw*)((nint)a + 12), global::Module1.okb((std.jq._Node*)(*(int*)((nint)a + 20))));
		global::Module1.okd((std.jw*)((nint)a + 12), global::Module1.oke((std.jq._Node*)(*(int*)((nint)a + 20))));
		global::Module1.okf((std.jv*)((nint)a + 8), (std.jq._Node*)(*(int*)((nint)a + 20)), 1u);
		*(int*)((nint)a + 20) = 0;
	}

	/// <summary>
	/// Deleting destructor: runs okh, frees the list object only when bit 0 of b is set, and
	/// returns the original address.
	/// </summary>
	internal unsafe static void* oki(std.aq* a, uint b)
	{
		global::Module1.okh(a);
		if ((b & 1u) != 0u)
		{
			delete((void*)a);
		}
		void* result = a;
		return result;
	}

	/// <summary>
	/// Destroys and frees up to two owned objects: the one at offset 0 through ojl and the one at
	/// offset 4 through oki. Each gets flag 1, so its memory is released too. A zero word is
	/// skipped.
	/// </summary>
	internal unsafe static void okj(boost.archive.detail.shared_ptr_helper* a)
	{
		if (0 != *(int*)a)
		{
			std.jd* ptr = (std.jd*)(*(int*)a);
			void* _;
			if (ptr != null)
			{
				_ = global::Module1.ojl(ptr, 1u);
			}
			else
			{
				_ = null;
			}
		}
		if (0 != *(int*)((nint)a + 4))
		{
			std.aq* ptr2 = (std.aq*)(*(int*)((nint)a + 4));
			void* _;
			if (ptr2 != null)
			{
				_ = global::Module1.oki(ptr2, 1u);
			}
			else
			{
				_ = null;
			}
		}
	}

	/// <summary>
	/// Tracking loads end in oko, as do the class-id, optional class-id, object-id and version
	/// loads below. t is reinterpreted as class_id_optional_type. Because oko's body is empty,
	/// nothing is read and t keeps its prior value.
	/// </summary>
	internal unsafe static void okk(boost.archive.go* a, boost.archive.tracking_type* t, int __unnamed001)
	{
		global::Module1.oko((boost.archive.gt*)a, (boost.archive.class_id_optional_type*)t, 0);
	}

	/// <summary>
	/// Load helpers of this kind (okl, okq, oks, oku, okw) turn the base pointer into the enclosing
	/// xml_iarchive with okx. Each performs the load on that archive and returns it, so calls can
	/// be chained.
	/// </summary>
	internal unsafe static boost.archive.xml_iarchive* okl(boost.archive.detail.gb* a, boost.archive.tracking_type* t)
	{
		global::Module1.okk((boost.archive.go*)global::Module1.okx(a), t, 0);
		boost.archive.xml_iarchive* result = global::Module1.okx(a);
		return result;
	}

	/// <summary>
	/// Address round trip: a+8 is converted with okx (minus 8) and then moved plus 8 again, landing
	/// back on a+8. With a = 0x1000 the path is 0x1008 → 0x1000 → 0x1008. okl then yields the
	/// archive at 0x1000, the same address as a.
	/// </summary>
	internal unsafe static void okm(boost.archive.detail.gx* a, boost.archive.tracking_type* t)
	{
		global::Module1.okl((boost.archive.detail.gb*)((nint)global::Module1.okx((boost.archive.detail.gb*)((nint)a + 8)) + 8), t);
	}

	/// <summary>
	/// Unlike the other load overloads here, class names are actually read, through
	/// LoadClassNameOverride.
	/// </summary>
	internal unsafe static boost.archive.xml_iarchive* okn(boost.archive.detail.gb* a, boost.archive.class_name_type* t)
	{
		global::Module1.LoadClassNameOverride((boost.archive.IArchiveBase*)global::Module1.okx(a), t, 0);
		boost.archive.xml_iarchive* result = global::Module1.okx(a);
		return result;
	}

	internal unsafe static void okm(boost.archive.detail.gx* a, boost.archive.class_name_type* s)
	{
		global::Module1.okn((boost.archive.detail.gb*)((nint)global::Module1.okx((boost.archive.detail.gb*)((nint)a + 8)) + 8), s);
	}

	/// <summary>
	/// The body is empty, so every overload routed here returns with no effect.
	/// </summary>
	internal unsafe static void oko(boost.archive.gt* a, boost.archive.class_id_optional_type* b, int c)
	{
	}

	internal unsafe static void okp(boost.archive.go* a, boost.archive.class_id_optional_type* t, int __unnamed001)
	{
		global::Module1.oko((boost.archive.gt*)a, t, 0);
	}

	internal unsafe static boost.archive.xml_iarchive* okq(boost.archive.detail.gb* a, boost.archive.class_id_optional_type* t)
	{
		global::Module1.okp((boost.archive.go*)global::Module1.okx(a), t, 0);
		boost.archive.xml_iarchive* result = global::Module1.okx(a);
		return result;
	}

	internal unsafe static void okm(boost.archive.detail.gx* a, boost.archive.class_id_optional_type* t)
	{
		global::Module1.okq((boost.archive.detail.gb*)((nint)global::Module1.okx((boost.archive.detail.gb*)((nint)a + 8)) + 8), t);
	}

	internal unsafe static void okr(boost.archive.go* a, boost.archive.class_id_type* t, int __unnamed001)
	{
		global::Module1.oko((boost.archive.gt*)a, (boost.archive.class_id_optional_type*)t, 0);
	}

	internal unsafe static boost.archive.xml_iarchive* oks(boost.archive.detail.gb* a, boost.archive.class_id_type* t)
	{
		global::Module1.okr((boost.archive.go*)global::Module1.okx(a), t, 0);
		boost.archive.xml_iarchive* result = global::Module1.okx(a);
		return result;
	}

	internal unsafe static void okm(boost.archive.detail.gx* a, boost.archive.class_id_type* t)
	{
		global::Module1.oks((boost.archive.detail.gb*)((nint)global::Module1.okx((boost.archive.detail.gb*)((nint)a + 8)) + 8), t);
	}

	internal unsafe static void okt(boost.archive.go* a, boost.archive.object_id_type* t, int __unnamed001)
	{
		global::Module1.oko((boost.archive.gt*)a, (boost.archive.class_id_optional_type*)t, 0);
	}

	internal unsafe static boost.archive.xml_iarchive* oku(boost.archive.detail.gb* a, boost.archive.object_id_type* t)
	{
		global::Module1.okt((boost.archive.go*)global::Module1.okx(a), t, 0);
		boost.archive.xml_iarchive* result = global::Module1.okx(a);
		return result;
	}

	internal unsafe static void okm(boost.archive.detail.gx* a, boost.archive.object_id_type* t)
	{
		global::Module1.oku((boost.archive.detail.gb*)((nint)global::Module1.okx((boost.archive.detail.gb*)((nint)a + 8)) + 8), t);
	}

	internal unsafe static void okv(boost.archive.go* a, boost.archive.version_type* t, int __unnamed001)
	{
		global::Module1.oko((boost.archive.gt*)a, (boost.archive.class_id_optional_type*)t, 0);
	}

	internal unsafe static boost.archive.xml_iarchive* okw(boost.archive.detail.gb* a, boost.archive.version_type* t)
	{
		global::Module1.okv((boost.archive.go*)global::Module1.okx(a), t, 0);
		boost.archive.xml_iarchive* result = global::Module1.okx(a);
		return result;
	}

	/// <summary>
	/// Converts a base pointer to its enclosing archive by subtracting 8, keeping null as null so
	/// an absent base never becomes address -8. For example, 0x2008 gives 0x2000 and null gives
	/// null.
	/// </summary>
	internal unsafe static boost.archive.xml_iarchive* okx(boost.archive.detail.gb* a)
	{
		nint num;
		if (a != null)
		{
			num = (nint)a - 8;
		}
		else
		{
			num = 0;
		}
		boost.archive.xml_iarchive* result = (boost.archive.xml_iarchive*)num;
		return result;
	}

	internal unsafe static void okm(boost.archive.detail.gx* a, boost.archive.version_type* t)
	{
		global::Module1.okw((boost.archive.detail.gb*)((nint)global::Module1.okx((boost.archive.detail.gb*)((nint)a + 8)) + 8), t);
	}

	/// <summary>
	/// Looks up the serializer for eti through xql and shifts the result back by 4 to reach the
	/// enclosing basic_pointer_iserializer. A null lookup stays null.
	/// </summary>
	internal unsafe static boost.archive.detail.basic_pointer_iserializer* oky(boost.archive.detail.gx* a, boost.serialization.extended_type_info* eti)
	{
		boost.archive.detail.basic_serializer* ptr = global::Module1.xql(eti);
		nint num;
		if (ptr != null)
		{
			num = (nint)ptr - 4;
		}
		else
		{
			num = 0;
		}
		boost.archive.detail.basic_pointer_iserializer* result = (boost.archive.detail.basic_pointer_iserializer*)num;
		return result;
	}

	/// <summary>
	/// Stores found as a single byte, 1 or 0, at offset 332 of the config. olb and olp do the same
	/// at offsets 333 and 334.
	/// </summary>
	internal unsafe static void ola(galsaren.Config* a, bool found)
	{
		*(sbyte*)((nint)a + 332) = (found ? ((sbyte)1) : ((sbyte)0));
	}

	internal unsafe static void olb(galsaren.Config* a, bool found)
	{
		*(sbyte*)((nint)a + 333) = (found ? ((sbyte)1) : ((sbyte)0));
	}

	/// <summary>
	/// The LocationItem accessors in this file hand out addresses, not copies. Strings sit at
	/// offsets 8 (onf), 92 (omr), 148 (olu) and 188 (ohp); 32-bit values sit at 180 (ols) and 184
	/// (olt).
	/// </summary>
	internal unsafe static std.al* ohp(galsaren.LocationItem* a)
	{
		return (std.al*)((nint)a + 188);
	}

	/// <summary>
	/// Save-side counterpart of okl: oln maps the base to the xml_oarchive. Tracking and class
	/// names go through SaveOverride, while the id, reference and version kinds in olh to olm go
	/// through SaveArchiveItem. Each helper returns the archive.
	/// </summary>
	internal unsafe static boost.archive.xml_oarchive* ole(boost.archive.detail.ga* a, boost.archive.tracking_type* t)
	{
		global::Module1.SaveOverride((boost.archive.OArchiveBase*)global::Module1.oln(a), t, 0);
		boost.archive.xml_oarchive* result = global::Module1.oln(a);
		return result;
	}

	/// <summary>
	/// Makes the same +8, −8, +8 trip as okm, so ole receives a+8 unless that address is null.
	/// </summary>
	internal unsafe static void olf(boost.archive.detail.gs* a, boost.archive.tracking_type* t)
	{
		global::Module1.ole((boost.archive.detail.ga*)((nint)global::Module1.oln((boost.archive.detail.ga*)((nint)a + 8)) + 8), t);
	}

	internal unsafe static boost.archive.xml_oarchive* olg(boost.archive.detail.ga* a, boost.archive.class_name_type* t)
	{
		global::Module1.SaveOverride((boost.archive.OArchiveBase*)global::Module1.oln(a), t, 0);
		boost.archive.xml_oarchive* result = global::Module1.oln(a);
		return result;
	}

	internal unsafe static void olf(boost.archive.detail.gs* a, boost.archive.class_name_type* t)
	{
		global::Module1.olg((boost.archive.detail.ga*)((nint)global::Module1.oln((boost.archive.detail.ga*)((nint)a + 8)) + 8), t);
	}

	internal unsafe static boost.archive.xml_oarchive* olh(boost.archive.detail.ga* a, boost.archive.class_id_reference_type* t)
	{
		global::Module1.SaveArchiveItem((boost.archive.OArchiveBase*)global::Module1.oln(a), t, 0);
		boost.archive.xml_oarchive* result = global::Module1.oln(a);
		return result;
	}

	internal unsafe static void olf(boost.archive.detail.gs* a, boost.archive.class_id_reference_type* t)
	{
		global::Module1.olh((boost.archive.detail.ga*)((nint)global::Module1.oln((boost.archive.detail.ga*)((nint)a + 8)) + 8), t);
	}

	internal unsafe static boost.archive.xml_oarchive* oli(boost.archive.detail.ga* a, boost.archive.class_id_optional_type* t)
	{
		global::Module1.SaveArchiveItem((boost.archive.OArchiveBase*)global::Module1.oln(a), t, 0);
		boost.archive.xml_oarchive* result = global::Module1.oln(a);
		return result;
	}

	internal unsafe static void olf(boost.archive.detail.gs* a, boost.archive.class_id_optional_type* t)
	{
		global::Module1.oli((boost.archive.detail.ga*)((nint)global::Module1.oln((boost.archive.detail.ga*)((nint)a + 8)) + 8), t);
	}

	internal unsafe static boost.archive.xml_oarchive* olj(boost.archive.detail.ga* a, boost.archive.class_id_type* t)
	{
		global::Module1.SaveArchiveItem((boost.archive.OArchiveBase*)global::Module1.oln(a), t, 0);
		boost.archive.xml_oarchive* result = global::Module1.oln(a);
		return result;
	}

	internal unsafe static void olf(boost.archive.detail.gs* a, boost.archive.class_id_type* t)
	{
		global::Module1.olj((boost.archive.detail.ga*)((nint)global::Module1.oln((boost.archive.detail.ga*)((nint)a + 8)) + 8), t);
	}

	internal unsafe static boost.archive.xml_oarchive* olk(boost.archive.detail.ga* a, boost.archive.object_reference_type* t)
	{
		global::Module1.SaveArchiveItem((boost.archive.OArchiveBase*)global::Module1.oln(a), t, 0);
		boost.archive.xml_oarchive* result = global::Module1.oln(a);
		return result;
	}

	internal unsafe static void olf(boost.archive.detail.gs* a, boost.archive.object_reference_type* t)
	{
		global::Module1.olk((boost.archive.detail.ga*)((nint)global::Module1.oln((boost.archive.detail.ga*)((nint)a + 8)) + 8), t);
	}

	internal unsafe static boost.archive.xml_oarchive* oll(boost.archive.detail.ga* a, boost.archive.object_id_type* t)
	{
		global::Module1.SaveArchiveItem((boost.archive.OArchiveBase*)global::Module1.oln(a), t, 0);
		boost.archive.xml_oarchive* result = global::Module1.oln(a);
		return result;
	}

	internal unsafe static void olf(boost.archive.detail.gs* a, boost.archive.object_id_type* t)
	{
		global::Module1.oll((boost.archive.detail.ga*)((nint)global::Module1.oln((boost.archive.detail.ga*)((nint)a + 8)) + 8), t);
	}

	internal unsafe static boost.archive.xml_oarchive* olm(boost.archive.detail.ga* a, boost.archive.version_type* t)
	{
		global::Module1.SaveArchiveItem((boost.archive.OArchiveBase*)global::Module1.oln(a), t, 0);
		boost.archive.xml_oarchive* result = global::Module1.oln(a);
		return result;
	}

	/// <summary>
	/// Like okx, it subtracts 8 to reach the enclosing xml_oarchive and leaves null as null.
	/// </summary>
	internal unsafe static boost.archive.xml_oarchive* oln(boost.archive.detail.ga* a)
	{
		nint num;
		if (a != null)
		{
			num = (nint)a - 8;
		}
		else
		{
			num = 0;
		}
		boost.archive.xml_oarchive* result = (boost.archive.xml_oarchive*)num;
		return result;
	}

	internal unsafe static void olf(boost.archive.detail.gs* a, boost.archive.version_type* t)
	{
		global::Module1.olm((boost.archive.detail.ga*)((nint)global::Module1.oln((boost.archive.detail.ga*)((nint)a + 8)) + 8), t);
	}

	internal unsafe static void olp(galsaren.Config* a, bool found)
	{
		*(sbyte*)((nint)a + 334) = (found ? ((sbyte)1) : ((sbyte)0));
	}

	/// <summary>
	/// Passes a null error-code pointer, as omb does for existence. oly instead forwards the
	/// caller's ec.
	/// </summary>
	internal unsafe static ulong olr(boost.filesystem.fb* ph)
	{
		ulong result = global::Module1.QueryFileSize((boost.filesystem3.FilePath*)ph, null);
		return result;
	}

	internal unsafe static void ols(galsaren.LocationItem* a, uint sz)
	{
		*(int*)((nint)a + 180) = (int)sz;
	}

	internal unsafe static uint olt(galsaren.LocationItem* a)
	{
		uint result = (uint)(*(int*)((nint)a + 184));
		return result;
	}

	internal unsafe static void olt(galsaren.LocationItem* a, uint cs)
	{
		*(int*)((nint)a + 184) = (int)cs;
	}

	internal unsafe static std.al* olu(galsaren.LocationItem* a)
	{
		std.al* result = (std.al*)((nint)a + 148);
		return result;
	}

	/// <summary>
	/// Decides whether a slash at pos counts as a separator outside the root. First, pos is moved
	/// back over any run of '/' (ASCII 47) just before it. The result is false when pos reaches 0,
	/// or when pos is 2 and index 1 holds ':' (ASCII 58). It is also false when pos is past 2,
	/// index 1 holds '/', and xrf for '/' from index 2 returns pos. Otherwise the result is true.
	/// </summary>
	internal unsafe static bool olv(std.al* str, uint pos)
	{
		while (pos > 0u && (*global::Module1.yad(str, pos - 1u) == 47))
		{
			pos -= 1u;
		}
		int result;
		// For "c:/x" with pos 2, index 1 is ':', so no slash run is skipped and the drive case
		// gives false. For "/a/b" with pos 2, index 1 is 'a' and the result is true. For "/a" with
		// pos 0 the result is false at once.
		if (pos != 0u && ((pos <= 2u || (*global::Module1.yad(str, 1u) != 47) || global::Module1.xrf(str, (sbyte)47, 2u) != pos) && (pos != 2u || (*global::Module1.yad(str, 1u) != 58))))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	internal unsafe static boost.filesystem.file_status* oly(boost.filesystem.file_status* a, boost.filesystem.fb* ph, boost.system.error_code* ec)
	{
		global::Module1.QueryFileStatus((boost.filesystem3.file_status*)a, (boost.filesystem3.FilePath*)ph, ec);
		boost.filesystem.file_status* result = a;
		return result;
	}

	internal unsafe static bool omb(boost.filesystem.fb* ph)
	{
		bool result = global::Module1.QueryPathExists((boost.filesystem3.FilePath*)ph, null);
		return result;
	}

	internal unsafe static boost.ey* omc(boost.ey* a, boost.ey* b)
	{
		*(int*)a = *(int*)b;
		global::Module1.SharedCountCopy((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)b + 4));
		return a;
	}

	/// <summary>
	/// The error-code layout holds the value in word 0 and the category address in word 1.
	/// </summary>
	internal unsafe static boost.system.error_code* ome(boost.system.error_code* a, int val, boost.system.error_category* cat)
	{
		*(int*)a = val;
		*(int*)((nint)a + 4) = (int)cat;
		return a;
	}

	/// <summary>
	/// The category attached to e is whatever xqv returns.
	/// </summary>
	internal unsafe static boost.system.error_code* omf(boost.system.error_code* a, boost.system.errc.errc_t e)
	{
		global::Module1.ome(a, (int)e, global::Module1.xqv());
		boost.system.error_code* result = a;
		return result;
	}

	internal unsafe static bool omh(boost.filesystem.fb* dir_ph)
	{
		bool result = global::Module1.PathIsRoot((boost.filesystem3.FilePath*)dir_ph);
		return result;
	}

	internal unsafe static bool omj(boost.filesystem.fb* ph)
	{
		bool result = global::Module1.PathIsRelative((boost.filesystem3.FilePath*)ph);
		return result;
	}

	/// <summary>
	/// Copies the counter address and calls ong on it only when it is non-null. This pairs with
	/// onk, which calls nvd on a non-null counter when the copy is destroyed.
	/// </summary>
	internal unsafe static boost.detail.weak_count* ohj(boost.detail.weak_count* a, boost.detail.weak_count* r)
	{
		*(int*)a = (int)(*(int*)r);
		if (*(int*)a != 0u)
		{
			global::Module1.ong((boost.detail.sp_counted_base*)(*(int*)a));
		}
		return a;
	}

	internal unsafe static boost.fe* nyb(boost.fe* a, boost.fe* b)
	{
		*(int*)a = *(int*)b;
		global::Module1.ohj((boost.detail.weak_count*)((nint)a + 4), (boost.detail.weak_count*)((nint)b + 4));
		return a;
	}

	/// <summary>
	/// Builds a strong count from a weak one without throwing. The counter is copied, and if it is
	/// non-null but omn returns false, the result is reset to null. Callers then see an empty
	/// count, which omo reports as true.
	/// </summary>
	internal unsafe static boost.detail.shared_count* nvv(boost.detail.shared_count* a, boost.detail.weak_count* r, boost.detail.sp_nothrow_tag __unnamed001)
	{
		*(int*)a = (int)(*(int*)r);
		if (!(*(int*)a == 0u || global::Module1.omn(*(int*)a)))
		{
			*(int*)a = 0;
		}
		return a;
	}

	/// <summary>
	/// Returns true only for a null counter word.
	/// </summary>
	internal unsafe static bool omo(boost.detail.shared_count* a)
	{
		int result;
		if (*(int*)a == 0u)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	internal unsafe static std.al* omr(galsaren.LocationItem* a)
	{
		std.al* result = (std.al*)((nint)a + 92);
		return result;
	}

	/// <summary>
	/// Constructs the iterator by running xqf on its string at offset 0; omv later releases that
	/// string through xph.
	/// </summary>
	internal unsafe static boost.filesystem.fb.iterator* oms(boost.filesystem.fb.iterator* a)
	{
		global::Module1.xqf((std.al*)a);
		return a;
	}

	/// <summary>
	/// Locates the first element of a path string, writing its start index to element_pos and its
	/// length to element_size. A size equal to the value stored at nsm is replaced with xrk(src).
	/// If xri(src) holds, both outputs stay 0. Characters are compared with '/' (47) and ':' (58).
	/// </summary>
	internal unsafe static void omt(std.al* src, uint* element_pos, uint* element_size, uint size)
	{
		if ((int)size == *(int*)global::Module1.nsm)
		{
			size = global::Module1.xrk(src);
		}
		*(int*)element_pos = 0;
		*(int*)element_size = 0;
		if (global::Module1.xri(src))
		{
			return;
		}
		uint num = 0u;
		// A leading pair of slashes not followed by a third counts both slashes, and the scan
		// below continues over the following name. For "//net/x" the result is pos 0, size 5.
		if (size >= 2u && (*global::Module1.yad(src, 0u) == 47) && (*global::Module1.yad(src, 1u) == 47) && (size == 2u || (*global::Module1.yad(src, 2u) != 47)))
		{
			num += 2u;
			*(int*)element_size = *(int*)element_size + 2;
		}
		else if (*global::Module1.yad(src, 0u) == 47)
		{
			*(int*)element_size = *(int*)element_size + 1;
			// A single leading slash, or a run of three or more, yields a one-character element,
			// and pos moves to the last slash of the run. For "///a" the result is size 1, pos 2.
			while (num + 1u < size && (*global::Module1.yad(src, num + 1u) == 47))
			{
				num += 1u;
				*(int*)element_pos = *(int*)element_pos + 1;
			}
			return;
		}
		// Otherwise the element runs up to the first ':' or '/', and a stopping ':' is included.
		// So "c:/x" gives pos 0, size 2, and "ab/c" gives size 2 with no colon added.
		while (num < size && *global::Module1.yad(src, num) != 58 && *global::Module1.yad(src, num) != 47)
		{
			num += 1u;
			*(int*)element_size = *(int*)element_size + 1;
		}
		if (num != size && (*global::Module1.yad(src, num)) == 58)
		{
			*(int*)element_size = *(int*)element_size + 1;
		}
	}

	internal unsafe static void omv(boost.filesystem.fb.iterator* a)
	{
		global::Module1.xph((std.al*)a);
	}

	/// <summary>
	/// omw, omx and omz all return the address of the iterator's string at offset 0. omy
	/// reinterprets the outer type as the iterator, which starts at the same address.
	/// </summary>
	internal unsafe static std.al* omw(boost.filesystem.fb.iterator* a)
	{
		return (std.al*)a;
	}

	internal unsafe static std.al* omx(boost.filesystem.fb.iterator* f)
	{
		std.al* result = global::Module1.omw(f);
		return result;
	}

	internal unsafe static boost.filesystem.fb.iterator* omy(boost.kl* a)
	{
		return (boost.filesystem.fb.iterator*)a;
	}

	internal unsafe static std.al* omz(boost.kl* a)
	{
		std.al* result = global::Module1.omx(global::Module1.omy(a));
		return result;
	}

	/// <summary>
	/// Returns true only when both onb and ond hold; ond is not called when onb is false.
	/// </summary>
	internal unsafe static bool one(boost.filesystem.fb* a)
	{
		int result;
		if (global::Module1.onb(a) && global::Module1.ond(a))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	internal unsafe static std.al* onf(galsaren.LocationItem* a)
	{
		std.al* result = (std.al*)((nint)a + 8);
		return result;
	}

	/// <summary>
	/// Weak-count assignment. When the incoming counter equals the current one, nothing changes, so
	/// the shared counter is never released and re-acquired. Otherwise ong is called on the
	/// incoming counter before nvd on the old one, and then the new address is stored. A null on
	/// either side skips its call.
	/// </summary>
	internal unsafe static boost.detail.weak_count* onh(boost.detail.weak_count* a, boost.detail.weak_count* r)
	{
		boost.detail.sp_counted_base* ptr = (boost.detail.sp_counted_base*)(*(int*)r);
		if (!((nint)ptr == *(int*)a))
		{
			if (ptr != null)
			{
				global::Module1.ong(ptr);
			}
			if (*(int*)a != 0u)
			{
				global::Module1.nvd(*(int*)a);
			}
			*(int*)a = (int)ptr;
		}
		boost.detail.weak_count* result = a;
		return result;
	}

	/// <summary>
	/// Weak pointer assignment: the raw pointer word is copied first, then the count through onh.
	/// </summary>
	internal unsafe static boost.fe* oni(boost.fe* a, boost.fe* b)
	{
		*(int*)a = *(int*)b;
		global::Module1.onh((boost.detail.weak_count*)((nint)a + 4), (boost.detail.weak_count*)((nint)b + 4));
		boost.fe* result = a;
		return result;
	}

	/// <summary>
	/// Reads the shared pointer's stored pointer as a Config._Image_ address without touching the
	/// count.
	/// </summary>
	internal unsafe static galsaren.Config._Image_* onj(boost.ey* a)
	{
		galsaren.Config._Image_* result = (galsaren.Config._Image_*)(*(int*)a);
		return result;
	}

	internal unsafe static void onk(boost.detail.weak_count* a)
	{
		if (*(int*)a != 0u)
		{
			global::Module1.nvd(*(int*)a);
		}
	}

	internal unsafe static void onl(boost.fe* a)
	{
		global::Module1.onk((boost.detail.weak_count*)((nint)a + 4));
	}

	/// <summary>
	/// Shared-pointer destruction only releases the count at offset 4; the raw pointer word is left
	/// as is.
	/// </summary>
	internal unsafe static void onm(boost.ey* a)
	{
		global::Module1.SharedCountDestructor((boost.detail.shared_count*)((nint)a + 4));
	}

	/// <summary>
	/// Builds an empty shared pointer with a null object word and a cleared count. onq does the
	/// same for boost.y, and its copy overload mirrors the other omc.
	/// </summary>
	internal unsafe static boost.ey* omc(boost.ey* a)
	{
		*(int*)a = 0;
		global::Module1.ClearSharedCount((boost.detail.shared_count*)((nint)a + 4));
		return a;
	}

	/// <summary>
	/// Like onj, but reads the pointer stored in boost.y as a Config address.
	/// </summary>
	internal unsafe static galsaren.Config* onn(boost.y* a)
	{
		galsaren.Config* result = (galsaren.Config*)(*(int*)a);
		return result;
	}

	internal unsafe static bool onp(boost.filesystem.fb* ph)
	{
		bool result = global::Module1.ono(ph);
		return result;
	}

	internal unsafe static boost.y* onq(boost.y* a, boost.y* b)
	{
		*(int*)a = *(int*)b;
		global::Module1.SharedCountCopy((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)b + 4));
		return a;
	}

	internal unsafe static boost.y* onq(boost.y* a)
	{
		*(int*)a = 0;
		global::Module1.ClearSharedCount((boost.detail.shared_count*)((nint)a + 4));
		return a;
	}

	internal unsafe static boost.filesystem.fy* onr(boost.filesystem.fy* x)
	{
		boost.filesystem.fy* result = x;
		return result;
	}

	internal unsafe static boost.filesystem.fy* ons(boost.filesystem.fy* x)
	{
		boost.filesystem.fy* result = global::Module1.onr(x);
		return result;
	}

	/// <summary>
	/// Dereferences a directory iterator: GetDirItrImp on it gives the current entry. onu, onv and
	/// onx add only casts and the identity steps onr and ons.
	/// </summary>
	internal unsafe static boost.filesystem.fy* ont(boost.filesystem.km* a)
	{
		boost.filesystem.fy* result = (boost.filesystem.fy*)global::Module1.GetDirItrImp((DirectoryIteratorImpl*)a);
		return result;
	}

	internal unsafe static boost.filesystem.fy* onu(boost.filesystem.km* f)
	{
		boost.filesystem.fy* result = global::Module1.ont(f);
		return result;
	}

	internal unsafe static boost.filesystem.fy* onv(boost.ko* a)
	{
		boost.filesystem.fy* result = global::Module1.onu(global::Module1.onw(a));
		return result;
	}

	internal unsafe static boost.filesystem.km* onw(boost.ko* a)
	{
		return (boost.filesystem.km*)a;
	}

	internal unsafe static boost.filesystem.fy* onx(boost.ko* a)
	{
		boost.filesystem.fy* result = global::Module1.ons(global::Module1.onv((boost.ko*)global::Module1.onw(a)));
		return result;
	}

	/// <summary>
	/// The kq implementation pointer is the first word. onz compares these words, so two iterators
	/// are equal exactly when they share the same pointer.
	/// </summary>
	internal unsafe static boost.filesystem.detail.kq* ony(boost.kp* a)
	{
		boost.filesystem.detail.kq* result = (boost.filesystem.detail.kq*)(*(int*)a);
		return result;
	}

	internal unsafe static bool onz(boost.kp* a, boost.kp* b)
	{
		int result;
		if ((nint)global::Module1.ony(a) == (nint)global::Module1.ony(b))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	internal unsafe static bool ooa(boost.filesystem.km* a, boost.filesystem.km* rhs)
	{
		bool result = global::Module1.onz((boost.kp*)a, (boost.kp*)((nint)rhs));
		return result;
	}

	internal unsafe static bool oob(boost.filesystem.km* f1, boost.filesystem.km* f2, boost.mpl.az __unnamed002)
	{
		bool result = global::Module1.ooa(f1, f2);
		return result;
	}

	/// <summary>
	/// Returns true when the two iterators hold different implementation pointers; the tag value is
	/// only passed through.
	/// </summary>
	internal unsafe static bool ooc(boost.ko* lhs, boost.ko* rhs)
	{
		boost.mpl.az tag = default(boost.mpl.az);
		int result;
		if (!global::Module1.oob((boost.filesystem.km*)lhs, (boost.filesystem.km*)rhs, tag))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	internal unsafe static void ood(boost.filesystem.km* f)
	{
		global::Module1.ResetIterator((directory_iterator*)f);
	}

	internal unsafe static boost.filesystem.km* xzi(boost.ko* a)
	{
		return (boost.filesystem.km*)a;
	}

	/// <summary>
	/// Calls ResetIterator on the iterator and returns the same object, so it can be used in
	/// chained expressions.
	/// </summary>
	internal unsafe static boost.filesystem.km* ooe(boost.ko* a)
	{
		global::Module1.ood(global::Module1.xzi(a));
		boost.filesystem.km* result = global::Module1.xzi(a);
		return result;
	}

	internal unsafe static void oof(boost.detail.ks* a)
	{
		global::Module1.DestroyCountedBase((boost.detail.sp_counted_base*)a);
	}

	/// <summary>
	/// Disposes the owned implementation stored at offset 12 of the counted block through oom,
	/// which destroys and frees it. oof runs the counted-base destruction separately.
	/// </summary>
	internal unsafe static void ooh(boost.detail.ks* a)
	{
		global::Module1.oom((boost.filesystem.detail.kq*)(*(int*)((nint)a + 12)));
	}

	/// <summary>
	/// Reports no deleter for any requested type by returning null.
	/// </summary>
	internal unsafe static void* ooi(boost.detail.ks* a, type_info* b)
	{
		void* result = null;
		return result;
	}

	/// <summary>
	/// Deleting destructor for the implementation: DestructDirItrImp runs first, and the memory is
	/// freed only when bit 0 of b is set.
	/// </summary>
	internal unsafe static void* ool(boost.filesystem.detail.kq* a, uint b)
	{
		global::Module1.DestructDirItrImp((dir_itr_imp*)a);
		if ((b & 1u) != 0u)
		{
			delete((void*)a);
		}
		void* result = a;
		return result;
	}

	/// <summary>
	/// A null argument does nothing; otherwise the object is destroyed and freed with flag 1.
	/// </summary>
	internal unsafe static void oom(boost.filesystem.detail.kq* x)
	{
		boost.filesystem.detail.kq* ptr = x;
		void* _;
		if (ptr != null)
		{
			_ = global::Module1.ool(ptr, 1u);
		}
		else
		{
			_ = null;
		}
	}

	/// <summary>
	/// Both overloads return a unchanged and store nothing from b.
	/// </summary>
	internal unsafe static boost.detail.sp_any_pointer* ooo(boost.detail.sp_any_pointer* a, boost.filesystem.detail.kq* b)
	{
		return a;
	}

	internal unsafe static boost.detail.sp_any_pointer* oop(boost.detail.sp_any_pointer* a, boost.kp* b)
	{
		return a;
	}

	/// <summary>
	/// Forwards the entry to orx reinterpreted as a path with no offset, so the path sits at the
	/// entry's start.
	/// </summary>
	internal unsafe static void oos(boost.filesystem.fy* a)
	{
		global::Module1.orx((boost.filesystem.fb*)((boost.filesystem.fy*)a));
	}

	/// <summary>
	/// A path starts with its string, so the path's address is returned as the string's address.
	/// </summary>
	internal unsafe static std.al* oox(boost.filesystem.fb* a)
	{
		return (std.al*)a;
	}

	/// <summary>
	/// Assignment from another path: rhs's string is turned into a C string with GetCString and
	/// handed to the ooy overload that takes that form. That call's result is returned.
	/// </summary>
	internal unsafe static boost.filesystem.fb* ooy(boost.filesystem.fb* a, boost.filesystem.fb* rhs)
	{
		boost.filesystem.fb* result = global::Module1.ooy(a, global::Module1.GetCString(global::Module1.oox(rhs)));
		return result;
	}
}
