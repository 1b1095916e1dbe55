/*
 * Writes _DAQSCAN_, _DAQTRIG_ and _EVENT_CONFIG_ pointers, analog, counter and digital channel
 * handles and LocationItem objects to a boost XML output archive, and reads a Config from an XML
 * input archive. Each write passes through layers of forwarding calls and ends in xtb for objects
 * or xrq for pointers, with a serializer fetched from a factory. Parameterless setters such as sjy
 * and skm store those same factory results in static fields. Named values travel as small structs
 * with a name pointer at offset 0 and a value pointer at offset 4, and each named read or write
 * sits between two calls that take that name. The remaining members are fixed-answer serializer
 * properties, null-returning lookups, empty hooks and singleton_module construction and disposal
 * pairs.
 */
using System;
using boost;
using boost.archive;
using boost.archive.detail;
using boost.serialization;
using galsaren;
using galsaren.lgr5300;
using std;

internal partial class Module1
{
	/// <summary>
	/// Reads the pair t from the archive that okx gets from self, then returns that same archive so
	/// reads can be chained; sdv ignores the 0 passed as its third argument.
	/// </summary>
	internal static unsafe xml_iarchive* scj(gb* self, abs* t)
	{
		sdv((go*)okx(self), t, 0);
		return okx(self);
	}

	internal static unsafe void scl()
	{
		// Stores the object returned by sbo in the static field hbx; calling it again replaces the
		// stored pointer.
		hbx = sbo();
	}

	/// <summary>
	/// Converts a LocationItem pointer to a Config pointer through sdx and then sev; scp goes the
	/// other way through sdy and sew, which is a plain cast.
	/// </summary>
	internal static unsafe Config* sco(LocationItem* u)
	{
		Config* result = sdx(u);
		return result;
	}

	internal static unsafe LocationItem* scp(Config* u)
	{
		LocationItem* result = sdy(u);
		return result;
	}

	internal static unsafe sbyte* scr(afs* self)
	{
		// Reads the name pointer held in the first four bytes of the pair.
		return *(sbyte**)(long)(nint)self;
	}

	internal static unsafe LocationItem* scs(afs* self)
	{
		// The second pointer sits at offset 4, after the name: with 4-byte pointers, an afs at
		// address 0x100 yields the LocationItem pointer stored at 0x104.
		return *(LocationItem**)(long)((nint)self + 4);
	}

	/// <summary>
	/// No-op: the memory argument is neither read nor freed.
	/// </summary>
	internal static unsafe void scw(agq* self, void* memory)
	{
	}

	internal static unsafe agq* scx()
	{
		// Returns the same sdb result that sdw stores in hau.
		return sdb();
	}

	/// <summary>
	/// Fills a name/value pair in place, with the name at offset 0 and the analog handle pointer at
	/// offset 4, the layout that see and sef read back; self is returned for chaining.
	/// </summary>
	internal static unsafe ags* scy(ags* self, sbyte** _Val1, ac** _Val2)
	{
		*(sbyte**)(long)(nint)self = *_Val1;
		*(ac**)(long)((nint)self + 4) = *_Val2;
		return self;
	}

	/// <summary>
	/// As scy, for a counter handle of type ae; seg and seh read it back.
	/// </summary>
	internal static unsafe agt* scz(agt* self, sbyte** _Val1, ae** _Val2)
	{
		*(sbyte**)(long)(nint)self = *_Val1;
		*(ae**)(long)((nint)self + 4) = *_Val2;
		return self;
	}

	/// <summary>
	/// As scy, for a digital handle of type ad; sei and sej read it back.
	/// </summary>
	internal static unsafe agu* sda(agu* self, sbyte** _Val1, ad** _Val2)
	{
		*(sbyte**)(long)(nint)self = *_Val1;
		*(ad**)(long)((nint)self + 4) = *_Val2;
		return self;
	}

	internal static unsafe void sdg(agq* self)
	{
	}

	/// <summary>
	/// Constructs the singleton_module base of self and returns it; sdj is the matching disposal
	/// for the same self.
	/// </summary>
	internal static unsafe agr* sdi(agr* self)
	{
		InitNoncopyable((singleton_module*)self);
		return self;
	}

	internal static unsafe void sdj(agr* self)
	{
		DisposeNoncopyable((singleton_module*)self);
	}

	/// <summary>
	/// Writes the LocationItem through the archive found eight bytes into self; the third argument
	/// is unused.
	/// </summary>
	internal static unsafe void sdk(gs* self, LocationItem* t, int unused)
	{
		sen(oln((ga*)((nint)self + 8)), t);
	}

	internal static unsafe void sdl(xml_oarchive* archive, ac* value, uint version)
	{
		// save(shared_ptr): the raw pointer as the element "px", written through the analog channel
		// pointer serializer (a channel met before is written as a reference to it).
		USB1616LGRConfig._AICHAN_* px = *(USB1616LGRConfig._AICHAN_**)value;
		// Eight bytes hold two 4-byte pointers, the element name at offset 0 and the address of
		// the local px at offset 4, the same name/value layout that see and sef read; because px
		// is a local, the pair is only valid during the call below.
		byte* nvp = stackalloc byte[8];
		*(sbyte**)nvp = ArchiveName("px");
		*(USB1616LGRConfig._AICHAN_***)(nvp + 4) = &px;
		SaveAnalogChannelPtrNvp((gn*)archive, (akt*)nvp, 0);
	}

	/// <summary>
	/// Writes one named analog handle: xqc and xqb both receive the name from see(t) and surround
	/// the value write done by seo, so both calls must stay around it in this order.
	/// </summary>
	internal static unsafe void sdm(gn* self, agn* t, int unused)
	{
		xqc((gn*)oln((ga*)((nint)self + 8)), see(t));
		seo((gs*)self, sef(t), 0);
		xqb((gn*)oln((ga*)((nint)self + 8)), see(t));
	}

	internal static unsafe void sdn(xml_oarchive* archive, ae* value, uint version)
	{
		// The counter channel handle: its pointer as "px", as sdl does for analog channels.
		USB1616LGRConfig._CICHAN_* px = *(USB1616LGRConfig._CICHAN_**)value;
		// Same 8-byte layout as in sdl; px is a local, so the pair is only valid during the call
		// below.
		byte* nvp = stackalloc byte[8];
		*(sbyte**)nvp = ArchiveName("px");
		*(USB1616LGRConfig._CICHAN_***)(nvp + 4) = &px;
		SaveCounterChannelPtrNvp((gn*)archive, (aku*)nvp, 0);
	}

	/// <summary>
	/// Same bracketing as sdm, for a counter handle: the name comes from seg and the value is
	/// written by sep.
	/// </summary>
	internal static unsafe void sdo(gn* self, ago* t, int unused)
	{
		xqc((gn*)oln((ga*)((nint)self + 8)), seg(t));
		sep((gs*)self, seh(t), 0);
		xqb((gn*)oln((ga*)((nint)self + 8)), seg(t));
	}

	internal static unsafe void sdp(xml_oarchive* archive, ad* value, uint version)
	{
		// The digital channel handle: its pointer as "px", as sdl does for analog channels.
		USB1616LGRConfig._DICHAN_* px = *(USB1616LGRConfig._DICHAN_**)value;
		byte* nvp = stackalloc byte[8];
		*(sbyte**)nvp = ArchiveName("px");
		*(USB1616LGRConfig._DICHAN_***)(nvp + 4) = &px;
		SaveDigitalChannelPtrNvp((gn*)archive, (akv*)nvp, 0);
	}

	/// <summary>
	/// Same bracketing as sdm, for a digital handle: the name comes from sei and the value is
	/// written by seq.
	/// </summary>
	internal static unsafe void sdq(gn* self, agp* t, int unused)
	{
		xqc((gn*)oln((ga*)((nint)self + 8)), sei(t));
		seq((gs*)self, sej(t), 0);
		xqb((gn*)oln((ga*)((nint)self + 8)), sei(t));
	}

	/// <summary>
	/// Dereferences the pointer-to-pointer and hands the _DAQSCAN_ pointer, which may be null, to
	/// sek.
	/// </summary>
	internal static unsafe void sdr(xml_oarchive* ar, USB1616LGRConfig._DAQSCAN_** t)
	{
		sek(ar, *t);
	}

	/// <summary>
	/// As sdr, handing a possibly null _DAQTRIG_ pointer to sel.
	/// </summary>
	internal static unsafe void sds(xml_oarchive* ar, USB1616LGRConfig._DAQTRIG_** t)
	{
		sel(ar, *t);
	}

	/// <summary>
	/// As sdr, handing a possibly null _EVENT_CONFIG_ pointer to sem.
	/// </summary>
	internal static unsafe void sdt(xml_oarchive* ar, USB1616LGRConfig._EVENT_CONFIG_** t)
	{
		sem(ar, *t);
	}

	/// <summary>
	/// Ignores the archive and version and passes only the Config to ser.
	/// </summary>
	internal static unsafe void sdu(xml_iarchive* ar, Config* t, uint unused)
	{
		ser(t);
	}

	internal static unsafe void sdv(go* self, abs* t, int unused)
	{
		ses((gt*)self, t, 0);
	}

	/// <summary>
	/// Loads a Config through seu, which passes the archive, the Config reinterpreted as
	/// galsaren.Config and the file version to LoadConfigBase.
	/// </summary>
	internal static unsafe void rhk(xml_iarchive* ar, Config* t, uint file_version)
	{
		seu(ar, t, file_version);
	}

	/// <summary>
	/// hau gets the same sdb result that scx returns.
	/// </summary>
	internal static unsafe void sdw()
	{
		hau = sdb();
	}

	internal static unsafe Config* sdx(LocationItem* u)
	{
		Config* result = sev(u);
		return result;
	}

	internal static unsafe LocationItem* sdy(Config* u)
	{
		LocationItem* result = sew(u);
		return result;
	}

	/// <summary>
	/// Returns null for every name, so a caller never gets an object from this lookup; sea through
	/// sed behave the same way.
	/// </summary>
	internal static unsafe agx* sdz(sbyte* name)
	{
		agx* result = null;
		return result;
	}

	internal static unsafe agx* sea(sbyte* name)
	{
		agx* result = null;
		return result;
	}

	internal static unsafe agx* seb(sbyte* name)
	{
		agx* result = null;
		return result;
	}

	internal static unsafe agx* sec(sbyte* name)
	{
		agx* result = null;
		return result;
	}

	internal static unsafe agx* sed(sbyte* name)
	{
		agx* result = null;
		return result;
	}

	/// <summary>
	/// These six readers take apart the pairs built by scy, scz and sda: the name at offset 0 and
	/// the handle pointer at offset 4.
	/// </summary>
	internal static unsafe sbyte* see(agn* self)
	{
		return *(sbyte**)(long)(nint)self;
	}

	internal static unsafe ac* sef(agn* self)
	{
		return *(ac**)(long)((nint)self + 4);
	}

	internal static unsafe sbyte* seg(ago* self)
	{
		return *(sbyte**)(long)(nint)self;
	}

	internal static unsafe ae* seh(ago* self)
	{
		return *(ae**)(long)((nint)self + 4);
	}

	internal static unsafe sbyte* sei(agp* self)
	{
		return *(sbyte**)(long)(nint)self;
	}

	internal static unsafe ad* sej(agp* self)
	{
		return *(ad**)(long)((nint)self + 4);
	}

	/// <summary>
	/// Saves a _DAQSCAN_ pointer. sex runs first in both branches and its returned serializer is
	/// discarded. A null t goes through xrs on the base archive and then qik, while a non-null t
	/// goes to sey, which writes it with the serializer from sfm.
	/// </summary>
	internal static unsafe void sek(xml_oarchive* ar, USB1616LGRConfig._DAQSCAN_* t)
	{
		sex(ar, t);
		if (t == null)
		{
			basic_oarchive* archive = qij(ar);
			xrs(archive);
			qik(ar);
		}
		else
		{
			sey(ar, t);
		}
	}

	/// <summary>
	/// Same null handling as sek for _DAQTRIG_, using sez and then sfa with the serializer from
	/// sfo.
	/// </summary>
	internal static unsafe void sel(xml_oarchive* ar, USB1616LGRConfig._DAQTRIG_* t)
	{
		sez(ar, t);
		if (t == null)
		{
			basic_oarchive* archive = qij(ar);
			xrs(archive);
			qik(ar);
		}
		else
		{
			sfa(ar, t);
		}
	}

	/// <summary>
	/// Same null handling as sek for _EVENT_CONFIG_, using sfb and then sfc with the serializer
	/// from sfq.
	/// </summary>
	internal static unsafe void sem(xml_oarchive* ar, USB1616LGRConfig._EVENT_CONFIG_* t)
	{
		sfb(ar, t);
		if (t == null)
		{
			basic_oarchive* archive = qij(ar);
			xrs(archive);
			qik(ar);
		}
		else
		{
			sfc(ar, t);
		}
	}

	/// <summary>
	/// The chain sen, sfe and sfl only forwards and ends in xtb with the serializer from sfv.
	/// </summary>
	internal static unsafe void sen(xml_oarchive* ar, LocationItem* t)
	{
		sfe(ar, t);
	}

	/// <summary>
	/// Writes handle t through the archive found eight bytes into self; seo, sep and seq differ
	/// only in handle type and end in xtb with slv, smb or smh.
	/// </summary>
	internal static unsafe void seo(gs* self, ac* t, int unused)
	{
		sjs(oln((ga*)((nint)self + 8)), t);
	}

	internal static unsafe void sep(gs* self, ae* t, int unused)
	{
		sjt(oln((ga*)((nint)self + 8)), t);
	}

	internal static unsafe void seq(gs* self, ad* t, int unused)
	{
		sju(oln((ga*)((nint)self + 8)), t);
	}

	/// <summary>
	/// Reads one named Config: xqa and xpz both get the name from rio(t) and surround the read done
	/// by sjv, which takes the Config pointer from offset 4 through sfd.
	/// </summary>
	internal static unsafe void ses(gt* self, abs* t, int unused)
	{
		xqa((gt*)okx((gb*)((nint)self + 8)), rio(t));
		sjv((gx*)self, sfd(t), 0);
		xpz((gt*)okx((gb*)((nint)self + 8)), rio(t));
	}

	internal static unsafe void seu(xml_iarchive* ar, Config* t, uint file_version)
	{
		LoadConfigBase(ar, (galsaren.Config*)t, file_version);
	}

	/// <summary>
	/// Reinterprets the pointer with no offset adjustment, so the same address comes back and a
	/// null u yields null.
	/// </summary>
	internal static unsafe LocationItem* sew(Config* u)
	{
		LocationItem* result;
		LocationItem* ptr = (LocationItem*)u;
		result = ptr;
		return result;
	}

	/// <summary>
	/// The pointer argument is unused; the serializer comes from sjx, called on the address eight
	/// bytes into the archive.
	/// </summary>
	internal static unsafe basic_pointer_oserializer* sex(xml_oarchive* ar, USB1616LGRConfig._DAQSCAN_* unused)
	{
		return sff(ar);
	}

	internal static unsafe void sey(xml_oarchive* ar, USB1616LGRConfig._DAQSCAN_* t)
	{
		sfg(ar, t);
	}

	internal static unsafe basic_pointer_oserializer* sez(xml_oarchive* ar, USB1616LGRConfig._DAQTRIG_* unused)
	{
		return sfh(ar);
	}

	internal static unsafe void sfa(xml_oarchive* ar, USB1616LGRConfig._DAQTRIG_* t)
	{
		sfi(ar, t);
	}

	internal static unsafe basic_pointer_oserializer* sfb(xml_oarchive* ar, USB1616LGRConfig._EVENT_CONFIG_* unused)
	{
		return sfj(ar);
	}

	internal static unsafe void sfc(xml_oarchive* ar, USB1616LGRConfig._EVENT_CONFIG_* t)
	{
		sfk(ar, t);
	}

	internal static unsafe Config* sfd(abs* self)
	{
		return *(Config**)(long)((nint)self + 4);
	}

	internal static unsafe void sfe(xml_oarchive* ar, LocationItem* t)
	{
		sfl(ar, t);
	}

	internal static unsafe basic_pointer_oserializer* sff(xml_oarchive* ar)
	{
		return sjx((ga*)((nint)ar + 8), 0);
	}

	/// <summary>
	/// Writes a non-null pointer through xrq with the serializer instance from sfm; sek reaches
	/// this only after its null check.
	/// </summary>
	internal static unsafe void sfg(xml_oarchive* ar, USB1616LGRConfig._DAQSCAN_* t)
	{
		basic_pointer_oserializer* serializer = (basic_pointer_oserializer*)sfm();
		xrq((basic_oarchive*)ar, t, serializer);
	}

	internal static unsafe basic_pointer_oserializer* sfh(xml_oarchive* ar)
	{
		return skc((ga*)((nint)ar + 8), 0);
	}

	internal static unsafe void sfi(xml_oarchive* ar, USB1616LGRConfig._DAQTRIG_* t)
	{
		basic_pointer_oserializer* serializer = (basic_pointer_oserializer*)sfo();
		xrq((basic_oarchive*)ar, t, serializer);
	}

	internal static unsafe basic_pointer_oserializer* sfj(xml_oarchive* ar)
	{
		return skh((ga*)((nint)ar + 8), 0);
	}

	internal static unsafe void sfk(xml_oarchive* ar, USB1616LGRConfig._EVENT_CONFIG_* t)
	{
		basic_pointer_oserializer* serializer = (basic_pointer_oserializer*)sfq();
		xrq((basic_oarchive*)ar, t, serializer);
	}

	/// <summary>
	/// LocationItem values are written as objects through xtb, not as pointers through xrq.
	/// </summary>
	internal static unsafe void sfl(xml_oarchive* ar, LocationItem* t)
	{
		xtb((basic_oarchive*)ar, t, (basic_oserializer*)sfv());
	}

	internal static unsafe ahm* sfm()
	{
		return sfs();
	}

	/// <summary>
	/// self is unused; the object serializer comes from sgb, and in the same way sfp pairs aho with
	/// sgh and sfr pairs ahq with sgn.
	/// </summary>
	internal static unsafe basic_oserializer* sfn(ahm* self)
	{
		return (basic_oserializer*)sgb();
	}

	internal static unsafe aho* sfo()
	{
		return sft();
	}

	internal static unsafe basic_oserializer* sfp(aho* self)
	{
		return (basic_oserializer*)sgh();
	}

	internal static unsafe ahq* sfq()
	{
		return sfu();
	}

	internal static unsafe basic_oserializer* sfr(ahq* self)
	{
		return (basic_oserializer*)sgn();
	}

	internal static unsafe ahs* sfv()
	{
		return shg();
	}

	/// <summary>
	/// Fixed answers for the ahs serializer: sfw and sfz return true, sfy returns 0, and only sfx
	/// depends on state.
	/// </summary>
	internal static unsafe bool sfw(ahs* self)
	{
		bool result = true;
		return result;
	}

	/// <summary>
	/// Returns whatever IsOSerializerTracking reports for this serializer and ignores version; the
	/// int detour gives the same result as returning the flag directly.
	/// </summary>
	internal static unsafe bool sfx(ahs* self, uint version)
	{
		int result;
		if (IsOSerializerTracking((basic_oserializer*)self))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	internal static unsafe uint sfy(ahs* self)
	{
		uint result = 0u;
		return result;
	}

	internal static unsafe bool sfz(ahs* self)
	{
		bool result = true;
		return result;
	}

	internal static unsafe ahu* sgb()
	{
		return shh();
	}

	/// <summary>
	/// The ahu, ahw and ahy groups match the ahs group, except that their last member returns false
	/// instead of true.
	/// </summary>
	internal static unsafe bool sgc(ahu* self)
	{
		bool result = true;
		return result;
	}

	internal static unsafe bool sgd(ahu* self, uint version)
	{
		int result;
		if (IsOSerializerTracking((basic_oserializer*)self))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	internal static unsafe uint sge(ahu* self)
	{
		uint result = 0u;
		return result;
	}

	internal static unsafe bool sgf(ahu* self)
	{
		bool result = false;
		return result;
	}

	internal static unsafe ahw* sgh()
	{
		return shi();
	}

	internal static unsafe bool sgi(ahw* self)
	{
		bool result = true;
		return result;
	}

	internal static unsafe bool sgj(ahw* self, uint version)
	{
		int result;
		if (IsOSerializerTracking((basic_oserializer*)self))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	internal static unsafe uint sgk(ahw* self)
	{
		uint result = 0u;
		return result;
	}

	internal static unsafe bool sgl(ahw* self)
	{
		bool result = false;
		return result;
	}

	internal static unsafe ahy* sgn()
	{
		return shj();
	}

	internal static unsafe bool sgo(ahy* self)
	{
		bool result = true;
		return result;
	}

	internal static unsafe bool sgp(ahy* self, uint version)
	{
		int result;
		if (IsOSerializerTracking((basic_oserializer*)self))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	internal static unsafe uint sgq(ahy* self)
	{
		uint result = 0u;
		return result;
	}

	internal static unsafe bool sgr(ahy* self)
	{
		bool result = false;
		return result;
	}

	/// <summary>
	/// Empty teardown hooks for the pointer and object serializers; they release nothing.
	/// </summary>
	internal static unsafe void shd(ahm* self)
	{
	}

	internal static unsafe void she(aho* self)
	{
	}

	internal static unsafe void shf(ahq* self)
	{
	}

	internal static unsafe void shz(ahs* self)
	{
	}

	internal static unsafe void sib(ahu* self)
	{
	}

	internal static unsafe void sid(ahw* self)
	{
	}

	internal static unsafe void sif(ahy* self)
	{
	}

	internal static unsafe void sil(aig* self, void* memory)
	{
	}

	/// <summary>
	/// sim, sio and siq return the objects from sir, sis and sit, which sku, skv and skw also store
	/// in static fields.
	/// </summary>
	internal static unsafe aig* sim()
	{
		return sir();
	}

	internal static unsafe void sin(aii* self, void* memory)
	{
	}

	internal static unsafe aii* sio()
	{
		return sis();
	}

	internal static unsafe void sip(aik* self, void* memory)
	{
	}

	internal static unsafe aik* siq()
	{
		return sit();
	}

	internal static unsafe void sjc(aig* self)
	{
	}

	internal static unsafe void sjf(aii* self)
	{
	}

	internal static unsafe void sji(aik* self)
	{
	}

	/// <summary>
	/// Each Init/Dispose pair constructs and tears down the singleton_module base of the same self.
	/// </summary>
	internal static unsafe aih* sjm(aih* self)
	{
		InitNoncopyable((singleton_module*)self);
		return self;
	}

	internal static unsafe void sjn(aih* self)
	{
		DisposeNoncopyable((singleton_module*)self);
	}

	internal static unsafe aij* sjo(aij* self)
	{
		InitNoncopyable((singleton_module*)self);
		return self;
	}

	internal static unsafe void sjp(aij* self)
	{
		DisposeNoncopyable((singleton_module*)self);
	}

	internal static unsafe ail* sjq(ail* self)
	{
		InitNoncopyable((singleton_module*)self);
		return self;
	}

	internal static unsafe void sjr(ail* self)
	{
		DisposeNoncopyable((singleton_module*)self);
	}

	/// <summary>
	/// Channel handles pass through sjs, slp and sls before reaching xtb; the middle steps only
	/// forward.
	/// </summary>
	internal static unsafe void sjs(xml_oarchive* ar, ac* t)
	{
		slp(ar, t);
	}

	internal static unsafe void sjt(xml_oarchive* ar, ae* t)
	{
		slq(ar, t);
	}

	internal static unsafe void sju(xml_oarchive* ar, ad* t)
	{
		slr(ar, t);
	}

	/// <summary>
	/// Loads the Config through the input archive found eight bytes into self, by way of sos and
	/// sqi.
	/// </summary>
	internal static unsafe void sjv(gx* self, Config* t, int unused)
	{
		sos(okx((gb*)((nint)self + 8)), t);
	}

	/// <summary>
	/// Each setter stores one factory result in a static field. sfs, sft, sfu, shg, shh, shi, shj,
	/// sir, sis and sit are the same factories the serialization path calls, so a field and the
	/// path get what the same call returns.
	/// </summary>
	internal static unsafe void sjy()
	{
		gxb = sfs();
	}

	internal static unsafe void skd()
	{
		gwy = sft();
	}

	internal static unsafe void ski()
	{
		gwv = sfu();
	}

	internal static unsafe void skm()
	{
		gws = shg();
	}

	internal static unsafe void sko()
	{
		gwq = shh();
	}

	internal static unsafe void skq()
	{
		gwo = shi();
	}

	internal static unsafe void sks()
	{
		gwm = shj();
	}

	internal static unsafe void sku()
	{
		gwk = sir();
	}

	internal static unsafe void skv()
	{
		gwi = sis();
	}

	internal static unsafe void skw()
	{
		gwg = sit();
	}

	/// <summary>
	/// All fifteen lookups from here through sll return null, whatever name they get.
	/// </summary>
	internal static unsafe arx* skx(sbyte* name)
	{
		arx* result = null;
		return result;
	}

	internal static unsafe arx* sky(sbyte* name)
	{
		arx* result = null;
		return result;
	}

	internal static unsafe arx* skz(sbyte* name)
	{
		arx* result = null;
		return result;
	}

	internal static unsafe arx* sla(sbyte* name)
	{
		arx* result = null;
		return result;
	}

	internal static unsafe arx* slb(sbyte* name)
	{
		arx* result = null;
		return result;
	}

	internal static unsafe ary* slc(sbyte* name)
	{
		ary* result = null;
		return result;
	}

	internal static unsafe ary* sld(sbyte* name)
	{
		ary* result = null;
		return result;
	}

	internal static unsafe ary* sle(sbyte* name)
	{
		ary* result = null;
		return result;
	}

	internal static unsafe ary* slf(sbyte* name)
	{
		ary* result = null;
		return result;
	}

	internal static unsafe ary* slg(sbyte* name)
	{
		ary* result = null;
		return result;
	}

	internal static unsafe arz* slh(sbyte* name)
	{
		arz* result = null;
		return result;
	}

	internal static unsafe arz* sli(sbyte* name)
	{
		arz* result = null;
		return result;
	}

	internal static unsafe arz* slj(sbyte* name)
	{
		arz* result = null;
		return result;
	}

	internal static unsafe arz* slk(sbyte* name)
	{
		arz* result = null;
		return result;
	}

	internal static unsafe arz* sll(sbyte* name)
	{
		arz* result = null;
		return result;
	}

	/// <summary>
	/// These return what sgb, sgh and sgn return, since all of them call shh, shi and shj.
	/// </summary>
	internal static unsafe ahu* slm()
	{
		return shh();
	}

	internal static unsafe ahw* sln()
	{
		return shi();
	}

	internal static unsafe ahy* slo()
	{
		return shj();
	}

	internal static unsafe void slp(xml_oarchive* ar, ac* t)
	{
		sls(ar, t);
	}

	internal static unsafe void slq(xml_oarchive* ar, ae* t)
	{
		slt(ar, t);
	}

	internal static unsafe void slr(xml_oarchive* ar, ad* t)
	{
		slu(ar, t);
	}

	/// <summary>
	/// Channel handles are written as objects through xtb, each handle type with its own serializer
	/// from slv, smb or smh.
	/// </summary>
	internal static unsafe void sls(xml_oarchive* ar, ac* t)
	{
		xtb((basic_oarchive*)ar, t, (basic_oserializer*)slv());
	}

	internal static unsafe void slt(xml_oarchive* ar, ae* t)
	{
		xtb((basic_oarchive*)ar, t, (basic_oserializer*)smb());
	}

	internal static unsafe void slu(xml_oarchive* ar, ad* t)
	{
		xtb((basic_oarchive*)ar, t, (basic_oserializer*)smh());
	}

	internal static unsafe ait* slv()
	{
		return smq();
	}

	internal static unsafe bool slw(ait* self)
	{
		bool result = true;
		return result;
	}

	/// <summary>
	/// Unlike sfx and its kin, the channel serializers never consult IsOSerializerTracking: slx
	/// returns false for every version, and sly returns 1 where the ahs group returns 0.
	/// </summary>
	internal static unsafe bool slx(ait* self, uint version)
	{
		bool result = false;
		return result;
	}

	internal static unsafe uint sly(ait* self)
	{
		uint result = 1u;
		return result;
	}

	internal static unsafe bool slz(ait* self)
	{
		bool result = false;
		return result;
	}

	internal static unsafe aiv* smb()
	{
		return smr();
	}

	internal static unsafe bool smc(aiv* self)
	{
		bool result = true;
		return result;
	}

	internal static unsafe bool smd(aiv* self, uint version)
	{
		bool result = false;
		return result;
	}

	internal static unsafe uint sme(aiv* self)
	{
		uint result = 1u;
		return result;
	}

	internal static unsafe bool smf(aiv* self)
	{
		bool result = false;
		return result;
	}

	internal static unsafe aix* smh()
	{
		return sms();
	}

	internal static unsafe bool smi(aix* self)
	{
		bool result = true;
		return result;
	}

	internal static unsafe bool smj(aix* self, uint version)
	{
		bool result = false;
		return result;
	}

	internal static unsafe uint smk(aix* self)
	{
		uint result = 1u;
		return result;
	}

	internal static unsafe bool sml(aix* self)
	{
		bool result = false;
		return result;
	}

	/// <summary>
	/// Empty teardown hooks for the channel serializers.
	/// </summary>
	internal static unsafe void snc(ait* self)
	{
	}

	internal static unsafe void sne(aiv* self)
	{
	}

	internal static unsafe void sng(aix* self)
	{
	}

	internal static unsafe void snl(ajb* self, void* memory)
	{
	}

	/// <summary>
	/// snm, sno and snq return the objects from snr, sns and snt.
	/// </summary>
	internal static unsafe ajb* snm()
	{
		return snr();
	}

	internal static unsafe void snn(ajd* self, void* memory)
	{
	}

	internal static unsafe ajd* sno()
	{
		return sns();
	}

	internal static unsafe void snp(ajf* self, void* memory)
	{
	}

	internal static unsafe ajf* snq()
	{
		return snt();
	}

	internal static unsafe void soc(ajb* self)
	{
	}

	internal static unsafe void sof(ajd* self)
	{
	}

	internal static unsafe void soi(ajf* self)
	{
	}

	/// <summary>
	/// Construction and disposal pairs for the singleton_module base, as in sjm and sjn.
	/// </summary>
	internal static unsafe ajc* som(ajc* self)
	{
		InitNoncopyable((singleton_module*)self);
		return self;
	}

	internal static unsafe void son(ajc* self)
	{
		DisposeNoncopyable((singleton_module*)self);
	}

	internal static unsafe aje* soo(aje* self)
	{
		InitNoncopyable((singleton_module*)self);
		return self;
	}

	internal static unsafe void sop(aje* self)
	{
		DisposeNoncopyable((singleton_module*)self);
	}

	internal static unsafe ajg* soq(ajg* self)
	{
		InitNoncopyable((singleton_module*)self);
		return self;
	}

	internal static unsafe void sor(ajg* self)
	{
		DisposeNoncopyable((singleton_module*)self);
	}

	/// <summary>
	/// Loads the Config by forwarding to sqi.
	/// </summary>
	internal static unsafe void sos(xml_iarchive* ar, Config* t)
	{
		sqi(ar, t);
	}

	/// <summary>
	/// Passes the address eight bytes into the archive from okx(self), cast as gb*, together with t
	/// to sqn and returns the result.
	/// </summary>
	internal static unsafe xml_iarchive* sot(gb* self, afs* t)
	{
		return sqn((gb*)((nint)okx(self) + 8), t);
	}

	/// <summary>
	/// Builds a name/value pair for a _DAQSCAN_ pointer through sqf and returns self, ready to be
	/// written by sow.
	/// </summary>
	internal static unsafe ajk* sov(ajk* self, sbyte* name, USB1616LGRConfig._DAQSCAN_* t)
	{
		sqf(self, name, t);
		return self;
	}

	/// <summary>
	/// Writes the pair through the archive from oln and returns that archive so writes can be
	/// chained; sqp receives 0 as its third argument.
	/// </summary>
	internal static unsafe xml_oarchive* sow(ga* self, ajk* t)
	{
		sqp((gn*)oln(self), t, 0);
		return oln(self);
	}

	internal static unsafe ajl* soy(ajl* self, sbyte* name, USB1616LGRConfig._DAQTRIG_* t)
	{
		sqg(self, name, t);
		return self;
	}

	/// <summary>
	/// As sow, for the _DAQTRIG_ pair, through sqr.
	/// </summary>
	internal static unsafe xml_oarchive* soz(ga* self, ajl* t)
	{
		sqr((gn*)oln(self), t, 0);
		return oln(self);
	}

	/// <summary>
	/// As sov, for an _EVENT_CONFIG_ pointer, through sqh.
	/// </summary>
	internal static unsafe ajm* spb(ajm* self, sbyte* name, USB1616LGRConfig._EVENT_CONFIG_* t)
	{
		sqh(self, name, t);
		return self;
	}
}
