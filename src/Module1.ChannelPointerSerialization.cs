/*
 * Saves data-acquisition configuration values into a Boost XML output archive through stacked
 * forwarding methods, and reads a location item back from an XML input archive. A Save...Nvp
 * wrapper reads the entry's name pointer at offset 0 and its value pointer at offset 4. It calls
 * xqc with the name, passes the value through an override saver, an archive-level saver and in
 * some cases a dispatcher, then calls xqb with the same name. A value ends in one of three
 * writers: a primitive writer, a plain-object save through a per-type output serializer, or, for
 * channel pointers, a pointer serializer that is registered first and then given either a null
 * marker or the object. The remaining methods report constant serializer traits, fetch or cache
 * shared serializer and type-info instances in static fields, and construct or destruct singleton
 * base parts in matched pairs.
 */
using System.Runtime.InteropServices;

internal partial class Module1 {
    /// <summary>
    /// Wraps the value in a named XML element: the start tag from the entry's name, the value
    /// through the override saver, then the end tag with the same name. The start and end calls
    /// must stay paired and in this order or the XML nesting breaks.
    /// </summary>
    internal static unsafe void SavePacingNvp(boost.archive.gn* archive, boost.serialization.akf* t, int version) {
        // The archive is reached at an offset of 8 bytes into the passed object; every wrapper
        // here uses that same offset, so a layout change must update all of them together.
        xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), GetPacingNvpName(t));
        // Version is passed as 0; the per-type version helpers below also report 0.
        SaveOverridePacing((boost.archive.detail.gs*)(archive), GetPacingNvpValue(t), 0);
        // GetPacingNvpName is called a second time instead of reusing the first result. Both calls
        // read offset 0 of the same entry, so xqc and xqb receive the same name pointer as long as
        // the entry is not changed while the value is being saved.
        xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), GetPacingNvpName(t));
    }
    /// <summary>
    /// Same start-value-end pattern as the pacing entry, for the analog trigger structure.
    /// </summary>
    internal static unsafe void SaveAnalogTriggerNvp(boost.archive.gn* archive, boost.serialization.akg* t, int version) {
        // The name comes from offset 0 of the akg entry, the same field the closing xqb call below
        // reads again.
        xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), GetAnalogTriggerNvpName(t));
        // The value pointer from offset 4 goes to the trigger override. That override drops the
        // version and forwards to ArchiveSaveAnalogTrigger, then to DispatchSaveAnalogTrigger, and
        // finally to SaveObjectAnalogTrigger.
        SaveOverrideAnalogTrigger((boost.archive.detail.gs*)(archive), GetAnalogTriggerNvpValue(t), 0);
        // If the value save above throws, control never reaches this line, so xqb runs only after
        // a save that returned normally.
        xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), GetAnalogTriggerNvpName(t));
    }
    /// <summary>
    /// Same start-value-end pattern, for the std object entry.
    /// </summary>
    internal static unsafe void SaveStdObjectNvp(boost.archive.gn* archive, boost.serialization.akh* t, int version) {
        // The std object entry uses the same xqc, value, xqb order; its value type is std.aki
        // rather than a config structure.
        xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), GetStdObjectNvpName(t));
        // The std object chain ends in SaveObjectStdObject, which hands the pointer to xtb as
        // void* together with the serializer from GetStdObjectOSerializer.
        SaveOverrideStdObject((boost.archive.detail.gs*)(archive), GetStdObjectNvpValue(t), 0);
        xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), GetStdObjectNvpName(t));
    }
    /// <summary>
    /// Same start-value-end pattern, for the digital pattern structure.
    /// </summary>
    internal static unsafe void SaveDigitalPatternNvp(boost.archive.gn* archive, boost.serialization.akj* t, int version) {
        // The digital pattern name is read from offset 0 of the akj entry.
        xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), GetDigitalPatternNvpName(t));
        // The pattern value follows SaveOverrideDigitalPattern, ArchiveSaveDigitalPattern,
        // DispatchSaveDigitalPattern and SaveObjectDigitalPattern in that order.
        SaveOverrideDigitalPattern((boost.archive.detail.gs*)(archive), GetDigitalPatternNvpValue(t), 0);
        xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), GetDigitalPatternNvpName(t));
    }
    /// <summary>
    /// The value here is a pointer to a channel pointer, so the saver below dereferences once and
    /// may meet a null channel.
    /// </summary>
    internal static unsafe void SaveAnalogChannelPtrNvp(boost.archive.gn* archive, boost.serialization.akt* t, int version) {
        // The element name is the same whether the stored channel is null or not; only the body
        // written between xqc and xqb differs.
        xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), GetAnalogChannelPtrNvpName(t));
        // The pointer passed here refers to a channel-pointer variable. It is dereferenced once in
        // ArchiveSaveAnalogChannelPtr, so this pointer itself must be valid even when the channel
        // it holds is null.
        SaveOverrideAnalogChannelPtr((boost.archive.detail.gs*)(archive), GetAnalogChannelPtrNvpValue(t), 0);
        xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), GetAnalogChannelPtrNvpName(t));
    }
    /// <summary>
    /// Counter channel pointer entry; handled like the analog channel pointer entry.
    /// </summary>
    internal static unsafe void SaveCounterChannelPtrNvp(boost.archive.gn* archive, boost.serialization.aku* t, int version) {
        // The counter channel entry (aku) keeps the same name-at-0 and value-at-4 layout as the
        // other entries.
        xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), GetCounterChannelPtrNvpName(t));
        // The counter path runs SaveOverrideCounterChannelPtr, then ArchiveSaveCounterChannelPtr,
        // then SaveCounterChannelPointer, which splits on null.
        SaveOverrideCounterChannelPtr((boost.archive.detail.gs*)(archive), GetCounterChannelPtrNvpValue(t), 0);
        xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), GetCounterChannelPtrNvpName(t));
    }
    /// <summary>
    /// Digital channel pointer entry; handled like the analog channel pointer entry.
    /// </summary>
    internal static unsafe void SaveDigitalChannelPtrNvp(boost.archive.gn* archive, boost.serialization.akv* t, int version) {
        // The digital channel entry (akv) follows the same layout and bracketing as the analog and
        // counter channel entries.
        xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), GetDigitalChannelPtrNvpName(t));
        // The digital path ends in SaveDigitalChannelPointer, which registers the serializer and
        // then writes either the null marker or the channel.
        SaveOverrideDigitalChannelPtr((boost.archive.detail.gs*)(archive), GetDigitalChannelPtrNvpValue(t), 0);
        xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), GetDigitalChannelPtrNvpName(t));
    }
    /// <summary>
    /// Caches the result of svr() in the static field gst. Calling this again replaces the field
    /// with the result of a fresh svr() call.
    /// </summary>
    internal static unsafe void InitStaticInstance() {
        gst = svr();
    }
    /// <summary>
    /// Each name-value entry holds the name pointer at offset 0 and the value pointer at offset 4,
    /// which assumes 4-byte pointers; a 64-bit build would read the wrong field.
    /// </summary>
    internal static unsafe int* GetIntNvpValue(boost.serialization.gf* nvp) {
        // The int itself is not copied; the returned pointer aliases the caller's data, so writes
        // through it change the saved source.
        int* value = *(int**)((byte*)nvp + 4);
        return value;
    }
    /// <summary>
    /// Same offset-4 read as the int getter, for the se entry type holding an unsigned value.
    /// </summary>
    internal static unsafe uint* GetUIntNvpValue(boost.serialization.se* nvp) {
        uint* value = *(uint**)((byte*)nvp + 4);
        return value;
    }
    /// <summary>
    /// Returns the name pointer stored at offset 0 of the entry; the name getters below all read
    /// the same field.
    /// </summary>
    internal static unsafe sbyte* GetDeviceTypeNvpName(boost.serialization.aka* nvp) {
        // Dereferencing the entry pointer directly reads its first field; no null check guards it,
        // so the entry pointer must not be null.
        sbyte* name = *(sbyte**)nvp;
        return name;
    }
    /// <summary>
    /// Returns the device-type value pointer from offset 4; ArchiveSaveDeviceType later hands this
    /// pointer to syp unchanged.
    /// </summary>
    internal static unsafe galsaren.eDeviceType* GetDeviceTypeNvpValue(boost.serialization.aka* nvp) {
        galsaren.eDeviceType* value = *(galsaren.eDeviceType**)((byte*)nvp + 4);
        return value;
    }
    /// <summary>
    /// Name getter for the duration entry; reads offset 0 like every name getter in this file.
    /// </summary>
    internal static unsafe sbyte* GetDurationNvpName(boost.serialization.akb* nvp) {
        sbyte* name = *(sbyte**)nvp;
        return name;
    }
    /// <summary>
    /// The duration value pointer goes on to ArchiveSaveDuration, which passes it to syq.
    /// </summary>
    internal static unsafe galsaren.eDAQDuration* GetDurationNvpValue(boost.serialization.akb* nvp) {
        galsaren.eDAQDuration* value = *(galsaren.eDAQDuration**)((byte*)nvp + 4);
        return value;
    }
    internal static unsafe sbyte* GetUShortNvpName(boost.serialization.akc* nvp) {
        sbyte* name = *(sbyte**)nvp;
        return name;
    }
    /// <summary>
    /// The unsigned short value pointer; its save path runs through DispatchSaveUShort,
    /// SavePrimitiveUShort and WriteUShort.
    /// </summary>
    internal static unsafe ushort* GetUShortNvpValue(boost.serialization.akc* nvp) {
        ushort* value = *(ushort**)((byte*)nvp + 4);
        return value;
    }
    internal static unsafe sbyte* GetDoubleNvpName(boost.serialization.akd* nvp) {
        sbyte* name = *(sbyte**)nvp;
        return name;
    }
    /// <summary>
    /// The double value pointer; the entry stores only its address at offset 4, and the double
    /// itself lives wherever the caller keeps it.
    /// </summary>
    internal static unsafe double* GetDoubleNvpValue(boost.serialization.akd* nvp) {
        double* value = *(double**)((byte*)nvp + 4);
        return value;
    }
    internal static unsafe sbyte* GetEdgeNvpName(boost.serialization.ake* nvp) {
        sbyte* name = *(sbyte**)nvp;
        return name;
    }
    /// <summary>
    /// The edge value pointer is later passed to syt by ArchiveSaveEdge.
    /// </summary>
    internal static unsafe galsaren.eDAQEdge* GetEdgeNvpValue(boost.serialization.ake* nvp) {
        galsaren.eDAQEdge* value = *(galsaren.eDAQEdge**)((byte*)nvp + 4);
        return value;
    }
    internal static unsafe sbyte* GetPacingNvpName(boost.serialization.akf* nvp) {
        sbyte* name = *(sbyte**)nvp;
        return name;
    }
    internal static unsafe galsaren.eDAQPacing* GetPacingNvpValue(boost.serialization.akf* nvp) {
        // SavePacingNvp uses this pointer as the value it hands to SaveOverridePacing.
        galsaren.eDAQPacing* value = *(galsaren.eDAQPacing**)((byte*)nvp + 4);
        return value;
    }
    internal static unsafe sbyte* GetAnalogTriggerNvpName(boost.serialization.akg* nvp) {
        sbyte* name = *(sbyte**)nvp;
        return name;
    }
    internal static unsafe galsaren.lgr5300.USB1616LGRConfig._ATRIG_* GetAnalogTriggerNvpValue(boost.serialization.akg* nvp) {
        // The trigger value is a plain structure pointer, not a pointer-to-pointer, so it takes
        // the object path with no null branch.
        galsaren.lgr5300.USB1616LGRConfig._ATRIG_* value = *(galsaren.lgr5300.USB1616LGRConfig._ATRIG_**)((byte*)nvp + 4);
        return value;
    }
    internal static unsafe sbyte* GetStdObjectNvpName(boost.serialization.akh* nvp) {
        sbyte* name = *(sbyte**)nvp;
        return name;
    }
    internal static unsafe std.aki* GetStdObjectNvpValue(boost.serialization.akh* nvp) {
        // The std.aki value pointer is saved as an object through xtb with the serializer from
        // GetStdObjectOSerializer.
        std.aki* value = *(std.aki**)((byte*)nvp + 4);
        return value;
    }
    internal static unsafe sbyte* GetDigitalPatternNvpName(boost.serialization.akj* nvp) {
        sbyte* name = *(sbyte**)nvp;
        return name;
    }
    internal static unsafe galsaren.lgr5300.USB1616LGRConfig._DIG_PATTERN_* GetDigitalPatternNvpValue(boost.serialization.akj* nvp) {
        // The pattern value pointer also takes the object path, with no null branch.
        galsaren.lgr5300.USB1616LGRConfig._DIG_PATTERN_* value = *(galsaren.lgr5300.USB1616LGRConfig._DIG_PATTERN_**)((byte*)nvp + 4);
        return value;
    }
    internal static unsafe sbyte* GetAnalogChannelPtrNvpName(boost.serialization.akt* nvp) {
        sbyte* name = *(sbyte**)nvp;
        return name;
    }
    /// <summary>
    /// Returns a pointer to the stored channel pointer rather than the channel itself, so callers
    /// can see a null channel without reading through it.
    /// </summary>
    internal static unsafe galsaren.lgr5300.USB1616LGRConfig._AICHAN_** GetAnalogChannelPtrNvpValue(boost.serialization.akt* nvp) {
        // Example: if the entry's value field holds the address of a channel-pointer variable that
        // is currently null, this returns that variable's address, which is itself non-null.
        galsaren.lgr5300.USB1616LGRConfig._AICHAN_** value = *(galsaren.lgr5300.USB1616LGRConfig._AICHAN_***)((byte*)nvp + 4);
        return value;
    }
    internal static unsafe sbyte* GetCounterChannelPtrNvpName(boost.serialization.aku* nvp) {
        sbyte* name = *(sbyte**)nvp;
        return name;
    }
    internal static unsafe galsaren.lgr5300.USB1616LGRConfig._CICHAN_** GetCounterChannelPtrNvpValue(boost.serialization.aku* nvp) {
        // Counter channel counterpart: one dereference yields the address of the _CICHAN_ pointer
        // variable.
        galsaren.lgr5300.USB1616LGRConfig._CICHAN_** value = *(galsaren.lgr5300.USB1616LGRConfig._CICHAN_***)((byte*)nvp + 4);
        return value;
    }
    internal static unsafe sbyte* GetDigitalChannelPtrNvpName(boost.serialization.akv* nvp) {
        sbyte* name = *(sbyte**)nvp;
        return name;
    }
    internal static unsafe galsaren.lgr5300.USB1616LGRConfig._DICHAN_** GetDigitalChannelPtrNvpValue(boost.serialization.akv* nvp) {
        // Digital channel counterpart: one dereference yields the address of the _DICHAN_ pointer
        // variable.
        galsaren.lgr5300.USB1616LGRConfig._DICHAN_** value = *(galsaren.lgr5300.USB1616LGRConfig._DICHAN_***)((byte*)nvp + 4);
        return value;
    }
    /// <summary>
    /// The version argument is ignored; each override only forwards to the archive-level saver.
    /// </summary>
    internal static unsafe void SaveOverrideDeviceType(boost.archive.detail.gs* archive, galsaren.eDeviceType* t, int version) {
        // Adding 8 bytes turns the gs archive into the ga part handed to oln. oln's result is the
        // XML archive used by every archive-level saver.
        ArchiveSaveDeviceType(oln((boost.archive.detail.ga*)((byte*)archive + 8)), t);
    }
    internal static unsafe void SaveOverrideDuration(boost.archive.detail.gs* archive, galsaren.eDAQDuration* t, int version) {
        // The duration override ignores its version and forwards the unchanged value pointer.
        ArchiveSaveDuration(oln((boost.archive.detail.ga*)((byte*)archive + 8)), t);
    }
    internal static unsafe void SaveOverrideUShort(boost.archive.detail.gs* archive, ushort* t, int version) {
        // The unsigned short override forwards to ArchiveSaveUShort with the value pointer
        // unchanged.
        ArchiveSaveUShort(oln((boost.archive.detail.ga*)((byte*)archive + 8)), t);
    }
    internal static unsafe void SaveOverrideDouble(boost.archive.detail.gs* archive, double* t, int version) {
        // The double override forwards the value pointer unchanged through the same 8-byte archive
        // step.
        ArchiveSaveDouble(oln((boost.archive.detail.ga*)((byte*)archive + 8)), t);
    }
    internal static unsafe void SaveOverrideEdge(boost.archive.detail.gs* archive, galsaren.eDAQEdge* t, int version) {
        ArchiveSaveEdge(oln((boost.archive.detail.ga*)((byte*)archive + 8)), t);
    }
    internal static unsafe void SaveOverridePacing(boost.archive.detail.gs* archive, galsaren.eDAQPacing* t, int version) {
        // The pacing override is the one reached from SavePacingNvp; ArchiveSavePacing then calls
        // syu.
        ArchiveSavePacing(oln((boost.archive.detail.ga*)((byte*)archive + 8)), t);
    }
    internal static unsafe void SaveOverrideAnalogTrigger(boost.archive.detail.gs* archive, galsaren.lgr5300.USB1616LGRConfig._ATRIG_* t, int version) {
        ArchiveSaveAnalogTrigger(oln((boost.archive.detail.ga*)((byte*)archive + 8)), t);
    }
    internal static unsafe void SaveOverrideStdObject(boost.archive.detail.gs* archive, std.aki* t, int version) {
        ArchiveSaveStdObject(oln((boost.archive.detail.ga*)((byte*)archive + 8)), t);
    }
    internal static unsafe void SaveOverrideDigitalPattern(boost.archive.detail.gs* archive, galsaren.lgr5300.USB1616LGRConfig._DIG_PATTERN_* t, int version) {
        ArchiveSaveDigitalPattern(oln((boost.archive.detail.ga*)((byte*)archive + 8)), t);
    }
    internal static unsafe void SaveOverrideAnalogChannelPtr(boost.archive.detail.gs* archive, galsaren.lgr5300.USB1616LGRConfig._AICHAN_** t, int version) {
        // The analog channel override passes the pointer-to-pointer on undereferenced; the single
        // dereference happens one layer down.
        ArchiveSaveAnalogChannelPtr(oln((boost.archive.detail.ga*)((byte*)archive + 8)), t);
    }
    internal static unsafe void SaveOverrideCounterChannelPtr(boost.archive.detail.gs* archive, galsaren.lgr5300.USB1616LGRConfig._CICHAN_** t, int version) {
        ArchiveSaveCounterChannelPtr(oln((boost.archive.detail.ga*)((byte*)archive + 8)), t);
    }
    internal static unsafe void SaveOverrideDigitalChannelPtr(boost.archive.detail.gs* archive, galsaren.lgr5300.USB1616LGRConfig._DICHAN_** t, int version) {
        ArchiveSaveDigitalChannelPtr(oln((boost.archive.detail.ga*)((byte*)archive + 8)), t);
    }
    internal static unsafe void ArchiveSaveDeviceType(boost.archive.xml_oarchive* ar, galsaren.eDeviceType* t) {
        // syp receives both arguments exactly as given; this layer adds no conversion.
        syp(ar, t);
    }
    internal static unsafe void ArchiveSaveDuration(boost.archive.xml_oarchive* ar, galsaren.eDAQDuration* t) {
        // syq receives the duration pointer unchanged.
        syq(ar, t);
    }
    internal static unsafe void ArchiveSaveUShort(boost.archive.xml_oarchive* ar, ushort* t) {
        // The unsigned short path takes two more forwarding layers before WriteUShort does the
        // actual write.
        DispatchSaveUShort(ar, t);
    }
    internal static unsafe void ArchiveSaveDouble(boost.archive.xml_oarchive* ar, double* t) {
        DispatchSaveDouble(ar, t);
    }
    internal static unsafe void ArchiveSaveEdge(boost.archive.xml_oarchive* ar, galsaren.eDAQEdge* t) {
        // syt receives the edge pointer unchanged.
        syt(ar, t);
    }
    internal static unsafe void ArchiveSavePacing(boost.archive.xml_oarchive* ar, galsaren.eDAQPacing* t) {
        // syu receives the pacing pointer unchanged; pacing skips the dispatcher layer the
        // structures use.
        syu(ar, t);
    }
    internal static unsafe void ArchiveSaveAnalogTrigger(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._ATRIG_* t) {
        // The trigger path continues through DispatchSaveAnalogTrigger to the object save.
        DispatchSaveAnalogTrigger(ar, t);
    }
    internal static unsafe void ArchiveSaveStdObject(boost.archive.xml_oarchive* ar, std.aki* t) {
        // The std object path continues through DispatchSaveStdObject to SaveObjectStdObject.
        DispatchSaveStdObject(ar, t);
    }
    internal static unsafe void ArchiveSaveDigitalPattern(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._DIG_PATTERN_* t) {
        DispatchSaveDigitalPattern(ar, t);
    }
    /// <summary>
    /// Dereferences once to get the channel pointer, which may be null; the pointer saver handles
    /// that case.
    /// </summary>
    internal static unsafe void ArchiveSaveAnalogChannelPtr(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._AICHAN_** t) {
        // The outer pointer t must be non-null because *t reads through it; only the channel
        // pointer read from it may be null.
        SaveAnalogChannelPointer(ar, *t);
    }
    internal static unsafe void ArchiveSaveCounterChannelPtr(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._CICHAN_** t) {
        // Reads the counter channel pointer once and passes it, possibly null, to
        // SaveCounterChannelPointer.
        SaveCounterChannelPointer(ar, *t);
    }
    internal static unsafe void ArchiveSaveDigitalChannelPtr(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._DICHAN_** t) {
        // Reads the digital channel pointer once and passes it, possibly null, to
        // SaveDigitalChannelPointer.
        SaveDigitalChannelPointer(ar, *t);
    }
    /// <summary>
    /// Reads a location item back from an XML input archive, passing the file version so the item
    /// can adapt to older files.
    /// </summary>
    internal static unsafe void SerializeLocationItem(boost.archive.xml_iarchive* ar, galsaren.LocationItem* t, uint file_version) {
        // This is the only input-archive path here. It forwards through
        // AccessSerializeLocationItem, which calls thi with the item first and the archive second,
        // so the argument order changes at that layer.
        AccessSerializeLocationItem(ar, t, file_version);
    }
    internal static unsafe void DispatchSaveUShort(boost.archive.xml_oarchive* ar, ushort* t) {
        // A pure pass-through; the value still reaches WriteUShort unchanged.
        SavePrimitiveUShort(ar, t);
    }
    internal static unsafe void DispatchSaveDouble(boost.archive.xml_oarchive* ar, double* t) {
        // A pure pass-through to SavePrimitiveDouble, which calls WriteDouble.
        SavePrimitiveDouble(ar, t);
    }
    internal static unsafe void DispatchSaveAnalogTrigger(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._ATRIG_* t) {
        // A pure pass-through to the object save that calls xtb with the trigger serializer.
        SaveObjectAnalogTrigger(ar, t);
    }
    internal static unsafe void DispatchSaveStdObject(boost.archive.xml_oarchive* ar, std.aki* t) {
        // A pure pass-through to SaveObjectStdObject.
        SaveObjectStdObject(ar, t);
    }
    internal static unsafe void DispatchSaveDigitalPattern(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._DIG_PATTERN_* t) {
        // A pure pass-through to SaveObjectDigitalPattern.
        SaveObjectDigitalPattern(ar, t);
    }
    /// <summary>
    /// A null pointer still registers the pointer serializer first, so the archive knows the type
    /// even when only a null marker is written; the null branch writes that marker through the base
    /// archive instead of saving an object.
    /// </summary>
    internal static unsafe void SaveAnalogChannelPointer(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._AICHAN_* t) {
        // The serializer pointer returned by RegisterAnalogChannel is discarded; only the
        // registration call is needed before either branch runs.
        RegisterAnalogChannel(ar, t);
        // Null and non-null take separate paths because a null channel has no object body; only
        // the else branch hands the pointer to the pointer serializer.
        if (t == null) {
            // qij converts the XML archive to its basic_oarchive base, and only xrs uses that base
            // pointer.
            boost.archive.detail.basic_oarchive* baseArchive = qij(ar);
            xrs(baseArchive);
            // qik takes the XML archive itself, not the base pointer, and runs after xrs.
            qik(ar);
        } else {
            // In the non-null branch, SaveNonNullAnalogChannel forwards to
            // SavePointerAnalogChannel, which calls xrq with the pointer serializer.
            SaveNonNullAnalogChannel(ar, t);
        }
    }
    /// <summary>
    /// Same shape as the analog channel case: register the counter channel pointer serializer, then
    /// write a null marker or the pointed-to object.
    /// </summary>
    internal static unsafe void SaveCounterChannelPointer(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._CICHAN_* t) {
        // As in the analog case, the registration result is ignored and registration does not
        // depend on t.
        RegisterCounterChannel(ar, t);
        // Only the pointer value is tested; any non-null counter channel, whatever its contents,
        // takes the else branch.
        if (t == null) {
            boost.archive.detail.basic_oarchive* baseArchive = qij(ar);
            xrs(baseArchive);
            qik(ar);
        } else {
            // The counter channel is handed on to SavePointerCounterChannel and then to xrq.
            SaveNonNullCounterChannel(ar, t);
        }
    }
    /// <summary>
    /// Same shape as the analog channel case, for digital channels; registration happens before the
    /// null check so both branches see a registered type.
    /// </summary>
    internal static unsafe void SaveDigitalChannelPointer(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._DICHAN_* t) {
        // The registration result is ignored here as well; only ar is used by the registration.
        RegisterDigitalChannel(ar, t);
        if (t == null) {
            boost.archive.detail.basic_oarchive* baseArchive = qij(ar);
            xrs(baseArchive);
            qik(ar);
        } else {
            // The digital channel is handed on to SavePointerDigitalChannel and then to xrq.
            SaveNonNullDigitalChannel(ar, t);
        }
    }
    internal static unsafe void SavePrimitiveUShort(boost.archive.xml_oarchive* ar, ushort* t) {
        // Forwards to WriteUShort, which calls xpy and then thj.
        WriteUShort(ar, t);
    }
    internal static unsafe void SavePrimitiveDouble(boost.archive.xml_oarchive* ar, double* t) {
        // Forwards to WriteDouble, which calls xpy and then thk.
        WriteDouble(ar, t);
    }
    /// <summary>
    /// Saves the trigger as a plain object through its per-type output serializer; the pointer is
    /// passed untyped, so it must really point to the analog trigger structure.
    /// </summary>
    internal static unsafe void SaveObjectAnalogTrigger(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._ATRIG_* t) {
        // Unlike the offset-8 conversions elsewhere, the archive is cast to basic_oarchive with no
        // byte offset. The serializer comes from GetAnalogTriggerOSerializer, which calls tab on
        // each save.
        xtb((boost.archive.detail.basic_oarchive*)(ar), (void*)(t), (boost.archive.detail.basic_oserializer*)GetAnalogTriggerOSerializer());
    }
    internal static unsafe void SaveObjectStdObject(boost.archive.xml_oarchive* ar, std.aki* t) {
        // Same xtb call shape; the serializer comes from tac through GetStdObjectOSerializer.
        xtb((boost.archive.detail.basic_oarchive*)(ar), (void*)(t), (boost.archive.detail.basic_oserializer*)GetStdObjectOSerializer());
    }
    internal static unsafe void SaveObjectDigitalPattern(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._DIG_PATTERN_* t) {
        // Same xtb call shape; the serializer comes from tad through GetDigitalPatternOSerializer.
        xtb((boost.archive.detail.basic_oarchive*)(ar), (void*)(t), (boost.archive.detail.basic_oserializer*)GetDigitalPatternOSerializer());
    }
    internal static unsafe boost.archive.detail.alz* GetAnalogTriggerOSerializer() {
        // tab is also what InitAnalogTriggerOSerializerInstance stores in gno; this getter calls
        // tab again rather than reading gno.
        boost.archive.detail.alz* serializer = tab();
        return serializer;
    }
    /// <summary>
    /// The next four helpers fix the trigger's serializer traits: class info always on, tracking
    /// taken from the base serializer, version always 0, never polymorphic. Changing the version
    /// would change what is written to archives.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AnalogTriggerSerializerClassInfo(boost.archive.detail.alz* serializer) {
        // A constant true, regardless of the serializer passed in.
        bool result = true;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AnalogTriggerSerializerTracking(boost.archive.detail.alz* serializer, uint flags) {
        // The flags argument is unused; the answer depends only on IsOSerializerTracking for the
        // base serializer.
        bool result = IsOSerializerTracking((boost.archive.detail.basic_oserializer*)(serializer));
        return result;
    }
    /// <summary>
    /// Always 0, so saved trigger data carries no class version to branch on when reading.
    /// </summary>
    internal static unsafe uint AnalogTriggerSerializerVersion(boost.archive.detail.alz* serializer) {
        uint result = 0;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AnalogTriggerSerializerIsPolymorphic(boost.archive.detail.alz* serializer) {
        // A constant false, so the trigger is never treated as polymorphic, whatever serializer is
        // passed.
        bool result = false;
        return result;
    }
    internal static unsafe boost.archive.detail.amb* GetStdObjectOSerializer() {
        // tac is also stored in gnm by InitStdObjectOSerializerInstance.
        boost.archive.detail.amb* serializer = tac();
        return serializer;
    }
    /// <summary>
    /// Same fixed traits as the trigger serializer: class info on, version 0, not polymorphic.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StdObjectSerializerClassInfo(boost.archive.detail.amb* serializer) {
        bool result = true;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StdObjectSerializerTracking(boost.archive.detail.amb* serializer, uint flags) {
        // The flags argument is ignored here as well; tracking follows the base serializer.
        bool result = IsOSerializerTracking((boost.archive.detail.basic_oserializer*)(serializer));
        return result;
    }
    internal static unsafe uint StdObjectSerializerVersion(boost.archive.detail.amb* serializer) {
        // A constant 0 for the std object, matching the trigger and pattern serializers.
        uint result = 0;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StdObjectSerializerIsPolymorphic(boost.archive.detail.amb* serializer) {
        bool result = false;
        return result;
    }
    internal static unsafe boost.archive.detail.amd* GetDigitalPatternOSerializer() {
        // tad is also stored in gnk by InitDigitalPatternOSerializerInstance.
        boost.archive.detail.amd* serializer = tad();
        return serializer;
    }
    /// <summary>
    /// Same fixed traits as the trigger serializer, for the digital pattern.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DigitalPatternSerializerClassInfo(boost.archive.detail.amd* serializer) {
        bool result = true;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DigitalPatternSerializerTracking(boost.archive.detail.amd* serializer, uint flags) {
        // The flags argument is ignored; tracking follows IsOSerializerTracking on the cast base
        // serializer.
        bool result = IsOSerializerTracking((boost.archive.detail.basic_oserializer*)(serializer));
        return result;
    }
    internal static unsafe uint DigitalPatternSerializerVersion(boost.archive.detail.amd* serializer) {
        // A constant 0 for the pattern, so pattern data carries no class version to branch on.
        uint result = 0;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DigitalPatternSerializerIsPolymorphic(boost.archive.detail.amd* serializer) {
        bool result = false;
        return result;
    }
    /// <summary>
    /// The destroy and dispose helpers below are empty; the serializer and type-info instances they
    /// receive are not released here.
    /// </summary>
    internal static unsafe void DestroyAnalogTriggerOSerializer(boost.archive.detail.alz* serializer) {
    }
    /// <summary>
    /// The body is empty, so the argument is never read.
    /// </summary>
    internal static unsafe void DestroyStdObjectOSerializer(boost.archive.detail.amb* serializer) {
    }
    internal static unsafe void DestroyDigitalPatternOSerializer(boost.archive.detail.amd* serializer) {
    }
    internal static unsafe void AnalogTriggerTypeInfoDestroy(boost.serialization.amh* typeInfo, void* instance) {
    }
    internal static unsafe boost.serialization.amh* GetAnalogTriggerTypeInfo() {
        // tbc is also stored in gni by InitAnalogTriggerTypeInfoInstance; this getter calls tbc
        // directly.
        boost.serialization.amh* typeInfo = tbc();
        return typeInfo;
    }
    internal static unsafe void StdObjectTypeInfoDestroy(boost.serialization.amj* typeInfo, void* instance) {
    }
    internal static unsafe boost.serialization.amj* GetStdObjectTypeInfo() {
        // tbd is also stored in gng by InitStdObjectTypeInfoInstance.
        boost.serialization.amj* typeInfo = tbd();
        return typeInfo;
    }
    internal static unsafe void DigitalPatternTypeInfoDestroy(boost.serialization.aml* typeInfo, void* instance) {
    }
    internal static unsafe boost.serialization.aml* GetDigitalPatternTypeInfo() {
        // tbe is also stored in gne by InitDigitalPatternTypeInfoInstance.
        boost.serialization.aml* typeInfo = tbe();
        return typeInfo;
    }
    internal static unsafe void DisposeAnalogTriggerTypeInfo(boost.serialization.amh* typeInfo) {
    }
    internal static unsafe void DisposeStdObjectTypeInfo(boost.serialization.amj* typeInfo) {
    }
    internal static unsafe void DisposeDigitalPatternTypeInfo(boost.serialization.aml* typeInfo) {
    }
    /// <summary>
    /// Constructs the singleton's base module part in place and returns the same pointer; it must
    /// be paired with the matching destruct call.
    /// </summary>
    internal static unsafe boost.serialization.ami* ConstructAnalogTriggerSingleton(boost.serialization.ami* singleton) {
        // The singleton pointer is reinterpreted as singleton_module with no offset, so that base
        // part must sit at the start of the object.
        InitNoncopyable((singleton_module*)(singleton));
        // Returning the argument lets a caller construct and use the singleton in one expression.
        return singleton;
    }
    internal static unsafe void DestructAnalogTriggerSingleton(boost.serialization.ami* singleton) {
        // DisposeNoncopyable gets the same no-offset cast used at construction, so both calls
        // touch the same base part.
        DisposeNoncopyable((singleton_module*)(singleton));
    }
    internal static unsafe boost.serialization.amk* ConstructStdObjectSingleton(boost.serialization.amk* singleton) {
        // The std object singleton is set up with the same no-offset cast to singleton_module.
        InitNoncopyable((singleton_module*)(singleton));
        return singleton;
    }
    internal static unsafe void DestructStdObjectSingleton(boost.serialization.amk* singleton) {
        // Mirrors ConstructStdObjectSingleton on the same base part.
        DisposeNoncopyable((singleton_module*)(singleton));
    }
    internal static unsafe boost.serialization.amm* ConstructDigitalPatternSingleton(boost.serialization.amm* singleton) {
        // The digital pattern singleton is set up with the same no-offset cast to
        // singleton_module.
        InitNoncopyable((singleton_module*)(singleton));
        return singleton;
    }
    internal static unsafe void DestructDigitalPatternSingleton(boost.serialization.amm* singleton) {
        // Mirrors ConstructDigitalPatternSingleton on the same base part.
        DisposeNoncopyable((singleton_module*)(singleton));
    }
    internal static unsafe void AccessSerializeLocationItem(boost.archive.xml_iarchive* ar, galsaren.LocationItem* t, uint file_version) {
        // thi receives the item, the archive and the file version unchanged, in that order.
        thi(t, ar, file_version);
    }
    internal static unsafe boost.archive.detail.basic_pointer_oserializer* RegisterAnalogChannel(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._AICHAN_* channel) {
        // The channel argument is never read, so the same serializer is registered whether the
        // channel is null or not.
        boost.archive.detail.basic_pointer_oserializer* serializer = RegisterAnalogChannelPointerSerializer(ar);
        return serializer;
    }
    internal static unsafe void SaveNonNullAnalogChannel(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._AICHAN_* t) {
        // This runs only from the non-null branch, so t is never null here.
        SavePointerAnalogChannel(ar, t);
    }
    internal static unsafe boost.archive.detail.basic_pointer_oserializer* RegisterCounterChannel(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._CICHAN_* channel) {
        // As with the analog channel, registration ignores the channel and uses only ar.
        boost.archive.detail.basic_pointer_oserializer* serializer = RegisterCounterChannelPointerSerializer(ar);
        return serializer;
    }
    internal static unsafe void SaveNonNullCounterChannel(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._CICHAN_* t) {
        // Reached only from the non-null branch of SaveCounterChannelPointer.
        SavePointerCounterChannel(ar, t);
    }
    internal static unsafe boost.archive.detail.basic_pointer_oserializer* RegisterDigitalChannel(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._DICHAN_* channel) {
        // Registration ignores the channel and uses only ar.
        boost.archive.detail.basic_pointer_oserializer* serializer = RegisterDigitalChannelPointerSerializer(ar);
        return serializer;
    }
    internal static unsafe void SaveNonNullDigitalChannel(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._DICHAN_* t) {
        // Reached only from the non-null branch of SaveDigitalChannelPointer.
        SavePointerDigitalChannel(ar, t);
    }
    /// <summary>
    /// Writes the preamble before the value; the value write must follow it directly.
    /// </summary>
    internal static unsafe void WriteUShort(boost.archive.xml_oarchive* ar, ushort* t) {
        // xpy receives ar cast to gn with no byte offset, and it runs before the value is written.
        xpy((boost.archive.gn*)(ar));
        // thj receives ar cast to hc, again with no offset; swapping these two calls would put the
        // value before the xpy step.
        thj((boost.archive.hc*)(ar), t);
    }
    internal static unsafe void WriteDouble(boost.archive.xml_oarchive* ar, double* t) {
        // The double write runs xpy before the value, as the unsigned short write does.
        xpy((boost.archive.gn*)(ar));
        // thk writes the double through the hc view of the same archive.
        thk((boost.archive.hc*)(ar), t);
    }
    /// <summary>
    /// Caches the shared serializer instance in a static field; the other Init methods below do the
    /// same for their types.
    /// </summary>
    internal static unsafe void InitAnalogTriggerOSerializerInstance() {
        // Calling this again overwrites gno with a fresh tab() result.
        gno = tab();
    }
    internal static unsafe void InitStdObjectOSerializerInstance() {
        // Stores the tac() result in gnm.
        gnm = tac();
    }
    internal static unsafe void InitDigitalPatternOSerializerInstance() {
        // Stores the tad() result in gnk.
        gnk = tad();
    }
    internal static unsafe void InitAnalogTriggerTypeInfoInstance() {
        // Stores the tbc() result in gni.
        gni = tbc();
    }
    internal static unsafe void InitStdObjectTypeInfoInstance() {
        // Stores the tbd() result in gng.
        gng = tbd();
    }
    internal static unsafe void InitDigitalPatternTypeInfoInstance() {
        // Stores the tbe() result in gne.
        gne = tbe();
    }
    /// <summary>
    /// The GetNo helpers ignore the key and always return null.
    /// </summary>
    internal static unsafe boost.asa* GetNoAsa1(sbyte* key) {
        // The key is never read, so any key, including null, gives the same null result, and
        // callers must handle a null return.
        boost.asa* result = null;
        return result;
    }
    internal static unsafe boost.asa* GetNoAsa2(sbyte* key) {
        boost.asa* result = null;
        return result;
    }
    internal static unsafe boost.asa* GetNoAsa3(sbyte* key) {
        boost.asa* result = null;
        return result;
    }
    internal static unsafe boost.asa* GetNoAsa4(sbyte* key) {
        boost.asa* result = null;
        return result;
    }
    internal static unsafe boost.asa* GetNoAsa5(sbyte* key) {
        boost.asa* result = null;
        return result;
    }
    /// <summary>
    /// The asb variants behave the same way: null for every key.
    /// </summary>
    internal static unsafe boost.asb* GetNoAsb1(sbyte* key) {
        boost.asb* result = null;
        return result;
    }
    internal static unsafe boost.asb* GetNoAsb2(sbyte* key) {
        boost.asb* result = null;
        return result;
    }
    internal static unsafe boost.asb* GetNoAsb3(sbyte* key) {
        boost.asb* result = null;
        return result;
    }
    internal static unsafe boost.asb* GetNoAsb4(sbyte* key) {
        boost.asb* result = null;
        return result;
    }
    internal static unsafe boost.asb* GetNoAsb5(sbyte* key) {
        boost.asb* result = null;
        return result;
    }
    /// <summary>
    /// The asc variants also return null for every key.
    /// </summary>
    internal static unsafe boost.asc* GetNoAsc1(sbyte* key) {
        boost.asc* result = null;
        return result;
    }
    internal static unsafe boost.asc* GetNoAsc2(sbyte* key) {
        boost.asc* result = null;
        return result;
    }
    internal static unsafe boost.asc* GetNoAsc3(sbyte* key) {
        boost.asc* result = null;
        return result;
    }
    internal static unsafe boost.asc* GetNoAsc4(sbyte* key) {
        boost.asc* result = null;
        return result;
    }
    internal static unsafe boost.asc* GetNoAsc5(sbyte* key) {
        boost.asc* result = null;
        return result;
    }
    /// <summary>
    /// Registration passes a null extra argument and uses the same 8-byte archive offset as the
    /// wrappers.
    /// </summary>
    internal static unsafe boost.archive.detail.basic_pointer_oserializer* RegisterAnalogChannelPointerSerializer(boost.archive.xml_oarchive* ar) {
        // The returned pointer goes back to RegisterAnalogChannel, whose own caller discards it.
        boost.archive.detail.basic_pointer_oserializer* serializer = tho((boost.archive.detail.ga*)((byte*)ar + 8), (boost.archive.detail.auc*)null);
        return serializer;
    }
    /// <summary>
    /// Saves through the pointer serializer, which in turn reaches the channel's object serializer.
    /// </summary>
    internal static unsafe void SavePointerAnalogChannel(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._AICHAN_* t) {
        // tdw supplies the analog channel pointer serializer, which is cast up to
        // basic_pointer_oserializer for xrq.
        boost.archive.detail.basic_pointer_oserializer* serializer = (boost.archive.detail.basic_pointer_oserializer*)GetAnalogChannelPointerOSerializer();
        // The archive is cast to basic_oarchive with no offset, while registration used ar plus 8
        // bytes. Both views come from the same ar.
        xrq((boost.archive.detail.basic_oarchive*)(ar), (void*)(t), serializer);
    }
    internal static unsafe boost.archive.detail.basic_pointer_oserializer* RegisterCounterChannelPointerSerializer(boost.archive.xml_oarchive* ar) {
        // tht plays the role that tho plays for analog channels, with the same plus-8 archive view
        // and a null auc.
        boost.archive.detail.basic_pointer_oserializer* serializer = tht((boost.archive.detail.ga*)((byte*)ar + 8), (boost.archive.detail.auc*)null);
        return serializer;
    }
    internal static unsafe void SavePointerCounterChannel(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._CICHAN_* t) {
        // tdx supplies the counter channel pointer serializer, which is passed to xrq.
        boost.archive.detail.basic_pointer_oserializer* serializer = (boost.archive.detail.basic_pointer_oserializer*)GetCounterChannelPointerOSerializer();
        xrq((boost.archive.detail.basic_oarchive*)(ar), (void*)(t), serializer);
    }
    internal static unsafe boost.archive.detail.basic_pointer_oserializer* RegisterDigitalChannelPointerSerializer(boost.archive.xml_oarchive* ar) {
        // thy registers the digital channel pointer serializer from the plus-8 archive view, with
        // a null auc.
        boost.archive.detail.basic_pointer_oserializer* serializer = thy((boost.archive.detail.ga*)((byte*)ar + 8), (boost.archive.detail.auc*)null);
        return serializer;
    }
    internal static unsafe void SavePointerDigitalChannel(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig._DICHAN_* t) {
        // tdy supplies the digital channel pointer serializer, which is passed to xrq with the
        // untyped channel pointer.
        boost.archive.detail.basic_pointer_oserializer* serializer = (boost.archive.detail.basic_pointer_oserializer*)GetDigitalChannelPointerOSerializer();
        xrq((boost.archive.detail.basic_oarchive*)(ar), (void*)(t), serializer);
    }
    internal static unsafe boost.archive.detail.amr* GetAnalogChannelPointerOSerializer() {
        // Calls tdw each time; this is the same source SavePointerAnalogChannel uses.
        boost.archive.detail.amr* serializer = tdw();
        return serializer;
    }
    /// <summary>
    /// Links the pointer serializer to the object serializer for the same channel type; the counter
    /// and digital versions below do the same.
    /// </summary>
    internal static unsafe boost.archive.detail.basic_oserializer* AnalogChannelPointerGetBasicSerializer(boost.archive.detail.amr* serializer) {
        // The amr argument is not read; the object serializer comes from tfd through
        // GetAnalogChannelOSerializer.
        boost.archive.detail.basic_oserializer* result = (boost.archive.detail.basic_oserializer*)GetAnalogChannelOSerializer();
        return result;
    }
    internal static unsafe boost.archive.detail.amt* GetCounterChannelPointerOSerializer() {
        // Calls tdx each time; SavePointerCounterChannel obtains its serializer here.
        boost.archive.detail.amt* serializer = tdx();
        return serializer;
    }
    internal static unsafe boost.archive.detail.basic_oserializer* CounterChannelPointerGetBasicSerializer(boost.archive.detail.amt* serializer) {
        // The amt argument is ignored; the result comes from tfe.
        boost.archive.detail.basic_oserializer* result = (boost.archive.detail.basic_oserializer*)GetCounterChannelOSerializer();
        return result;
    }
    internal static unsafe boost.archive.detail.amv* GetDigitalChannelPointerOSerializer() {
        // Calls tdy each time; SavePointerDigitalChannel obtains its serializer here.
        boost.archive.detail.amv* serializer = tdy();
        return serializer;
    }
    internal static unsafe boost.archive.detail.basic_oserializer* DigitalChannelPointerGetBasicSerializer(boost.archive.detail.amv* serializer) {
        // The amv argument is ignored; the result comes from tff.
        boost.archive.detail.basic_oserializer* result = (boost.archive.detail.basic_oserializer*)GetDigitalChannelOSerializer();
        return result;
    }
    internal static unsafe boost.archive.detail.amx* GetAnalogChannelOSerializer() {
        // tfd is the analog channel object serializer that the pointer serializer links to.
        boost.archive.detail.amx* serializer = tfd();
        return serializer;
    }
    /// <summary>
    /// Channel serializers carry the same fixed traits: class info on, tracking from the base,
    /// version 0, not polymorphic.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AnalogChannelSerializerClassInfo(boost.archive.detail.amx* serializer) {
        bool result = true;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AnalogChannelSerializerTracking(boost.archive.detail.amx* serializer, uint flags) {
        // The flags argument is ignored, as in the trigger serializer.
        bool result = IsOSerializerTracking((boost.archive.detail.basic_oserializer*)(serializer));
        return result;
    }
    internal static unsafe uint AnalogChannelSerializerVersion(boost.archive.detail.amx* serializer) {
        // A constant 0 for the analog channel.
        uint result = 0;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AnalogChannelSerializerIsPolymorphic(boost.archive.detail.amx* serializer) {
        bool result = false;
        return result;
    }
    internal static unsafe boost.archive.detail.amz* GetCounterChannelOSerializer() {
        // tfe is the counter channel object serializer.
        boost.archive.detail.amz* serializer = tfe();
        return serializer;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CounterChannelSerializerClassInfo(boost.archive.detail.amz* serializer) {
        // A constant true, regardless of the serializer passed in.
        bool result = true;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CounterChannelSerializerTracking(boost.archive.detail.amz* serializer, uint flags) {
        // Tracking follows the base serializer; flags are unused.
        bool result = IsOSerializerTracking((boost.archive.detail.basic_oserializer*)(serializer));
        return result;
    }
    internal static unsafe uint CounterChannelSerializerVersion(boost.archive.detail.amz* serializer) {
        // A constant 0 for the counter channel.
        uint result = 0;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CounterChannelSerializerIsPolymorphic(boost.archive.detail.amz* serializer) {
        // A constant false for the counter channel.
        bool result = false;
        return result;
    }
    internal static unsafe boost.archive.detail.anb* GetDigitalChannelOSerializer() {
        // tff is the digital channel object serializer.
        boost.archive.detail.anb* serializer = tff();
        return serializer;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DigitalChannelSerializerClassInfo(boost.archive.detail.anb* serializer) {
        bool result = true;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DigitalChannelSerializerTracking(boost.archive.detail.anb* serializer, uint flags) {
        // Tracking follows the base serializer; flags are unused.
        bool result = IsOSerializerTracking((boost.archive.detail.basic_oserializer*)(serializer));
        return result;
    }
    internal static unsafe uint DigitalChannelSerializerVersion(boost.archive.detail.anb* serializer) {
        // A constant 0 for the digital channel.
        uint result = 0;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DigitalChannelSerializerIsPolymorphic(boost.archive.detail.anb* serializer) {
        // A constant false for the digital channel.
        bool result = false;
        return result;
    }
    /// <summary>
    /// The body is empty, like the other destroy helpers; the amr pointer is not read.
    /// </summary>
    internal static unsafe void DestroyAnalogChannelPointerOSerializer(boost.archive.detail.amr* serializer) {
    }
    internal static unsafe void DestroyCounterChannelPointerOSerializer(boost.archive.detail.amt* serializer) {
    }
    internal static unsafe void DestroyDigitalChannelPointerOSerializer(boost.archive.detail.amv* serializer) {
    }
    internal static unsafe void DestroyAnalogChannelOSerializer(boost.archive.detail.amx* serializer) {
    }
    internal static unsafe void DestroyCounterChannelOSerializer(boost.archive.detail.amz* serializer) {
    }
    internal static unsafe void DestroyDigitalChannelOSerializer(boost.archive.detail.anb* serializer) {
    }
    internal static unsafe void AnalogChannelTypeInfoDestroy(boost.serialization.anj* typeInfo, void* instance) {
    }
    internal static unsafe boost.serialization.anj* GetAnalogChannelTypeInfo() {
        // tgh returns the analog channel type info; nothing here caches it.
        boost.serialization.anj* typeInfo = tgh();
        return typeInfo;
    }
    internal static unsafe void CounterChannelTypeInfoDestroy(boost.serialization.anl* typeInfo, void* instance) {
    }
    internal static unsafe boost.serialization.anl* GetCounterChannelTypeInfo() {
        // tgi returns the counter channel type info.
        boost.serialization.anl* typeInfo = tgi();
        return typeInfo;
    }
    internal static unsafe void DigitalChannelTypeInfoDestroy(boost.serialization.ann* typeInfo, void* instance) {
    }
    internal static unsafe boost.serialization.ann* GetDigitalChannelTypeInfo() {
        // tgj returns the digital channel type info.
        boost.serialization.ann* typeInfo = tgj();
        return typeInfo;
    }
    internal static unsafe void DisposeAnalogChannelTypeInfo(boost.serialization.anj* typeInfo) {
    }
    internal static unsafe void DisposeCounterChannelTypeInfo(boost.serialization.anl* typeInfo) {
    }
    internal static unsafe void DisposeDigitalChannelTypeInfo(boost.serialization.ann* typeInfo) {
    }
    /// <summary>
    /// Constructs the counter channel singleton's base module in place; must be paired with the
    /// destruct below.
    /// </summary>
    internal static unsafe boost.serialization.ank* ConstructCounterChannelSingleton(boost.serialization.ank* singleton) {
        // The counter channel singleton uses the same no-offset cast to singleton_module as the
        // trigger, std object and pattern singletons.
        InitNoncopyable((singleton_module*)(singleton));
        return singleton;
    }
    internal static unsafe void DestructCounterChannelSingleton(boost.serialization.ank* singleton) {
        // Mirrors ConstructCounterChannelSingleton on the same base part.
        DisposeNoncopyable((singleton_module*)(singleton));
    }
}
