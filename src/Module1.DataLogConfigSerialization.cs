/*
 * Loads a packed binary data-log file into a native data log object, and supplies the small
 * routines behind XML saving and loading of logger settings. DataLogReadFile checks the file's
 * size and checksum and walks the scan items once to find the records. It fills the log's fields
 * only after every check passes, then walks the items a second time into the log's scan-item
 * vector and builds its settings. Values reach the XML archive as name-value pairs: WriteNvp and
 * ReadNvp hand a pair to SaveNvp or LoadNvp, which bracket the value with calls taking its name.
 * The value then passes down through SaveValue or LoadValue, Invoke, TypeSelect and TypeDispatch
 * to a primitive writer or reader, or, for object and settings values, to a registered serializer.
 * Serializer and type-info instances come from accessors that the Init routines cache in static
 * fields, and their trait methods return fixed answers.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
  /// <summary>
  /// Reads the data file named by fileString into a newly constructed data log (a
  /// USB1616LGRDataLog); false when the file cannot be read, is cut short or fails its checksum.
  /// The file is little-endian and packed, in this order:
  ///   +0  uint32 record count                                  -> +324 (SetRecordCount)
  ///   +4  uint32 pid, the logger's product id (eDeviceType)    -> +448 (SetProcessId)
  ///   +8  int64  time stamp, seconds since 1970-01-01 UTC      -> +512 (SetTimestamp)
  ///   +16 int64  end ticks, the ticks of the last record       -> +520 (SetEndTicks)
  ///   +24 int64  start ticks, the ticks of the first record    -> +528 (SetStartTicks)
  ///   +32 uint16 time stamp style (eTimeStampType)             -> the settings' sample time
  ///   +34 uint16 column delimiter (eDelimiter)                 -> +328
  ///   +36 uint16 scan item count N
  ///   +38 N scan items, each: uint16 channel type (eChanType), uint16 channel number, uint16
  ///       range (eVRange; counters: width code, 1 = 16-bit, 2 = 32-bit), int32 units
  ///       (eAIUnits) or display format (eDIFormat), float64 gain, offset, minimum and maximum
  ///       (raw counts are calibrated as raw * gain + offset), then name, unit and description,
  ///       each a uint16 byte count and that many ANSI bytes          -> scan items at +568
  ///   then count records, each an int64 tick count (microseconds) and N int32 raw values in
  ///       scan item order (analog: signed counts, digital: the port bits, counters: the count)
  ///   last, uint16: the low 16 bits of the CRC-32 (InitCrc 0xFFFFFFFF, UpdateCrc, GetCrcResult)
  ///       of every byte before it                                -> +552 (SetCrc)
  /// The first record's file offset goes to value slot 0 (+536) and the checksum's offset, the
  /// end of the records, to slot 1 (+544), where the conversion reads the records back. The
  /// name, directory and extension of the file are kept at +336/+364/+392, and the settings the
  /// log was recorded with, built from the scan items (BuildDataLogConfig), are held as a shared
  /// handle at +560.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool DataLogReadFile(galsaren.DataLog* dataLog, std.al* fileString)
  {
    // The same managed path is used twice: once to read the bytes, and later to split into the
    // name, directory and extension stored on the log.
    string path = NativeNarrowStringValue(fileString);
    byte[] file;
    // The whole file is read into memory at once; every later offset is taken from the start of
    // this array.
    try
    {
      // FileNotFoundException and DirectoryNotFoundException derive from IOException, so a missing
      // file lands in the first handler and yields false; other exception types are not caught
      // here and reach the caller.
      file = System.IO.File.ReadAllBytes(path);
    }
    catch (System.IO.IOException)
    {
      return false;
    }
    catch (System.UnauthorizedAccessException)
    {
      return false;
    }
    // Forty bytes is the smallest possible file: the 38-byte header plus the 2-byte checksum. A
    // file with zero scan items and zero records is exactly 40 bytes long.
    if (file.Length < 40)
    {
      return false;
    }

    fixed (byte* data = file)
    {
      // crcAt is both the number of bytes covered by the checksum and the end of the record area.
      // For a 40-byte file it is 38, so the checksum is computed over bytes 0 to 37.
      uint crcAt = (uint)file.Length - 2u;
      boost.CrcComputer crc;
      InitCrc(&crc, 0xFFFFFFFFu);
      UpdateCrc(&crc, data, crcAt);
      ushort storedCrc = *(ushort*)(data + crcAt);
      // The checksum is verified before any header field is trusted. Only the low 16 bits of the
      // 32-bit result are compared, so the cast on both sides must stay.
      if ((ushort)GetCrcResult(&crc) != storedCrc)
      {
        return false;
      }

      // The item count is a uint16 in the file, widened here; at most 65535 items can be
      // described.
      uint recordCount = *(uint*)data;
      uint itemCount = *(ushort*)(data + 36);
      byte* end = data + crcAt;
      byte* p = data + 38;
      // This first pass has no target slot; it only finds where the records begin. A null result
      // means an item ran past the checksum and ends the read with false.
      for (uint i = 0u; i < itemCount; i++)
      {
        p = ReadDataLogScanItem(null, p, end);
        if (p == null)
        {
          return false;
        }
      }
      // recordsAt is the file offset of the first record, just past the last scan item.
      uint recordsAt = (uint)(p - data);
      // The record area must hold exactly recordCount records of 8 + 4N bytes each. With N = 2 and
      // 3 records that is 3 * 16 = 48 bytes between recordsAt and crcAt. The product is taken in
      // ulong so a large count cannot wrap.
      if ((ulong)(crcAt - recordsAt) != (ulong)recordCount * (8u + 4u * itemCount))
      {
        return false;
      }

      // Nothing is written to dataLog before this point, so every false return above leaves the
      // log as it was.
      SetRecordCount(dataLog, recordCount);
      SetProcessId(dataLog, *(uint*)(data + 4));
      SetTimestamp(dataLog, *(long*)(data + 8));
      SetEndTicks(dataLog, *(long*)(data + 16));
      // The statement after this one stores the uint16 delimiter, widened to an int, straight into
      // the field at +328, with no setter.
      SetStartTicks(dataLog, *(long*)(data + 24));
      *(int*)((byte*)dataLog + 328) = *(ushort*)(data + 34);
      // Because of the size check above, the span between these two offsets holds exactly
      // recordCount whole records.
      SetChannelValue(dataLog, 0, recordsAt);
      SetChannelValue(dataLog, 1, crcAt);
      SetCrc(dataLog, storedCrc);

      // One 28-byte stack buffer holds each converted native string in turn. xph is called on it
      // after each setter and before ToNative fills it again, so the three calls must stay in this
      // order.
      byte* text = stackalloc byte[28];
      // For a path such as logs\run1.bin the three parts are run1, logs and .bin, taken with the
      // standard System.IO.Path rules.
      galsaren.LocationAdapter.ToNative((std.al*)text, System.IO.Path.GetFileNameWithoutExtension(path));
      SetDataLogName(dataLog, (ErrorMessageBuffer*)text);
      xph((std.al*)text);
      galsaren.LocationAdapter.ToNative((std.al*)text, System.IO.Path.GetDirectoryName(path));
      SetDataLogDirectory(dataLog, (ErrorMessageBuffer*)text);
      xph((std.al*)text);
      galsaren.LocationAdapter.ToNative((std.al*)text, System.IO.Path.GetExtension(path));
      SetDataLogExtension(dataLog, (ErrorMessageBuffer*)text);
      xph((std.al*)text);

      // The scan-item vector is built in place: its owned auxiliary block first, as the vector
      // constructor makes it, then room for every item, each read into the next raw slot.
      std.VectorBase* items = GetScanItems((galsaren.lgr5300.USB1616LGRDataLog*)dataLog);
      // The owned block is allocated through the allocator at items + 4, with room for one.
      std._Aux_cont* aux = AllocateAuxCount((std.Container2*)((byte*)items + 4), 1u);
      if (aux != null)
      {
        // The block is set up only when the allocation gave a pointer.
        InitAuxContainer(aux, (std._Container_base_aux*)items);
      }
      *(int*)items = (int)aux;
      // The second pass runs only when room for itemCount items has been reserved.
      if (AllocateVector(items, itemCount))
      {
        // The parse restarts at offset 38 and reads the same bytes as the first pass, this time
        // into vector slots.
        p = data + 38;
        for (uint i = 0u; i < itemCount; i++)
        {
          // The pointer stored as an int at items + 16 is the next free slot. It moves 136 bytes
          // per item, so after three items it is 408 bytes past the first. Pointers here are
          // handled as 32-bit ints.
          byte* slot = (byte*)*(int*)((byte*)items + 16);
          p = ReadDataLogScanItem((galsaren.lgr5300._SCAN_ITEM_*)slot, p, end);
          *(int*)((byte*)items + 16) = (int)(slot + 136);
        }
      }

      // This runs last because the settings are built from the scan items, which must already be
      // in the vector; it also takes the pid and the time-stamp style straight from the header.
      BuildDataLogConfig((galsaren.lgr5300.USB1616LGRDataLog*)dataLog, *(uint*)(data + 4), *(ushort*)(data + 32));
    }
    // True is returned only after every check has passed and the fields have been filled.
    return true;
  }

  /// <summary>
  /// Stores pid bit for bit as an int at offset 420 of the log, with no conversion or checking.
  /// </summary>
  internal static unsafe void DataLogSetPid(galsaren.DataLog* dataLog, uint pid)
  {
    *(int*)((byte*)dataLog + 420) = (int)pid;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ListIsEmpty(std.z* list)
  {
    // The list counts as empty when the 32-bit count at offset 24 is zero.
    return *(int*)((byte*)list + 24) == 0;
  }

  /// <summary>
  /// Returns the pointer held in the first field of the holder; no null check is made, which
  /// PathBuilderIsNull provides separately.
  /// </summary>
  internal static unsafe galsaren.PathBuilder* GetPathBuilder(boost.ua* pointer)
  {
    return *(galsaren.PathBuilder**)pointer;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool PathBuilderIsNull(boost.ua* pointer)
  {
    // Tests the same first 32-bit word that GetPathBuilder reads.
    return *(int*)pointer == 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool PointerIsNull(boost.y* pointer)
  {
    return *(int*)pointer == 0;
  }

  /// <summary>
  /// Reads the raw pointer stored at the start of the holder.
  /// </summary>
  internal static unsafe galsaren.DataLog* GetDataLog(boost.aah* pointer)
  {
    return *(galsaren.DataLog**)pointer;
  }

  internal static unsafe galsaren.lgr5300.USB1616LGRConfig* GetConfig(boost.aac* pointer)
  {
    // Reads the raw pointer stored at the start of the holder.
    return *(galsaren.lgr5300.USB1616LGRConfig**)pointer;
  }

  internal static unsafe std.z.aa* ListBegin(std.z* list, std.z.aa* result)
  {
    // Begin is found by reading the pointer at offset 20 (the one ListEnd wraps directly), passing
    // it through ogc and taking the int at the start of the result. It is then wrapped by tsp
    // together with the list, so the iterator stays tied to its container.
    tsp(result, *(int*)ogc(*(int*)((byte*)list + 20)), list);
    return result;
  }

  internal static unsafe std.z.aa* ListEnd(std.z* list, std.z.aa* result)
  {
    // The end iterator wraps the pointer at byte offset 20 itself, not a node reached from it.
    // ListIteratorIncrement refuses to step from that pointer, past the end.
    tsp(result, *(int*)((byte*)list + 20), list);
    return result;
  }

  /// <summary>
  /// Does nothing with the holder.
  /// </summary>
  internal static unsafe void DestroyPointerHolder(boost.w*** holder)
  {
  }

  /// <summary>
  /// A shared handle is laid out as the object pointer at offset 0 and its shared count at offset
  /// 4. The pointer is copied first, then the count through SharedCountCopy; the third argument is
  /// not read.
  /// </summary>
  internal static unsafe boost.q* SharedPtrConstruct(boost.q* target, boost.aah* source, boost.detail.sp_empty unused)
  {
    *(int*)target = *(int*)source;
    SharedCountCopy((boost.detail.shared_count*)((byte*)target + 4), (boost.detail.shared_count*)((byte*)source + 4));
    return target;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool PathEquals(boost.filesystem.fb* lhs, boost.filesystem.fb* rhs)
  {
    // Both paths pass through oox first, and xpf compares the two results.
    return xpf(oox(lhs), oox(rhs));
  }

  /// <summary>
  /// Fills the pair through qxy and returns the same storage, so the pair can be built and passed
  /// on in a single expression.
  /// </summary>
  internal static unsafe boost.serialization.aai* MakeNvp(boost.serialization.aai* nvp, sbyte* name, uint* value)
  {
    qxy(nvp, name, value);
    return nvp;
  }

  internal static unsafe boost.archive.xml_oarchive* WriteNvp(boost.archive.detail.ga* archive, boost.serialization.aai* nvp)
  {
    // The archive is resolved through oln both for the save and for the return value, so writes
    // can be chained.
    SaveNvp((boost.archive.gn*)oln(archive), nvp, 0);
    return oln(archive);
  }

  internal static unsafe boost.serialization.aaj* MakeNvp(boost.serialization.aaj* nvp, sbyte* name, long* value)
  {
    qxz(nvp, name, value);
    return nvp;
  }

  internal static unsafe boost.archive.xml_oarchive* WriteNvp(boost.archive.detail.ga* archive, boost.serialization.aaj* nvp)
  {
    SaveNvp((boost.archive.gn*)oln(archive), nvp, 0);
    return oln(archive);
  }

  internal static unsafe boost.serialization.aak* MakeNvp(boost.serialization.aak* nvp, sbyte* name, boost.y* value)
  {
    // Same pattern as the other MakeNvp overloads, with qya filling a pair whose value is a
    // boost.y pointer.
    qya(nvp, name, value);
    return nvp;
  }

  internal static unsafe boost.archive.xml_oarchive* WriteNvp(boost.archive.detail.ga* archive, boost.serialization.aak* nvp)
  {
    SaveNvp((boost.archive.gn*)oln(archive), nvp, 0);
    return oln(archive);
  }

  internal static unsafe boost.archive.xml_iarchive* ReadNvp(boost.archive.detail.gb* archive, boost.serialization.aai* nvp)
  {
    // The read side mirrors WriteNvp: okx resolves the input archive for the load and for the
    // returned value.
    LoadNvp((boost.archive.go*)okx(archive), nvp, 0);
    return okx(archive);
  }

  internal static unsafe boost.archive.xml_iarchive* ReadNvp(boost.archive.detail.gb* archive, boost.serialization.aaj* nvp)
  {
    LoadNvp((boost.archive.go*)okx(archive), nvp, 0);
    return okx(archive);
  }

  internal static unsafe boost.archive.xml_iarchive* ReadNvp(boost.archive.detail.gb* archive, boost.serialization.aak* nvp)
  {
    LoadNvp((boost.archive.go*)okx(archive), nvp, 0);
    return okx(archive);
  }

  internal static unsafe boost.archive.detail.aam* GetConfigPointerOSerializer()
  {
    // Fetches the pointer-serializer instance for the settings type from qyg;
    // InitConfigPointerOSerializer caches the same result.
    return qyg();
  }

  internal static unsafe boost.archive.detail.basic_oserializer* ConfigPointerOSerializerGetBasic(boost.archive.detail.aam* serializer)
  {
    // The serializer argument is ignored; the basic serializer returned is the settings output
    // serializer.
    return (boost.archive.detail.basic_oserializer*)GetConfigOSerializer();
  }

  /// <summary>
  /// Copies two 32-bit pointers, the name into offset 0 and the value into offset 4, the same
  /// layout that NvpName and NvpValue read back.
  /// </summary>
  internal static unsafe std.aan* PairInit(std.aan* pair, sbyte** first, uint** second)
  {
    *(int*)pair = *(int*)first;
    *(int*)((byte*)pair + 4) = *(int*)second;
    return pair;
  }

  internal static unsafe std.aao* PairInit(std.aao* pair, sbyte** first, long** second)
  {
    *(int*)pair = *(int*)first;
    *(int*)((byte*)pair + 4) = *(int*)second;
    return pair;
  }

  internal static unsafe std.aap* PairInit(std.aap* pair, sbyte** first, boost.y** second)
  {
    *(int*)pair = *(int*)first;
    *(int*)((byte*)pair + 4) = *(int*)second;
    return pair;
  }

  internal static unsafe boost.archive.detail.aar* GetConfigOSerializer()
  {
    // Shared accessor used by SaveTypeDispatch, ConfigPointerOSerializerGetBasic and
    // InitConfigOSerializer.
    return qyr();
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ConfigOSerializerClassInfo(boost.archive.detail.aar* serializer)
  {
    // Settings are saved with class information.
    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ConfigOSerializerTracking(boost.archive.detail.aar* serializer, uint flags)
  {
    // flags is ignored; tracking follows whatever the basic serializer reports.
    return IsOSerializerTracking((boost.archive.detail.basic_oserializer*)serializer);
  }

  internal static unsafe uint ConfigOSerializerVersion(boost.archive.detail.aar* serializer)
  {
    // Settings are written with class version 0, unlike the object serializer's version 1.
    return 0u;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ConfigOSerializerIsPolymorphic(boost.archive.detail.aar* serializer)
  {
    // The settings type is reported as polymorphic, so it is saved through its serializer rather
    // than as a plain value.
    return true;
  }

  /// <summary>
  /// Destroying this serializer does nothing.
  /// </summary>
  internal static unsafe void ConfigPointerOSerializerDestroy(boost.archive.detail.aam* serializer)
  {
  }

  internal static unsafe void ConfigOSerializerDestroy(boost.archive.detail.aar* serializer)
  {
  }

  /// <summary>
  /// No object is destroyed through this type info; the address is ignored.
  /// </summary>
  internal static unsafe void ConfigTypeInfoDestroyObject(boost.serialization.aau* typeInfo, void* address)
  {
  }

  internal static unsafe boost.serialization.aau* GetConfigTypeInfo()
  {
    // Accessor for the settings type info, also cached by InitConfigTypeInfo.
    return qzb();
  }

  internal static unsafe void ConfigTypeInfoDestroy(boost.serialization.aau* typeInfo)
  {
  }

  internal static unsafe boost.serialization.aav* SingletonModuleConstruct(boost.serialization.aav* module)
  {
    // The module is set up as a noncopyable base and returned for chaining.
    InitNoncopyable((singleton_module*)module);
    return module;
  }

  internal static unsafe void SingletonModuleDestruct(boost.serialization.aav* module)
  {
    // Paired with SingletonModuleConstruct above.
    DisposeNoncopyable((singleton_module*)module);
  }

  internal static unsafe boost.detail.sp_any_pointer* AnyPointerInit(boost.detail.sp_any_pointer* target, boost.q* source)
  {
    // Returns target untouched; source is not read. The three overloads that follow behave the
    // same way.
    return target;
  }

  internal static unsafe boost.detail.sp_any_pointer* AnyPointerInit(boost.detail.sp_any_pointer* target, galsaren.LocationItemNode* source)
  {
    return target;
  }

  internal static unsafe boost.detail.sp_any_pointer* AnyPointerInit(boost.detail.sp_any_pointer* target, boost.aah* source)
  {
    return target;
  }

  internal static unsafe boost.detail.sp_any_pointer* AnyPointerInit(boost.detail.sp_any_pointer* target, galsaren.lgr5300.USB1616LGRDataLog* source)
  {
    return target;
  }

  internal static unsafe void SaveNvp(boost.archive.gn* archive, boost.serialization.aai* nvp, int unused)
  {
    // The derived archive is reached at archive + 8 through oln. xqc is called with the pair's
    // name before the value is saved and xqb with it afterwards, so the value is written between
    // the two calls.
    xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), NvpName(nvp));
    SaveValue((boost.archive.detail.gs*)archive, NvpValue(nvp), 0);
    xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), NvpName(nvp));
  }

  internal static unsafe void SaveNvp(boost.archive.gn* archive, boost.serialization.aaj* nvp, int unused)
  {
    xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), NvpName(nvp));
    SaveValue((boost.archive.detail.gs*)archive, NvpValue(nvp), 0);
    xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), NvpName(nvp));
  }

  internal static unsafe void SaveNvp(boost.archive.gn* archive, boost.serialization.aak* nvp, int unused)
  {
    xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), NvpName(nvp));
    SaveValue((boost.archive.detail.gs*)archive, NvpValue(nvp), 0);
    xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), NvpName(nvp));
  }

  internal static unsafe void LoadNvp(boost.archive.go* archive, boost.serialization.aai* nvp, int unused)
  {
    // The input side puts the name bracketing into LoadNvpElement instead of doing it here.
    LoadNvpElement((boost.archive.gt*)archive, nvp, 0);
  }

  internal static unsafe void LoadNvp(boost.archive.go* archive, boost.serialization.aaj* nvp, int unused)
  {
    LoadNvpElement((boost.archive.gt*)archive, nvp, 0);
  }

  internal static unsafe void LoadNvp(boost.archive.go* archive, boost.serialization.aak* nvp, int unused)
  {
    LoadNvpElement((boost.archive.gt*)archive, nvp, 0);
  }

  internal static unsafe void InitConfigPointerOSerializer()
  {
    // Caches the pointer-serializer instance in the static field hrf.
    hrf = qyg();
  }

  internal static unsafe std.bidirectional_iterator_tag* IteratorCategory(std.bidirectional_iterator_tag* tag, std.z.aa* iterator)
  {
    return tag;
  }

  internal static unsafe void InitConfigOSerializer()
  {
    // Caches the settings output serializer in hrc.
    hrc = qyr();
  }

  internal static unsafe void InitConfigTypeInfo()
  {
    // Caches the settings type info in hra.
    hra = qzb();
  }

  internal static unsafe boost.aro* ConfigFactory0(sbyte* arguments)
  {
    // Every settings factory, 0 through 4, returns null whatever arguments it is given.
    return null;
  }

  internal static unsafe boost.aro* ConfigFactory1(sbyte* arguments)
  {
    return null;
  }

  internal static unsafe boost.aro* ConfigFactory2(sbyte* arguments)
  {
    return null;
  }

  internal static unsafe boost.aro* ConfigFactory3(sbyte* arguments)
  {
    return null;
  }

  internal static unsafe boost.aro* ConfigFactory4(sbyte* arguments)
  {
    return null;
  }

  internal static unsafe std.z.aa* ListIteratorIncrement(std.z.aa* iterator)
  {
    // An iterator that is not attached to a container raises the invalid-parameter handler before
    // the end check below.
    if (!IteratorHasContainer((std._Iterator_base_aux*)iterator))
    {
      _invalid_parameter_noinfo();
    }
    // Before advancing, the iterator is compared with the pointer stored at byte offset 20 of its
    // owning container, the end node. An iterator already there raises the invalid-parameter
    // handler, so an increment past the end is never returned silently.
    if (*(int*)((byte*)iterator + 4) == *(int*)((byte*)nvl((std._Iterator_base_aux*)iterator) + 20))
    {
      _invalid_parameter_noinfo();
    }
    *(int*)((byte*)iterator + 4) = *(int*)ogf(*(int*)((byte*)iterator + 4));
    return iterator;
  }

  internal static unsafe sbyte* NvpName(boost.serialization.aai* nvp)
  {
    // The name pointer sits at offset 0 of every pair type in this file.
    return *(sbyte**)nvp;
  }

  internal static unsafe uint* NvpValue(boost.serialization.aai* nvp)
  {
    // The value pointer sits at offset 4, as written by PairInit.
    return *(uint**)((byte*)nvp + 4);
  }

  internal static unsafe sbyte* NvpName(boost.serialization.aaj* nvp)
  {
    return *(sbyte**)nvp;
  }

  internal static unsafe long* NvpValue(boost.serialization.aaj* nvp)
  {
    return *(long**)((byte*)nvp + 4);
  }

  internal static unsafe sbyte* NvpName(boost.serialization.aak* nvp)
  {
    return *(sbyte**)nvp;
  }

  internal static unsafe boost.y* NvpValue(boost.serialization.aak* nvp)
  {
    return *(boost.y**)((byte*)nvp + 4);
  }

  internal static unsafe boost.archive.detail.aar* GetConfigOSerializerConstInstance()
  {
    // Returns the same instance as GetConfigOSerializer.
    return qyr();
  }

  internal static unsafe void CountedDispose(boost.detail.aax* counted)
  {
    // Hands the pointer held at offset 12 of the counted block to rbc.
    rbc(*(int*)((byte*)counted + 12));
  }

  internal static unsafe void* CountedGetDeleter(boost.detail.aax* counted, type_info* type)
  {
    // No deleter is reported for any requested type.
    return null;
  }

  internal static unsafe void CountedDispose(boost.detail.aay* counted)
  {
    // Like the overload above, but hands the pointer at offset 12 to rbd.
    rbd(*(int*)((byte*)counted + 12));
  }

  internal static unsafe void* CountedGetDeleter(boost.detail.aay* counted, type_info* type)
  {
    return null;
  }

  internal static unsafe void CountedDestroy(boost.detail.aax* counted)
  {
    // Both counted types are torn down through their shared counted base.
    DestroyCountedBase((boost.detail.sp_counted_base*)counted);
  }

  internal static unsafe void CountedDestroy(boost.detail.aay* counted)
  {
    DestroyCountedBase((boost.detail.sp_counted_base*)counted);
  }

  internal static unsafe void SaveValue(boost.archive.detail.gs* archive, uint* value, int unused)
  {
    // Like SaveNvp, the value is written through the derived archive at archive + 8.
    SaveInvoke(oln((boost.archive.detail.ga*)((byte*)archive + 8)), value);
  }

  internal static unsafe void SaveValue(boost.archive.detail.gs* archive, long* value, int unused)
  {
    SaveInvoke(oln((boost.archive.detail.ga*)((byte*)archive + 8)), value);
  }

  internal static unsafe void SaveValue(boost.archive.detail.gs* archive, boost.y* value, int unused)
  {
    SaveInvoke(oln((boost.archive.detail.ga*)((byte*)archive + 8)), value);
  }

  internal static unsafe void LoadNvpElement(boost.archive.gt* archive, boost.serialization.aai* nvp, int unused)
  {
    // xqa is called with the pair's name before the value is loaded and xpz after it. The value
    // pointer comes from NvpConstValue, which reads the same offset 4 as NvpValue.
    xqa((boost.archive.gt*)okx((boost.archive.detail.gb*)((byte*)archive + 8)), NvpName(nvp));
    LoadValue((boost.archive.detail.gx*)archive, NvpConstValue(nvp), 0);
    xpz((boost.archive.gt*)okx((boost.archive.detail.gb*)((byte*)archive + 8)), NvpName(nvp));
  }

  internal static unsafe void LoadNvpElement(boost.archive.gt* archive, boost.serialization.aaj* nvp, int unused)
  {
    xqa((boost.archive.gt*)okx((boost.archive.detail.gb*)((byte*)archive + 8)), NvpName(nvp));
    LoadValue((boost.archive.detail.gx*)archive, NvpConstValue(nvp), 0);
    xpz((boost.archive.gt*)okx((boost.archive.detail.gb*)((byte*)archive + 8)), NvpName(nvp));
  }

  internal static unsafe void LoadNvpElement(boost.archive.gt* archive, boost.serialization.aak* nvp, int unused)
  {
    xqa((boost.archive.gt*)okx((boost.archive.detail.gb*)((byte*)archive + 8)), NvpName(nvp));
    LoadValue((boost.archive.detail.gx*)archive, NvpConstValue(nvp), 0);
    xpz((boost.archive.gt*)okx((boost.archive.detail.gb*)((byte*)archive + 8)), NvpName(nvp));
  }

  internal static unsafe boost.serialization.aaz* MakeNvp(boost.serialization.aaz* nvp, sbyte* name, galsaren.lgr5300.USB1616LGRConfig* value)
  {
    // Builds a pair whose value points at the whole settings object.
    rbr(nvp, name, value);
    return nvp;
  }

  internal static unsafe boost.archive.xml_oarchive* WriteNvp(boost.archive.detail.ga* archive, boost.serialization.aaz* nvp)
  {
    SaveNvp((boost.archive.gn*)oln(archive), nvp, 0);
    return oln(archive);
  }

  /// <summary>
  /// Same field as NvpValue, read for the load path.
  /// </summary>
  internal static unsafe uint* NvpConstValue(boost.serialization.aai* nvp)
  {
    return *(uint**)((byte*)nvp + 4);
  }

  internal static unsafe long* NvpConstValue(boost.serialization.aaj* nvp)
  {
    return *(long**)((byte*)nvp + 4);
  }

  internal static unsafe boost.y* NvpConstValue(boost.serialization.aak* nvp)
  {
    return *(boost.y**)((byte*)nvp + 4);
  }

  internal static unsafe std.aba* PairInit(std.aba* pair, sbyte** first, galsaren.lgr5300.USB1616LGRConfig** second)
  {
    *(int*)pair = *(int*)first;
    *(int*)((byte*)pair + 4) = *(int*)second;
    return pair;
  }

  internal static unsafe void SaveInvoke(boost.archive.xml_oarchive* ar, uint* value)
  {
    // For uint and long values the chain ends in SavePrimitive; for boost.y and settings values it
    // ends in xtb with a registered serializer.
    SaveTypeSelect(ar, value);
  }

  internal static unsafe void SaveInvoke(boost.archive.xml_oarchive* ar, long* value)
  {
    SaveTypeSelect(ar, value);
  }

  internal static unsafe void SaveInvoke(boost.archive.xml_oarchive* ar, boost.y* value)
  {
    SaveTypeSelect(ar, value);
  }

  internal static unsafe void LoadValue(boost.archive.detail.gx* archive, uint* value, int unused)
  {
    // The load path resolves the input archive at archive + 8 through okx, mirroring SaveValue.
    LoadInvoke(okx((boost.archive.detail.gb*)((byte*)archive + 8)), value);
  }

  internal static unsafe void LoadValue(boost.archive.detail.gx* archive, long* value, int unused)
  {
    LoadInvoke(okx((boost.archive.detail.gb*)((byte*)archive + 8)), value);
  }

  internal static unsafe void LoadValue(boost.archive.detail.gx* archive, boost.y* value, int unused)
  {
    LoadInvoke(okx((boost.archive.detail.gb*)((byte*)archive + 8)), value);
  }

  /// <summary>
  /// Writes nothing; the settings members are written by SerializeConfigMember.
  /// </summary>
  internal static unsafe void ConfigSerializeDefault(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig* config, uint version)
  {
  }

  internal static unsafe void SaveNvp(boost.archive.gn* archive, boost.serialization.aaz* nvp, int unused)
  {
    xqc((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), NvpName(nvp));
    SaveValue((boost.archive.detail.gs*)archive, NvpValue(nvp), 0);
    xqb((boost.archive.gn*)oln((boost.archive.detail.ga*)((byte*)archive + 8)), NvpName(nvp));
  }

  internal static unsafe void SerializeConfig(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig* config, uint fileVersion)
  {
    // Forwards without change.
    SerializeConfigMember(ar, config, fileVersion);
  }

  internal static unsafe sbyte* NvpName(boost.serialization.aaz* nvp)
  {
    return *(sbyte**)nvp;
  }

  internal static unsafe galsaren.lgr5300.USB1616LGRConfig* NvpValue(boost.serialization.aaz* nvp)
  {
    return *(galsaren.lgr5300.USB1616LGRConfig**)((byte*)nvp + 4);
  }

  internal static unsafe void SaveTypeSelect(boost.archive.xml_oarchive* ar, uint* value)
  {
    // Each TypeSelect step only picks the matching TypeDispatch overload.
    SaveTypeDispatch(ar, value);
  }

  internal static unsafe void SaveTypeSelect(boost.archive.xml_oarchive* ar, long* value)
  {
    SaveTypeDispatch(ar, value);
  }

  internal static unsafe void SaveTypeSelect(boost.archive.xml_oarchive* ar, boost.y* value)
  {
    SaveTypeDispatch(ar, value);
  }

  internal static unsafe void SaveTypeDispatch(boost.archive.xml_oarchive* ar, uint* value)
  {
    SavePrimitive(ar, value);
  }

  internal static unsafe void SaveTypeDispatch(boost.archive.xml_oarchive* ar, long* value)
  {
    SavePrimitive(ar, value);
  }

  internal static unsafe void SaveTypeDispatch(boost.archive.xml_oarchive* ar, boost.y* value)
  {
    // Objects are saved through xtb with the object output serializer, which uses version 1 and no
    // tracking.
    xtb((boost.archive.detail.basic_oarchive*)ar, value, (boost.archive.detail.basic_oserializer*)GetObjectOSerializer());
  }

  internal static unsafe boost.archive.detail.abf* GetObjectOSerializer()
  {
    // Accessor also cached by InitObjectOSerializer.
    return rcr();
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ObjectOSerializerClassInfo(boost.archive.detail.abf* serializer)
  {
    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ObjectOSerializerTracking(boost.archive.detail.abf* serializer, uint flags)
  {
    // Objects are not tracked, so the same object saved twice is written twice.
    return false;
  }

  internal static unsafe uint ObjectOSerializerVersion(boost.archive.detail.abf* serializer)
  {
    // Objects carry class version 1.
    return 1u;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ObjectOSerializerIsPolymorphic(boost.archive.detail.abf* serializer)
  {
    // Objects are saved as a non-polymorphic type.
    return false;
  }

  internal static unsafe void ObjectOSerializerDestroy(boost.archive.detail.abf* serializer)
  {
  }

  /// <summary>
  /// Does nothing with the address.
  /// </summary>
  internal static unsafe void ObjectTypeInfoDestroyObject(boost.serialization.abh* typeInfo, void* address)
  {
  }

  internal static unsafe boost.serialization.abh* GetObjectTypeInfo()
  {
    // Accessor also cached by InitObjectTypeInfo.
    return rda();
  }

  internal static unsafe void ObjectTypeInfoDestroy(boost.serialization.abh* typeInfo)
  {
  }

  internal static unsafe boost.serialization.abi* SingletonModuleConstruct(boost.serialization.abi* module)
  {
    // Same setup as the settings module overload.
    InitNoncopyable((singleton_module*)module);
    return module;
  }

  internal static unsafe void SingletonModuleDestruct(boost.serialization.abi* module)
  {
    DisposeNoncopyable((singleton_module*)module);
  }

  internal static unsafe void LoadInvoke(boost.archive.xml_iarchive* ar, uint* value)
  {
    // Mirrors SaveInvoke on the input side.
    LoadTypeSelect(ar, value);
  }

  internal static unsafe void LoadInvoke(boost.archive.xml_iarchive* ar, long* value)
  {
    LoadTypeSelect(ar, value);
  }

  internal static unsafe void LoadInvoke(boost.archive.xml_iarchive* ar, boost.y* value)
  {
    LoadTypeSelect(ar, value);
  }

  internal static unsafe void SaveValue(boost.archive.detail.gs* archive, galsaren.lgr5300.USB1616LGRConfig* value, int unused)
  {
    // Settings values take the same +8 route as primitives.
    SaveInvoke(oln((boost.archive.detail.ga*)((byte*)archive + 8)), value);
  }

  internal static unsafe void SerializeConfigMember(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig* config, uint fileVersion)
  {
    // rex takes the settings object first and the archive second, the reverse of this method's own
    // order.
    rex(config, ar, fileVersion);
  }

  internal static unsafe void SavePrimitive(boost.archive.xml_oarchive* ar, uint* value)
  {
    // xpy is called on the archive before the number itself is written.
    xpy((boost.archive.gn*)ar);
    XmlSave((boost.archive.hc*)ar, value);
  }

  internal static unsafe void SavePrimitive(boost.archive.xml_oarchive* ar, long* value)
  {
    xpy((boost.archive.gn*)ar);
    XmlSave((boost.archive.hc*)ar, value);
  }

  internal static unsafe void InitObjectOSerializer()
  {
    // Caches the object output serializer in hpi.
    hpi = rcr();
  }

  internal static unsafe void InitObjectTypeInfo()
  {
    // Caches the object type info in hpg.
    hpg = rda();
  }

  internal static unsafe boost.abk* ObjectFactory0(sbyte* arguments)
  {
    // Every object factory, 0 through 4, returns null.
    return null;
  }

  internal static unsafe boost.abk* ObjectFactory1(sbyte* arguments)
  {
    return null;
  }

  internal static unsafe boost.abk* ObjectFactory2(sbyte* arguments)
  {
    return null;
  }

  internal static unsafe boost.abk* ObjectFactory3(sbyte* arguments)
  {
    return null;
  }

  internal static unsafe boost.abk* ObjectFactory4(sbyte* arguments)
  {
    return null;
  }

  internal static unsafe void LoadTypeSelect(boost.archive.xml_iarchive* ar, uint* value)
  {
    LoadTypeDispatch(ar, value);
  }

  internal static unsafe void LoadTypeSelect(boost.archive.xml_iarchive* ar, long* value)
  {
    LoadTypeDispatch(ar, value);
  }

  internal static unsafe void LoadTypeSelect(boost.archive.xml_iarchive* ar, boost.y* value)
  {
    LoadTypeDispatch(ar, value);
  }

  internal static unsafe void LoadTypeDispatch(boost.archive.xml_iarchive* ar, uint* value)
  {
    // Primitive loads go straight to XmlLoad.
    LoadPrimitive(ar, value);
  }

  internal static unsafe void LoadTypeDispatch(boost.archive.xml_iarchive* ar, long* value)
  {
    LoadPrimitive(ar, value);
  }

  internal static unsafe void LoadTypeDispatch(boost.archive.xml_iarchive* ar, boost.y* value)
  {
    // Objects are loaded through xst with the object input serializer.
    xst((boost.archive.detail.basic_iarchive*)ar, value, (boost.archive.detail.basic_iserializer*)GetObjectISerializer());
  }

  internal static unsafe boost.archive.detail.abp* GetObjectISerializer()
  {
    // Accessor also cached by InitObjectISerializer.
    return rep();
  }

  internal static unsafe void ObjectISerializerDestroyObject(boost.archive.detail.abp* serializer, void* address)
  {
    // A loaded object is freed through DeleteObject, which skips null.
    DeleteObject((boost.y*)address);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ObjectISerializerClassInfo(boost.archive.detail.abp* serializer)
  {
    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ObjectISerializerTracking(boost.archive.detail.abp* serializer, uint flags)
  {
    // The input side's traits match the output serializer's: class info, no tracking, version 1,
    // not polymorphic.
    return false;
  }

  internal static unsafe uint ObjectISerializerVersion(boost.archive.detail.abp* serializer)
  {
    return 1u;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ObjectISerializerIsPolymorphic(boost.archive.detail.abp* serializer)
  {
    return false;
  }

  internal static unsafe void ObjectISerializerDestroy(boost.archive.detail.abp* serializer)
  {
  }

  internal static unsafe void SaveInvoke(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig* value)
  {
    SaveTypeSelect(ar, value);
  }

  internal static unsafe void XmlSave(boost.archive.hc* archive, uint* value)
  {
    // uint values go to rga on the output part at archive + 16.
    rga((boost.archive.hd*)((byte*)archive + 16), value);
  }

  internal static unsafe void XmlSave(boost.archive.hc* archive, long* value)
  {
    // long values use rgb at the same offset.
    rgb((boost.archive.hd*)((byte*)archive + 16), value);
  }

  internal static unsafe void LoadPrimitive(boost.archive.xml_iarchive* ar, uint* value)
  {
    // Forwards to XmlLoad, which works on the input part at offset 12.
    XmlLoad((boost.archive.go*)ar, value);
  }

  internal static unsafe void LoadPrimitive(boost.archive.xml_iarchive* ar, long* value)
  {
    XmlLoad((boost.archive.go*)ar, value);
  }

  internal static unsafe void InitObjectISerializer()
  {
    // Caches the object input serializer in hox.
    hox = rep();
  }

  internal static unsafe void DeleteObject(boost.y* value)
  {
    // A null value is skipped.
    if (value != null)
    {
      ObjectScalarDelete(value, 1u);
    }
  }

  internal static unsafe void* ObjectScalarDelete(boost.y* value, uint flags)
  {
    // ReleaseZ runs in every case; the storage is deleted only when bit 0 of flags is set.
    // DeleteObject passes 1, so it does both.
    ReleaseZ((boost.ConfigHolder*)value);
    if ((flags & 1u) != 0u)
    {
      delete(value);
    }
    return value;
  }

  internal static unsafe void SaveTypeSelect(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig* value)
  {
    SaveTypeDispatch(ar, value);
  }

  internal static unsafe void SaveTypeDispatch(boost.archive.xml_oarchive* ar, galsaren.lgr5300.USB1616LGRConfig* value)
  {
    // Settings go through the same xtb call as objects, but with the settings serializer (version
    // 0, polymorphic).
    xtb((boost.archive.detail.basic_oarchive*)ar, value, (boost.archive.detail.basic_oserializer*)GetConfigOSerializer());
  }

  internal static unsafe galsaren.Config* ToBaseConfig(galsaren.lgr5300.USB1616LGRConfig* derived)
  {
    // The cast registration runs before rgy converts the pointer to its base type.
    RegisterVoidCast();
    return rgy(derived);
  }

  internal static unsafe boost.serialization.abs* MakeNvp(boost.serialization.abs* nvp, sbyte* name, galsaren.Config* value)
  {
    // Builds a pair whose value is the base settings part.
    rgg(nvp, name, value);
    return nvp;
  }

  internal static unsafe boost.archive.xml_oarchive* WriteNvp(boost.archive.detail.ga* archive, boost.serialization.abs* nvp)
  {
    // These WriteNvp overloads hand the pair, with the archive at oln(archive) + 8, straight to an
    // r-prefixed routine and return its result, instead of going through SaveNvp.
    return rgz((boost.archive.detail.ga*)((byte*)oln(archive) + 8), nvp);
  }

  internal static unsafe boost.serialization.abt* MakeNvp(boost.serialization.abt* nvp, sbyte* name, galsaren.lgr5300.USB1616LGRConfig._LOG_OPTIONS_* value)
  {
    rgh(nvp, name, value);
    return nvp;
  }

  internal static unsafe boost.archive.xml_oarchive* WriteNvp(boost.archive.detail.ga* archive, boost.serialization.abt* nvp)
  {
    return rha((boost.archive.detail.ga*)((byte*)oln(archive) + 8), nvp);
  }

  internal static unsafe boost.serialization.abu* MakeNvp(boost.serialization.abu* nvp, sbyte* name, std.ei* value)
  {
    rgi(nvp, name, value);
    return nvp;
  }

  internal static unsafe boost.archive.xml_oarchive* WriteNvp(boost.archive.detail.ga* archive, boost.serialization.abu* nvp)
  {
    return rhb((boost.archive.detail.ga*)((byte*)oln(archive) + 8), nvp);
  }

  internal static unsafe boost.serialization.abv* MakeNvp(boost.serialization.abv* nvp, sbyte* name, std.eo* value)
  {
    rgj(nvp, name, value);
    return nvp;
  }

  internal static unsafe boost.archive.xml_oarchive* WriteNvp(boost.archive.detail.ga* archive, boost.serialization.abv* nvp)
  {
    return rhc((boost.archive.detail.ga*)((byte*)oln(archive) + 8), nvp);
  }

  internal static unsafe boost.serialization.abw* MakeNvp(boost.serialization.abw* nvp, sbyte* name, std.abx* value)
  {
    rgk(nvp, name, value);
    return nvp;
  }

  internal static unsafe boost.archive.xml_oarchive* WriteNvp(boost.archive.detail.ga* archive, boost.serialization.abw* nvp)
  {
    return rhd((boost.archive.detail.ga*)((byte*)oln(archive) + 8), nvp);
  }

  internal static unsafe boost.serialization.aby* MakeNvp(boost.serialization.aby* nvp, sbyte* name, boost.af* value)
  {
    rgl(nvp, name, value);
    return nvp;
  }

  internal static unsafe boost.archive.xml_oarchive* WriteNvp(boost.archive.detail.ga* archive, boost.serialization.aby* nvp)
  {
    return rhe((boost.archive.detail.ga*)((byte*)oln(archive) + 8), nvp);
  }

  internal static unsafe boost.serialization.abz* MakeNvp(boost.serialization.abz* nvp, sbyte* name, boost.ag* value)
  {
    rgm(nvp, name, value);
    return nvp;
  }

  internal static unsafe boost.archive.xml_oarchive* WriteNvp(boost.archive.detail.ga* archive, boost.serialization.abz* nvp)
  {
    return rhf((boost.archive.detail.ga*)((byte*)oln(archive) + 8), nvp);
  }

  internal static unsafe boost.serialization.aca* MakeNvp(boost.serialization.aca* nvp, sbyte* name, boost.ai* value)
  {
    rgn(nvp, name, value);
    return nvp;
  }

  internal static unsafe boost.archive.xml_oarchive* WriteNvp(boost.archive.detail.ga* archive, boost.serialization.aca* nvp)
  {
    return rhg((boost.archive.detail.ga*)((byte*)oln(archive) + 8), nvp);
  }

  internal static unsafe void SerializeObject(boost.archive.xml_oarchive* ar, boost.y* value, uint fileVersion)
  {
    // Writes an object's members through rhh.
    rhh(ar, value, fileVersion);
  }

  internal static unsafe void XmlLoad(boost.archive.go* archive, uint* value)
  {
    // The input archive's reader part sits at offset 12, whereas the output writer's part is at
    // 16.
    rhi((boost.archive.hg*)((byte*)archive + 12), value);
  }

  internal static unsafe void XmlLoad(boost.archive.go* archive, long* value)
  {
    // long values use rhj at the same offset.
    rhj((boost.archive.hg*)((byte*)archive + 12), value);
  }

  internal static unsafe void* RegisterVoidCast()
  {
    // Returns whatever rgx returns; ToBaseConfig calls it before every upcast.
    return rgx();
  }

  internal static unsafe std.acc* PairInit(std.acc* pair, sbyte** first, galsaren.Config** second)
  {
    *(int*)pair = *(int*)first;
    *(int*)((byte*)pair + 4) = *(int*)second;
    return pair;
  }

  internal static unsafe std.acd* PairInit(std.acd* pair, sbyte** first, galsaren.lgr5300.USB1616LGRConfig._LOG_OPTIONS_** second)
  {
    *(int*)pair = *(int*)first;
    *(int*)((byte*)pair + 4) = *(int*)second;
    return pair;
  }

  internal static unsafe std.ace* PairInit(std.ace* pair, sbyte** first, std.ei** second)
  {
    *(int*)pair = *(int*)first;
    *(int*)((byte*)pair + 4) = *(int*)second;
    return pair;
  }
}
