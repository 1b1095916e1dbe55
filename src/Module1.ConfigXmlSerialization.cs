/*
 * Writes and reads a locations list and a logger configuration as XML through boost serialization
 * archives, with every serializer built and registered by hand. Each serializer is a zeroed
 * 16-byte singleton, created lazily, to which a Register*Serializer call attaches a save or load
 * function plus the class-info, tracking, version and polymorphism queries.
 * RegisterArchiveSerializers enters the location serializers and then calls
 * RegisterConfigSerializers, which fills the member serializer fields that rex, the collection
 * loaders and the handle loaders read. Those fields stay null until it has run. Element names come
 * from ArchiveName's cached ANSI strings, and each element is written as start tag, value and end
 * tag, with each loader reading the same members in the same order as its saver. While one input
 * archive loads, handles to the same object share one count through loadedHandles, and
 * LoadConfigObject drops that archive's entry when its element is done.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    // ---- element names ------------------------------------------------------------------------

    private static readonly Dictionary<string, IntPtr> archiveNames = new Dictionary<string, IntPtr>();

    /// <summary>
    /// A lasting ANSI copy of an element name, as make_nvp keeps the name pointer.
    /// </summary>
    private static sbyte* ArchiveName(string name)
    {
        // The cache holds one HGlobal block per distinct name for the life of the process. A name
        // saved many times, such as "item", is converted only once, and every later call returns
        // that same pointer.
        IntPtr text;
        if (!archiveNames.TryGetValue(name, out text))
        {
            // StringToHGlobalAnsi converts with the system ANSI code page and appends a
            // terminating zero. The block stays valid because the dictionary keeps it, which
            // make_nvp needs since it stores the pointer rather than the text.
            text = Marshal.StringToHGlobalAnsi(name);
            archiveNames[name] = text;
        }
        // Equal strings map to the same pointer, so the save and load sides of a member use
        // identical name addresses.
        return (sbyte*)text;
    }

    // ---- serializer singletons ----------------------------------------------------------------

    private static LocationsOSerializer* locationsOSerializerInstance;
    /// <summary>
    /// Each of these pointers starts null and is set once, by the getter that tests it. Nothing
    /// here resets them, so each singleton is created at most once and then kept.
    /// </summary>
    private static LocationsISerializer* locationsISerializerInstance;
    private static LocationsTypeInfo* locationsTypeInfoInstance;
    private static boost.archive.detail.aam* configPointerOSerializerInstance;
    private static boost.archive.detail.aar* configOSerializerInstance;
    private static boost.serialization.aau* configTypeInfoInstance;
    private static boost.archive.detail.abf* objectOSerializerInstance;
    private static boost.serialization.abh* objectTypeInfoInstance;
    private static boost.archive.detail.abp* objectISerializerInstance;
    /// <summary>
    /// These are typed void* because they are only passed to the Register* calls and to the archive
    /// functions, which take them as untyped serializer blocks.
    /// </summary>
    private static void* configBaseOSerializerInstance;
    private static void* configBaseISerializerInstance;
    private static void* locationOSerializerInstance;
    private static void* locationPointerOSerializerInstance;
    private static void* locationPointerISerializerInstance;
    private static void* configVoidCasterInstance;

    /// <summary>A zeroed block that stands for one serializer singleton for the life of the process.</summary>
    private static void* NewSerializerInstance()
    {
        // The block comes from the native new and is never deleted here. Zeroing it means that any
        // field the Register* calls do not set reads as 0.
        void* block = @new(16u);
        memset(block, 0, 16u);
        return block;
    }

    /// <summary>
    /// oserializer&lt;xml_oarchive, LocationsManager&gt;: saves through SaveLocationsVersioned.
    /// </summary>
    internal static LocationsOSerializer* GetOSerializerInstance()
    {
        // On the first call the serializer is allocated and registered. Later calls return the
        // same pointer without registering again.
        if (locationsOSerializerInstance == null)
        {
            locationsOSerializerInstance = (LocationsOSerializer*)NewSerializerInstance();
            // The save lambda casts the archive back to the XML output archive and passes the
            // manager and the archive-supplied version to SaveLocationsVersioned. The version
            // query is null here, where the config serializers pass a function.
            RegisterOSerializer(locationsOSerializerInstance,
                (ar, x, version) => SaveLocationsVersioned(AsXmlOutput((basic_oarchive*)ar), (LocationsManager*)x, version),
                s => CanSaveOutput((LocationsOSerializer*)s),
                s => IsSaveAllowed((LocationsOSerializer*)s, 0u),
                null,
                s => CanLoadOutput((LocationsOSerializer*)s));
        }
        return locationsOSerializerInstance;
    }

    /// <summary>
    /// iserializer&lt;xml_iarchive, LocationsManager&gt;: loads through LoadObjectVersioned.
    /// </summary>
    internal static LocationsISerializer* GetISerializerInstance()
    {
        if (locationsISerializerInstance == null)
        {
            LocationsISerializer* instance = (LocationsISerializer*)NewSerializerInstance();
            // The pointer is stored in the field before registration, so the registered lambda and
            // later callers see the same instance that the lambda captures as instance.
            locationsISerializerInstance = instance;
            // The load lambda passes this serializer itself to LoadObjectVersioned, together with
            // the archive, the target and the version.
            RegisterISerializer(instance,
                (ar, x, version) => LoadObjectVersioned(instance, (basic_iarchive*)ar, x, version),
                s => CanLoadIserializer((LocationsISerializer*)s),
                s => IsLoadAllowed((LocationsISerializer*)s, 0u),
                null,
                s => CanLoadAny((LocationsISerializer*)s));
        }
        return locationsISerializerInstance;
    }

    /// <summary>
    /// This is a bare zeroed block with nothing registered on it. Every call returns the same
    /// address once the first call has made it.
    /// </summary>
    internal static LocationsTypeInfo* GetTypeInfoInstance()
    {
        if (locationsTypeInfoInstance == null)
        {
            locationsTypeInfoInstance = (LocationsTypeInfo*)NewSerializerInstance();
        }
        return locationsTypeInfoInstance;
    }

    /// <summary>
    /// pointer_oserializer&lt;xml_oarchive, USB1616LGRConfig&gt;; creating it marks the config as
    /// saved through a pointer, which turns its tracking on.
    /// </summary>
    internal static boost.archive.detail.aam* qyg()
    {
        if (configPointerOSerializerInstance == null)
        {
            configPointerOSerializerInstance = (boost.archive.detail.aam*)NewSerializerInstance();
            // The pointer serializer is linked to the basic serializer that
            // ConfigPointerOSerializerGetBasic reports for this same instance, under the given
            // class name.
            RegisterPointerOSerializer(configPointerOSerializerInstance, ConfigPointerOSerializerGetBasic(configPointerOSerializerInstance), "USB1616LGRConfig");
        }
        return configPointerOSerializerInstance;
    }

    /// <summary>oserializer&lt;xml_oarchive, USB1616LGRConfig&gt;: saves through SerializeConfig.</summary>
    internal static boost.archive.detail.aar* qyr()
    {
        if (configOSerializerInstance == null)
        {
            configOSerializerInstance = (boost.archive.detail.aar*)NewSerializerInstance();
            // The arguments follow the same order as everywhere in this file: the instance, the
            // save function, then the class-info, tracking, version and polymorphism queries.
            RegisterOSerializer(configOSerializerInstance,
                (ar, x, version) => SerializeConfig(AsXmlOutput((basic_oarchive*)ar), (galsaren.lgr5300.USB1616LGRConfig*)x, version),
                s => ConfigOSerializerClassInfo((boost.archive.detail.aar*)s),
                s => ConfigOSerializerTracking((boost.archive.detail.aar*)s, 0u),
                s => ConfigOSerializerVersion((boost.archive.detail.aar*)s),
                s => ConfigOSerializerIsPolymorphic((boost.archive.detail.aar*)s));
        }
        return configOSerializerInstance;
    }

    /// <summary>
    /// This is another bare type-info block. Nothing is registered on it, and only its address is
    /// handed out.
    /// </summary>
    internal static boost.serialization.aau* qzb()
    {
        if (configTypeInfoInstance == null)
        {
            configTypeInfoInstance = (boost.serialization.aau*)NewSerializerInstance();
        }
        return configTypeInfoInstance;
    }

    /// <summary>oserializer for the shared config handle (boost.y): saves through SerializeObject.</summary>
    internal static boost.archive.detail.abf* rcr()
    {
        if (objectOSerializerInstance == null)
        {
            objectOSerializerInstance = (boost.archive.detail.abf*)NewSerializerInstance();
            // The save function hands the shared config handle to SerializeObject. The four
            // queries come from the helper functions named after this serializer.
            RegisterOSerializer(objectOSerializerInstance,
                (ar, x, version) => SerializeObject(AsXmlOutput((basic_oarchive*)ar), (boost.y*)x, version),
                s => ObjectOSerializerClassInfo((boost.archive.detail.abf*)s),
                s => ObjectOSerializerTracking((boost.archive.detail.abf*)s, 0u),
                s => ObjectOSerializerVersion((boost.archive.detail.abf*)s),
                s => ObjectOSerializerIsPolymorphic((boost.archive.detail.abf*)s));
        }
        return objectOSerializerInstance;
    }

    /// <summary>
    /// This is a bare type-info block, created on first use and never registered.
    /// </summary>
    internal static boost.serialization.abh* rda()
    {
        if (objectTypeInfoInstance == null)
        {
            objectTypeInfoInstance = (boost.serialization.abh*)NewSerializerInstance();
        }
        return objectTypeInfoInstance;
    }

    /// <summary>
    /// iserializer for the shared config handle. No load of a USB1616LGRConfig through a pointer is
    /// among the code, so only the class queries are entered.
    /// </summary>
    internal static boost.archive.detail.abp* rep()
    {
        if (objectISerializerInstance == null)
        {
            objectISerializerInstance = (boost.archive.detail.abp*)NewSerializerInstance();
            // A null load function leaves this iserializer with only the four class queries, so
            // the archive can ask about the class but gets no loader from it.
            RegisterISerializer(objectISerializerInstance, null,
                s => ObjectISerializerClassInfo((boost.archive.detail.abp*)s),
                s => ObjectISerializerTracking((boost.archive.detail.abp*)s, 0u),
                s => ObjectISerializerVersion((boost.archive.detail.abp*)s),
                s => ObjectISerializerIsPolymorphic((boost.archive.detail.abp*)s));
        }
        return objectISerializerInstance;
    }

    /// <summary>
    /// The Location serializers: the object serializer saves through pvz (down to qdg), the
    /// pointer serializers link it for shared_ptr&lt;Location&gt; saves and loads (the iserializer
    /// is pux, loading through pzt down to qea; new Locations come from qne and qog).
    /// </summary>
    internal static void* GetLocationPointerOSerializer()
    {
        if (locationPointerOSerializerInstance == null)
        {
            // The object serializer is created inside the same null test as the pointer
            // serializer. Both therefore come into being on the first call, and neither is made
            // again.
            locationOSerializerInstance = NewSerializerInstance();
            // The queries return class info on, tracking as the base oserializer reports it,
            // version 1 and polymorphic true. The save function hands each Location to pvz.
            RegisterOSerializer(locationOSerializerInstance,
                (ar, x, version) => pvz(AsXmlOutput((basic_oarchive*)ar), (galsaren.Location*)x, version),
                s => true,
                s => IsOSerializerTracking((boost.archive.detail.basic_oserializer*)s),
                s => 1u,
                s => true);
            locationPointerOSerializerInstance = NewSerializerInstance();
            // The pointer serializer is linked to the object serializer made just above, under the
            // class name "Location".
            RegisterPointerOSerializer(locationPointerOSerializerInstance, locationOSerializerInstance, "Location");
        }
        return locationPointerOSerializerInstance;
    }

    internal static void* GetLocationPointerISerializer()
    {
        if (locationPointerISerializerInstance == null)
        {
            // pux supplies the iserializer instead of NewSerializerInstance. Its registration
            // below therefore attaches the Location load function and queries to that existing
            // instance.
            boost.archive.detail.rm* serializer = pux();
            RegisterISerializer(serializer,
                (ar, x, version) => pzt(AsXmlInput((basic_iarchive*)ar), (galsaren.Location*)x, version),
                s => pui((boost.archive.detail.rm*)s),
                s => puj((boost.archive.detail.rm*)s, 0u),
                s => puk((boost.archive.detail.rm*)s),
                s => pul((boost.archive.detail.rm*)s));
            locationPointerISerializerInstance = NewSerializerInstance();
            // The factory makes each Location the archive needs while loading a pointer. qne
            // returns the new object, qog runs on it, and the archive then fills its members
            // through pzt.
            RegisterPointerISerializer(locationPointerISerializerInstance, serializer, "Location", () =>
            {
                galsaren.Location* location = qne();
                qog(location);
                return location;
            });
        }
        return locationPointerISerializerInstance;
    }

    /// <summary>
    /// Enters the serializers whose instances other pieces create (shared_ptr&lt;Location&gt; items
    /// of the locations list) and the Location pointer serializers, with the functions of their
    /// types.
    /// </summary>
    internal static void RegisterArchiveSerializers()
    {
        // The shared_ptr<Location> item serializer saves through pvz as well. This is the same
        // function the Location object serializer uses, here given the handle.
        RegisterOSerializer(pye(),
            (ar, x, version) => pvz(AsXmlOutput((basic_oarchive*)ar), (boost.w*)x, version),
            s => pxr((boost.archive.detail.su*)s),
            s => pxs((boost.archive.detail.su*)s, 0u),
            s => pxt((boost.archive.detail.su*)s),
            s => pxu((boost.archive.detail.su*)s));
        // On load, each list item goes through LoadLocationHandle, which reads the Location behind
        // "px" through the pointer iserializer.
        RegisterISerializer(qco(),
            (ar, x, version) => LoadLocationHandle(AsXmlInput((basic_iarchive*)ar), (boost.w*)x, version),
            s => qca((boost.archive.detail.tq*)s),
            s => qcb((boost.archive.detail.tq*)s, 0u),
            s => qcc((boost.archive.detail.tq*)s),
            s => qcd((boost.archive.detail.tq*)s));
        // Both getters are lazy and are also called from the save and load paths. Calling them
        // here makes the Location serializers exist as soon as registration finishes.
        GetLocationPointerOSerializer();
        GetLocationPointerISerializer();
        // This call fills every configuration member serializer field. Until it has run, rex and
        // the collection loaders would pass null serializers to the archive.
        RegisterConfigSerializers();
    }

    // ---- locations list -------------------------------------------------------------------------

    /// <summary>
    /// serialize(std::list&lt;shared_ptr&lt;Location&gt;&gt;) on save: the element count, the item
    /// version, then each location handle as an "item" element.
    /// </summary>
    internal static void SerializeLocations(LocationsManager* t, boost.archive.xml_oarchive* ar, uint file_version)
    {
        // The list is read through raw offsets from the manager's address: the element count at
        // +24 and the head node at +20.
        byte* list = (byte*)t;
        uint count = *(uint*)(list + 24);
        // The count goes out first and the list item version is 0, where the channel vectors write
        // 1.
        SaveCollectionHeader(ar, count, 0u);
        std.cy._Node* head = *(std.cy._Node**)(list + 20);
        // The head is a sentinel, so the walk starts at its successor. The count, not a return to
        // the head, ends the loop, so with a count of 0 no node is touched.
        std.cy._Node* node = *LocationNodeNext(head);
        // One 8-byte pair buffer is reused for every item, with the name pointer at 0 and the
        // value address at 4.
        byte* nvp = stackalloc byte[8];
        while (count-- > 0u)
        {
            // Each item is written as an "item" element built from the node's stored handle.
            pwa((boost.serialization.sf*)nvp, ArchiveName("item"), LocationNodeValue(node));
            qdf((boost.archive.detail.ga*)((byte*)ar + 8), (boost.serialization.sf*)nvp);
            // The loop advances through the link held at offset 0 of the node.
            node = *LocationNodeNext(node);
        }
    }

    /// <summary>
    /// serialize(std::list&lt;shared_ptr&lt;Location&gt;&gt;) on load: reads the count and item version
    /// and appends each loaded location handle to the list.
    /// </summary>
    internal static void SerializeLocations(LocationsManager* t, boost.archive.xml_iarchive* ar, uint file_version)
    {
        // The item version read alongside the count is dropped, and only the count drives the
        // loop. A count of 0 appends nothing.
        uint count = LoadCollectionHeader(ar);
        byte* nvp = stackalloc byte[8];
        // This handle buffer is reused for every item. Each pass initializes it, loads into it,
        // appends it to the list and then runs the handle destructor, so it starts empty again on
        // the next pass.
        byte* handle = stackalloc byte[8];
        while (count-- > 0u)
        {
            pzu((boost.w*)handle);
            pwa((boost.serialization.sf*)nvp, ArchiveName("item"), (boost.w*)handle);
            pwb((boost.archive.detail.gb*)((byte*)ar + 8), (boost.serialization.sf*)nvp);
            // The list gets the handle before the destructor below runs on the buffer.
            AppendLocation(t, (NativeLocationHandle*)handle);
            LocationPtrDestructor((boost.w*)handle);
        }
    }

    /// <summary>
    /// load(shared_ptr&lt;Location&gt;): the Location behind "px" is created and loaded through the
    /// Location pointer serializer, and the handle takes ownership of it.
    /// </summary>
    internal static void LoadLocationHandle(boost.archive.xml_iarchive* ar, boost.w* t, uint version)
    {
        // The handle's object is kept inside a "px" element, matching the shared_ptr layout of the
        // save side.
        xqa((boost.archive.gt*)ar, ArchiveName("px"));
        // The Location is created and filled through the Location pointer iserializer, which
        // GetLocationPointerISerializer makes on first use.
        galsaren.Location* location = (galsaren.Location*)LoadPointerObject((boost.archive.detail.basic_iarchive*)ar, (boost.archive.detail.basic_pointer_iserializer*)GetLocationPointerISerializer());
        xpz((boost.archive.gt*)ar, ArchiveName("px"));
        // A null result leaves the handle as it was. Only a non-null Location is handed to the
        // handle.
        if (location != null)
        {
            InitSharedHandle(t, location);
        }
    }

    // ---- Location and LocationItem -------------------------------------------------------------

    private static void SaveStringMember(boost.archive.xml_oarchive* ar, string name, std.al* value)
    {
        // The pair holds the cached name pointer and the value's address. It lives on the stack
        // because only this one save call uses it.
        byte* nvp = stackalloc byte[8];
        MakeStringNvp((boost.serialization.fz*)nvp, ArchiveName(name), value);
        SaveStringNvp((boost.archive.detail.ga*)((byte*)ar + 8), (boost.serialization.fz*)nvp);
    }

    /// <summary>
    /// This mirrors SaveStringMember: the same pair, read through the archive's load part at +8.
    /// </summary>
    private static void LoadStringMember(boost.archive.xml_iarchive* ar, string name, std.al* value)
    {
        byte* nvp = stackalloc byte[8];
        MakeStringNvp((boost.serialization.fz*)nvp, ArchiveName(name), value);
        LoadStringNvp((boost.archive.detail.gb*)((byte*)ar + 8), (boost.serialization.fz*)nvp);
    }

    /// <summary>
    /// Int members reach the archive at +9, while the string, uint, long and bool helpers use +8.
    /// Each helper passes the offset that its callee's type takes.
    /// </summary>
    private static void SaveIntMember(boost.archive.xml_oarchive* ar, string name, int* value)
    {
        byte* nvp = stackalloc byte[8];
        InitNamedInt((boost.serialization.NamedInt*)nvp, ArchiveName(name), value);
        SaveNamedInt((boost.archive.detail.OArchiveDetail*)((byte*)ar + 9), (boost.serialization.NamedInt*)nvp);
    }

    /// <summary>
    /// The load pair is a different type from the save pair (NamedIntPair against NamedInt) and is
    /// filled by InitLoadNamedInt, again with the archive at +9.
    /// </summary>
    private static void LoadIntMember(boost.archive.xml_iarchive* ar, string name, int* value)
    {
        byte* nvp = stackalloc byte[8];
        InitLoadNamedInt((boost.serialization.NamedIntPair*)nvp, ArchiveName(name), value);
        LoadNamedInt((boost.archive.detail.IArchiveDetail*)((byte*)ar + 9), (boost.serialization.NamedIntPair*)nvp);
    }

    /// <summary>
    /// Location::serialize on save: name (+12), path (+40), description (+68) and type (+96).
    /// </summary>
    internal static void qdg(galsaren.Location* t, boost.archive.xml_oarchive* ar, uint file_version)
    {
        byte* location = (byte*)t;
        SaveStringMember(ar, "Name", (std.al*)(location + 12));
        SaveStringMember(ar, "Path", (std.al*)(location + 40));
        SaveStringMember(ar, "Description", (std.al*)(location + 68));
        SaveIntMember(ar, "Type", (int*)(location + 96));
        // A data folder's naming options (the PathBuilder held at +104) follow, when it has one.
        galsaren.PathBuilder* builder = GetPathBuilder(GetLocationPathBuilder(t));
        // A flag of 0 or 1 is written before the builder, so the loader knows whether builder
        // members follow. A Location without a builder writes only the flag 0.
        int hasBuilder = builder != null ? 1 : 0;
        SaveIntMember(ar, "HasPathBuilder", &hasBuilder);
        if (builder != null)
        {
            // qrg writes the builder's members, and qea reads them back through qto.
            qrg(builder, ar, file_version);
        }
    }

    /// <summary>Location::serialize on load, the same members in the same order as qdg.</summary>
    internal static void qea(boost.archive.xml_iarchive* ar, galsaren.Location* t, uint file_version)
    {
        byte* location = (byte*)t;
        LoadStringMember(ar, "Name", (std.al*)(location + 12));
        LoadStringMember(ar, "Path", (std.al*)(location + 40));
        LoadStringMember(ar, "Description", (std.al*)(location + 68));
        LoadIntMember(ar, "Type", (int*)(location + 96));
        // The flag comes from the archive. A value of 0 leaves the Location's builder handle
        // untouched and reads no builder members.
        int hasBuilder;
        LoadIntMember(ar, "HasPathBuilder", &hasBuilder);
        if (hasBuilder != 0)
        {
            // qsx provides the memory and ConstructPathBuilder builds the object. The Location's
            // handle takes it before qto fills it, so the builder already belongs to the handle
            // while it loads.
            galsaren.PathBuilder* builder = qsx();
            ConstructPathBuilder(builder);
            InitSharedHandle(GetLocationPathBuilder(t), builder);
            qto(builder, ar, file_version);
        }
    }

    /// <summary>
    /// LocationItem::serialize on save: the label (+188) and the description (+220).
    /// </summary>
    internal static void thi(galsaren.LocationItem* t, boost.archive.xml_oarchive* ar, uint file_version)
    {
        // GetLocationLabel and GetItemDescription return the addresses of the two strings inside
        // the item, so the strings are written in place.
        SaveStringMember(ar, "Label", (std.al*)GetLocationLabel(t));
        SaveStringMember(ar, "Description", GetItemDescription(t));
    }

    /// <summary>LocationItem::serialize on load, the same members as on save.</summary>
    internal static void thi(galsaren.LocationItem* t, boost.archive.xml_iarchive* ar, uint file_version)
    {
        // These are read in the same order as written: label first, then description.
        LoadStringMember(ar, "Label", (std.al*)GetLocationLabel(t));
        LoadStringMember(ar, "Description", GetItemDescription(t));
    }

    // ---- named value pairs ---------------------------------------------------------------------

    internal static void qxy(boost.serialization.aai* nvp, sbyte* name, uint* value)
    {
        // PairInit receives the addresses of the two locals and stores the name pointer and the
        // value pointer into the pair.
        PairInit((std.aan*)nvp, &name, &value);
    }

    internal static void qxz(boost.serialization.aaj* nvp, sbyte* name, long* value)
    {
        PairInit((std.aao*)nvp, &name, &value);
    }

    internal static void qya(boost.serialization.aak* nvp, sbyte* name, boost.y* value)
    {
        PairInit((std.aap*)nvp, &name, &value);
    }

    internal static void rbr(boost.serialization.aaz* nvp, sbyte* name, galsaren.lgr5300.USB1616LGRConfig* value)
    {
        PairInit((std.aba*)nvp, &name, &value);
    }

    internal static void rgg(boost.serialization.abs* nvp, sbyte* name, galsaren.Config* value)
    {
        PairInit((std.acc*)nvp, &name, &value);
    }

    internal static void rgh(boost.serialization.abt* nvp, sbyte* name, galsaren.lgr5300.USB1616LGRConfig._LOG_OPTIONS_* value)
    {
        PairInit((std.acd*)nvp, &name, &value);
    }

    internal static void rgi(boost.serialization.abu* nvp, sbyte* name, std.ei* value)
    {
        PairInit((std.ace*)nvp, &name, &value);
    }

    /// <summary>Name at offset 0, value address at offset 4, as in every pair.</summary>
    internal static void rgj(boost.serialization.abv* nvp, sbyte* name, std.eo* value)
    {
        *(sbyte**)nvp = name;
        *(std.eo**)((byte*)nvp + 4) = value;
    }

    internal static void rgk(boost.serialization.abw* nvp, sbyte* name, std.abx* value)
    {
        *(sbyte**)nvp = name;
        *(std.abx**)((byte*)nvp + 4) = value;
    }

    internal static void rgl(boost.serialization.aby* nvp, sbyte* name, boost.af* value)
    {
        *(sbyte**)nvp = name;
        *(boost.af**)((byte*)nvp + 4) = value;
    }

    internal static void rgm(boost.serialization.abz* nvp, sbyte* name, boost.ag* value)
    {
        *(sbyte**)nvp = name;
        *(boost.ag**)((byte*)nvp + 4) = value;
    }

    internal static void rgn(boost.serialization.aca* nvp, sbyte* name, boost.ai* value)
    {
        *(sbyte**)nvp = name;
        *(boost.ai**)((byte*)nvp + 4) = value;
    }

    // ---- configuration -------------------------------------------------------------------------

    /// <summary>base_object&lt;Config&gt;: the Config part starts at the same address.</summary>
    internal static galsaren.Config* rgy(galsaren.lgr5300.USB1616LGRConfig* derived)
    {
        // This is a plain cast with no offset, so the base part must begin at offset 0 of the
        // derived config for every raw offset used with it to hold.
        return (galsaren.Config*)derived;
    }

    /// <summary>void_cast_register&lt;USB1616LGRConfig, Config&gt;: the caster singleton.</summary>
    internal static void* rgx()
    {
        // The caster is only a zeroed block. No function is registered on it here.
        if (configVoidCasterInstance == null)
        {
            configVoidCasterInstance = NewSerializerInstance();
        }
        return configVoidCasterInstance;
    }

    /// <summary>
    /// The serializers of the Config base part: version 0, not tracked; the data is the
    /// LocationItem part (thi) followed by the Config members.
    /// </summary>
    private static void* GetConfigBaseOSerializer()
    {
        if (configBaseOSerializerInstance == null)
        {
            configBaseOSerializerInstance = NewSerializerInstance();
            // The base part is written in place inside the derived config, never through a
            // pointer. So: class info on, not tracked, version 0, not polymorphic.
            RegisterOSerializer(configBaseOSerializerInstance,
                (ar, x, version) => SaveConfigBase(AsXmlOutput((basic_oarchive*)ar), (galsaren.Config*)x, version),
                s => true, s => false, s => 0u, s => false);
        }
        return configBaseOSerializerInstance;
    }

    private static void* GetConfigBaseISerializer()
    {
        if (configBaseISerializerInstance == null)
        {
            configBaseISerializerInstance = NewSerializerInstance();
            // The load side uses the same four answers as the save side, so the version and
            // tracking of the base part agree in both directions.
            RegisterISerializer(configBaseISerializerInstance,
                (ar, x, version) => LoadConfigBase(AsXmlInput((basic_iarchive*)ar), (galsaren.Config*)x, version),
                s => true, s => false, s => 0u, s => false);
        }
        return configBaseISerializerInstance;
    }

    /// <summary>Config::serialize on save: the LocationItem part, the sample time (+336) and the id text (+304).</summary>
    private static void SaveConfigBase(boost.archive.xml_oarchive* ar, galsaren.Config* config, uint version)
    {
        // The LocationItem part goes first, through the same thi used for plain items, followed by
        // the config's own members.
        thi((galsaren.LocationItem*)config, ar, version);
        // SampleTime comes before Guid even though Guid lies at the lower offset (+304 against
        // +336). The load side keeps this element order.
        SaveIntMember(ar, "SampleTime", (int*)((byte*)config + 336));
        SaveStringMember(ar, "Guid", (std.al*)((byte*)config + 304));
    }

    private static void LoadConfigBase(boost.archive.xml_iarchive* ar, galsaren.Config* config, uint version)
    {
        thi((galsaren.LocationItem*)config, ar, version);
        LoadIntMember(ar, "SampleTime", (int*)((byte*)config + 336));
        LoadStringMember(ar, "Guid", (std.al*)((byte*)config + 304));
    }

    /// <summary>Writes the named Config base part: start tag, the object, end tag.</summary>
    internal static boost.archive.xml_oarchive* rgz(boost.archive.detail.ga* archive, boost.serialization.abs* nvp)
    {
        // oln gives the XML archive behind the detail part. The archive is returned so the caller
        // can chain further writes.
        boost.archive.xml_oarchive* ar = oln(archive);
        xqc((boost.archive.gn*)ar, *(sbyte**)nvp);
        // The pair's value address at +4 is passed as the object. The base-part oserializer,
        // created on first use, writes it.
        xtb((boost.archive.detail.basic_oarchive*)ar, *(void**)((byte*)nvp + 4), (boost.archive.detail.basic_oserializer*)GetConfigBaseOSerializer());
        xqb((boost.archive.gn*)ar, *(sbyte**)nvp);
        return ar;
    }

    private static void SaveUIntMember(boost.archive.xml_oarchive* ar, string name, uint* value)
    {
        byte* nvp = stackalloc byte[8];
        // The pair keeps the value's address, not a copy. That is why SaveByteMember widens into a
        // local first.
        MakeNvp((boost.serialization.aai*)nvp, ArchiveName(name), value);
        WriteNvp((boost.archive.detail.ga*)((byte*)ar + 8), (boost.serialization.aai*)nvp);
    }

    private static void LoadUIntMember(boost.archive.xml_iarchive* ar, string name, uint* value)
    {
        byte* nvp = stackalloc byte[8];
        MakeNvp((boost.serialization.aai*)nvp, ArchiveName(name), value);
        ReadNvp((boost.archive.detail.gb*)((byte*)ar + 8), (boost.serialization.aai*)nvp);
    }

    /// <summary>
    /// USB1616LGRConfig::serialize on save: the Config base part, the logger model, the logging
    /// options (bytes 464-468), the analog (+392), counter (+440) and digital (+416) channel
    /// vectors, the scan (+376), trigger (+384) and event (+368) settings, and last the scan list
    /// (+472), whose entries refer back to the channels already written.
    /// </summary>
    internal static void rex(galsaren.lgr5300.USB1616LGRConfig* config, boost.archive.xml_oarchive* ar, uint fileVersion)
    {
        // Every member below is found by a fixed byte offset from the config's address.
        byte* settings = (byte*)config;
        // The detail part at +8 is what WriteNvp takes for each pair, and the single nvp buffer is
        // refilled for every member.
        boost.archive.detail.ga* detail = (boost.archive.detail.ga*)((byte*)ar + 8);
        byte* nvp = stackalloc byte[8];
        // The base part is written first, as the "Config" element.
        MakeNvp((boost.serialization.abs*)nvp, ArchiveName("Config"), ToBaseConfig(config));
        WriteNvp(detail, (boost.serialization.abs*)nvp);
        // The device type is wrapped by hand as start tag, enum value and end tag. The load side
        // reads the same element back as a plain int.
        sbyte* name = ArchiveName("DeviceType");
        xqc((boost.archive.gn*)ar, name);
        SaveOverrideDeviceType((boost.archive.detail.gs*)ar, (galsaren.eDeviceType*)(settings + 216), 0);
        xqb((boost.archive.gn*)ar, name);
        // The log options are five one-byte flags beginning at +464.
        MakeNvp((boost.serialization.abt*)nvp, ArchiveName("LogOptions"), (galsaren.lgr5300.USB1616LGRConfig._LOG_OPTIONS_*)(settings + 464));
        WriteNvp(detail, (boost.serialization.abt*)nvp);
        // The channel vectors are written in the order analog, counter, digital, although the
        // counter vector has the highest offset. The load side reads them in this same order.
        MakeNvp((boost.serialization.abu*)nvp, ArchiveName("AIChannels"), (std.ei*)(settings + 392));
        WriteNvp(detail, (boost.serialization.abu*)nvp);
        MakeNvp((boost.serialization.abv*)nvp, ArchiveName("CIChannels"), (std.eo*)(settings + 440));
        WriteNvp(detail, (boost.serialization.abv*)nvp);
        MakeNvp((boost.serialization.abw*)nvp, ArchiveName("DIChannels"), (std.abx*)(settings + 416));
        WriteNvp(detail, (boost.serialization.abw*)nvp);
        // Scan, trigger and event settings are shared handles. Each is written through its handle
        // oserializer, which puts the pointer inside a "px" element.
        MakeNvp((boost.serialization.aby*)nvp, ArchiveName("Scan"), (boost.af*)(settings + 376));
        WriteNvp(detail, (boost.serialization.aby*)nvp);
        MakeNvp((boost.serialization.abz*)nvp, ArchiveName("Trigger"), (boost.ag*)(settings + 384));
        WriteNvp(detail, (boost.serialization.abz*)nvp);
        MakeNvp((boost.serialization.aca*)nvp, ArchiveName("Events"), (boost.ai*)(settings + 368));
        WriteNvp(detail, (boost.serialization.aca*)nvp);
        // The scan list is written through SaveNamedObject with scanListOSerializer. That field is
        // set only by RegisterConfigSerializers.
        SaveNamedObject(ar, ArchiveName("ScanList"), settings + 472, scanListOSerializer);
    }

    /// <summary>
    /// USB1616LGRConfig::serialize on load, the same members in the same order as on save. The
    /// configuration must be constructed (its holders and vectors exist); the holders are reset to
    /// the loaded settings and the vectors are rebuilt with the loaded channels.
    /// </summary>
    internal static void rex(galsaren.lgr5300.USB1616LGRConfig* config, boost.archive.xml_iarchive* ar, uint fileVersion)
    {
        byte* settings = (byte*)config;
        galsaren.Config* baseConfig = ToBaseConfig(config);
        // The base part loads through its own iserializer (version 0, untracked), created on first
        // use by GetConfigBaseISerializer.
        LoadNamedObject(ar, ArchiveName("Config"), baseConfig, GetConfigBaseISerializer());
        // The device type is read as an int under the same element name that the save side wraps
        // by hand.
        LoadIntMember(ar, "DeviceType", (int*)(settings + 216));
        // Each member loads through an iserializer that RegisterConfigSerializers created. The
        // order must stay the save order, because the archive reads the XML elements one after
        // another.
        LoadNamedObject(ar, ArchiveName("LogOptions"), settings + 464, logOptionsISerializer);
        LoadNamedObject(ar, ArchiveName("AIChannels"), settings + 392, analogChannelsISerializer);
        LoadNamedObject(ar, ArchiveName("CIChannels"), settings + 440, counterChannelsISerializer);
        LoadNamedObject(ar, ArchiveName("DIChannels"), settings + 416, digitalChannelsISerializer);
        LoadNamedObject(ar, ArchiveName("Scan"), settings + 376, scanHandleISerializer);
        LoadNamedObject(ar, ArchiveName("Trigger"), settings + 384, triggerHandleISerializer);
        LoadNamedObject(ar, ArchiveName("Events"), settings + 368, eventHandleISerializer);
        // The scan list loads last, after all three channel vectors. Its handles can then find the
        // channels already loaded and share their counts.
        LoadNamedObject(ar, ArchiveName("ScanList"), settings + 472, scanListISerializer);
    }

    /// <summary>
    /// Reads a settings archive element written by WriteNvp(aaz): the named config object. The
    /// channels shared between the vectors and the scan list end up with one count each.
    /// </summary>
    internal static void LoadConfigObject(boost.archive.xml_iarchive* ar, sbyte* name, galsaren.lgr5300.USB1616LGRConfig* config)
    {
        // The finally block removes this archive's entry in loadedHandles whether the load ends
        // normally or by an exception. A later archive at the same address then starts with no
        // recorded objects.
        try
        {
            xqa((boost.archive.gt*)ar, name);
            // The load goes straight into the existing config object through the config
            // iserializer, which rex backs.
            xst((boost.archive.detail.basic_iarchive*)ar, config, (boost.archive.detail.basic_iserializer*)GetConfigISerializer());
            xpz((boost.archive.gt*)ar, name);
        }
        finally
        {
            loadedHandles.Remove((IntPtr)ar);
        }
    }

    /// <summary>
    /// This field is set once by GetConfigISerializer and read only through that getter.
    /// </summary>
    private static void* configISerializerInstance;

    private static void* GetConfigISerializer()
    {
        if (configISerializerInstance == null)
        {
            configISerializerInstance = NewSerializerInstance();
            // The queries return class info on, tracking as the base iserializer reports, version
            // 0 and polymorphic true. The load function calls rex with the arguments reordered to
            // the config first.
            RegisterISerializer(configISerializerInstance,
                (ar, x, version) => rex((galsaren.lgr5300.USB1616LGRConfig*)x, AsXmlInput((basic_iarchive*)ar), version),
                s => true,
                s => IsISerializerTracking((boost.archive.detail.basic_iserializer*)s),
                s => 0u,
                s => true);
        }
        return configISerializerInstance;
    }

    /// <summary>save(shared_ptr&lt;USB1616LGRConfig&gt;): the pointer as "px" through the config pointer serializer.</summary>
    internal static void rhh(boost.archive.xml_oarchive* ar, boost.y* value, uint fileVersion)
    {
        // The handle's first four bytes hold the object pointer. Only that pointer is written, not
        // the count block.
        void* px = *(void**)value;
        xqc((boost.archive.gn*)ar, ArchiveName("px"));
        // A null handle still produces a "px" element, which holds only the null marker from xrs.
        if (px == null)
        {
            xrs((boost.archive.detail.basic_oarchive*)ar);
        }
        else
        {
            // A non-null config goes through the config pointer serializer. qyg creates it on
            // first use.
            xrq((boost.archive.detail.basic_oarchive*)ar, px, (boost.archive.detail.basic_pointer_oserializer*)qyg());
        }
        xqb((boost.archive.gn*)ar, ArchiveName("px"));
    }

    // ---- small helpers -------------------------------------------------------------------------

    /// <summary>checked_delete of the object a count block owns; no destructor of it is among the code.</summary>
    internal static void rbc(int pointer)
    {
        // The int is turned straight into a pointer, as with every 32-bit address in this file,
        // and that address is passed to delete.
        delete((void*)pointer);
    }

    /// <summary>
    /// This does the same as rbc.
    /// </summary>
    internal static void rbd(int pointer)
    {
        delete((void*)pointer);
    }

    /// <summary>The link to the next node, at offset 0 of a list node.</summary>
    internal static int* ogc(int node)
    {
        // The next link is the node's first field, so the node's address is also the address of
        // its link.
        return (int*)node;
    }

    internal static int* ogf(int node)
    {
        return (int*)node;
    }

    /// <summary>A checked list iterator on node, attached to list.</summary>
    internal static void tsp(std.z.aa* result, int node, std.z* list)
    {
        *(int*)result = 0;
        *(int*)((byte*)result + 4) = node;
        // The first word, the iterator's owner link, is cleared before IteratorAdopt attaches the
        // iterator to list. The node goes into the second word.
        IteratorAdopt((std._Iterator_base_aux*)result, (std._Container_base_aux*)list);
    }

    /// <summary>Writes a named entry: start tag, the entry's value, end tag.</summary>
    internal static boost.archive.xml_oarchive* SaveXmlOutputNamed(boost.archive.detail.OArchiveDetail* detail, SerializedNameEntry* t)
    {
        // ToXmlOArchive recovers the archive from its detail part, and the same archive is
        // returned so calls can chain.
        boost.archive.xml_oarchive* ar = ToXmlOArchive(detail);
        SaveNamedStringItem((boost.archive.OArchiveBase*)ar, (boost.serialization.NamedString*)t, 0);
        return ar;
    }

    // ---- configuration members: serializer singletons -----------------------------------------

    private static void* logOptionsOSerializer;
    /// <summary>
    /// These are the save-side member serializers. Each is set only inside
    /// RegisterConfigSerializers, and SaveNamedObject or SaveSharedHandle reads it.
    /// </summary>
    private static void* analogChannelsOSerializer;
    private static void* counterChannelsOSerializer;
    private static void* digitalChannelsOSerializer;
    private static void* scanHandleOSerializer;
    private static void* triggerHandleOSerializer;
    private static void* eventHandleOSerializer;
    private static void* scanListOSerializer;
    private static void* scanEntryOSerializer;
    private static void* mctHandleOSerializer;
    private static void* mctPointerOSerializer;

    /// <summary>
    /// These are the load-side iserializers. The load functions above and below read them at call
    /// time and would get null before RegisterConfigSerializers has run.
    /// </summary>
    private static void* logOptionsISerializer;
    private static void* analogChannelsISerializer;
    private static void* counterChannelsISerializer;
    private static void* digitalChannelsISerializer;
    private static void* scanHandleISerializer;
    private static void* triggerHandleISerializer;
    private static void* eventHandleISerializer;
    private static void* scanListISerializer;
    private static void* scanEntryISerializer;
    private static void* mctItemsISerializer;
    private static void* mctHandleISerializer;
    /// <summary>
    /// The handle iserializers (version 1, never tracked) each read one pointer through the
    /// matching pointer iserializer.
    /// </summary>
    private static void* analogHandleISerializer;
    private static void* counterHandleISerializer;
    private static void* digitalHandleISerializer;
    private static void* analogTriggerISerializer;
    private static void* digitalPatternISerializer;
    /// <summary>
    /// Each pointer iserializer makes new objects for loaded pointers with the factory it was
    /// created with.
    /// </summary>
    private static void* analogPointerISerializer;
    private static void* counterPointerISerializer;
    private static void* digitalPointerISerializer;
    private static void* scanPointerISerializer;
    private static void* triggerPointerISerializer;
    private static void* eventPointerISerializer;
    private static void* mctPointerISerializer;

    /// <summary>
    /// A serializer singleton of a configuration member: class info on, version as given, never
    /// tracked for values that are only held (collections, shared handles), otherwise tracked once
    /// the type is also saved through a pointer.
    /// </summary>
    private static void* NewMemberOSerializer(ObjectDataSaver save, uint version, bool neverTracked)
    {
        // The queries are closures over version, and polymorphic is false for every member. For
        // example, a call with 1u and true gives class info on, no tracking, version 1.
        void* serializer = NewSerializerInstance();
        if (neverTracked)
        {
            RegisterOSerializer(serializer, save, s => true, s => false, s => version, s => false);
        }
        else
        {
            // Tracking follows IsOSerializerTracking here, so a member type that is also saved
            // through a pointer can be tracked.
            RegisterOSerializer(serializer, save, s => true, s => IsOSerializerTracking((boost.archive.detail.basic_oserializer*)s), s => version, s => false);
        }
        return serializer;
    }

    private static void* NewMemberISerializer(ObjectDataLoader load, uint version, bool neverTracked)
    {
        void* serializer = NewSerializerInstance();
        if (neverTracked)
        {
            RegisterISerializer(serializer, load, s => true, s => false, s => version, s => false);
        }
        else
        {
            RegisterISerializer(serializer, load, s => true, s => IsISerializerTracking((boost.archive.detail.basic_iserializer*)s), s => version, s => false);
        }
        return serializer;
    }

    /// <summary>A pointer iserializer linked to serializer; new objects come from create.</summary>
    private static void* NewMemberPointerISerializer(void* serializer, HeapObjectFactory create)
    {
        void* pointerSerializer = NewSerializerInstance();
        // The class name is null, unlike the Location pointer serializer, which passes "Location".
        RegisterPointerISerializer(pointerSerializer, serializer, null, create);
        return pointerSerializer;
    }

    /// <summary>
    /// Enters the serializers of the configuration's members: the singletons the save chains
    /// already fetch (shared handles slv/smb/smh, channels tfd/tfe/tff with their pointer
    /// serializers tdw/tdx/tdy, the scan, trigger and event settings sgb/sgh/sgn with sfm/sfo/sfq,
    /// the analog trigger tab, the MCT list tac, the digital pattern tad and the MCT settings tov)
    /// with the functions of their types, and creates those no piece fetches yet, for saving and
    /// for loading.
    /// </summary>
    internal static void RegisterConfigSerializers()
    {
        // shared_ptr<channel>: version 1, never tracked.
        RegisterOSerializer(slv(),
            (ar, x, version) => sdl(AsXmlOutput((basic_oarchive*)ar), (boost.ac*)x, version),
            s => slw((global::ait*)s), s => slx((global::ait*)s, 0u), s => sly((global::ait*)s), s => slz((global::ait*)s));
        // The counter handle serializer comes from smb and saves through sdn. The digital handle
        // serializer, from smh, saves through sdp.
        RegisterOSerializer(smb(),
            (ar, x, version) => sdn(AsXmlOutput((basic_oarchive*)ar), (boost.ae*)x, version),
            s => smc((global::aiv*)s), s => smd((global::aiv*)s, 0u), s => sme((global::aiv*)s), s => smf((global::aiv*)s));
        RegisterOSerializer(smh(),
            (ar, x, version) => sdp(AsXmlOutput((basic_oarchive*)ar), (boost.ad*)x, version),
            s => smi((global::aix*)s), s => smj((global::aix*)s, 0u), s => smk((global::aix*)s), s => sml((global::aix*)s));

        // The channels themselves, saved through their pointer serializers.
        RegisterOSerializer(GetAnalogChannelOSerializer(),
            (ar, x, version) => SerializeAnalogChannel((galsaren.lgr5300.USB1616LGRConfig._AICHAN_*)x, AsXmlOutput((basic_oarchive*)ar), version),
            s => AnalogChannelSerializerClassInfo((boost.archive.detail.amx*)s), s => AnalogChannelSerializerTracking((boost.archive.detail.amx*)s, 0u),
            s => AnalogChannelSerializerVersion((boost.archive.detail.amx*)s), s => AnalogChannelSerializerIsPolymorphic((boost.archive.detail.amx*)s));
        RegisterOSerializer(GetCounterChannelOSerializer(),
            (ar, x, version) => SerializeCounterChannel((galsaren.lgr5300.USB1616LGRConfig._CICHAN_*)x, AsXmlOutput((basic_oarchive*)ar), version),
            s => CounterChannelSerializerClassInfo((boost.archive.detail.amz*)s), s => CounterChannelSerializerTracking((boost.archive.detail.amz*)s, 0u),
            s => CounterChannelSerializerVersion((boost.archive.detail.amz*)s), s => CounterChannelSerializerIsPolymorphic((boost.archive.detail.amz*)s));
        RegisterOSerializer(GetDigitalChannelOSerializer(),
            (ar, x, version) => SerializeDigitalChannel((galsaren.lgr5300.USB1616LGRConfig._DICHAN_*)x, AsXmlOutput((basic_oarchive*)ar), version),
            s => DigitalChannelSerializerClassInfo((boost.archive.detail.anb*)s), s => DigitalChannelSerializerTracking((boost.archive.detail.anb*)s, 0u),
            s => DigitalChannelSerializerVersion((boost.archive.detail.anb*)s), s => DigitalChannelSerializerIsPolymorphic((boost.archive.detail.anb*)s));
        // Each channel pointer serializer is linked to the basic serializer its getter reports for
        // it. No class name is given.
        RegisterPointerOSerializer(GetAnalogChannelPointerOSerializer(), AnalogChannelPointerGetBasicSerializer(GetAnalogChannelPointerOSerializer()), null);
        RegisterPointerOSerializer(GetCounterChannelPointerOSerializer(), CounterChannelPointerGetBasicSerializer(GetCounterChannelPointerOSerializer()), null);
        RegisterPointerOSerializer(GetDigitalChannelPointerOSerializer(), DigitalChannelPointerGetBasicSerializer(GetDigitalChannelPointerOSerializer()), null);

        // Scan, trigger and event settings, saved through their pointer serializers.
        RegisterOSerializer(sgb(),
            (ar, x, version) => SerializeScanSettings((galsaren.lgr5300.USB1616LGRConfig._DAQSCAN_*)x, AsXmlOutput((basic_oarchive*)ar), version),
            s => sgc((global::ahu*)s), s => sgd((global::ahu*)s, 0u), s => sge((global::ahu*)s), s => sgf((global::ahu*)s));
        RegisterOSerializer(sgh(),
            (ar, x, version) => SerializeTriggerSettings((galsaren.lgr5300.USB1616LGRConfig._DAQTRIG_*)x, AsXmlOutput((basic_oarchive*)ar), version),
            s => sgi((global::ahw*)s), s => sgj((global::ahw*)s, 0u), s => sgk((global::ahw*)s), s => sgl((global::ahw*)s));
        RegisterOSerializer(sgn(),
            (ar, x, version) => SerializeEventSettings((galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_*)x, AsXmlOutput((basic_oarchive*)ar), version),
            s => sgo((global::ahy*)s), s => sgp((global::ahy*)s, 0u), s => sgq((global::ahy*)s), s => sgr((global::ahy*)s));
        // The scan, trigger and event pointer serializers are linked the same way, each through
        // its own sfn, sfp or sfr lookup.
        RegisterPointerOSerializer(sfm(), sfn(sfm()), null);
        RegisterPointerOSerializer(sfo(), sfp(sfo()), null);
        RegisterPointerOSerializer(sfq(), sfr(sfq()), null);

        // Parts of the trigger settings.
        RegisterOSerializer(GetAnalogTriggerOSerializer(),
            (ar, x, version) => SerializeAnalogTrigger((galsaren.lgr5300.USB1616LGRConfig._ATRIG_*)x, AsXmlOutput((basic_oarchive*)ar), version),
            s => AnalogTriggerSerializerClassInfo((boost.archive.detail.alz*)s), s => AnalogTriggerSerializerTracking((boost.archive.detail.alz*)s, 0u),
            s => AnalogTriggerSerializerVersion((boost.archive.detail.alz*)s), s => AnalogTriggerSerializerIsPolymorphic((boost.archive.detail.alz*)s));
        RegisterOSerializer(GetStdObjectOSerializer(),
            (ar, x, version) => SerializeMctItems((std.aki*)x, AsXmlOutput((basic_oarchive*)ar), version),
            s => StdObjectSerializerClassInfo((boost.archive.detail.amb*)s), s => StdObjectSerializerTracking((boost.archive.detail.amb*)s, 0u),
            s => StdObjectSerializerVersion((boost.archive.detail.amb*)s), s => StdObjectSerializerIsPolymorphic((boost.archive.detail.amb*)s));
        RegisterOSerializer(GetDigitalPatternOSerializer(),
            (ar, x, version) => SerializeDigitalPattern((galsaren.lgr5300.USB1616LGRConfig._DIG_PATTERN_*)x, AsXmlOutput((basic_oarchive*)ar), version),
            s => DigitalPatternSerializerClassInfo((boost.archive.detail.amd*)s), s => DigitalPatternSerializerTracking((boost.archive.detail.amd*)s, 0u),
            s => DigitalPatternSerializerVersion((boost.archive.detail.amd*)s), s => DigitalPatternSerializerIsPolymorphic((boost.archive.detail.amd*)s));
        // The MCT settings get class info on, tracking as the base reports, version 0 and no
        // polymorphism.
        RegisterOSerializer(tov(),
            (ar, x, version) => SerializeMctItem((galsaren.lgr5300.USB1616LGRConfig._MCT_*)x, AsXmlOutput((basic_oarchive*)ar), version),
            s => true, s => IsOSerializerTracking((boost.archive.detail.basic_oserializer*)s), s => 0u, s => false);
        // This pointer serializer is created here, not fetched. SaveSharedHandle writes MCT
        // pointers through it when the kind is 3.
        mctPointerOSerializer = NewSerializerInstance();
        RegisterPointerOSerializer(mctPointerOSerializer, tov(), null);

        // Members no piece fetches a serializer for yet.
        logOptionsOSerializer = NewMemberOSerializer(
            (ar, x, version) => SerializeLogOptions((galsaren.lgr5300.USB1616LGRConfig._LOG_OPTIONS_*)x, AsXmlOutput((basic_oarchive*)ar), version), 0u, false);
        // The channel vectors and log options get version 0 and tracking as the base reports.
        analogChannelsOSerializer = NewMemberOSerializer(
            (ar, x, version) => SerializeAnalogChannels((std.ei*)x, AsXmlOutput((basic_oarchive*)ar), version), 0u, false);
        counterChannelsOSerializer = NewMemberOSerializer(
            (ar, x, version) => SerializeCounterChannels((std.eo*)x, AsXmlOutput((basic_oarchive*)ar), version), 0u, false);
        digitalChannelsOSerializer = NewMemberOSerializer(
            (ar, x, version) => SerializeDigitalChannels((std.abx*)x, AsXmlOutput((basic_oarchive*)ar), version), 0u, false);
        // The shared handle savers get version 1 and are never tracked. The last argument to
        // SaveSharedHandle picks its branch: 0 scan, 1 trigger, 2 event, 3 MCT.
        scanHandleOSerializer = NewMemberOSerializer(
            (ar, x, version) => SaveSharedHandle(AsXmlOutput((basic_oarchive*)ar), (byte*)x, 0), 1u, true);
        triggerHandleOSerializer = NewMemberOSerializer(
            (ar, x, version) => SaveSharedHandle(AsXmlOutput((basic_oarchive*)ar), (byte*)x, 1), 1u, true);
        eventHandleOSerializer = NewMemberOSerializer(
            (ar, x, version) => SaveSharedHandle(AsXmlOutput((basic_oarchive*)ar), (byte*)x, 2), 1u, true);
        mctHandleOSerializer = NewMemberOSerializer(
            (ar, x, version) => SaveSharedHandle(AsXmlOutput((basic_oarchive*)ar), (byte*)x, 3), 1u, true);
        // The scan list and scan entry savers are version 0. They are created here and read by rex
        // and SerializeScanList.
        scanListOSerializer = NewMemberOSerializer(
            (ar, x, version) => SerializeScanList((NativeOperatorShims.DequeHeader*)x, AsXmlOutput((basic_oarchive*)ar), version), 0u, false);
        scanEntryOSerializer = NewMemberOSerializer(
            (ar, x, version) => SerializeScanEntry((byte*)x, AsXmlOutput((basic_oarchive*)ar), version), 0u, false);

        // Loading: the same classes, with the same versions.
        logOptionsISerializer = NewMemberISerializer(
            (ar, x, version) => SerializeLogOptions((galsaren.lgr5300.USB1616LGRConfig._LOG_OPTIONS_*)x, AsXmlInput((basic_iarchive*)ar), version), 0u, false);
        // The load side uses the same load functions with the input archive and repeats the
        // versions of the save side: 0 for collections and plain members, 1 for handles.
        analogChannelsISerializer = NewMemberISerializer(
            (ar, x, version) => SerializeAnalogChannels((std.ei*)x, AsXmlInput((basic_iarchive*)ar), version), 0u, false);
        counterChannelsISerializer = NewMemberISerializer(
            (ar, x, version) => SerializeCounterChannels((std.eo*)x, AsXmlInput((basic_iarchive*)ar), version), 0u, false);
        digitalChannelsISerializer = NewMemberISerializer(
            (ar, x, version) => SerializeDigitalChannels((std.abx*)x, AsXmlInput((basic_iarchive*)ar), version), 0u, false);
        scanListISerializer = NewMemberISerializer(
            (ar, x, version) => SerializeScanList((NativeOperatorShims.DequeHeader*)x, AsXmlInput((basic_iarchive*)ar), version), 0u, false);
        scanEntryISerializer = NewMemberISerializer(
            (ar, x, version) => SerializeScanEntry((byte*)x, AsXmlInput((basic_iarchive*)ar), version), 0u, false);
        mctItemsISerializer = NewMemberISerializer(
            (ar, x, version) => SerializeMctItems((std.aki*)x, AsXmlInput((basic_iarchive*)ar), version), 0u, false);
        analogTriggerISerializer = NewMemberISerializer(
            (ar, x, version) => SerializeAnalogTrigger((galsaren.lgr5300.USB1616LGRConfig._ATRIG_*)x, AsXmlInput((basic_iarchive*)ar), version), 0u, false);
        digitalPatternISerializer = NewMemberISerializer(
            (ar, x, version) => SerializeDigitalPattern((galsaren.lgr5300.USB1616LGRConfig._DIG_PATTERN_*)x, AsXmlInput((basic_iarchive*)ar), version), 0u, false);

        // The channel factories allocate 48, 112 and 40 bytes. These match the last fields read:
        // unit at +44, free run at +108 and format at +36. Each block gets an empty name string at
        // +4.
        analogPointerISerializer = NewMemberPointerISerializer(NewMemberISerializer(
            (ar, x, version) => SerializeAnalogChannel((galsaren.lgr5300.USB1616LGRConfig._AICHAN_*)x, AsXmlInput((basic_iarchive*)ar), version), 0u, false),
            () => NewChannelBlock(48u));
        counterPointerISerializer = NewMemberPointerISerializer(NewMemberISerializer(
            (ar, x, version) => SerializeCounterChannel((galsaren.lgr5300.USB1616LGRConfig._CICHAN_*)x, AsXmlInput((basic_iarchive*)ar), version), 0u, false),
            () => NewChannelBlock(112u));
        digitalPointerISerializer = NewMemberPointerISerializer(NewMemberISerializer(
            (ar, x, version) => SerializeDigitalChannel((galsaren.lgr5300.USB1616LGRConfig._DICHAN_*)x, AsXmlInput((basic_iarchive*)ar), version), 0u, false),
            () => NewChannelBlock(40u));
        // Scan settings are 56 zero bytes, enough for pacer units at +48.
        scanPointerISerializer = NewMemberPointerISerializer(NewMemberISerializer(
            (ar, x, version) => SerializeScanSettings((galsaren.lgr5300.USB1616LGRConfig._DAQSCAN_*)x, AsXmlInput((basic_iarchive*)ar), version), 0u, false),
            () => NewZeroedBlock(56u));
        // Trigger settings come from NewTriggerBlock, which also sets up the list at +24.
        triggerPointerISerializer = NewMemberPointerISerializer(NewMemberISerializer(
            (ar, x, version) => SerializeTriggerSettings((galsaren.lgr5300.USB1616LGRConfig._DAQTRIG_*)x, AsXmlInput((basic_iarchive*)ar), version), 0u, false),
            () => NewTriggerBlock());
        // Event settings are 8 bytes: four flags, then the mask at +4 and the pattern at +6.
        eventPointerISerializer = NewMemberPointerISerializer(NewMemberISerializer(
            (ar, x, version) => SerializeEventSettings((galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_*)x, AsXmlInput((basic_iarchive*)ar), version), 0u, false),
            () => NewZeroedBlock(8u));
        // MCT settings are 24 bytes: the channel at +0, then the flag, the type and two doubles
        // ending at 24.
        mctPointerISerializer = NewMemberPointerISerializer(NewMemberISerializer(
            (ar, x, version) => SerializeMctItem((galsaren.lgr5300.USB1616LGRConfig._MCT_*)x, AsXmlInput((basic_iarchive*)ar), version), 0u, false),
            () => NewZeroedBlock(24u));

        // The lambdas read the pointer iserializer fields only when they run, so they see the
        // values set above whatever the creation order.
        analogHandleISerializer = NewMemberISerializer(
            (ar, x, version) => LoadSharedHandle(AsXmlInput((basic_iarchive*)ar), (byte*)x, analogPointerISerializer), 1u, true);
        counterHandleISerializer = NewMemberISerializer(
            (ar, x, version) => LoadSharedHandle(AsXmlInput((basic_iarchive*)ar), (byte*)x, counterPointerISerializer), 1u, true);
        digitalHandleISerializer = NewMemberISerializer(
            (ar, x, version) => LoadSharedHandle(AsXmlInput((basic_iarchive*)ar), (byte*)x, digitalPointerISerializer), 1u, true);
        scanHandleISerializer = NewMemberISerializer(
            (ar, x, version) => LoadSharedHandle(AsXmlInput((basic_iarchive*)ar), (byte*)x, scanPointerISerializer), 1u, true);
        triggerHandleISerializer = NewMemberISerializer(
            (ar, x, version) => LoadSharedHandle(AsXmlInput((basic_iarchive*)ar), (byte*)x, triggerPointerISerializer), 1u, true);
        eventHandleISerializer = NewMemberISerializer(
            (ar, x, version) => LoadSharedHandle(AsXmlInput((basic_iarchive*)ar), (byte*)x, eventPointerISerializer), 1u, true);
        mctHandleISerializer = NewMemberISerializer(
            (ar, x, version) => LoadSharedHandle(AsXmlInput((basic_iarchive*)ar), (byte*)x, mctPointerISerializer), 1u, true);
    }

    // ---- new blocks for loaded pointers ---------------------------------------------------------

    private static void* NewZeroedBlock(uint size)
    {
        // The block comes from the native new, is zeroed and is handed to the archive as a new
        // object. Nothing here frees it.
        void* block = @new(size);
        memset(block, 0, size);
        return block;
    }

    /// <summary>A channel block: every field zero and the name at +4 an empty string.</summary>
    private static void* NewChannelBlock(uint size)
    {
        // Zeroing comes first, so every field except the name string starts at 0.
        byte* channel = (byte*)NewZeroedBlock(size);
        xqf((std.al*)(channel + 4));
        return channel;
    }

    /// <summary>A trigger block as InitTriggerConfig makes it: 24 zero bytes and an empty MCT list at +24.</summary>
    private static void* NewTriggerBlock()
    {
        // The block is 48 bytes, but only the first 24 are cleared here before ResetTriggerConfig
        // runs.
        galsaren.lgr5300.USB1616LGRConfig._DAQTRIG_* trigger = (galsaren.lgr5300.USB1616LGRConfig._DAQTRIG_*)@new(48u);
        memset(trigger, 0, 24u);
        ResetTriggerConfig(trigger);
        return trigger;
    }

    // ---- named members ----------------------------------------------------------------------------

    /// <summary>A named class member: start tag, the object through its serializer, end tag.</summary>
    private static boost.archive.xml_oarchive* SaveNamedObject(boost.archive.xml_oarchive* ar, sbyte* name, void* x, void* serializer)
    {
        xqc((boost.archive.gn*)ar, name);
        // The object goes through the given serializer between the tags. A null serializer would
        // reach the archive unchanged.
        xtb((boost.archive.detail.basic_oarchive*)ar, x, (boost.archive.detail.basic_oserializer*)serializer);
        xqb((boost.archive.gn*)ar, name);
        return ar;
    }

    private static void LoadNamedObject(boost.archive.xml_iarchive* ar, sbyte* name, void* x, void* serializer)
    {
        // This mirrors SaveNamedObject: the element named name must come next in the input, and
        // its contents load into x.
        xqa((boost.archive.gt*)ar, name);
        xst((boost.archive.detail.basic_iarchive*)ar, x, (boost.archive.detail.basic_iserializer*)serializer);
        xpz((boost.archive.gt*)ar, name);
    }

    /// <summary>Writes the named logging options (the bytes 464-468 of the configuration).</summary>
    internal static boost.archive.xml_oarchive* rha(boost.archive.detail.ga* archive, boost.serialization.abt* nvp)
    {
        // The pair's value address at +4 is passed as the object. The log options serializer set
        // by RegisterConfigSerializers writes it.
        return SaveNamedObject(oln(archive), *(sbyte**)nvp, *(void**)((byte*)nvp + 4), logOptionsOSerializer);
    }

    /// <summary>Writes the named analog channel vector.</summary>
    internal static boost.archive.xml_oarchive* rhb(boost.archive.detail.ga* archive, boost.serialization.abu* nvp)
    {
        return SaveNamedObject(oln(archive), *(sbyte**)nvp, *(void**)((byte*)nvp + 4), analogChannelsOSerializer);
    }

    /// <summary>Writes the named counter channel vector.</summary>
    internal static boost.archive.xml_oarchive* rhc(boost.archive.detail.ga* archive, boost.serialization.abv* nvp)
    {
        return SaveNamedObject(oln(archive), *(sbyte**)nvp, *(void**)((byte*)nvp + 4), counterChannelsOSerializer);
    }

    /// <summary>Writes the named digital channel vector.</summary>
    internal static boost.archive.xml_oarchive* rhd(boost.archive.detail.ga* archive, boost.serialization.abw* nvp)
    {
        return SaveNamedObject(oln(archive), *(sbyte**)nvp, *(void**)((byte*)nvp + 4), digitalChannelsOSerializer);
    }

    /// <summary>Writes the named shared handle of the scan settings.</summary>
    internal static boost.archive.xml_oarchive* rhe(boost.archive.detail.ga* archive, boost.serialization.aby* nvp)
    {
        return SaveNamedObject(oln(archive), *(sbyte**)nvp, *(void**)((byte*)nvp + 4), scanHandleOSerializer);
    }

    /// <summary>Writes the named shared handle of the trigger settings.</summary>
    internal static boost.archive.xml_oarchive* rhf(boost.archive.detail.ga* archive, boost.serialization.abz* nvp)
    {
        return SaveNamedObject(oln(archive), *(sbyte**)nvp, *(void**)((byte*)nvp + 4), triggerHandleOSerializer);
    }

    /// <summary>Writes the named shared handle of the event settings.</summary>
    internal static boost.archive.xml_oarchive* rhg(boost.archive.detail.ga* archive, boost.serialization.aca* nvp)
    {
        return SaveNamedObject(oln(archive), *(sbyte**)nvp, *(void**)((byte*)nvp + 4), eventHandleOSerializer);
    }

    // ---- primitive members ------------------------------------------------------------------------

    private static void SaveBoolMember(boost.archive.xml_oarchive* ar, string name, byte* value)
    {
        byte* nvp = stackalloc byte[8];
        // qsg fills the bool pair and returns it, and qsh writes it at once. The member is one
        // byte, read as a bool.
        qsh((boost.archive.detail.ga*)((byte*)ar + 8), qsg((boost.serialization.xf*)nvp, ArchiveName(name), (bool*)value));
    }

    private static void LoadBoolMember(boost.archive.xml_iarchive* ar, string name, byte* value)
    {
        byte* nvp = stackalloc byte[8];
        // The same pair builder serves the load side, where qts reads into the byte.
        qts((boost.archive.detail.gb*)((byte*)ar + 8), qsg((boost.serialization.xf*)nvp, ArchiveName(name), (bool*)value));
    }

    /// <summary>A byte that holds a small number (not a flag), written as an unsigned number.</summary>
    private static void SaveByteMember(boost.archive.xml_oarchive* ar, string name, byte* value)
    {
        // The byte is widened so it is written as a number. A value of 200 is written as 200, not
        // as a character.
        uint number = *value;
        SaveUIntMember(ar, name, &number);
    }

    private static void LoadByteMember(boost.archive.xml_iarchive* ar, string name, byte* value)
    {
        uint number = 0u;
        // The uint read back is cut to its low byte. A stored 300 would become 44, that is 300
        // minus 256.
        LoadUIntMember(ar, name, &number);
        *value = (byte)number;
    }

    private static void SaveUShortMember(boost.archive.xml_oarchive* ar, string name, ushort* value)
    {
        sbyte* tag = ArchiveName(name);
        xqc((boost.archive.gn*)ar, tag);
        // WriteUShort writes the 16-bit value between the tags that are written here by hand.
        WriteUShort(ar, value);
        xqb((boost.archive.gn*)ar, tag);
    }

    private static void LoadUShortMember(boost.archive.xml_iarchive* ar, string name, ushort* value)
    {
        sbyte* tag = ArchiveName(name);
        xqa((boost.archive.gt*)ar, tag);
        // The reader is reached at +12 of the input archive, not at the +8 that the pair loaders
        // use.
        wxb((boost.archive.hg*)((byte*)ar + 12), value);
        xpz((boost.archive.gt*)ar, tag);
    }

    private static void SaveDoubleMember(boost.archive.xml_oarchive* ar, string name, double* value)
    {
        sbyte* tag = ArchiveName(name);
        xqc((boost.archive.gn*)ar, tag);
        WriteDouble(ar, value);
        xqb((boost.archive.gn*)ar, tag);
    }

    private static void LoadDoubleMember(boost.archive.xml_iarchive* ar, string name, double* value)
    {
        sbyte* tag = ArchiveName(name);
        xqa((boost.archive.gt*)ar, tag);
        // The double is read directly between the start and end tags, with the archive passed as
        // it is.
        wxn((boost.archive.go*)ar, value);
        xpz((boost.archive.gt*)ar, tag);
    }

    private static void SaveLongMember(boost.archive.xml_oarchive* ar, string name, long* value)
    {
        byte* nvp = stackalloc byte[8];
        // Scan counts are 64-bit, and the long pair keeps their address.
        MakeNvp((boost.serialization.aaj*)nvp, ArchiveName(name), value);
        WriteNvp((boost.archive.detail.ga*)((byte*)ar + 8), (boost.serialization.aaj*)nvp);
    }

    private static void LoadLongMember(boost.archive.xml_iarchive* ar, string name, long* value)
    {
        byte* nvp = stackalloc byte[8];
        MakeNvp((boost.serialization.aaj*)nvp, ArchiveName(name), value);
        ReadNvp((boost.archive.detail.gb*)((byte*)ar + 8), (boost.serialization.aaj*)nvp);
    }

    /// <summary>
    /// An enum member (eDAQDuration, eDAQEdge or eDAQPacing by kind 0, 1, 2): the named element
    /// around the enum saver, which writes the value as an int. Enums load as ints.
    /// </summary>
    private static void SaveEnumMember(boost.archive.xml_oarchive* ar, string name, int* value, int kind)
    {
        sbyte* tag = ArchiveName(name);
        xqc((boost.archive.gn*)ar, tag);
        // Kind 0 selects the duration saver and 1 the edge saver. Any other value, including 2,
        // falls to the pacing saver.
        switch (kind)
        {
            case 0:
                SaveOverrideDuration((boost.archive.detail.gs*)ar, (galsaren.eDAQDuration*)value, 0);
                break;
            case 1:
                SaveOverrideEdge((boost.archive.detail.gs*)ar, (galsaren.eDAQEdge*)value, 0);
                break;
            default:
                SaveOverridePacing((boost.archive.detail.gs*)ar, (galsaren.eDAQPacing*)value, 0);
                break;
        }
        xqb((boost.archive.gn*)ar, tag);
    }

    // ---- logging options and channels ---------------------------------------------------------------

    private static readonly string[] logOptionNames = { "OverWriteWhenFull", "UseHourlyFolders", "AutoRestart", "AutoStart", "SetRelayWhenLogging" };

    /// <summary>_LOG_OPTIONS_::serialize on save: the five option flags.</summary>
    internal static void SerializeLogOptions(galsaren.lgr5300.USB1616LGRConfig._LOG_OPTIONS_* t, boost.archive.xml_oarchive* ar, uint version)
    {
        // Flag names go in byte order: name i belongs to byte i of the options. Reordering the
        // array would change which byte each element names.
        for (int i = 0; i < logOptionNames.Length; i++)
        {
            // The five flags are bytes 0 to 4 of the options.
            SaveBoolMember(ar, logOptionNames[i], (byte*)t + i);
        }
    }

    internal static void SerializeLogOptions(galsaren.lgr5300.USB1616LGRConfig._LOG_OPTIONS_* t, boost.archive.xml_iarchive* ar, uint version)
    {
        for (int i = 0; i < logOptionNames.Length; i++)
        {
            LoadBoolMember(ar, logOptionNames[i], (byte*)t + i);
        }
    }

    /// <summary>
    /// _AICHAN_::serialize on save: channel number (+0), name (+4), enabled (+32), MCT flag (+33),
    /// mode (+36), range (+40) and units (+44).
    /// </summary>
    internal static void SerializeAnalogChannel(galsaren.lgr5300.USB1616LGRConfig._AICHAN_* t, boost.archive.xml_oarchive* ar, uint version)
    {
        byte* channel = (byte*)t;
        SaveIntMember(ar, "chan", (int*)channel);
        SaveStringMember(ar, "name", (std.al*)(channel + 4));
        // Both flags are single bytes next to each other, enabled at +32 and the MCT flag at +33.
        SaveBoolMember(ar, "enab", channel + 32);
        SaveBoolMember(ar, "ismct", channel + 33);
        SaveIntMember(ar, "mode", (int*)(channel + 36));
        SaveIntMember(ar, "range", (int*)(channel + 40));
        SaveIntMember(ar, "unit", (int*)(channel + 44));
    }

    internal static void SerializeAnalogChannel(galsaren.lgr5300.USB1616LGRConfig._AICHAN_* t, boost.archive.xml_iarchive* ar, uint version)
    {
        byte* channel = (byte*)t;
        LoadIntMember(ar, "chan", (int*)channel);
        LoadStringMember(ar, "name", (std.al*)(channel + 4));
        LoadBoolMember(ar, "enab", channel + 32);
        LoadBoolMember(ar, "ismct", channel + 33);
        LoadIntMember(ar, "mode", (int*)(channel + 36));
        LoadIntMember(ar, "range", (int*)(channel + 40));
        LoadIntMember(ar, "unit", (int*)(channel + 44));
    }

    /// <summary>_DICHAN_::serialize on save: port number (+0), name (+4), enabled (+32), format (+36).</summary>
    internal static void SerializeDigitalChannel(galsaren.lgr5300.USB1616LGRConfig._DICHAN_* t, boost.archive.xml_oarchive* ar, uint version)
    {
        byte* channel = (byte*)t;
        SaveIntMember(ar, "chan", (int*)channel);
        SaveStringMember(ar, "name", (std.al*)(channel + 4));
        SaveBoolMember(ar, "enab", channel + 32);
        SaveIntMember(ar, "fmt", (int*)(channel + 36));
    }

    internal static void SerializeDigitalChannel(galsaren.lgr5300.USB1616LGRConfig._DICHAN_* t, boost.archive.xml_iarchive* ar, uint version)
    {
        byte* channel = (byte*)t;
        LoadIntMember(ar, "chan", (int*)channel);
        LoadStringMember(ar, "name", (std.al*)(channel + 4));
        LoadBoolMember(ar, "enab", channel + 32);
        LoadIntMember(ar, "fmt", (int*)(channel + 36));
    }

    /// <summary>
    /// These are suffixes for the three signal slots, giving names such as "Debounce0" or "DTime2".
    /// </summary>
    private static readonly string[] counterSignalNames = { "0", "1", "2" };

    /// <summary>
    /// _CICHAN_::serialize on save, the fields CIAdapter reads and writes: number (+0), name (+4),
    /// enabled (+32), mode (+36), option (+40), index mode (+44), tick size (+48), modulo mode
    /// (+52), per signal the debounce flag (+56), debounce time (+60), edge (+72) and debounce mode
    /// (+84), modulus (+96), width (+100), display format (+104) and free run (+108).
    /// </summary>
    internal static void SerializeCounterChannel(galsaren.lgr5300.USB1616LGRConfig._CICHAN_* t, boost.archive.xml_oarchive* ar, uint version)
    {
        byte* channel = (byte*)t;
        SaveIntMember(ar, "chan", (int*)channel);
        SaveStringMember(ar, "name", (std.al*)(channel + 4));
        SaveBoolMember(ar, "enab", channel + 32);
        SaveIntMember(ar, "Mode", (int*)(channel + 36));
        SaveIntMember(ar, "Option", (int*)(channel + 40));
        SaveIntMember(ar, "IMode", (int*)(channel + 44));
        SaveIntMember(ar, "Tick", (int*)(channel + 48));
        SaveIntMember(ar, "ModM", (int*)(channel + 52));
        for (int signal = 0; signal < 3; signal++)
        {
            // Debounce flags are bytes at +56, +57 and +58, while the other per-signal fields are
            // 4-byte ints. For signal 2: DTime2 is at 60 + 8 = 68, Edge2 at 80 and DMode2 at 92.
            SaveBoolMember(ar, "Debounce" + counterSignalNames[signal], channel + 56 + signal);
            SaveIntMember(ar, "DTime" + counterSignalNames[signal], (int*)(channel + 60 + 4 * signal));
            SaveIntMember(ar, "Edge" + counterSignalNames[signal], (int*)(channel + 72 + 4 * signal));
            SaveIntMember(ar, "DMode" + counterSignalNames[signal], (int*)(channel + 84 + 4 * signal));
        }
        // The modulus is the channel's only unsigned member and uses the uint pair.
        SaveUIntMember(ar, "ModN", (uint*)(channel + 96));
        SaveIntMember(ar, "CWidth", (int*)(channel + 100));
        SaveIntMember(ar, "DispFmt", (int*)(channel + 104));
        SaveBoolMember(ar, "FreeRun", channel + 108);
    }

    internal static void SerializeCounterChannel(galsaren.lgr5300.USB1616LGRConfig._CICHAN_* t, boost.archive.xml_iarchive* ar, uint version)
    {
        byte* channel = (byte*)t;
        LoadIntMember(ar, "chan", (int*)channel);
        LoadStringMember(ar, "name", (std.al*)(channel + 4));
        LoadBoolMember(ar, "enab", channel + 32);
        LoadIntMember(ar, "Mode", (int*)(channel + 36));
        LoadIntMember(ar, "Option", (int*)(channel + 40));
        LoadIntMember(ar, "IMode", (int*)(channel + 44));
        LoadIntMember(ar, "Tick", (int*)(channel + 48));
        LoadIntMember(ar, "ModM", (int*)(channel + 52));
        for (int signal = 0; signal < 3; signal++)
        {
            LoadBoolMember(ar, "Debounce" + counterSignalNames[signal], channel + 56 + signal);
            LoadIntMember(ar, "DTime" + counterSignalNames[signal], (int*)(channel + 60 + 4 * signal));
            LoadIntMember(ar, "Edge" + counterSignalNames[signal], (int*)(channel + 72 + 4 * signal));
            LoadIntMember(ar, "DMode" + counterSignalNames[signal], (int*)(channel + 84 + 4 * signal));
        }
        LoadUIntMember(ar, "ModN", (uint*)(channel + 96));
        LoadIntMember(ar, "CWidth", (int*)(channel + 100));
        LoadIntMember(ar, "DispFmt", (int*)(channel + 104));
        LoadBoolMember(ar, "FreeRun", channel + 108);
    }

    // ---- scan, trigger and event settings -------------------------------------------------------------

    /// <summary>
    /// _DAQSCAN_::serialize on save, the fields DAQAdapter reads and writes: pre-trigger scans
    /// (+0), post-trigger scans (+8), duration units (+16), external scan divisor (+20), pacer
    /// rate (+24), post-trigger rate (+32), external clock edge (+40), pacer output (+41), pacer
    /// edge (+44) and pacer units (+48).
    /// </summary>
    internal static void SerializeScanSettings(galsaren.lgr5300.USB1616LGRConfig._DAQSCAN_* t, boost.archive.xml_oarchive* ar, uint version)
    {
        byte* scan = (byte*)t;
        SaveLongMember(ar, "PreScans", (long*)scan);
        SaveLongMember(ar, "PostScans", (long*)(scan + 8));
        // Enums are written through SaveEnumMember. The loader reads the same elements back as
        // plain ints into the same 4-byte slots.
        SaveEnumMember(ar, "Length", (int*)(scan + 16), 0);
        SaveUShortMember(ar, "ExtScanDivisor", (ushort*)(scan + 20));
        SaveDoubleMember(ar, "PacerRate", (double*)(scan + 24));
        SaveDoubleMember(ar, "PostRate", (double*)(scan + 32));
        SaveBoolMember(ar, "ExtClockRisingEdge", scan + 40);
        SaveBoolMember(ar, "OutputPacer", scan + 41);
        SaveEnumMember(ar, "PacerEdge", (int*)(scan + 44), 1);
        SaveEnumMember(ar, "PacerUnits", (int*)(scan + 48), 2);
    }

    internal static void SerializeScanSettings(galsaren.lgr5300.USB1616LGRConfig._DAQSCAN_* t, boost.archive.xml_iarchive* ar, uint version)
    {
        byte* scan = (byte*)t;
        LoadLongMember(ar, "PreScans", (long*)scan);
        LoadLongMember(ar, "PostScans", (long*)(scan + 8));
        // The duration enum comes back as an int into +16, with no enum conversion.
        LoadIntMember(ar, "Length", (int*)(scan + 16));
        LoadUShortMember(ar, "ExtScanDivisor", (ushort*)(scan + 20));
        LoadDoubleMember(ar, "PacerRate", (double*)(scan + 24));
        LoadDoubleMember(ar, "PostRate", (double*)(scan + 32));
        LoadBoolMember(ar, "ExtClockRisingEdge", scan + 40);
        LoadBoolMember(ar, "OutputPacer", scan + 41);
        LoadIntMember(ar, "PacerEdge", (int*)(scan + 44));
        LoadIntMember(ar, "PacerUnits", (int*)(scan + 48));
    }

    /// <summary>
    /// _DAQTRIG_::serialize on save: re-arm (+1), trigger type (+4), sensitivity (+8), the analog
    /// trigger (_ATRIG_ at +12), the digital pattern (_DIG_PATTERN_ at +18) and the list of
    /// multi-channel trigger settings (+24).
    /// </summary>
    internal static void SerializeTriggerSettings(galsaren.lgr5300.USB1616LGRConfig._DAQTRIG_* t, boost.archive.xml_oarchive* ar, uint version)
    {
        byte* trigger = (byte*)t;
        byte* nvp = stackalloc byte[8];
        // Rearm is a byte written as a number, not as a flag. Byte 0 of the trigger settings is
        // not written.
        SaveByteMember(ar, "Rearm", trigger + 1);
        SaveIntMember(ar, "Mode", (int*)(trigger + 4));
        SaveIntMember(ar, "Sensitivity", (int*)(trigger + 8));
        *(sbyte**)nvp = ArchiveName("AnalogTrigger");
        *(byte**)(nvp + 4) = trigger + 12;
        // The pair is filled by hand, with the name at 0 and the member address at 4. The same
        // buffer is reused for the next two parts.
        SaveAnalogTriggerNvp((boost.archive.gn*)ar, (boost.serialization.akg*)nvp, 0);
        *(sbyte**)nvp = ArchiveName("DigitalPattern");
        *(byte**)(nvp + 4) = trigger + 18;
        SaveDigitalPatternNvp((boost.archive.gn*)ar, (boost.serialization.akj*)nvp, 0);
        *(sbyte**)nvp = ArchiveName("MCT");
        *(byte**)(nvp + 4) = trigger + 24;
        // The list at +24 goes through the std object saver, which RegisterConfigSerializers backs
        // with SerializeMctItems.
        SaveStdObjectNvp((boost.archive.gn*)ar, (boost.serialization.akh*)nvp, 0);
    }

    internal static void SerializeTriggerSettings(galsaren.lgr5300.USB1616LGRConfig._DAQTRIG_* t, boost.archive.xml_iarchive* ar, uint version)
    {
        byte* trigger = (byte*)t;
        LoadByteMember(ar, "Rearm", trigger + 1);
        LoadIntMember(ar, "Mode", (int*)(trigger + 4));
        LoadIntMember(ar, "Sensitivity", (int*)(trigger + 8));
        // The three parts load through the iserializers RegisterConfigSerializers created, in the
        // save order.
        LoadNamedObject(ar, ArchiveName("AnalogTrigger"), trigger + 12, analogTriggerISerializer);
        LoadNamedObject(ar, ArchiveName("DigitalPattern"), trigger + 18, digitalPatternISerializer);
        LoadNamedObject(ar, ArchiveName("MCT"), trigger + 24, mctItemsISerializer);
    }

    /// <summary>_ATRIG_::serialize on save: range (+0), edge sense (+1), hysteresis (+2), threshold (+4).</summary>
    internal static void SerializeAnalogTrigger(galsaren.lgr5300.USB1616LGRConfig._ATRIG_* t, boost.archive.xml_oarchive* ar, uint version)
    {
        byte* trigger = (byte*)t;
        // Range and edge sense are single bytes, written as numbers.
        SaveByteMember(ar, "Range", trigger);
        SaveByteMember(ar, "EdgeSense", trigger + 1);
        // Hysteresis and threshold are 16-bit each, so the analog trigger takes 6 bytes, from +12
        // to +18 of the trigger settings, where the digital pattern begins.
        SaveUShortMember(ar, "Hysteresis", (ushort*)(trigger + 2));
        SaveUShortMember(ar, "Threshold", (ushort*)(trigger + 4));
    }

    internal static void SerializeAnalogTrigger(galsaren.lgr5300.USB1616LGRConfig._ATRIG_* t, boost.archive.xml_iarchive* ar, uint version)
    {
        byte* trigger = (byte*)t;
        LoadByteMember(ar, "Range", trigger);
        LoadByteMember(ar, "EdgeSense", trigger + 1);
        LoadUShortMember(ar, "Hysteresis", (ushort*)(trigger + 2));
        LoadUShortMember(ar, "Threshold", (ushort*)(trigger + 4));
    }

    /// <summary>_DIG_PATTERN_::serialize on save: the mask (+0) and the pattern (+2).</summary>
    internal static void SerializeDigitalPattern(galsaren.lgr5300.USB1616LGRConfig._DIG_PATTERN_* t, boost.archive.xml_oarchive* ar, uint version)
    {
        // The mask at +0 and the pattern at +2 make a 4-byte part, from +18 to +22 of the trigger
        // settings.
        SaveUShortMember(ar, "PatternMask", (ushort*)t);
        SaveUShortMember(ar, "Pattern", (ushort*)((byte*)t + 2));
    }

    internal static void SerializeDigitalPattern(galsaren.lgr5300.USB1616LGRConfig._DIG_PATTERN_* t, boost.archive.xml_iarchive* ar, uint version)
    {
        LoadUShortMember(ar, "PatternMask", (ushort*)t);
        LoadUShortMember(ar, "Pattern", (ushort*)((byte*)t + 2));
    }

    /// <summary>
    /// The settings of one multi-channel trigger entry: the analog channel it watches (+0), then
    /// the members tqz writes (enabled, type, threshold and hysteresis).
    /// </summary>
    internal static void SerializeMctItem(galsaren.lgr5300.USB1616LGRConfig._MCT_* t, boost.archive.xml_oarchive* ar, uint version)
    {
        SaveIntMember(ar, "chan", (int*)t);
        // tqx writes the remaining members after the watched channel.
        tqx(ar, t, version);
    }

    internal static void SerializeMctItem(galsaren.lgr5300.USB1616LGRConfig._MCT_* t, boost.archive.xml_iarchive* ar, uint version)
    {
        byte* mct = (byte*)t;
        // The flag is a byte at +4, the type is 16-bit at +6, and the two doubles sit at +8 and
        // +16. They end at 24, the block size the MCT factory allocates.
        LoadIntMember(ar, "chan", (int*)mct);
        LoadBoolMember(ar, "Enabled", mct + 4);
        LoadUShortMember(ar, "Type", (ushort*)(mct + 6));
        LoadDoubleMember(ar, "Threshold", (double*)(mct + 8));
        LoadDoubleMember(ar, "Hysteresis", (double*)(mct + 16));
    }

    /// <summary>
    /// Flag i is byte i of the event settings, from 0 to 3.
    /// </summary>
    private static readonly string[] eventFlagNames = { "OnPatternMatch", "OnDigitalChange", "OnTrigger", "OnButtonPress" };

    /// <summary>
    /// _EVENT_CONFIG_::serialize on save: the four event flags (bytes 0-3, as EventAdapter names
    /// them), the digital change mask (+4) and the pattern (+6).
    /// </summary>
    internal static void SerializeEventSettings(galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_* t, boost.archive.xml_oarchive* ar, uint version)
    {
        byte* events = (byte*)t;
        for (int i = 0; i < eventFlagNames.Length; i++)
        {
            SaveBoolMember(ar, eventFlagNames[i], events + i);
        }
        // The mask at +4 and the pattern at +6 close the 8-byte block.
        SaveUShortMember(ar, "MaskBit", (ushort*)(events + 4));
        SaveUShortMember(ar, "Pattern", (ushort*)(events + 6));
    }

    internal static void SerializeEventSettings(galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_* t, boost.archive.xml_iarchive* ar, uint version)
    {
        byte* events = (byte*)t;
        for (int i = 0; i < eventFlagNames.Length; i++)
        {
            LoadBoolMember(ar, eventFlagNames[i], events + i);
        }
        LoadUShortMember(ar, "MaskBit", (ushort*)(events + 4));
        LoadUShortMember(ar, "Pattern", (ushort*)(events + 6));
    }

    // ---- shared handles ---------------------------------------------------------------------------

    /// <summary>
    /// save(shared_ptr) of the scan (kind 0), trigger (1), event (2) or MCT (3) settings: the
    /// pointer as "px", through the settings' pointer serializer (null: the null marker).
    /// </summary>
    internal static void SaveSharedHandle(boost.archive.xml_oarchive* ar, byte* handle, int kind)
    {
        // The object pointer is the handle's first word. Its count block at +4 is not written.
        void* px = *(void**)handle;
        byte* nvp = stackalloc byte[8];
        sbyte* name = ArchiveName("px");
        switch (kind)
        {
            case 0:
                // Kinds 0 and 1 build the pair for their settings type and write it through that
                // type's saver.
                sov((global::ajk*)nvp, name, (galsaren.lgr5300.USB1616LGRConfig._DAQSCAN_*)px);
                sow((boost.archive.detail.ga*)((byte*)ar + 8), (global::ajk*)nvp);
                break;
            case 1:
                soy((global::ajl*)nvp, name, (galsaren.lgr5300.USB1616LGRConfig._DAQTRIG_*)px);
                soz((boost.archive.detail.ga*)((byte*)ar + 8), (global::ajl*)nvp);
                break;
            case 2:
                spb((global::ajm*)nvp, name, (galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_*)px);
                // Kind 2 writes the "px" tags itself around sdt, which gets the address of the
                // pointer held in the pair.
                xqc((boost.archive.gn*)ar, name);
                sdt(ar, (galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_**)(nvp + 4));
                xqb((boost.archive.gn*)ar, name);
                break;
            default:
                xqc((boost.archive.gn*)ar, name);
                // For kind 3, a null pointer writes the null marker through xrs on the archive qij
                // gives, then calls qik.
                if (px == null)
                {
                    xrs(qij(ar));
                    qik(ar);
                }
                else
                {
                    // A non-null MCT pointer goes through mctPointerOSerializer, created in
                    // RegisterConfigSerializers.
                    xrq((boost.archive.detail.basic_oarchive*)ar, px, (boost.archive.detail.basic_pointer_oserializer*)mctPointerOSerializer);
                }
                xqb((boost.archive.gn*)ar, name);
                break;
        }
    }

    /// <summary>Per input archive: loaded object -> the count block of the first handle that took it.</summary>
    private static readonly Dictionary<IntPtr, Dictionary<IntPtr, int>> loadedHandles = new Dictionary<IntPtr, Dictionary<IntPtr, int>>();

    /// <summary>
    /// load(shared_ptr): the object behind "px" through the pointer iserializer, then the handle
    /// takes it (ResetLoadedHandle).
    /// </summary>
    internal static void LoadSharedHandle(boost.archive.xml_iarchive* ar, byte* handle, void* pointerSerializer)
    {
        sbyte* name = ArchiveName("px");
        xqa((boost.archive.gt*)ar, name);
        // Several handles in one archive can get the same px here. ResetLoadedHandle decides
        // whether each one gets a new count or a shared one.
        void* px = LoadPointerObject((boost.archive.detail.basic_iarchive*)ar, (boost.archive.detail.basic_pointer_iserializer*)pointerSerializer);
        xpz((boost.archive.gt*)ar, name);
        // The pointer is passed on after the end tag is read, so the handle changes only after the
        // whole element has loaded.
        ResetLoadedHandle(ar, handle, px);
    }

    /// <summary>
    /// The handle's reset to a loaded object: the first handle of an object gets a new count
    /// block (InitSharedHandle); a handle of an object already taken in this archive shares that
    /// count (SharedCountCopy), so the channels the scan list refers to keep one count. The
    /// handle's previous count is released.
    /// </summary>
    internal static void ResetLoadedHandle(boost.archive.xml_iarchive* ar, byte* handle, void* px)
    {
        // The old count is kept aside and released last, after the handle already holds its new
        // pointer and count.
        int previousCount = *(int*)(handle + 4);
        // A null px empties the handle, with both pointer and count set to 0.
        if (px == null)
        {
            *(int*)handle = 0;
            *(int*)(handle + 4) = 0;
        }
        else
        {
            Dictionary<IntPtr, int> counts;
            // Maps are kept per input archive, keyed by the archive's address, and made on the
            // first non-null object of that archive.
            if (!loadedHandles.TryGetValue((IntPtr)ar, out counts))
            {
                counts = new Dictionary<IntPtr, int>();
                loadedHandles[(IntPtr)ar] = counts;
            }
            int counted;
            // For example, the first handle of channel X makes a count block C and records X -> C.
            // The scan list entry that later loads X copies C instead of making a second block.
            if (counts.TryGetValue((IntPtr)px, out counted))
            {
                *(int*)handle = (int)px;
                // The stored int is the count block's address. SharedCountCopy copies it into the
                // handle at +4, as a shared_count copy does.
                SharedCountCopy((boost.detail.shared_count*)(handle + 4), (boost.detail.shared_count*)&counted);
            }
            else
            {
                InitSharedHandle(handle, px);
                // The map records the count block that InitSharedHandle has just written at +4.
                counts[(IntPtr)px] = *(int*)(handle + 4);
            }
        }
        // A previous count of 0 means the handle held nothing, and boost's shared_count destructor
        // does nothing for a null count.
        SharedCountDestructor((boost.detail.shared_count*)&previousCount);
    }

    // ---- collections --------------------------------------------------------------------------------

    /// <summary>The collection preamble: the element count and the item version.</summary>
    internal static void SaveCollectionHeader(boost.archive.xml_oarchive* ar, uint count, uint itemVersion)
    {
        // count and item_version are separate elements, count first. LoadCollectionHeader reads
        // them in the same order.
        xqc((boost.archive.gn*)ar, ArchiveName("count"));
        pvr((boost.archive.detail.gs*)ar, (boost.serialization.collection_size_type*)&count, 0);
        xqb((boost.archive.gn*)ar, ArchiveName("count"));
        xqc((boost.archive.gn*)ar, ArchiveName("item_version"));
        // Channel and MCT vectors pass an item version of 1, while the locations list and the scan
        // list pass 0.
        pvs((boost.archive.detail.gs*)ar, &itemVersion, 0);
        xqb((boost.archive.gn*)ar, ArchiveName("item_version"));
    }

    /// <summary>Reads the collection preamble and returns the element count.</summary>
    internal static uint LoadCollectionHeader(boost.archive.xml_iarchive* ar)
    {
        uint count = 0u;
        uint itemVersion = 0u;
        byte* nvp = stackalloc byte[8];
        // Both locals start at 0 before the read. The item version is read only to consume its
        // element.
        pvv((boost.serialization.sd*)nvp, ArchiveName("count"), (boost.serialization.collection_size_type*)&count);
        pvw((boost.archive.detail.gb*)((byte*)ar + 8), (boost.serialization.sd*)nvp);
        pvx((boost.serialization.se*)nvp, ArchiveName("item_version"), &itemVersion);
        pvy((boost.archive.detail.gb*)((byte*)ar + 8), (boost.serialization.se*)nvp);
        return count;
    }

    /// <summary>
    /// Loads count "item" elements into the storage Reserve made for vector (first at +12, last at
    /// +16): each slot is zeroed, loaded through serializer and appended.
    /// </summary>
    private static void LoadCollectionItems(boost.archive.xml_iarchive* ar, byte* vector, uint count, uint elementSize, void* serializer)
    {
        // A count of 0 loads nothing and leaves the vector as Clear left it.
        for (uint i = 0u; i < count; i++)
        {
            // Each slot is the current end pointer at +16, so the storage must already have room
            // for count elements. The callers call this only when Reserve succeeds.
            byte* slot = (byte*)*(int*)(vector + 16);
            // Zeroing gives the handle loaders an empty handle. ResetLoadedHandle then releases a
            // count of 0, which does nothing.
            memset(slot, 0, elementSize);
            // The end pointer moves past the slot only after the slot has loaded.
            LoadNamedObject(ar, ArchiveName("item"), slot, serializer);
            *(int*)(vector + 16) = (int)(slot + elementSize);
        }
    }

    /// <summary>The analog channel vector on save: count, item version, each handle as "item" (sdm).</summary>
    internal static void SerializeAnalogChannels(std.ei* t, boost.archive.xml_oarchive* ar, uint version)
    {
        byte* vector = (byte*)t;
        // first is at +12 and last at +16. The count is (last - first) >> 3 because each handle is
        // 8 bytes, so 24 bytes apart give 3 items.
        byte* first = (byte*)*(int*)(vector + 12);
        byte* last = (byte*)*(int*)(vector + 16);
        SaveCollectionHeader(ar, (uint)((last - first) >> 3), 1u);
        byte* nvp = stackalloc byte[8];
        for (byte* element = first; element != last; element += 8)
        {
            sbyte* name = ArchiveName("item");
            boost.ac* handle = (boost.ac*)element;
            // scy fills the pair from the addresses of the name and of the handle pointer, and sdm
            // writes it as one "item".
            scy((global::ags*)nvp, &name, &handle);
            sdm((boost.archive.gn*)ar, (global::agn*)nvp, 0);
        }
    }

    /// <summary>The analog channel vector on load: the channels held before are released.</summary>
    internal static void SerializeAnalogChannels(std.ei* t, boost.archive.xml_iarchive* ar, uint version)
    {
        NativeOperatorShims.ChannelListA* list = (NativeOperatorShims.ChannelListA*)t;
        uint count = LoadCollectionHeader(ar);
        // Clear empties the vector first. Reserve then makes room for count handles, and a false
        // result skips loading the items.
        Clear(list);
        if (Reserve(list, count))
        {
            LoadCollectionItems(ar, (byte*)t, count, 8u, analogHandleISerializer);
        }
    }

    /// <summary>The counter channel vector on save (sdo for each handle).</summary>
    internal static void SerializeCounterChannels(std.eo* t, boost.archive.xml_oarchive* ar, uint version)
    {
        byte* vector = (byte*)t;
        byte* first = (byte*)*(int*)(vector + 12);
        byte* last = (byte*)*(int*)(vector + 16);
        SaveCollectionHeader(ar, (uint)((last - first) >> 3), 1u);
        byte* nvp = stackalloc byte[8];
        for (byte* element = first; element != last; element += 8)
        {
            sbyte* name = ArchiveName("item");
            boost.ae* handle = (boost.ae*)element;
            scz((global::agt*)nvp, &name, &handle);
            sdo((boost.archive.gn*)ar, (global::ago*)nvp, 0);
        }
    }

    internal static void SerializeCounterChannels(std.eo* t, boost.archive.xml_iarchive* ar, uint version)
    {
        NativeOperatorShims.ChannelListC* list = (NativeOperatorShims.ChannelListC*)t;
        uint count = LoadCollectionHeader(ar);
        // The counter vector follows the analog steps, with its own handle iserializer.
        Clear(list);
        if (Reserve(list, count))
        {
            LoadCollectionItems(ar, (byte*)t, count, 8u, counterHandleISerializer);
        }
    }

    /// <summary>The digital channel vector on save (sdq for each handle).</summary>
    internal static void SerializeDigitalChannels(std.abx* t, boost.archive.xml_oarchive* ar, uint version)
    {
        byte* vector = (byte*)t;
        byte* first = (byte*)*(int*)(vector + 12);
        byte* last = (byte*)*(int*)(vector + 16);
        SaveCollectionHeader(ar, (uint)((last - first) >> 3), 1u);
        byte* nvp = stackalloc byte[8];
        for (byte* element = first; element != last; element += 8)
        {
            sbyte* name = ArchiveName("item");
            boost.ad* handle = (boost.ad*)element;
            sda((global::agu*)nvp, &name, &handle);
            sdq((boost.archive.gn*)ar, (global::agp*)nvp, 0);
        }
    }

    internal static void SerializeDigitalChannels(std.abx* t, boost.archive.xml_iarchive* ar, uint version)
    {
        NativeOperatorShims.VectorBase2* list = (NativeOperatorShims.VectorBase2*)t;
        uint count = LoadCollectionHeader(ar);
        // The digital vector follows the same steps, loading each 8-byte handle through the
        // digital handle iserializer.
        Clear(list);
        if (Reserve(list, count))
        {
            LoadCollectionItems(ar, (byte*)t, count, 8u, digitalHandleISerializer);
        }
    }

    /// <summary>The multi-channel trigger list (+24 of the trigger settings) on save: each handle as "item".</summary>
    internal static void SerializeMctItems(std.aki* t, boost.archive.xml_oarchive* ar, uint version)
    {
        byte* vector = (byte*)t;
        byte* first = (byte*)*(int*)(vector + 12);
        byte* last = (byte*)*(int*)(vector + 16);
        SaveCollectionHeader(ar, (uint)((last - first) >> 3), 1u);
        for (byte* element = first; element != last; element += 8)
        {
            // Each MCT handle is written through mctHandleOSerializer, which takes the kind 3
            // branch of SaveSharedHandle.
            SaveNamedObject(ar, ArchiveName("item"), element, mctHandleOSerializer);
        }
    }

    internal static void SerializeMctItems(std.aki* t, boost.archive.xml_iarchive* ar, uint version)
    {
        NativeOperatorShims.ListSource* list = (NativeOperatorShims.ListSource*)t;
        uint count = LoadCollectionHeader(ar);
        // The MCT list is cleared and reserved like the channel vectors before its handles load.
        Clear(list);
        if (Reserve(list, count))
        {
            LoadCollectionItems(ar, (byte*)t, count, 8u, mctHandleISerializer);
        }
    }

    /// <summary>
    /// The scan list (+472) on save: each 12-byte entry as "item" (SerializeScanEntry). Its
    /// channels were written with the channel vectors, so the entries hold references to them.
    /// </summary>
    internal static void SerializeScanList(NativeOperatorShims.DequeHeader* t, boost.archive.xml_oarchive* ar, uint version)
    {
        byte* vector = (byte*)t;
        byte* first = (byte*)*(int*)(vector + 12);
        byte* last = (byte*)*(int*)(vector + 16);
        // Scan entries are 12 bytes each, so 36 bytes between first and last give 3 entries. The
        // item version is 0.
        SaveCollectionHeader(ar, (uint)((last - first) / 12), 0u);
        for (byte* entry = first; entry != last; entry += 12)
        {
            SaveNamedObject(ar, ArchiveName("item"), entry, scanEntryOSerializer);
        }
    }

    internal static void SerializeScanList(NativeOperatorShims.DequeHeader* t, boost.archive.xml_iarchive* ar, uint version)
    {
        uint count = LoadCollectionHeader(ar);
        Clear(t);
        if (Reserve(t, count))
        {
            // Each zeroed 12-byte slot receives one entry through scanEntryISerializer.
            LoadCollectionItems(ar, (byte*)t, count, 12u, scanEntryISerializer);
        }
    }

    /// <summary>
    /// One scan list entry, a variant of the three channel handles: "which" (0 analog, 1 digital,
    /// 2 counter; +0), then the handle (+4) as "value" through its shared handle serializer.
    /// </summary>
    internal static void SerializeScanEntry(byte* entry, boost.archive.xml_oarchive* ar, uint version)
    {
        // "which" goes first so the loader can choose the handle serializer before it reads the
        // value.
        SaveIntMember(ar, "which", (int*)entry);
        void* serializer;
        // Any value of "which" other than 0 or 1 is saved through the counter handle serializer.
        switch (*(int*)entry)
        {
            case 0:
                serializer = slv();
                break;
            case 1:
                serializer = smh();
                break;
            default:
                serializer = smb();
                break;
        }
        // The handle sits at +4 of the 12-byte entry.
        SaveNamedObject(ar, ArchiveName("value"), entry + 4, serializer);
    }

    internal static void SerializeScanEntry(byte* entry, boost.archive.xml_iarchive* ar, uint version)
    {
        LoadIntMember(ar, "which", (int*)entry);
        void* serializer;
        // The choice matches the save side: 0 analog, 1 digital, anything else counter.
        switch (*(int*)entry)
        {
            case 0:
                serializer = analogHandleISerializer;
                break;
            case 1:
                serializer = digitalHandleISerializer;
                break;
            default:
                serializer = counterHandleISerializer;
                break;
        }
        // These are the same handle iserializers the channel vectors use. A channel already loaded
        // by its vector gets its count shared through ResetLoadedHandle instead of a second count.
        LoadNamedObject(ar, ArchiveName("value"), entry + 4, serializer);
    }
}
