/*
 * Remaining library pieces of the native half: std::string copy construction, std::exception and
 * std::wstring glue, boost::system's generic category, the basic_iarchive lookups, the static
 * singleton slots that the serializer initializers fill, and the serialize functions of the
 * repository and device storage locations, the path builder, the MCT settings and the
 * calibration map.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    // ---- std::string, std::wstring, std::exception ---------------------------------------------

    /// <summary>
    /// Copy construction of a string in place: an empty string that then takes right's text.
    /// </summary>
    internal static std.al* xpl(std.al* text, std.al* right)
    {
        xqf(text);
        xpm(text, right);
        return text;
    }

    /// <summary>
    /// std::exception destructor: the message at +4 is freed when the flag at +8 says the
    /// exception owns it.
    /// </summary>
    internal static void xpj(std.exception* e)
    {
        if (*(int*)((byte*)e + 8) != 0)
        {
            FreeMemory(*(void**)((byte*)e + 4));
        }
    }

    /// <summary>
    /// std::wstring assignment. Assigning a string to itself changes nothing.
    /// </summary>
    internal static std.axj* xub(std.axj* text, std.axj* right)
    {
        if (text != right)
        {
            NativeWideStringAssign(text, NativeWideStringValue(right));
        }
        return text;
    }

    /// <summary>std::string::npos, read through this pointer by the path element scanner.</summary>
    internal static readonly uint* nsm = NewNpos();

    private static uint* NewNpos()
    {
        uint* value = (uint*)AllocateBytes(4u);
        *value = uint.MaxValue;
        return value;
    }

    // ---- boost::system -------------------------------------------------------------------------

    private static boost.system.error_category* genericCategory;

    /// <summary>
    /// boost::system::generic_category(): one object for the whole process, told apart from the
    /// system category by its address. Error values in it are errno values.
    /// </summary>
    internal static boost.system.error_category* xqv()
    {
        if (genericCategory == null)
        {
            genericCategory = (boost.system.error_category*)AllocateBytes(4u);
            *(int*)genericCategory = 0;
        }
        return genericCategory;
    }

    // The category references of the system headers: the native and system categories, and the
    // posix, errno and generic ones.
    internal static boost.system.error_category* ldu;
    internal static boost.system.error_category* ldw;
    internal static boost.system.error_category* ldq;
    internal static boost.system.error_category* ldj;
    internal static boost.system.error_category* lmz;

    // ---- boost::filesystem ---------------------------------------------------------------------

    /// <summary>is_directory(ph): the status of the path is a directory.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ono(boost.filesystem.fb* ph)
    {
        int status;
        QueryFileStatus((boost.filesystem3.file_status*)&status, (boost.filesystem3.FilePath*)ph, null);
        return status == FileTypeDirectory;
    }

    // ---- basic_iarchive and the serializer maps --------------------------------------------------

    /// <summary>
    /// basic_iarchive::load_pointer: the object behind the pointer is created and loaded through
    /// the pointer serializer bpis and stored in *t. Returns the pointer serializer that loaded it;
    /// the archive keeps no derived classes, so that is always bpis.
    /// </summary>
    internal static boost.archive.detail.basic_pointer_iserializer* xro(boost.archive.detail.basic_iarchive* ar, void** t, boost.archive.detail.basic_pointer_iserializer* bpis)
    {
        *t = LoadPointerObject(ar, bpis);
        return bpis;
    }

    /// <summary>
    /// The serializer map lookup by type: the basic_serializer part (+4) of the registered pointer
    /// iserializer whose type information (the word at that part) is eti, or null.
    /// </summary>
    internal static boost.archive.detail.basic_serializer* xql(boost.serialization.extended_type_info* eti)
    {
        foreach (System.Collections.Generic.KeyValuePair<IntPtr, SerializerEntry> entry in serializerRegistry)
        {
            if (entry.Value.Create != null)
            {
                byte* part = (byte*)entry.Key + 4;
                if (*(boost.serialization.extended_type_info**)part == eti)
                {
                    return (boost.archive.detail.basic_serializer*)part;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// void_downcast: t as an object of type derived, given it as one of type base. The same type
    /// gives t back; no casters between other types are kept, so any other pair gives null.
    /// </summary>
    internal static void* xzk(boost.serialization.extended_type_info* derived, boost.serialization.extended_type_info* @base, void* t)
    {
        return derived == @base ? t : null;
    }

    /// <summary>basic_text_iprimitive::load(double): the next token of the text stream.</summary>
    internal static void wxo(boost.archive.hg* stream, double* value)
    {
        *value = double.Parse(ReadToken(GetIStateFromStream(stream)), NumberStyles.Float, CultureInfo.InvariantCulture);
    }

    // ---- singleton slots -----------------------------------------------------------------------
    // Each serializer singleton is kept in a static slot that its initializer fills.

    internal static LocationsOSerializer* OSerializerSingleton;
    internal static LocationsTypeInfo* TypeInfoSingleton;
    internal static LocationsISerializer* ISerializerSingleton;

    internal static boost.archive.detail.aam* hrf;
    internal static boost.archive.detail.aar* hrc;
    internal static boost.serialization.aau* hra;
    internal static boost.archive.detail.abf* hpi;
    internal static boost.serialization.abh* hpg;
    internal static boost.archive.detail.abp* hox;

    internal static boost.archive.detail.basic_iserializer* hbx;
    internal static agq* hau;
    internal static ahm* gxb;
    internal static aho* gwy;
    internal static ahq* gwv;
    internal static ahs* gws;
    internal static ahu* gwq;
    internal static ahw* gwo;
    internal static ahy* gwm;
    internal static aig* gwk;
    internal static aii* gwi;
    internal static aik* gwg;

    internal static void* gst;
    internal static boost.archive.detail.alz* gno;
    internal static boost.archive.detail.amb* gnm;
    internal static boost.archive.detail.amd* gnk;
    internal static boost.serialization.amh* gni;
    internal static boost.serialization.amj* gng;
    internal static boost.serialization.aml* gne;

    internal static boost.archive.detail.bfk* mub;
    internal static boost.serialization.bfm* mtz;
    internal static boost.archive.detail.bfs* mtr;
    internal static boost.archive.detail.bgj* mso;
    internal static boost.serialization.bgl* msm;
    internal static boost.archive.detail.bgr* msd;
    internal static boost.archive.detail.bgx* mrd;
    internal static boost.serialization.bgz* mrb;
    internal static boost.archive.detail.bhg* mqu;

    internal static boost.archive.detail.rm* eis;
    internal static boost.archive.detail.su* egk;
    internal static boost.archive.detail.sw* egi;
    internal static boost.serialization.ta* egg;
    internal static boost.serialization.tc* ege;
    internal static boost.archive.detail.tq* efs;
    internal static boost.archive.detail.tu* efq;

    internal static void* eqy;
    internal static void* eqv;
    internal static boost.archive.detail.ml* eqs;
    internal static boost.archive.detail.mn* eqq;
    internal static void* eqo;
    internal static void* eqm;
    internal static boost.archive.detail.nb* eps;
    internal static boost.archive.detail.nd* epn;
    internal static boost.archive.detail.nf* epk;
    internal static boost.archive.detail.nh* epi;
    internal static boost.archive.detail.nx* enc;
    internal static boost.archive.detail.nz* ena;
    internal static boost.serialization.od* emy;
    internal static boost.serialization.of* emw;

    internal static void* cpt;
    internal static void* cpq;
    internal static void* cpn;
    internal static void* cpk;
    internal static void* cph;
    internal static void* cpf;
    internal static void* cok;
    internal static void* cof;
    internal static void* coc;
    internal static void* coa;
    internal static void* ckf;
    internal static void* ckd;
    internal static void* cjv;
    internal static void* cjt;
    internal static void* cjj;
    internal static void* cjf;
    internal static void* chs;
    internal static void* chq;
    internal static void* cho;
    internal static void* cgi;
    internal static void* cfs;
    internal static void* ccs;
    internal static void* ccp;
    internal static void* cca;
    internal static void* cby;
    internal static void* cbh;
    internal static void* cbf;
    internal static void* bzu;
    internal static void* bzo;
    internal static void* byo;
    internal static void* byl;
    internal static void* bxz;
    internal static void* bxo;
    internal static void* bwl;
    internal static void* bvx;
    internal static void* bvo;
    internal static void* buy;
    internal static void* buv;

    // ---- serializer singletons whose type the code does not name --------------------------------

    private static void* fnkInstance, fnlInstance, fogInstance, fohInstance, fpbInstance, fpcInstance;
    private static void* frjInstance, frkInstance, fsiInstance, fsjInstance, fybInstance, fycInstance;
    private static void* fyvInstance, fywInstance, gbrInstance, gbsInstance, gffInstance, gfgInstance;
    private static void* gfhInstance, gioInstance, glcInstance, gqoInstance, gqpInstance, grgInstance;
    private static void* grhInstance, gvaInstance, gvbInstance, gypInstance, gyyInstance, hbjInstance;
    private static void* hbkInstance, hciInstance, hdwInstance, heyInstance, hgwInstance, hhhInstance;
    private static void* hiwInstance, hjiInstance, svrInstance, owwInstance, owxInstance, oymInstance;
    private static void* oynInstance, plgInstance, plhInstance;

    /// <summary>
    /// The singleton kept in slot: a zeroed serializer block made on first use and kept for the
    /// life of the program.
    /// </summary>
    private static void* SingletonIn(ref void* slot)
    {
        if (slot == null)
        {
            slot = NewSingletonStorage(16u);
        }
        return slot;
    }

    internal static void* fnk() => SingletonIn(ref fnkInstance);
    internal static void* fnl() => SingletonIn(ref fnlInstance);
    internal static void* fog() => SingletonIn(ref fogInstance);
    internal static void* foh() => SingletonIn(ref fohInstance);
    internal static void* fpb() => SingletonIn(ref fpbInstance);
    internal static void* fpc() => SingletonIn(ref fpcInstance);
    internal static void* frj() => SingletonIn(ref frjInstance);
    internal static void* frk() => SingletonIn(ref frkInstance);
    internal static void* fsi() => SingletonIn(ref fsiInstance);
    internal static void* fsj() => SingletonIn(ref fsjInstance);
    internal static void* fyb() => SingletonIn(ref fybInstance);
    internal static void* fyc() => SingletonIn(ref fycInstance);
    internal static void* fyv() => SingletonIn(ref fyvInstance);
    internal static void* fyw() => SingletonIn(ref fywInstance);
    internal static void* gbr() => SingletonIn(ref gbrInstance);
    internal static void* gbs() => SingletonIn(ref gbsInstance);
    internal static void* gff() => SingletonIn(ref gffInstance);
    internal static void* gfg() => SingletonIn(ref gfgInstance);
    internal static void* gfh() => SingletonIn(ref gfhInstance);
    internal static void* gio() => SingletonIn(ref gioInstance);
    internal static void* glc() => SingletonIn(ref glcInstance);
    internal static void* gqo() => SingletonIn(ref gqoInstance);
    internal static void* gqp() => SingletonIn(ref gqpInstance);
    internal static void* grg() => SingletonIn(ref grgInstance);
    internal static void* grh() => SingletonIn(ref grhInstance);
    internal static void* gva() => SingletonIn(ref gvaInstance);
    internal static void* gvb() => SingletonIn(ref gvbInstance);
    internal static void* gyp() => SingletonIn(ref gypInstance);
    internal static void* gyy() => SingletonIn(ref gyyInstance);
    internal static void* hbj() => SingletonIn(ref hbjInstance);
    internal static void* hbk() => SingletonIn(ref hbkInstance);
    internal static void* hci() => SingletonIn(ref hciInstance);
    internal static void* hdw() => SingletonIn(ref hdwInstance);
    internal static void* hey() => SingletonIn(ref heyInstance);
    internal static void* hgw() => SingletonIn(ref hgwInstance);
    internal static void* hhh() => SingletonIn(ref hhhInstance);
    internal static void* hiw() => SingletonIn(ref hiwInstance);
    internal static void* hji() => SingletonIn(ref hjiInstance);
    internal static void* svr() => SingletonIn(ref svrInstance);
    internal static void* oww() => SingletonIn(ref owwInstance);
    internal static void* owx() => SingletonIn(ref owxInstance);
    internal static void* oym() => SingletonIn(ref oymInstance);
    internal static void* oyn() => SingletonIn(ref oynInstance);

    /// <summary>void_cast_register&lt;Repository, Location&gt;: the caster singleton.</summary>
    internal static void* plg(galsaren.Repository* derived, galsaren.Location* @base) => SingletonIn(ref plgInstance);

    /// <summary>void_cast_register&lt;DeviceStorage, Location&gt;: the caster singleton.</summary>
    internal static void* plh(galsaren.DeviceStorage* derived, galsaren.Location* @base) => SingletonIn(ref plhInstance);

    // ---- repository and device storage serializers ----------------------------------------------

    private static void* owyInstance;
    private static void* oxeInstance;
    private static boost.archive.detail.ml* oxsInstance;
    private static boost.archive.detail.mn* oxtInstance;
    private static boost.archive.detail.nb* paoInstance;
    private static boost.archive.detail.nd* papInstance;
    private static boost.archive.detail.nf* pbmInstance;
    private static boost.archive.detail.nh* pbnInstance;
    private static boost.archive.detail.nx* pgbInstance;
    private static boost.archive.detail.nz* pgcInstance;
    private static boost.serialization.od* pgtInstance;
    private static boost.serialization.of* pguInstance;
    private static boost.archive.detail.ox* pkgInstance;
    private static boost.archive.detail.oz* pkhInstance;

    /// <summary>
    /// oserializer&lt;xml_oarchive, Repository&gt;: saves through pel. Its class queries answer as
    /// those of the Repository iserializer do (class info, tracked as a pointer, version 0,
    /// polymorphic).
    /// </summary>
    internal static void* owy()
    {
        if (owyInstance == null)
        {
            owyInstance = NewSingletonStorage(16u);
            RegisterOSerializer(owyInstance,
                (ar, x, version) => pel(AsXmlOutput((basic_oarchive*)ar), (galsaren.Repository*)x, version),
                s => true,
                s => IsOSerializerTracking((boost.archive.detail.basic_oserializer*)s),
                s => 0u,
                s => true);
        }
        return owyInstance;
    }

    /// <summary>oserializer&lt;xml_oarchive, DeviceStorage&gt;: saves through pem.</summary>
    internal static void* oxe()
    {
        if (oxeInstance == null)
        {
            oxeInstance = NewSingletonStorage(16u);
            RegisterOSerializer(oxeInstance,
                (ar, x, version) => pem(AsXmlOutput((basic_oarchive*)ar), (galsaren.DeviceStorage*)x, version),
                s => true,
                s => IsOSerializerTracking((boost.archive.detail.basic_oserializer*)s),
                s => 0u,
                s => true);
        }
        return oxeInstance;
    }

    internal static boost.archive.detail.ml* oxs() => SingletonInstance(ref oxsInstance);

    internal static boost.archive.detail.mn* oxt() => SingletonInstance(ref oxtInstance);

    /// <summary>
    /// pointer_iserializer&lt;xml_iarchive, Repository&gt;: linked to the iserializer pal names; a
    /// new Repository is made by pdk and constructed by phn. The block is 16 bytes, so the
    /// basic_serializer part at +4 that xql reads lies inside it.
    /// </summary>
    internal static boost.archive.detail.nb* pao()
    {
        if (paoInstance == null)
        {
            boost.archive.detail.nb* instance = (boost.archive.detail.nb*)NewSingletonStorage(16u);
            paoInstance = instance;
            RegisterPointerISerializer(instance, pal(instance), "Repository", () =>
            {
                galsaren.Repository* repository = pdk();
                phn(repository);
                return repository;
            });
        }
        return paoInstance;
    }

    /// <summary>pointer_iserializer&lt;xml_iarchive, DeviceStorage&gt;: the same with pdp and php.</summary>
    internal static boost.archive.detail.nd* pap()
    {
        if (papInstance == null)
        {
            boost.archive.detail.nd* instance = (boost.archive.detail.nd*)NewSingletonStorage(16u);
            papInstance = instance;
            RegisterPointerISerializer(instance, pan(instance), "DeviceStorage", () =>
            {
                galsaren.DeviceStorage* storage = pdp();
                php(storage);
                return storage;
            });
        }
        return papInstance;
    }

    /// <summary>iserializer&lt;xml_iarchive, Repository&gt;: loads through pff.</summary>
    internal static boost.archive.detail.nf* pbm()
    {
        if (pbmInstance == null)
        {
            pbmInstance = (boost.archive.detail.nf*)NewSingletonStorage((uint)sizeof(boost.archive.detail.nf));
            RegisterISerializer(pbmInstance,
                (ar, x, version) => pff(AsXmlInput((basic_iarchive*)ar), (galsaren.Repository*)x, version),
                s => pas((boost.archive.detail.nf*)s),
                s => pat((boost.archive.detail.nf*)s, 0u),
                s => pau((boost.archive.detail.nf*)s),
                s => pav((boost.archive.detail.nf*)s));
        }
        return pbmInstance;
    }

    /// <summary>iserializer&lt;xml_iarchive, DeviceStorage&gt;: loads through pfg.</summary>
    internal static boost.archive.detail.nh* pbn()
    {
        if (pbnInstance == null)
        {
            pbnInstance = (boost.archive.detail.nh*)NewSingletonStorage((uint)sizeof(boost.archive.detail.nh));
            RegisterISerializer(pbnInstance,
                (ar, x, version) => pfg(AsXmlInput((basic_iarchive*)ar), (galsaren.DeviceStorage*)x, version),
                s => paz((boost.archive.detail.nh*)s),
                s => pba((boost.archive.detail.nh*)s, 0u),
                s => pbb((boost.archive.detail.nh*)s),
                s => pbc((boost.archive.detail.nh*)s));
        }
        return pbnInstance;
    }

    internal static boost.archive.detail.nx* pgb() => SingletonInstance(ref pgbInstance);

    internal static boost.archive.detail.nz* pgc() => SingletonInstance(ref pgcInstance);

    internal static boost.serialization.od* pgt() => SingletonInstance(ref pgtInstance);

    internal static boost.serialization.of* pgu() => SingletonInstance(ref pguInstance);

    internal static boost.archive.detail.ox* pkg() => SingletonInstance(ref pkgInstance);

    internal static boost.archive.detail.oz* pkh() => SingletonInstance(ref pkhInstance);

    /// <summary>
    /// Deletes a Repository the archive created (checked_delete; no destructor of it is among the
    /// code, as for the device storage that txb deletes).
    /// </summary>
    internal static void pda(galsaren.Repository* t)
    {
        delete(t);
    }

    /// <summary>Deletes a device storage list the archive created.</summary>
    internal static void plj(std.md* t)
    {
        delete(t);
    }

    /// <summary>
    /// Default construction of a Repository in place: its Location part (qog) and the rest of its
    /// 172 bytes zero.
    /// </summary>
    internal static void phn(galsaren.Repository* t)
    {
        qog((galsaren.Location*)t);
        memset((byte*)t + 112, 0, 60u);
    }

    /// <summary>Default construction of a DeviceStorage in place: Location part, the rest of its 304 bytes zero.</summary>
    internal static void php(galsaren.DeviceStorage* t)
    {
        qog((galsaren.Location*)t);
        memset((byte*)t + 112, 0, 192u);
    }

    /// <summary>
    /// Repository::serialize on save: its Location base part as the element "Location" (piy
    /// registers the Repository-to-Location cast first).
    /// </summary>
    internal static void pht(galsaren.Repository* t, boost.archive.xml_oarchive* ar, uint file_version)
    {
        byte* nvp = stackalloc byte[8];
        piz((boost.serialization.oo*)nvp, ArchiveName("Location"), piy(t));
        pja((boost.archive.detail.ga*)((byte*)ar + 8), (boost.serialization.oo*)nvp);
    }

    internal static void phu(galsaren.DeviceStorage* t, boost.archive.xml_oarchive* ar, uint file_version)
    {
        byte* nvp = stackalloc byte[8];
        piz((boost.serialization.oo*)nvp, ArchiveName("Location"), pjb(t));
        pja((boost.archive.detail.ga*)((byte*)ar + 8), (boost.serialization.oo*)nvp);
    }

    /// <summary>Repository::serialize on load: the Location base part, as pht wrote it.</summary>
    internal static void pjc(galsaren.Repository* t, boost.archive.xml_iarchive* ar, uint file_version)
    {
        LoadLocationBase(ar, piy(t));
    }

    internal static void pjd(galsaren.DeviceStorage* t, boost.archive.xml_iarchive* ar, uint file_version)
    {
        LoadLocationBase(ar, pjb(t));
    }

    /// <summary>Reads the "Location" element: the Location members as qea reads them.</summary>
    private static void LoadLocationBase(boost.archive.xml_iarchive* ar, galsaren.Location* location)
    {
        sbyte* name = ArchiveName("Location");
        xqa((boost.archive.gt*)ar, name);
        qea(ar, location, 0u);
        xpz((boost.archive.gt*)ar, name);
    }

    /// <summary>
    /// Writes a named Location base part: start tag, the Location members (qdg), end tag. Returns
    /// the archive so calls can be chained.
    /// </summary>
    internal static boost.archive.xml_oarchive* pkx(boost.archive.detail.ga* archive, boost.serialization.oo* t)
    {
        boost.archive.xml_oarchive* ar = oln(archive);
        sbyte* name = *(sbyte**)t;
        xqc((boost.archive.gn*)ar, name);
        qdg(*(galsaren.Location**)((byte*)t + 4), ar, 0u);
        xqb((boost.archive.gn*)ar, name);
        return ar;
    }

    /// <summary>Loads a Repository object in place through its iserializer.</summary>
    internal static void pku(boost.archive.xml_iarchive* ar, galsaren.Repository* t)
    {
        xst((boost.archive.detail.basic_iarchive*)ar, t, (boost.archive.detail.basic_iserializer*)pbm());
    }

    internal static void pkv(boost.archive.xml_iarchive* ar, galsaren.DeviceStorage* t)
    {
        xst((boost.archive.detail.basic_iarchive*)ar, t, (boost.archive.detail.basic_iserializer*)pbn());
    }

    // ---- locations, path builder, config --------------------------------------------------------

    /// <summary>
    /// save(shared_ptr&lt;Location&gt;): the pointer as "px" through the Location pointer serializer;
    /// an empty handle is saved as a null pointer.
    /// </summary>
    internal static void qdq(boost.archive.xml_oarchive* ar, boost.w* t, uint file_version)
    {
        void* px = *(void**)t;
        xqc((boost.archive.gn*)ar, ArchiveName("px"));
        if (px == null)
        {
            xrs((boost.archive.detail.basic_oarchive*)ar);
        }
        else
        {
            xrq((boost.archive.detail.basic_oarchive*)ar, px, (boost.archive.detail.basic_pointer_oserializer*)GetLocationPointerOSerializer());
        }
        xqb((boost.archive.gn*)ar, ArchiveName("px"));
    }

    private static readonly string[] pathBuilderFlags = { "Collapse", "Insert", "Split", "Hyphen" };

    /// <summary>
    /// PathBuilder::serialize on save: the event name (+0), the data name (+28) and the file
    /// extension (+56), then the four naming flags (collapse, insert, split and hyphen, bytes
    /// 84-87).
    /// </summary>
    internal static void qrg(galsaren.PathBuilder* t, boost.archive.xml_oarchive* ar, uint file_version)
    {
        byte* builder = (byte*)t;
        SaveStringMember(ar, "EventName", (std.al*)builder);
        SaveStringMember(ar, "DataName", (std.al*)(builder + 28));
        SaveStringMember(ar, "Extension", (std.al*)(builder + 56));
        byte* nvp = stackalloc byte[8];
        for (int i = 0; i < pathBuilderFlags.Length; i++)
        {
            qsh((boost.archive.detail.ga*)((byte*)ar + 8), qsg((boost.serialization.xf*)nvp, ArchiveName(pathBuilderFlags[i]), (bool*)(builder + 84 + i)));
        }
    }

    /// <summary>PathBuilder::serialize on load: the members in the order qrg wrote them.</summary>
    internal static void qto(galsaren.PathBuilder* t, boost.archive.xml_iarchive* ar, uint file_version)
    {
        byte* builder = (byte*)t;
        LoadStringMember(ar, "EventName", (std.al*)builder);
        LoadStringMember(ar, "DataName", (std.al*)(builder + 28));
        LoadStringMember(ar, "Extension", (std.al*)(builder + 56));
        byte* nvp = stackalloc byte[8];
        for (int i = 0; i < pathBuilderFlags.Length; i++)
        {
            qts((boost.archive.detail.gb*)((byte*)ar + 8), qsg((boost.serialization.xf*)nvp, ArchiveName(pathBuilderFlags[i]), (bool*)(builder + 84 + i)));
        }
    }

    /// <summary>
    /// Default construction of a Config in place (the archive's load_construct_data): every field
    /// zero and every string of the item part empty.
    /// </summary>
    internal static void ser(Config* t)
    {
        ConstructLocationItem((galsaren.LocationItem*)t, (uint)sizeof(Config));
    }

    /// <summary>
    /// Reads a named location item: start tag, the LocationItem members (thi), end tag. Returns
    /// the archive so calls can be chained.
    /// </summary>
    internal static boost.archive.xml_iarchive* sqn(boost.archive.detail.gb* archive, afs* t)
    {
        boost.archive.xml_iarchive* ar = okx(archive);
        sbyte* name = scr(t);
        xqa((boost.archive.gt*)ar, name);
        thi(scs(t), ar, 0u);
        xpz((boost.archive.gt*)ar, name);
        return ar;
    }

    // ---- MCT settings ---------------------------------------------------------------------------

    /// <summary>
    /// MCT settings serialize on save: enabled (+4), type (+6), threshold (+8) and hysteresis
    /// (+16) as named elements.
    /// </summary>
    internal static void tqz(galsaren.lgr5300.USB1616LGRConfig._MCT_* t, boost.archive.xml_oarchive* ar, uint file_version)
    {
        byte* mct = (byte*)t;
        byte* nvp = stackalloc byte[8];
        qsh((boost.archive.detail.ga*)((byte*)ar + 8), qsg((boost.serialization.xf*)nvp, ArchiveName("Enabled"), (bool*)(mct + 4)));
        sbyte* name = ArchiveName("Type");
        xqc((boost.archive.gn*)ar, name);
        WriteUShort(ar, (ushort*)(mct + 6));
        xqb((boost.archive.gn*)ar, name);
        name = ArchiveName("Threshold");
        xqc((boost.archive.gn*)ar, name);
        WriteDouble(ar, (double*)(mct + 8));
        xqb((boost.archive.gn*)ar, name);
        name = ArchiveName("Hysteresis");
        xqc((boost.archive.gn*)ar, name);
        WriteDouble(ar, (double*)(mct + 16));
        xqb((boost.archive.gn*)ar, name);
    }

    // ---- calibration map ------------------------------------------------------------------------

    /// <summary>
    /// save_collection of the calibration map: the element count, the item version, then each
    /// (key, calibration) pair in key order as an "item" element.
    /// </summary>
    internal static void wpx(boost.archive.xml_oarchive* ar, std.axl* t)
    {
        std.ax* map = (std.ax*)t;
        uint count = vec(map);
        SaveCollectionHeader(ar, count, 0u);
        std.bac._Node* node = *vee(map);
        byte* nvp = stackalloc byte[8];
        while (count-- > 0u)
        {
            wqa((boost.serialization.bfw*)nvp, ArchiveName("item"), veo(node));
            wqb((boost.archive.detail.ga*)((byte*)ar + 8), (boost.serialization.bfw*)nvp);
            node = NextCalibrationNode(node);
        }
    }

    /// <summary>
    /// load_collection of the calibration map: the map is emptied, then the count and item
    /// version are read and each loaded pair is inserted.
    /// </summary>
    internal static void wqc(boost.archive.xml_iarchive* ar, std.axl* t)
    {
        std.ax* map = (std.ax*)t;
        veq(map);
        uint count = LoadCollectionHeader(ar);
        byte* nvp = stackalloc byte[8];
        byte* pair = stackalloc byte[24];
        while (count-- > 0u)
        {
            wjz((std.baq*)pair);
            wqu((boost.serialization.bge*)nvp, ArchiveName("item"), (std.baq*)pair);
            wqv((boost.archive.detail.gb*)((byte*)ar + 8), (boost.serialization.bge*)nvp);
            InsertCalibrationPair(map, (std.baq*)pair);
        }
    }

    /// <summary>The in-order successor of a calibration map node (the head after the last one).</summary>
    private static std.bac._Node* NextCalibrationNode(std.bac._Node* node)
    {
        if (*vdw(*vdz(node)) == 0)
        {
            return veg(*vdz(node));
        }
        std.bac._Node* parent = *vdy(node);
        while (*vdw(parent) == 0 && node == *vdz(parent))
        {
            node = parent;
            parent = *vdy(node);
        }
        return parent;
    }

    /// <summary>
    /// map::insert of a (short key, calibration) pair: a key already present leaves the map as it
    /// is; otherwise a new red node with a copy of the 24-byte pair is linked below the leaf where
    /// the search ended and the tree is rebalanced with the rotations vez and vfa (red 0, black 1).
    /// </summary>
    internal static void InsertCalibrationPair(std.ax* map, std.baq* value)
    {
        short key = *(short*)value;
        std.bac._Node* head = *(std.bac._Node**)((byte*)map + 24);
        std.bac._Node* parent = head;
        std.bac._Node* node = *vei(map);
        bool addLeft = true;
        while (*vdw(node) == 0)
        {
            short nodeKey = *(short*)veo(node);
            if (key == nodeKey)
            {
                return;
            }
            parent = node;
            addLeft = key < nodeKey;
            node = addLeft ? *vdx(node) : *vdz(node);
        }

        std.bac._Node* added = vet((std.bak*)((byte*)map + 12), 1u);
        *vdx(added) = head;
        *vdy(added) = parent;
        *vdz(added) = head;
        memcpy(veo(added), value, 24u);
        *ven(added) = 0;
        *vdw(added) = 0;
        *(int*)((byte*)map + 28) += 1;
        if (parent == head)
        {
            *vei(map) = added;
            *vee(map) = added;
            *veh(map) = added;
        }
        else if (addLeft)
        {
            *vdx(parent) = added;
            if (parent == *vee(map))
            {
                *vee(map) = added;
            }
        }
        else
        {
            *vdz(parent) = added;
            if (parent == *veh(map))
            {
                *veh(map) = added;
            }
        }

        for (node = added; *ven(*vdy(node)) == 0;)
        {
            std.bac._Node* up = *vdy(node);
            std.bac._Node* grand = *vdy(up);
            if (up == *vdx(grand))
            {
                std.bac._Node* uncle = *vdz(grand);
                if (*ven(uncle) == 0)
                {
                    *ven(up) = 1;
                    *ven(uncle) = 1;
                    *ven(grand) = 0;
                    node = grand;
                }
                else
                {
                    if (node == *vdz(up))
                    {
                        node = up;
                        vez(map, node);
                    }
                    *ven(*vdy(node)) = 1;
                    *ven(*vdy(*vdy(node))) = 0;
                    vfa(map, *vdy(*vdy(node)));
                }
            }
            else
            {
                std.bac._Node* uncle = *vdx(grand);
                if (*ven(uncle) == 0)
                {
                    *ven(up) = 1;
                    *ven(uncle) = 1;
                    *ven(grand) = 0;
                    node = grand;
                }
                else
                {
                    if (node == *vdx(up))
                    {
                        node = up;
                        vfa(map, node);
                    }
                    *ven(*vdy(node)) = 1;
                    *ven(*vdy(*vdy(node))) = 0;
                    vez(map, *vdy(*vdy(node)));
                }
            }
        }
        *ven(*vei(map)) = 1;
    }

    // ---- UL ---------------------------------------------------------------------------------------

    /// <summary>
    /// Clears the words of a UL object that InitializeUl leaves: 12 to 23 and 40 to 55.
    /// </summary>
    internal static void vhc(galsaren.UL* ul)
    {
        memset((byte*)ul + 12, 0, 12u);
        memset((byte*)ul + 40, 0, 16u);
    }
}
