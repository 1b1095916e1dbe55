/*
 * Stand-in for the compiled part of Boost.Serialization (1.4x) that Module1 calls: the XML
 * archives xml_oarchive / xml_iarchive (archive header, start and end tags of named elements,
 * text primitives, the class id / object id / version / tracking attributes), the object and
 * class bookkeeping of basic_oarchive / basic_iarchive (save_object, load_object, save_pointer)
 * and the serializer registries. This is a small working replacement, not Boost itself: the
 * output archive writes a real XML file through an XmlWriter and the input archive reads back
 * what it wrote through an XmlDocument.
 *
 * Without vtables the archive cannot ask a serializer for its virtual functions, so every
 * serializer singleton is entered in a registry (address of the instance -> the functions that
 * save or load that type, its class info, tracking, version and the pointer serializer linked to
 * it). The entries are made where the instances are created and by RegisterArchiveSerializers.
 *
 * Layout of an archive block (64 bytes from the unmanaged heap), as the callers read it:
 *   +4   handle of the managed archive state (the basic_oarchive / basic_iarchive part)
 *   +8   the interface part (detail) that the .2 pieces reach with +8; Module1.cs uses +9 and
 *        steps back by the same 9, so both land on the same archive
 *   +12  input archives: the text input stream slot (handle of the state)
 *   +16  output archives: the text output stream slot (handle of the state)
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

internal unsafe delegate void ObjectDataSaver(boost.archive.detail.basic_oarchive* ar, void* x, uint version);
internal unsafe delegate void ObjectDataLoader(boost.archive.detail.basic_iarchive* ar, void* x, uint fileVersion);
internal unsafe delegate bool SerializerQuery(void* serializer);
internal unsafe delegate uint SerializerVersionQuery(void* serializer);
internal unsafe delegate void* HeapObjectFactory();

internal unsafe partial class Module1
{
    private const int ArchiveBlockSize = 64;
    private const int ArchiveStateSlot = 4;
    private const int OArchiveStreamOffset = 16;
    private const int IArchiveStreamOffset = 12;

    /// <summary>
    /// What the archive knows about one serializer instance (the part a vtable gave Boost).
    /// </summary>
    private sealed class SerializerEntry
    {
        public ObjectDataSaver Save;
        public ObjectDataLoader Load;
        public SerializerQuery ClassInfo;
        public SerializerQuery Tracking;
        public SerializerVersionQuery Version;
        public SerializerQuery IsPolymorphic;
        public string Key;
        /// <summary>Pointer serializer: its object serializer. Object serializer: its pointer serializer.</summary>
        public IntPtr Linked;
        /// <summary>Pointer iserializer: allocates and default-constructs a new object.</summary>
        public HeapObjectFactory Create;
    }

    private static readonly Dictionary<IntPtr, SerializerEntry> serializerRegistry = new Dictionary<IntPtr, SerializerEntry>();
    private static bool archiveSerializersRegistered;

    private sealed class OArchiveState
    {
        public XmlWriter Writer;
        public Stream File;
        public readonly Dictionary<IntPtr, int> ClassIds = new Dictionary<IntPtr, int>();
        public readonly HashSet<int> ClassWritten = new HashSet<int>();
        public readonly Dictionary<long, int> Objects = new Dictionary<long, int>();
        public IntPtr PendingObject;
        public IntPtr PendingSerializer;
    }

    private sealed class IArchiveFrame
    {
        public XmlElement Element;
        public int NextChild;
        public int TextPosition;
    }

    private sealed class IClassInfo
    {
        public bool Initialized;
        public bool Tracking;
        public uint Version;
    }

    private sealed class IArchiveState
    {
        public readonly Stack<IArchiveFrame> Frames = new Stack<IArchiveFrame>();
        public readonly Dictionary<IntPtr, int> ClassIds = new Dictionary<IntPtr, int>();
        public readonly List<IClassInfo> Classes = new List<IClassInfo>();
        public readonly List<IntPtr> Objects = new List<IntPtr>();
        public IntPtr PendingObject;
        public IntPtr PendingSerializer;
        public uint PendingVersion;
        public IArchiveFrame Current { get { return Frames.Peek(); } }
    }

    // ---- opening and closing ------------------------------------------------------------------

    /// <summary>
    /// Creates an xml_oarchive writing to file (created or truncated) and writes the archive
    /// header. The detail part the Save helpers take is (byte*)ar + 9 for the Module1.cs family
    /// (OArchiveDetail*) and (byte*)ar + 8 for the .2 family (ga*). Close with CloseXmlOArchive.
    /// </summary>
    internal static boost.archive.xml_oarchive* OpenXmlOArchive(string file)
    {
        OArchiveState state = new OArchiveState();
        state.File = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.Read);
        XmlWriterSettings settings = new XmlWriterSettings();
        settings.Encoding = new UTF8Encoding(false);
        settings.Indent = true;
        settings.IndentChars = "\t";
        state.Writer = XmlWriter.Create(state.File, settings);
        state.Writer.WriteStartDocument(true);
        state.Writer.WriteDocType("boost_serialization", null, null, null);
        state.Writer.WriteStartElement("boost_serialization");
        state.Writer.WriteAttributeString("signature", "serialization::archive");
        state.Writer.WriteAttributeString("version", "5");
        byte* block = (byte*)@new((uint)ArchiveBlockSize);
        memset(block, 0, (uint)ArchiveBlockSize);
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(state));
        *(IntPtr*)(block + ArchiveStateSlot) = handle;
        *(IntPtr*)(block + OArchiveStreamOffset) = handle;
        return (boost.archive.xml_oarchive*)block;
    }

    /// <summary>
    /// Ends the archive element, flushes and closes the file, and frees the archive block.
    /// </summary>
    internal static void CloseXmlOArchive(boost.archive.xml_oarchive* ar)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)ar + ArchiveStateSlot));
        OArchiveState state = (OArchiveState)handle.Target;
        try
        {
            state.Writer.WriteEndElement();
            state.Writer.WriteEndDocument();
            state.Writer.Flush();
            state.Writer.Close();
        }
        finally
        {
            state.File.Dispose();
            handle.Free();
            delete(ar);
        }
    }

    /// <summary>
    /// Opens file as an xml_iarchive positioned inside the archive element. The detail part the
    /// Load helpers take is (byte*)ar + 9 (IArchiveDetail*) or (byte*)ar + 8 (gb*). Close with
    /// CloseXmlIArchive.
    /// </summary>
    internal static boost.archive.xml_iarchive* OpenXmlIArchive(string file)
    {
        XmlDocument document = new XmlDocument();
        document.PreserveWhitespace = true;
        XmlReaderSettings settings = new XmlReaderSettings();
        settings.DtdProcessing = DtdProcessing.Ignore;
        using (XmlReader reader = XmlReader.Create(file, settings))
        {
            document.Load(reader);
        }
        XmlElement root = document.DocumentElement;
        if (root == null || root.Name != "boost_serialization")
        {
            throw new InvalidDataException("not an XML archive: " + file);
        }
        IArchiveState state = new IArchiveState();
        IArchiveFrame frame = new IArchiveFrame();
        frame.Element = root;
        state.Frames.Push(frame);
        byte* block = (byte*)@new((uint)ArchiveBlockSize);
        memset(block, 0, (uint)ArchiveBlockSize);
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(state));
        *(IntPtr*)(block + ArchiveStateSlot) = handle;
        *(IntPtr*)(block + IArchiveStreamOffset) = handle;
        return (boost.archive.xml_iarchive*)block;
    }

    internal static void CloseXmlIArchive(boost.archive.xml_iarchive* ar)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)ar + ArchiveStateSlot));
        handle.Free();
        delete(ar);
    }

    private static OArchiveState GetOState(void* archive)
    {
        return (OArchiveState)GCHandle.FromIntPtr(*(IntPtr*)((byte*)archive + ArchiveStateSlot)).Target;
    }

    private static OArchiveState GetOStateFromStream(void* stream)
    {
        return (OArchiveState)GCHandle.FromIntPtr(*(IntPtr*)stream).Target;
    }

    private static IArchiveState GetIState(void* archive)
    {
        return (IArchiveState)GCHandle.FromIntPtr(*(IntPtr*)((byte*)archive + ArchiveStateSlot)).Target;
    }

    private static IArchiveState GetIStateFromStream(void* stream)
    {
        return (IArchiveState)GCHandle.FromIntPtr(*(IntPtr*)stream).Target;
    }

    private static string AnsiName(sbyte* name)
    {
        return new string(name);
    }

    // ---- output: tags, attributes, primitives -----------------------------------------------

    /// <summary>xml_oarchive::save_start: opens the element; attributes may follow until data does.</summary>
    internal static void SaveStart(boost.archive.OArchiveBase* archive, sbyte* name)
    {
        if (name == null)
        {
            return;
        }
        GetOState(archive).Writer.WriteStartElement(AnsiName(name));
    }

    /// <summary>xml_oarchive::save_end: closes the element opened by SaveStart with the same name.</summary>
    internal static void SaveEnd(boost.archive.OArchiveBase* archive, sbyte* name)
    {
        if (name == null)
        {
            return;
        }
        GetOState(archive).Writer.WriteFullEndElement();
    }

    internal static void xqc(boost.archive.gn* archive, sbyte* name)
    {
        SaveStart((boost.archive.OArchiveBase*)archive, name);
    }

    internal static void xqb(boost.archive.gn* archive, sbyte* name)
    {
        SaveEnd((boost.archive.OArchiveBase*)archive, name);
    }

    /// <summary>
    /// basic_xml_oarchive::end_preamble. The writer closes a pending start tag by itself when the
    /// first content arrives, so nothing is left to do here.
    /// </summary>
    internal static void EndPreamble(boost.archive.OArchiveBase* archive)
    {
    }

    internal static void xpy(boost.archive.gn* archive)
    {
        EndPreamble((boost.archive.OArchiveBase*)archive);
    }

    private static void WriteAttribute(void* archive, string name, string value)
    {
        GetOState(archive).Writer.WriteAttributeString(name, value);
    }

    internal static void SaveArchiveItem(boost.archive.OArchiveBase* archive, boost.archive.class_id_reference_type* t, int version)
    {
        WriteAttribute(archive, "class_id_reference", (*(short*)t).ToString(CultureInfo.InvariantCulture));
    }

    internal static void SaveArchiveItem(boost.archive.OArchiveBase* archive, boost.archive.class_id_optional_type* t, int version)
    {
        WriteAttribute(archive, "class_id", (*(short*)t).ToString(CultureInfo.InvariantCulture));
    }

    internal static void SaveArchiveItem(boost.archive.OArchiveBase* archive, boost.archive.class_id_type* t, int version)
    {
        WriteAttribute(archive, "class_id", (*(short*)t).ToString(CultureInfo.InvariantCulture));
    }

    internal static void SaveArchiveItem(boost.archive.OArchiveBase* archive, boost.archive.object_reference_type* t, int version)
    {
        WriteAttribute(archive, "object_id_reference", "_" + (*(uint*)t).ToString(CultureInfo.InvariantCulture));
    }

    internal static void SaveArchiveItem(boost.archive.OArchiveBase* archive, boost.archive.object_id_type* t, int version)
    {
        WriteAttribute(archive, "object_id", "_" + (*(uint*)t).ToString(CultureInfo.InvariantCulture));
    }

    internal static void SaveArchiveItem(boost.archive.OArchiveBase* archive, boost.archive.version_type* t, int version)
    {
        WriteAttribute(archive, "version", (*(uint*)t).ToString(CultureInfo.InvariantCulture));
    }

    internal static void SaveOverride(boost.archive.OArchiveBase* archive, boost.archive.tracking_type* t, int version)
    {
        WriteAttribute(archive, "tracking_level", *(byte*)t != 0 ? "1" : "0");
    }

    internal static void SaveOverride(boost.archive.OArchiveBase* archive, boost.archive.class_name_type* t, int version)
    {
        // class_name_type holds a pointer to the class key.
        WriteAttribute(archive, "class_name", AnsiName(*(sbyte**)t));
    }

    /// <summary>The .2 pieces' name for the same attribute writers.</summary>
    internal static void xqq(boost.archive.gn* archive, boost.archive.tracking_type* t, int version)
    {
        SaveOverride((boost.archive.OArchiveBase*)archive, t, version);
    }

    internal static void xqq(boost.archive.gn* archive, boost.archive.class_name_type* t, int version)
    {
        SaveOverride((boost.archive.OArchiveBase*)archive, t, version);
    }

    internal static void xqq(boost.archive.gn* archive, boost.archive.class_id_reference_type* t, int version)
    {
        SaveArchiveItem((boost.archive.OArchiveBase*)archive, t, version);
    }

    internal static void xqq(boost.archive.gn* archive, boost.archive.class_id_optional_type* t, int version)
    {
        SaveArchiveItem((boost.archive.OArchiveBase*)archive, t, version);
    }

    internal static void xqq(boost.archive.gn* archive, boost.archive.class_id_type* t, int version)
    {
        SaveArchiveItem((boost.archive.OArchiveBase*)archive, t, version);
    }

    internal static void xqq(boost.archive.gn* archive, boost.archive.object_reference_type* t, int version)
    {
        SaveArchiveItem((boost.archive.OArchiveBase*)archive, t, version);
    }

    internal static void xqq(boost.archive.gn* archive, boost.archive.object_id_type* t, int version)
    {
        SaveArchiveItem((boost.archive.OArchiveBase*)archive, t, version);
    }

    internal static void xqq(boost.archive.gn* archive, boost.archive.version_type* t, int version)
    {
        SaveArchiveItem((boost.archive.OArchiveBase*)archive, t, version);
    }

    private static void WriteText(OArchiveState state, string text)
    {
        state.Writer.WriteString(text);
    }

    /// <summary>basic_text_oprimitive::save(int): the text stream sits at +16 of the archive.</summary>
    internal static void WriteIntToStream(boost.archive.OArchiveStream* stream, int* value)
    {
        WriteText(GetOStateFromStream(stream), (*value).ToString(CultureInfo.InvariantCulture));
    }

    internal static void oen(boost.archive.hd* stream, int* value)
    {
        WriteIntToStream((boost.archive.OArchiveStream*)stream, value);
    }

    internal static void rga(boost.archive.hd* stream, uint* value)
    {
        WriteText(GetOStateFromStream(stream), (*value).ToString(CultureInfo.InvariantCulture));
    }

    internal static void rgb(boost.archive.hd* stream, long* value)
    {
        WriteText(GetOStateFromStream(stream), (*value).ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>Writes a ushort through the archive's text stream (hc is the archive itself).</summary>
    internal static void thj(boost.archive.hc* archive, ushort* value)
    {
        WriteText(GetOState(archive), (*value).ToString(CultureInfo.InvariantCulture));
    }

    internal static void thk(boost.archive.hc* archive, double* value)
    {
        WriteText(GetOState(archive), (*value).ToString("R", CultureInfo.InvariantCulture));
    }

    /// <summary>xml_oarchive::save(std::string): the characters, escaped by the writer.</summary>
    internal static void WriteStringToBuffer(boost.archive.OArchivePrimitive* archive, std.ErrorMessageBuffer* value)
    {
        sbyte* data = (sbyte*)GetStringData((ErrorMessageBuffer*)value);
        int length = (int)GetStringLength((ErrorMessageBuffer*)value);
        WriteText(GetOState(archive), new string(data, 0, length, Encoding.Default));
    }

    internal static void xpx(boost.archive.hc* archive, std.al* value)
    {
        WriteStringToBuffer((boost.archive.OArchivePrimitive*)archive, (std.ErrorMessageBuffer*)value);
    }

    // ---- input: tags, attributes, primitives ------------------------------------------------

    /// <summary>xml_iarchive::load_start: steps into the next child element of the current one.</summary>
    internal static void LoadStart(boost.archive.IArchiveImpl* archive, sbyte* name)
    {
        if (name == null)
        {
            return;
        }
        IArchiveState state = GetIState(archive);
        IArchiveFrame parent = state.Current;
        XmlNodeList children = parent.Element.ChildNodes;
        while (parent.NextChild < children.Count && !(children[parent.NextChild] is XmlElement))
        {
            parent.NextChild++;
        }
        if (parent.NextChild >= children.Count)
        {
            throw new InvalidDataException("archive element missing: " + AnsiName(name));
        }
        IArchiveFrame frame = new IArchiveFrame();
        frame.Element = (XmlElement)children[parent.NextChild];
        parent.NextChild++;
        if (frame.Element.Name != AnsiName(name))
        {
            throw new InvalidDataException("archive element " + frame.Element.Name + " where " + AnsiName(name) + " was expected");
        }
        state.Frames.Push(frame);
    }

    internal static void LoadEnd(boost.archive.IArchiveImpl* archive, sbyte* name)
    {
        if (name == null)
        {
            return;
        }
        GetIState(archive).Frames.Pop();
    }

    internal static void xqa(boost.archive.gt* archive, sbyte* name)
    {
        LoadStart((boost.archive.IArchiveImpl*)archive, name);
    }

    internal static void xpz(boost.archive.gt* archive, sbyte* name)
    {
        LoadEnd((boost.archive.IArchiveImpl*)archive, name);
    }

    private static string ReadAttribute(IArchiveState state, string name)
    {
        XmlElement element = state.Current.Element;
        return element.HasAttribute(name) ? element.GetAttribute(name) : null;
    }

    private static uint ParseObjectId(string text)
    {
        return uint.Parse(text.StartsWith("_") ? text.Substring(1) : text, CultureInfo.InvariantCulture);
    }

    /// <summary>xml_iarchive::load_override(class_name_type): the class_name attribute, into its buffer.</summary>
    internal static void LoadClassNameOverride(boost.archive.IArchiveBase* archive, boost.archive.class_name_type* value, int version)
    {
        string name = ReadAttribute(GetIState(archive), "class_name") ?? "";
        sbyte* target = *(sbyte**)value;
        byte[] bytes = Encoding.Default.GetBytes(name);
        for (int i = 0; i < bytes.Length; i++)
        {
            target[i] = (sbyte)bytes[i];
        }
        target[bytes.Length] = 0;
    }

    internal static void xqk(boost.archive.go* archive, boost.archive.class_name_type* value, int version)
    {
        LoadClassNameOverride((boost.archive.IArchiveBase*)archive, value, version);
    }

    /// <summary>xml_iarchive::load_override(tracking_type): the tracking_level attribute.</summary>
    internal static void oko(boost.archive.gt* archive, boost.archive.tracking_type* value, int version)
    {
        string text = ReadAttribute(GetIState(archive), "tracking_level");
        if (text != null)
        {
            *(byte*)value = (byte)(text == "0" ? 0 : 1);
        }
    }

    /// <summary>The text of the current element not yet taken by earlier reads.</summary>
    private static string CurrentText(IArchiveFrame frame)
    {
        StringBuilder text = new StringBuilder();
        foreach (XmlNode node in frame.Element.ChildNodes)
        {
            if (node is XmlText || node is XmlSignificantWhitespace || node is XmlWhitespace || node is XmlCDataSection)
            {
                text.Append(node.Value);
            }
        }
        return text.ToString();
    }

    /// <summary>Reads the next whitespace-separated token of the current element.</summary>
    private static string ReadToken(IArchiveState state)
    {
        IArchiveFrame frame = state.Current;
        string text = CurrentText(frame);
        int position = frame.TextPosition;
        while (position < text.Length && char.IsWhiteSpace(text[position]))
        {
            position++;
        }
        int start = position;
        while (position < text.Length && !char.IsWhiteSpace(text[position]))
        {
            position++;
        }
        frame.TextPosition = position;
        if (start == position)
        {
            throw new InvalidDataException("archive value missing in " + frame.Element.Name);
        }
        return text.Substring(start, position - start);
    }

    internal static void ReadIntFromStream(boost.archive.IArchiveStream* stream, int* value)
    {
        *value = int.Parse(ReadToken(GetIStateFromStream(stream)), CultureInfo.InvariantCulture);
    }

    internal static void oeq(boost.archive.hg* stream, int* value)
    {
        ReadIntFromStream((boost.archive.IArchiveStream*)stream, value);
    }

    internal static void rhi(boost.archive.hg* stream, uint* value)
    {
        *value = uint.Parse(ReadToken(GetIStateFromStream(stream)), CultureInfo.InvariantCulture);
    }

    internal static void rhj(boost.archive.hg* stream, long* value)
    {
        *value = long.Parse(ReadToken(GetIStateFromStream(stream)), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// xml_iarchive::load(std::string): the whole text of the element, assigned into value.
    /// </summary>
    internal static void LoadStringFromArchive(boost.archive.IArchiveBase* archive, std.ErrorMessageBuffer* value)
    {
        IArchiveFrame frame = GetIState(archive).Current;
        string text = CurrentText(frame).Substring(frame.TextPosition);
        frame.TextPosition += text.Length;
        byte[] bytes = Encoding.Default.GetBytes(text);
        *(uint*)((byte*)value + 20) = 0u;
        *(sbyte*)GetStringData((ErrorMessageBuffer*)value) = 0;
        fixed (byte* b = bytes)
        {
            AppendStringBytes((std.al*)value, b, (uint)bytes.Length);
        }
    }

    internal static void xpw(boost.archive.go* archive, std.al* value)
    {
        LoadStringFromArchive((boost.archive.IArchiveBase*)archive, (std.ErrorMessageBuffer*)value);
    }

    // ---- serializer registry ----------------------------------------------------------------

    private static SerializerEntry EntryFor(void* serializer)
    {
        if (!archiveSerializersRegistered)
        {
            archiveSerializersRegistered = true;
            RegisterArchiveSerializers();
        }
        SerializerEntry entry;
        if (!serializerRegistry.TryGetValue((IntPtr)serializer, out entry))
        {
            entry = new SerializerEntry();
            serializerRegistry[(IntPtr)serializer] = entry;
        }
        return entry;
    }

    /// <summary>
    /// Enters an oserializer singleton: save is its save_object_data (the serialize function of
    /// the type), the queries are the type's own class_info / tracking / version / is_polymorphic.
    /// </summary>
    internal static void RegisterOSerializer(void* serializer, ObjectDataSaver save, SerializerQuery classInfo, SerializerQuery tracking, SerializerVersionQuery version, SerializerQuery isPolymorphic)
    {
        SerializerEntry entry = EntryFor(serializer);
        entry.Save = save;
        entry.ClassInfo = classInfo;
        entry.Tracking = tracking;
        entry.Version = version;
        entry.IsPolymorphic = isPolymorphic;
    }

    internal static void RegisterISerializer(void* serializer, ObjectDataLoader load, SerializerQuery classInfo, SerializerQuery tracking, SerializerVersionQuery version, SerializerQuery isPolymorphic)
    {
        SerializerEntry entry = EntryFor(serializer);
        entry.Load = load;
        entry.ClassInfo = classInfo;
        entry.Tracking = tracking;
        entry.Version = version;
        entry.IsPolymorphic = isPolymorphic;
    }

    /// <summary>
    /// Links a pointer serializer to the object serializer of its type (pointer_oserializer's
    /// constructor calling set_bpos): from then on the type counts as serialized through a pointer.
    /// key is the exported class name written for polymorphic types (may be null).
    /// </summary>
    internal static void RegisterPointerOSerializer(void* pointerSerializer, void* serializer, string key)
    {
        SerializerEntry pointerEntry = EntryFor(pointerSerializer);
        pointerEntry.Linked = (IntPtr)serializer;
        pointerEntry.Key = key;
        EntryFor(serializer).Linked = (IntPtr)pointerSerializer;
        EntryFor(serializer).Key = key;
    }

    internal static void RegisterPointerISerializer(void* pointerSerializer, void* serializer, string key, HeapObjectFactory create)
    {
        SerializerEntry pointerEntry = EntryFor(pointerSerializer);
        pointerEntry.Linked = (IntPtr)serializer;
        pointerEntry.Key = key;
        pointerEntry.Create = create;
        EntryFor(serializer).Linked = (IntPtr)pointerSerializer;
        EntryFor(serializer).Key = key;
    }

    /// <summary>basic_serializer::serialized_as_pointer, the part of tracking() the base class answers.</summary>
    internal static bool IsOSerializerTracking(boost.archive.detail.basic_oserializer* serializer)
    {
        return EntryFor(serializer).Linked != IntPtr.Zero;
    }

    internal static bool IsISerializerTracking(boost.archive.detail.basic_iserializer* serializer)
    {
        return EntryFor(serializer).Linked != IntPtr.Zero;
    }

    private static bool Ask(SerializerQuery query, void* serializer, bool otherwise)
    {
        return query != null ? query(serializer) : otherwise;
    }

    private static uint AskVersion(SerializerEntry entry, void* serializer)
    {
        return entry.Version != null ? entry.Version(serializer) : 0u;
    }

    // ---- basic_oarchive ----------------------------------------------------------------------

    private static int RegisterOClass(OArchiveState state, void* serializer)
    {
        int classId;
        if (!state.ClassIds.TryGetValue((IntPtr)serializer, out classId))
        {
            classId = state.ClassIds.Count;
            state.ClassIds[(IntPtr)serializer] = classId;
        }
        return classId;
    }

    private static void WriteClassPreamble(void* ar, int classId, bool tracking, uint version)
    {
        WriteAttribute(ar, "tracking_level", tracking ? "1" : "0");
        WriteAttribute(ar, "version", version.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// basic_oarchive::save_object: class id, tracking level and version the first time a class
    /// is met, an object id for tracked objects (or a reference to an object already written),
    /// then the object's data through its serializer.
    /// </summary>
    internal static void xtb(boost.archive.detail.basic_oarchive* ar, void* x, boost.archive.detail.basic_oserializer* bos)
    {
        OArchiveState state = GetOState(ar);
        SerializerEntry entry = EntryFor(bos);
        if (entry.Save == null)
        {
            throw new InvalidOperationException("no save function registered for serializer 0x" + ((IntPtr)bos).ToString("x"));
        }
        uint version = AskVersion(entry, bos);
        if ((IntPtr)x == state.PendingObject && (IntPtr)bos == state.PendingSerializer)
        {
            state.PendingObject = IntPtr.Zero;
            state.PendingSerializer = IntPtr.Zero;
            entry.Save(ar, x, version);
            return;
        }
        int classId = RegisterOClass(state, bos);
        bool tracking = Ask(entry.Tracking, bos, false);
        if (Ask(entry.ClassInfo, bos, true) && !state.ClassWritten.Contains(classId))
        {
            WriteAttribute(ar, "class_id", classId.ToString(CultureInfo.InvariantCulture));
            WriteClassPreamble(ar, classId, tracking, version);
            state.ClassWritten.Add(classId);
        }
        if (!tracking)
        {
            entry.Save(ar, x, version);
            return;
        }
        long key = ((long)(uint)(int)(IntPtr)x << 16) ^ classId;
        int objectId;
        if (state.Objects.TryGetValue(key, out objectId))
        {
            WriteAttribute(ar, "object_id_reference", "_" + objectId.ToString(CultureInfo.InvariantCulture));
            return;
        }
        objectId = state.Objects.Count;
        state.Objects[key] = objectId;
        WriteAttribute(ar, "object_id", "_" + objectId.ToString(CultureInfo.InvariantCulture));
        entry.Save(ar, x, version);
    }

    /// <summary>
    /// basic_oarchive::save_pointer: the class id (with the class name for a new polymorphic
    /// class), tracking and version, the object id, then the object through its serializer.
    /// </summary>
    internal static void xrq(boost.archive.detail.basic_oarchive* ar, void* t, boost.archive.detail.basic_pointer_oserializer* bpos)
    {
        OArchiveState state = GetOState(ar);
        SerializerEntry pointerEntry = EntryFor(bpos);
        void* bos = (void*)pointerEntry.Linked;
        if (bos == null)
        {
            throw new InvalidOperationException("pointer serializer 0x" + ((IntPtr)bpos).ToString("x") + " has no object serializer");
        }
        SerializerEntry entry = EntryFor(bos);
        bool isNew = !state.ClassIds.ContainsKey((IntPtr)bos);
        int classId = RegisterOClass(state, bos);
        bool tracking = Ask(entry.Tracking, bos, true);
        if (!state.ClassWritten.Contains(classId))
        {
            WriteAttribute(ar, "class_id", classId.ToString(CultureInfo.InvariantCulture));
            if (isNew && Ask(entry.IsPolymorphic, bos, false) && entry.Key != null)
            {
                WriteAttribute(ar, "class_name", entry.Key);
            }
            if (Ask(entry.ClassInfo, bos, true))
            {
                WriteClassPreamble(ar, classId, tracking, AskVersion(entry, bos));
            }
            state.ClassWritten.Add(classId);
        }
        else
        {
            WriteAttribute(ar, "class_id_reference", classId.ToString(CultureInfo.InvariantCulture));
        }
        if (tracking)
        {
            long key = ((long)(uint)(int)(IntPtr)t << 16) ^ classId;
            int objectId;
            if (state.Objects.TryGetValue(key, out objectId))
            {
                WriteAttribute(ar, "object_id_reference", "_" + objectId.ToString(CultureInfo.InvariantCulture));
                return;
            }
            objectId = state.Objects.Count;
            state.Objects[key] = objectId;
            WriteAttribute(ar, "object_id", "_" + objectId.ToString(CultureInfo.InvariantCulture));
        }
        IntPtr savedObject = state.PendingObject;
        IntPtr savedSerializer = state.PendingSerializer;
        state.PendingObject = (IntPtr)t;
        state.PendingSerializer = (IntPtr)bos;
        try
        {
            xtb(ar, t, (boost.archive.detail.basic_oserializer*)bos);
        }
        finally
        {
            state.PendingObject = savedObject;
            state.PendingSerializer = savedSerializer;
        }
    }

    // ---- basic_iarchive ----------------------------------------------------------------------

    private static int RegisterIClass(IArchiveState state, void* serializer)
    {
        int classId;
        if (!state.ClassIds.TryGetValue((IntPtr)serializer, out classId))
        {
            classId = state.ClassIds.Count;
            state.ClassIds[(IntPtr)serializer] = classId;
            state.Classes.Add(new IClassInfo());
        }
        return classId;
    }

    private static void ReadClassPreamble(IArchiveState state, IClassInfo info, SerializerEntry entry, void* serializer, bool classInfo)
    {
        if (info.Initialized)
        {
            return;
        }
        info.Tracking = Ask(entry.Tracking, serializer, false);
        info.Version = AskVersion(entry, serializer);
        if (classInfo)
        {
            string tracking = ReadAttribute(state, "tracking_level");
            string version = ReadAttribute(state, "version");
            if (tracking != null)
            {
                info.Tracking = tracking != "0";
            }
            if (version != null)
            {
                info.Version = uint.Parse(version, CultureInfo.InvariantCulture);
            }
        }
        info.Initialized = true;
    }

    /// <summary>
    /// basic_iarchive::load_object: reads the class preamble the first time the class is met and
    /// the object id of a tracked object, then fills x through the serializer's load function with
    /// the version found in the file.
    /// </summary>
    internal static void xst(boost.archive.detail.basic_iarchive* ar, void* x, boost.archive.detail.basic_iserializer* bis)
    {
        IArchiveState state = GetIState(ar);
        SerializerEntry entry = EntryFor(bis);
        if (entry.Load == null)
        {
            throw new InvalidOperationException("no load function registered for serializer 0x" + ((IntPtr)bis).ToString("x"));
        }
        if ((IntPtr)x == state.PendingObject && (IntPtr)bis == state.PendingSerializer)
        {
            state.PendingObject = IntPtr.Zero;
            state.PendingSerializer = IntPtr.Zero;
            entry.Load(ar, x, state.PendingVersion);
            return;
        }
        int classId = RegisterIClass(state, bis);
        IClassInfo info = state.Classes[classId];
        ReadClassPreamble(state, info, entry, bis, Ask(entry.ClassInfo, bis, true));
        if (info.Tracking)
        {
            string id = ReadAttribute(state, "object_id");
            if (id != null)
            {
                uint objectId = ParseObjectId(id);
                while (state.Objects.Count <= objectId)
                {
                    state.Objects.Add(IntPtr.Zero);
                }
                state.Objects[(int)objectId] = (IntPtr)x;
            }
        }
        entry.Load(ar, x, info.Version);
    }

    /// <summary>
    /// basic_iarchive::load_pointer for a pointer iserializer registered here: reads the class and
    /// object preamble, returns an object already loaded for an object_id_reference, otherwise
    /// creates the object through the registered factory and loads it. A class_id of -1 is a null
    /// pointer.
    /// </summary>
    internal static void* LoadPointerObject(boost.archive.detail.basic_iarchive* ar, boost.archive.detail.basic_pointer_iserializer* bpis)
    {
        IArchiveState state = GetIState(ar);
        string classText = ReadAttribute(state, "class_id") ?? ReadAttribute(state, "class_id_reference");
        if (classText == "-1")
        {
            return null;
        }
        string reference = ReadAttribute(state, "object_id_reference");
        if (reference != null)
        {
            return (void*)state.Objects[(int)ParseObjectId(reference)];
        }
        SerializerEntry pointerEntry = EntryFor(bpis);
        void* bis = (void*)pointerEntry.Linked;
        SerializerEntry entry = EntryFor(bis);
        int classId = RegisterIClass(state, bis);
        IClassInfo info = state.Classes[classId];
        ReadClassPreamble(state, info, entry, bis, Ask(entry.ClassInfo, bis, true));
        void* x = pointerEntry.Create();
        string id = ReadAttribute(state, "object_id");
        if (id != null)
        {
            uint objectId = ParseObjectId(id);
            while (state.Objects.Count <= objectId)
            {
                state.Objects.Add(IntPtr.Zero);
            }
            state.Objects[(int)objectId] = (IntPtr)x;
        }
        entry.Load(ar, x, info.Version);
        return x;
    }
}
