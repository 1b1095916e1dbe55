/*
 * Standard-library and Boost helpers behind the list, string, archive and shared-handle code of
 * the earlier pieces. Strings use the 28-byte layout: characters in place at offset 4 while the
 * capacity at offset 24 is below 16, otherwise a heap pointer at offset 4; the length is at
 * offset 20. List containers keep the aux block pointer at offset 0 and their allocators at 4 to
 * 16; checked iterators keep the aux block at offset 0 and the position at offset 4. Counted
 * bases keep the use count at offset 4 and the weak count at offset 8. Name-value pairs hold the
 * name at offset 0 and the value pointer at offset 4.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe partial class Module1
{
    // ---- checked iterators ---------------------------------------------------------------------

    /// <summary>
    /// The container an iterator belongs to, found through its aux block; an iterator that was
    /// never attached gives null.
    /// </summary>
    internal static std._Container_base_aux* nvl(std._Iterator_base_aux* iterator)
    {
        return GetContainer(iterator);
    }

    // ---- std::string ---------------------------------------------------------------------------

    /// <summary>
    /// The characters of a string: the in-place buffer while the capacity is below 16, otherwise
    /// the heap block. They are always zero-terminated.
    /// </summary>
    internal static sbyte* GetCString(void* text)
    {
        byte* s = (byte*)text;
        return *(uint*)(s + 24) < 16u ? (sbyte*)(s + 4) : *(sbyte**)(s + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsEmptyString(std.ErrorMessageBuffer* source)
    {
        return *(uint*)((byte*)source + 20) == 0u;
    }

    /// <summary>
    /// Default construction: empty, with the in-place buffer (capacity 15). Applied to a string
    /// that already holds text it empties it; a heap block it had is not freed.
    /// </summary>
    internal static std.al* xqf(std.al* text)
    {
        byte* s = (byte*)text;
        *(uint*)(s + 24) = 15u;
        *(uint*)(s + 20) = 0u;
        *(s + 4) = 0;
        return text;
    }

    /// <summary>
    /// Destruction: a heap block is freed, and the string is left empty with the in-place buffer.
    /// </summary>
    internal static void xph(std.al* text)
    {
        byte* s = (byte*)text;
        if (16u <= *(uint*)(s + 24))
        {
            delete(*(void**)(s + 4));
        }
        *(uint*)(s + 24) = 15u;
        *(uint*)(s + 20) = 0u;
        *(s + 4) = 0;
    }

    /// <summary>
    /// Makes room for newSize characters, keeping the first keep characters. The capacity grows
    /// to newSize rounded up to the form 16n - 1, or by half when that is more; the old heap block
    /// is freed. A string that is already large enough is not touched.
    /// </summary>
    internal static void ReserveStringBytes(std.al* text, uint newSize, uint keep)
    {
        byte* s = (byte*)text;
        uint capacity = *(uint*)(s + 24);
        if (newSize <= capacity)
        {
            return;
        }
        uint newCapacity = newSize | 15u;
        if (capacity / 2u > newCapacity / 3u && capacity <= uint.MaxValue - 1u - capacity / 2u)
        {
            newCapacity = capacity + capacity / 2u;
        }
        byte* block = (byte*)@new(newCapacity + 1u);
        byte* old = capacity < 16u ? s + 4 : *(byte**)(s + 4);
        if (keep != 0u)
        {
            Buffer.MemoryCopy(old, block, newCapacity + 1u, keep);
        }
        if (16u <= capacity)
        {
            delete(old);
        }
        *(byte**)(s + 4) = block;
        *(uint*)(s + 24) = newCapacity;
        *(uint*)(s + 20) = keep;
        block[keep] = 0;
    }

    /// <summary>
    /// Appends count bytes to the string and keeps it zero-terminated.
    /// </summary>
    internal static void AppendStringBytes(std.al* text, byte* bytes, uint count)
    {
        byte* s = (byte*)text;
        uint size = *(uint*)(s + 20);
        ReserveStringBytes(text, size + count, size);
        byte* data = (byte*)GetCString(text);
        if (count != 0u)
        {
            Buffer.MemoryCopy(bytes, data + size, count, count);
        }
        *(uint*)(s + 20) = size + count;
        data[size + count] = 0;
    }

    /// <summary>
    /// Assignment from another string. Assigning a string to itself changes nothing.
    /// </summary>
    internal static std.al* xpm(std.al* text, std.al* right)
    {
        if (text == right)
        {
            return text;
        }
        byte* s = (byte*)text;
        uint count = *(uint*)((byte*)right + 20);
        ReserveStringBytes(text, count, 0u);
        byte* data = (byte*)GetCString(text);
        if (count != 0u)
        {
            Buffer.MemoryCopy((byte*)GetCString(right), data, count, count);
        }
        *(uint*)(s + 20) = count;
        data[count] = 0;
        return text;
    }

    /// <summary>
    /// Equality: the same length and the same bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool xpf(std.al* left, std.al* right)
    {
        uint count = *(uint*)((byte*)left + 20);
        if (count != *(uint*)((byte*)right + 20))
        {
            return false;
        }
        sbyte* a = GetCString(left);
        sbyte* b = GetCString(right);
        for (uint i = 0u; i < count; i++)
        {
            if (a[i] != b[i])
            {
                return false;
            }
        }
        return true;
    }

    // ---- name-value pairs ----------------------------------------------------------------------

    internal static void ConstructNamedString(boost.serialization.NamedString* nvp, sbyte* name, std.ErrorMessageBuffer* value)
    {
        InitStringPair((std.StringPair*)nvp, &name, &value);
    }

    internal static void ConstructNamedStringPair(boost.serialization.NamedStringPair* nvp, sbyte* name, std.ErrorMessageBuffer* value)
    {
        InitStringPairAlt((std.StringPairAlt*)nvp, &name, &value);
    }

    internal static void ConstructNamedInt(boost.serialization.NamedInt* nvp, sbyte* name, int* value)
    {
        InitStringIntPair((std.StringIntPair*)nvp, &name, &value);
    }

    internal static void ConstructNamedIntPair(boost.serialization.NamedIntPair* nvp, sbyte* name, int* value)
    {
        InitStringIntPairAlt((std.StringIntPairAlt*)nvp, &name, &value);
    }

    internal static void InitNamedEntry(SerializedNameEntry* entry, sbyte* name, NativeOperatorShims.CfStringHandle* value)
    {
        *(sbyte**)entry = name;
        *(NativeOperatorShims.CfStringHandle**)((byte*)entry + 4) = value;
    }

    internal static void InitStringEntry(SerializedStringEntry* entry, sbyte* name, NativeOperatorShims.KoStringHandle* value)
    {
        *(sbyte**)entry = name;
        *(NativeOperatorShims.KoStringHandle**)((byte*)entry + 4) = value;
    }

    // ---- CRC-32 --------------------------------------------------------------------------------

    /// <summary>
    /// The byte table of the reflected CRC-32 (polynomial 0x04C11DB7), filled once by
    /// CheckCrcState.
    /// </summary>
    private static readonly uint[] crcTable = new uint[256];
    private static bool crcTableReady;

    /// <summary>
    /// Fills the shared byte table on first use; later calls find it ready and do nothing. Each
    /// entry is the remainder of one dividend byte, computed most significant bit first and
    /// stored reflected under the reflected byte.
    /// </summary>
    internal static void CheckCrcState()
    {
        if (crcTableReady)
        {
            return;
        }
        for (uint dividend = 0u; dividend < 256u; dividend++)
        {
            uint remainder = 0u;
            for (uint mask = 0x80u; mask != 0u; mask >>= 1)
            {
                if ((dividend & mask) != 0u)
                {
                    remainder ^= 0x80000000u;
                }
                remainder = (remainder & 0x80000000u) != 0u ? (remainder << 1) ^ 0x04C11DB7u : remainder << 1;
            }
            crcTable[ReverseByte((byte)dividend)] = ReverseBitOrder(remainder);
        }
        crcTableReady = true;
    }

    /// <summary>
    /// Feeds the bytes from first up to last into the register, one table step per byte.
    /// </summary>
    internal static void ProcessCrcBytes(boost.CrcComputer* crc, byte* first, byte* last)
    {
        uint remainder = *(uint*)crc;
        for (; first != last; first++)
        {
            byte index = XorByte(remainder, *first);
            remainder = ShiftRightByte(remainder);
            remainder ^= crcTable[index];
        }
        *(uint*)crc = remainder;
    }

    // ---- allocation ----------------------------------------------------------------------------

    /// <summary>
    /// Room for count aux blocks of 4 bytes. A count whose byte size would not fit in 32 bits is
    /// refused as operator new refuses it.
    /// </summary>
    internal static std._Aux_cont* AllocateAuxContainers(uint count, void* hint)
    {
        if (count != 0u && uint.MaxValue / count < 4u)
        {
            throw new OutOfMemoryException();
        }
        return (std._Aux_cont*)@new(count * 4u);
    }

    /// <summary>
    /// Room for count drive-list nodes: two links and a 92-byte drive record.
    /// </summary>
    internal static std.cz._Node* tvm(uint count, int hint)
    {
        if (count != 0u && uint.MaxValue / count < 100u)
        {
            throw new OutOfMemoryException();
        }
        return (std.cz._Node*)@new(count * 100u);
    }

    /// <summary>
    /// Room for count list nodes of 16 bytes: two links and a shared handle.
    /// </summary>
    internal static std.fn._Node* oao(uint count, int hint)
    {
        if (count != 0u && uint.MaxValue / count < 16u)
        {
            throw new OutOfMemoryException();
        }
        return (std.fn._Node*)@new(count * 16u);
    }

    internal static std.hw._Node* ofn(uint count, int hint)
    {
        if (count != 0u && uint.MaxValue / count < 16u)
        {
            throw new OutOfMemoryException();
        }
        return (std.hw._Node*)@new(count * 16u);
    }

    // ---- list base destructors -----------------------------------------------------------------
    // The last step of a list's destructor: its aux block (pointer at offset 0, allocator at 4)
    // is released.

    internal static void ntp(std.da* list) => DestroyAllocatorHolder((std.AllocatorHolder*)list);

    internal static void ntu(std.db* list) => DestroyAllocatorHolder((std.AllocatorHolder*)list);

    internal static void nyv(std.fs* list) => DestroyAllocatorHolder((std.AllocatorHolder*)list);

    internal static void oft(std.hu* list) => DestroyAllocatorHolder((std.AllocatorHolder*)list);

    internal static void ohs(std.je* tree) => DestroyAllocatorHolder((std.AllocatorHolder*)tree);

    // ---- element construction and destruction --------------------------------------------------

    /// <summary>
    /// Destroys a drive record: the letter string at offset 28, then the name string at 0.
    /// </summary>
    internal static void nsq(galsaren._DRIVE_INFO_* driveInfo)
    {
        xph((std.al*)((byte*)driveInfo + 28));
        xph((std.al*)driveInfo);
    }

    /// <summary>
    /// Copy-constructs a drive record in place at ptr: both strings are copied, the rest of the
    /// record (from offset 56 to 92) byte for byte.
    /// </summary>
    internal static void tvp(galsaren._DRIVE_INFO_* ptr, galsaren._DRIVE_INFO_* value)
    {
        byte* target = (byte*)@new(92u, ptr);
        if (target != null)
        {
            xpl((std.al*)target, (std.al*)value);
            xpl((std.al*)(target + 28), (std.al*)((byte*)value + 28));
            Buffer.MemoryCopy((byte*)value + 56, target + 56, 36, 36);
        }
    }

    /// <summary>
    /// Copy-constructs a shared handle in place: the pointer, and the count, which gains a use.
    /// </summary>
    internal static void tsg(boost.q* ptr, boost.q* value)
    {
        byte* target = (byte*)@new(8u, ptr);
        if (target != null)
        {
            *(int*)target = *(int*)value;
            SharedCountCopy((boost.detail.shared_count*)(target + 4), (boost.detail.shared_count*)((byte*)value + 4));
        }
    }

    internal static void oas(boost.y* ptr, boost.y* value) => tsg((boost.q*)ptr, (boost.q*)value);

    /// <summary>
    /// Destroys the manager's list of location handles (at offset 0): every node, the head, and
    /// the list's aux block.
    /// </summary>
    internal static void DestructLocationsManager(galsaren.LocationsManager* manager)
    {
        LocationListTidy((std.cq*)manager);
        LocationListValDestroy((std.cu*)manager);
    }

    /// <summary>
    /// Deletes the owned object; null is ignored, as delete ignores it.
    /// </summary>
    internal static void DisposeOwnedObject(void* target)
    {
        delete(target);
    }

    internal static void txb(galsaren.DeviceStorage* target)
    {
        delete(target);
    }

    internal static void ubt(boost.esp_pt* target)
    {
        delete(target);
    }

    // ---- bitset --------------------------------------------------------------------------------

    /// <summary>
    /// The value does not fit the requested integer.
    /// </summary>
    internal static void ThrowBitsetOverflow(NativeOperatorShims.Bitset16* bits)
    {
        throw new OverflowException();
    }

    /// <summary>
    /// The bit position is 16 or more.
    /// </summary>
    internal static void ThrowBitsetRange(NativeOperatorShims.Bitset16* bits)
    {
        throw new ArgumentOutOfRangeException();
    }

    // ---- shared counts -------------------------------------------------------------------------

    /// <summary>
    /// Adds one use reference (offset 4) to the counted base at the given address.
    /// </summary>
    internal static void nvu(int counted)
    {
        Interlocked.Increment(ref *(int*)(counted + 4));
    }

    /// <summary>
    /// Drops one use reference (offset 4). When the last one goes, the weak reference that the
    /// users hold together is dropped through nvd, which frees the block once no weak handle is
    /// left. The owned object's disposal is a virtual step of the count block and has no static
    /// target here, so the object itself is not destroyed.
    /// </summary>
    internal static void nve(int counted)
    {
        if (Interlocked.Decrement(ref *(int*)(counted + 4)) == 0)
        {
            nvd(counted);
        }
    }

    /// <summary>
    /// A shared array of ushort holding p. A null array (the only value passed) gets no count
    /// block, so releasing it does nothing.
    /// </summary>
    internal static boost.ff* nyc(boost.ff* array, int p)
    {
        *(int*)array = p;
        *(int*)((byte*)array + 4) = 0;
        return array;
    }

    // ---- XML output archive --------------------------------------------------------------------

    /// <summary>
    /// The archive seen as its basic_oarchive base, which starts at the same address.
    /// </summary>
    internal static boost.archive.detail.basic_oarchive* qij(boost.archive.xml_oarchive* ar)
    {
        return (boost.archive.detail.basic_oarchive*)ar;
    }

    internal static void qik(boost.archive.xml_oarchive* ar)
    {
        EndPreamble((boost.archive.OArchiveBase*)ar);
    }

    /// <summary>
    /// Writes the null-pointer marker: class id -1 through the archive's class id saver.
    /// </summary>
    internal static void xrs(boost.archive.detail.basic_oarchive* archive)
    {
        int nullPointerTag = -1;
        olf((boost.archive.detail.gs*)archive, (boost.archive.class_id_type*)&nullPointerTag);
    }

    /// <summary>
    /// Saves an enum as an int element without a name, the way every enum is written.
    /// </summary>
    internal static void syp(boost.archive.xml_oarchive* ar, galsaren.eDeviceType* t)
    {
        int value = *(int*)t;
        long nvpStorage;
        boost.serialization.ge* nvp = MakeIntNvp((boost.serialization.ge*)&nvpStorage, null, &value);
        SaveIntNvp((boost.archive.detail.ga*)((byte*)ar + 8), nvp);
    }

    internal static void syq(boost.archive.xml_oarchive* ar, galsaren.eDAQDuration* t) => syp(ar, (galsaren.eDeviceType*)t);

    internal static void syt(boost.archive.xml_oarchive* ar, galsaren.eDAQEdge* t) => syp(ar, (galsaren.eDeviceType*)t);

    internal static void syu(boost.archive.xml_oarchive* ar, galsaren.eDAQPacing* t) => syp(ar, (galsaren.eDeviceType*)t);

    // ---- serializer singletons -----------------------------------------------------------------
    // Each instance is made on first use and kept for the life of the program.

    private static boost.archive.detail.alz* tabInstance;
    private static boost.archive.detail.amb* tacInstance;
    private static boost.archive.detail.amd* tadInstance;
    private static boost.serialization.amh* tbcInstance;
    private static boost.serialization.amj* tbdInstance;
    private static boost.serialization.aml* tbeInstance;
    private static boost.archive.detail.amr* tdwInstance;
    private static boost.archive.detail.amt* tdxInstance;
    private static boost.archive.detail.amv* tdyInstance;
    private static boost.archive.detail.amx* tfdInstance;
    private static boost.archive.detail.amz* tfeInstance;
    private static boost.archive.detail.anb* tffInstance;
    private static boost.serialization.anj* tghInstance;
    private static boost.serialization.anl* tgiInstance;
    private static boost.serialization.ann* tgjInstance;
    private static boost.archive.detail.basic_oserializer* tovInstance;

    internal static boost.archive.detail.alz* tab() => SingletonInstance(ref tabInstance);

    internal static boost.archive.detail.amb* tac() => SingletonInstance(ref tacInstance);

    internal static boost.archive.detail.amd* tad() => SingletonInstance(ref tadInstance);

    internal static boost.serialization.amh* tbc() => SingletonInstance(ref tbcInstance);

    internal static boost.serialization.amj* tbd() => SingletonInstance(ref tbdInstance);

    internal static boost.serialization.aml* tbe() => SingletonInstance(ref tbeInstance);

    internal static boost.archive.detail.amr* tdw() => SingletonInstance(ref tdwInstance);

    internal static boost.archive.detail.amt* tdx() => SingletonInstance(ref tdxInstance);

    internal static boost.archive.detail.amv* tdy() => SingletonInstance(ref tdyInstance);

    internal static boost.archive.detail.amx* tfd() => SingletonInstance(ref tfdInstance);

    internal static boost.archive.detail.amz* tfe() => SingletonInstance(ref tfeInstance);

    internal static boost.archive.detail.anb* tff() => SingletonInstance(ref tffInstance);

    internal static boost.serialization.anj* tgh() => SingletonInstance(ref tghInstance);

    internal static boost.serialization.anl* tgi() => SingletonInstance(ref tgiInstance);

    internal static boost.serialization.ann* tgj() => SingletonInstance(ref tgjInstance);

    /// <summary>
    /// The output serializer of the MCT settings.
    /// </summary>
    internal static boost.archive.detail.basic_oserializer* tov() => SingletonInstance(ref tovInstance);

    /// <summary>
    /// Registers the analog channel pointer type with the archive and gives its pointer
    /// serializer; the archive records the class itself when the pointer is saved.
    /// </summary>
    internal static boost.archive.detail.basic_pointer_oserializer* tho(boost.archive.detail.ga* archive, boost.archive.detail.auc* unused)
    {
        return (boost.archive.detail.basic_pointer_oserializer*)GetAnalogChannelPointerOSerializer();
    }

    internal static boost.archive.detail.basic_pointer_oserializer* tht(boost.archive.detail.ga* archive, boost.archive.detail.auc* unused)
    {
        return (boost.archive.detail.basic_pointer_oserializer*)GetCounterChannelPointerOSerializer();
    }

    internal static boost.archive.detail.basic_pointer_oserializer* thy(boost.archive.detail.ga* archive, boost.archive.detail.auc* unused)
    {
        return (boost.archive.detail.basic_pointer_oserializer*)GetDigitalChannelPointerOSerializer();
    }

    // ---- bound arguments and list iterators ----------------------------------------------------

    /// <summary>
    /// Assignment of the stored bind arguments: the placeholders carry nothing, the string value at
    /// offset 8 is assigned.
    /// </summary>
    internal static void tua(boost._bi.ast* self, boost._bi.ast* other)
    {
        xpm((std.al*)((byte*)self + 8), (std.al*)((byte*)other + 8));
    }

    /// <summary>
    /// Gives the checked iterator the position of the unchecked one.
    /// </summary>
    internal static void twf(std.z.ab* destination, std.z.asi source)
    {
        *(int*)((byte*)destination + 4) = *(int*)((byte*)&source + 4);
    }

    /// <summary>
    /// The unchecked iterator takes the container link and position of the checked one.
    /// </summary>
    internal static void twr(std.z.ab* iterator, std.z.asi* result)
    {
        *(int*)result = *(int*)iterator;
        *(int*)((byte*)result + 4) = *(int*)((byte*)iterator + 4);
    }

    /// <summary>
    /// A default list iterator: no container and no node.
    /// </summary>
    internal static void rak(std.z.aa* self)
    {
        tso((std.arn*)self);
        *(int*)((byte*)self + 4) = 0;
    }

    /// <summary>
    /// A reverse iterator over the given list position.
    /// </summary>
    internal static void uag(std.atn* self, std.z.ab right)
    {
        *(int*)self = *(int*)&right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)&right + 4);
    }

    /// <summary>
    /// Reverse iterators are equal when the positions they wrap are equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ubu(std.atn* left, std.atn* right)
    {
        return trs((std.z.aa*)left, (std.z.aa*)right);
    }

    // ---- character ranges ----------------------------------------------------------------------
    // A character range keeps its begin at offset 0 and its end at offset 4; a range over a
    // string keeps two string iterators (string at offset 0, position at offset 4) at 0 and 8.

    internal static void ucp(boost.atq* range, sbyte* begin, sbyte* end)
    {
        *(sbyte**)range = begin;
        *(sbyte**)((byte*)range + 4) = end;
    }

    internal static sbyte* ucm(boost.atq* range)
    {
        return *(sbyte**)range;
    }

    internal static sbyte* ucd(boost.atq* range)
    {
        return *(sbyte**)((byte*)range + 4);
    }

    internal static uint udc(sbyte* text)
    {
        return strlen(text);
    }

    /// <summary>
    /// A plain character pointer always reads as a zero-terminated string.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool udd(sbyte* text)
    {
        return true;
    }

    internal static void uco(boost.atp* range, std.al* text)
    {
        sbyte* data = GetCString(text);
        *(int*)range = (int)text;
        *(sbyte**)((byte*)range + 4) = data;
        *(int*)((byte*)range + 8) = (int)text;
        *(sbyte**)((byte*)range + 12) = data + *(uint*)((byte*)text + 20);
    }

    internal static void uck(boost.atp* range, std.o* result)
    {
        *(int*)result = *(int*)range;
        *(int*)((byte*)result + 4) = *(int*)((byte*)range + 4);
    }

    internal static void ucj(boost.atp* range, std.o* result)
    {
        *(int*)result = *(int*)((byte*)range + 8);
        *(int*)((byte*)result + 4) = *(int*)((byte*)range + 12);
    }

    /// <summary>
    /// Upper case of ch. The locale is the program's default one, whose mapping is the "C" one.
    /// </summary>
    internal static sbyte uce(sbyte ch, std.locale* locale)
    {
        return (sbyte)toupper(ch);
    }

    /// <summary>
    /// Copies a locale: both share the implementation, which gains a reference (offset 4).
    /// </summary>
    internal static void xtm(std.locale* self, std.locale* other)
    {
        *(int*)self = *(int*)other;
        Interlocked.Increment(ref *(int*)(*(int*)self + 4));
    }

    /// <summary>
    /// Drops the locale's reference on its implementation; the implementation is freed when no
    /// reference is left.
    /// </summary>
    internal static void xtn(std.locale* self)
    {
        int implementation = *(int*)self;
        if (implementation != 0 && Interlocked.Decrement(ref *(int*)(implementation + 4)) == 0)
        {
            delete((void*)implementation);
        }
    }

    // ---- paths ---------------------------------------------------------------------------------

    /// <summary>
    /// Appends the text s to the path, with a separator between them when the path is not empty,
    /// s does not start with one and the path does not already end with one ('/' or '\').
    /// </summary>
    internal static boost.filesystem.fb* ooy(boost.filesystem.fb* path, sbyte* s)
    {
        std.al* text = (std.al*)path;
        uint size = *(uint*)((byte*)text + 20);
        if (size != 0u && *s != 0 && *s != '/' && *s != '\\')
        {
            sbyte last = GetCString(text)[size - 1u];
            if (last != '/' && last != '\\')
            {
                byte slash = (byte)'/';
                AppendStringBytes(text, &slash, 1u);
            }
        }
        AppendStringBytes(text, (byte*)s, strlen(s));
        return path;
    }
}
