internal unsafe partial class Module1
{
    internal static void DestroyListNode(std.MapNodeAllocator* allocator, std.MapTreeNodes._Node* node)
    {
        DestroyNode(node);
    }

    /// <summary>
    /// The allocator argument is not read and the result is always the constant below. The ternary
    /// would only pick 1 if that constant were zero, so callers never see a capacity of zero.
    /// </summary>
    internal static uint GetMaxSize(std.MapAllocatorWrapper* allocator)
    {
        uint maxSize = 536870911u;
        return 0u < maxSize ? maxSize : 1u;
    }

    /// <summary>
    /// Converts source with the codec from GetPathCodecvt. All the work happens in
    /// ResolvePathWithConverter, which hands back path unchanged when source is empty.
    /// </summary>
    internal static boost.filesystem3.FilePath* ResolvePath(boost.filesystem3.FilePath* path, std.ErrorMessageBuffer* source)
    {
        return ResolvePathWithConverter(path, source, GetPathCodecvt());
    }

    /// <summary>
    /// Stores the bit-reversed initial remainder in the first 32-bit word of crc, so the register
    /// holds it in reflected order. Example: an initial remainder of 0x00000001 is stored as
    /// 0x80000000, while 0xFFFFFFFF stays 0xFFFFFFFF. Returns crc so the call can be chained.
    /// </summary>
    internal static boost.CrcComputer* InitCrc(boost.CrcComputer* crc, uint initialRemainder)
    {
        *(uint*)crc = ReverseBits(initialRemainder);
        CheckCrcState();
        return crc;
    }

    internal static void UpdateCrc(boost.CrcComputer* crc, void* buffer, uint byteCount)
    {
        byte* bytes = (byte*)buffer;
        // Passes the half-open range from bytes up to bytes + byteCount. A byteCount of zero gives
        // two equal ends, which is an empty range.
        ProcessCrcBytes(crc, bytes, bytes + byteCount);
    }

    internal static uint GetCrcResult(boost.CrcComputer* crc)
    {
        // XORs the register with GetCrcInitial, which is always 0xFFFFFFFF, so the result is the
        // register's bitwise complement. Example: a register of 0x12345678 yields 0xEDCBA987. The
        // register itself is only read, so this can be called more than once.
        return CopyValue(*(uint*)crc) ^ GetCrcInitial(crc);
    }

    internal static boost.filesystem3.FilePath* ResolvePathFromSource(boost.filesystem3.FilePath* path, g.PathSource* source)
    {
        // Works like ResolvePath, but the text comes from a PathSource and goes through
        // ResolvePathFromSourceWithConverter, using the same codec.
        return ResolvePathFromSourceWithConverter(path, source, GetPathCodecvt());
    }

    internal static boost.serialization.NamedString* InitNamedString(boost.serialization.NamedString* nvp, sbyte* name, std.ErrorMessageBuffer* value)
    {
        // Returns the same nvp so it can go straight into SaveNamedString.
        ConstructNamedString(nvp, name, value);
        return nvp;
    }

    /// <summary>
    /// Maps the detail sub-object back to its owning XML archive. It then writes nvp through
    /// SaveNamedStringItem with version 0 and returns the archive so saves can be chained.
    /// </summary>
    internal static boost.archive.xml_oarchive* SaveNamedString(boost.archive.detail.OArchiveDetail* detail, boost.serialization.NamedString* nvp)
    {
        SaveNamedStringItem((boost.archive.OArchiveBase*)ToXmlOArchive(detail), nvp, 0);
        return ToXmlOArchive(detail);
    }

    internal static boost.serialization.NamedStringPair* InitNamedStringPair(boost.serialization.NamedStringPair* nvp, sbyte* name, std.ErrorMessageBuffer* value)
    {
        // Returns nvp so it can be passed to SaveNamedStringPair or LoadNamedStringPair.
        ConstructNamedStringPair(nvp, name, value);
        return nvp;
    }

    internal static boost.archive.xml_oarchive* SaveNamedStringPair(boost.archive.detail.OArchiveDetail* detail, boost.serialization.NamedStringPair* nvp)
    {
        // Same pattern as SaveNamedString, for the pair form of a named string.
        SaveNamedStringPairItem((boost.archive.OArchiveBase*)ToXmlOArchive(detail), nvp, 0);
        return ToXmlOArchive(detail);
    }

    internal static boost.serialization.NamedInt* InitNamedInt(boost.serialization.NamedInt* nvp, sbyte* name, int* value)
    {
        ConstructNamedInt(nvp, name, value);
        return nvp;
    }

    internal static boost.archive.xml_oarchive* SaveNamedInt(boost.archive.detail.OArchiveDetail* detail, boost.serialization.NamedInt* nvp)
    {
        // Same pattern as SaveNamedString, but the value written is an int.
        SaveNamedIntItem((boost.archive.OArchiveBase*)ToXmlOArchive(detail), nvp, 0);
        return ToXmlOArchive(detail);
    }

    internal static boost.archive.xml_iarchive* LoadNamedStringPair(boost.archive.detail.IArchiveDetail* detail, boost.serialization.NamedStringPair* nvp)
    {
        // Maps the detail back to its input archive with GetIArchiveFromDetail. It reads nvp's
        // element into the value nvp points at, then returns the archive for chaining.
        LoadNamedStringPairItem((boost.archive.IArchiveBase*)GetIArchiveFromDetail(detail), nvp, 0);
        return GetIArchiveFromDetail(detail);
    }

    internal static boost.serialization.NamedIntPair* InitLoadNamedInt(boost.serialization.NamedIntPair* nvp, sbyte* name, int* value)
    {
        ConstructNamedIntPair(nvp, name, value);
        return nvp;
    }

    internal static boost.archive.xml_iarchive* LoadNamedInt(boost.archive.detail.IArchiveDetail* detail, boost.serialization.NamedIntPair* nvp)
    {
        // Same read path as LoadNamedStringPair, filling the int that nvp points to.
        LoadNamedIntItem((boost.archive.IArchiveBase*)GetIArchiveFromDetail(detail), nvp, 0);
        return GetIArchiveFromDetail(detail);
    }

    internal static void SwapImagePointers(galsaren.Config._Image_** left, galsaren.Config._Image_** right)
    {
        // When both arguments are the same slot, nothing is written; otherwise the two image
        // pointers trade places.
        if (left != right)
        {
            galsaren.Config._Image_* temp = *left;
            *left = *right;
            *right = temp;
        }
    }

    internal static void SwapUshortPointers(ushort** left, ushort** right)
    {
        // Same in-place swap as SwapImagePointers, for ushort buffers.
        if (left != right)
        {
            ushort* temp = *left;
            *left = *right;
            *right = temp;
        }
    }

    internal static std.MapHeadHolder* AsIs(std.MapHeadHolder* head, std.MapAllocatorWrapper* allocator)
    {
        return head;
    }

    internal static void AllocateNodeCopy(std.MapTreeNodes._Node** target, std.MapTreeNodes._Node** value)
    {
        // PlacementNew allocates nothing and returns target itself, so slot equals target. A null
        // target therefore skips the copy and nothing is stored.
        std.MapTreeNodes._Node** slot = (std.MapTreeNodes._Node**)PlacementNew(4u, target);
        if (slot != null)
        {
            *slot = *value;
        }
    }

    internal static void ReleaseNodePointer(std.MapTreeNodes._Node** node)
    {
    }

    /// <summary>
    /// Returns allocator unchanged; other is not read.
    /// </summary>
    internal static std.MapNodeAllocator* ToListHead(std.MapNodeAllocator* allocator, std.MapAllocatorWrapper* other)
    {
        return allocator;
    }

    internal static void DestroyNode(std.MapTreeNodes._Node* node)
    {
        // Flags 0 means only the node's value is released and the node's own memory stays
        // allocated.
        DestroyNodeWithFlags(node, 0u);
    }

    internal static std.Container2* ToAllocator(std.Container2* allocator, std.MapAllocatorWrapper* other)
    {
        return allocator;
    }

    /// <summary>
    /// Always releases the node's value first. The node's memory is freed only when bit 0 of flags
    /// is set: flags 1 or 3 free it, 0 or 2 do not. The pointer is returned in both cases, so after
    /// a freeing call it must not be dereferenced.
    /// </summary>
    internal static void* DestroyNodeWithFlags(std.MapTreeNodes._Node* node, uint flags)
    {
        ReleaseNodeValue(node);
        if ((flags & 1u) != 0u)
        {
            delete(node);
        }
        return node;
    }

    internal static void ReleaseNodeValue(std.MapTreeNodes._Node* node)
    {
        // The value held by the node starts 8 bytes into it; ReleaseZ releases the holder found
        // there.
        ReleaseZ((boost.ConfigHolder*)((byte*)node + 8));
    }

    internal static void ReleaseWideString(boost.WideCharDeleter* deleter, ushort* chars)
    {
        // The deleter argument is not used; chars are freed directly through ReleaseWideChars.
        ReleaseWideChars(chars);
    }

    internal static uint ReverseBits(uint value)
    {
        return ReverseBitOrder(value);
    }

    internal static uint CopyValue(uint value)
    {
        return value;
    }

    internal static void ReleaseCountedBuffer(boost.detail.CountedBuffer* buffer)
    {
        // The character pointer is read from offset 12 of buffer, and the deleter is taken from
        // offset 16. ReleaseWideString then frees only the characters.
        ReleaseWideString((boost.WideCharDeleter*)((byte*)buffer + 16), *(ushort**)((byte*)buffer + 12));
    }

    internal static void ReleaseCountedBase(boost.detail.CountedBuffer* buffer)
    {
        // Treats buffer as its counted base and destroys that part through DestroyCountedBase.
        DestroyCountedBase((boost.detail.sp_counted_base*)buffer);
    }

    /// <summary>
    /// Writes first into offset 0 and second into offset 4 (pointers are 4 bytes here). This is the
    /// layout the name and value getters read back. Only the pointers are copied, so the text they
    /// refer to must outlive the pair.
    /// </summary>
    internal static std.StringPair* InitStringPair(std.StringPair* pair, sbyte** first, std.ErrorMessageBuffer** second)
    {
        *(sbyte**)pair = *first;
        *(std.ErrorMessageBuffer**)((byte*)pair + 4) = *second;
        return pair;
    }

    /// <summary>
    /// Same two-slot layout as InitStringPair.
    /// </summary>
    internal static std.StringPairAlt* InitStringPairAlt(std.StringPairAlt* pair, sbyte** first, std.ErrorMessageBuffer** second)
    {
        *(sbyte**)pair = *first;
        *(std.ErrorMessageBuffer**)((byte*)pair + 4) = *second;
        return pair;
    }

    /// <summary>
    /// Same layout as InitStringPair, but the slot at offset 4 holds an int pointer.
    /// </summary>
    internal static std.StringIntPair* InitStringIntPair(std.StringIntPair* pair, sbyte** first, int** second)
    {
        *(sbyte**)pair = *first;
        *(int**)((byte*)pair + 4) = *second;
        return pair;
    }

    /// <summary>
    /// Identical to InitStringIntPair.
    /// </summary>
    internal static std.StringIntPairAlt* InitStringIntPairAlt(std.StringIntPairAlt* pair, sbyte** first, int** second)
    {
        *(sbyte**)pair = *first;
        *(int**)((byte*)pair + 4) = *second;
        return pair;
    }

    internal static boost.filesystem3.FilePath* ResolvePathWithConverter(boost.filesystem3.FilePath* path, std.ErrorMessageBuffer* source, std.PathConverter* converter)
    {
        // With an empty source, path comes back untouched and no separator is added.
        if (IsEmptyString(source))
        {
            return path;
        }

        // AppendSeparatorIfNeeded reports a position. A zero position means the erase step below
        // is skipped.
        uint separatorPosition = AppendSeparatorIfNeeded(path);
        // The source text is converted and written into path after any separator that was added.
        ConvertPathSource(source, (std.PathBase*)path, converter);
        // The erase runs only after the converted text is in place, so it sees the final string at
        // the reported position.
        if (separatorPosition != 0u)
        {
            EraseRedundantSeparator(path, separatorPosition);
        }
        return path;
    }

    internal static uint GetCrcInitial(boost.CrcComputer* crc)
    {
        // Always 0xFFFFFFFF, whatever crc holds; GetCrcResult XORs the register with this.
        return uint.MaxValue;
    }

    /// <summary>
    /// SaveStart and SaveEnd use the same name, so these three calls must stay in this order for
    /// each entry to open and close around its value. The archive's detail part sits 9 bytes into
    /// the archive, and ToXmlOArchive maps it back. The version argument is not read.
    /// </summary>
    internal static void SaveNamedStringItem(boost.archive.OArchiveBase* archive, boost.serialization.NamedString* nvp, int version)
    {
        SaveStart((boost.archive.OArchiveBase*)ToXmlOArchive((boost.archive.detail.OArchiveDetail*)((byte*)archive + 9)), GetNamedStringName(nvp));
        SaveStringValue((boost.archive.detail.OArchiveLink*)archive, GetNamedStringValue(nvp), 0);
        SaveEnd((boost.archive.OArchiveBase*)ToXmlOArchive((boost.archive.detail.OArchiveDetail*)((byte*)archive + 9)), GetNamedStringName(nvp));
    }

    internal static void SaveNamedStringPairItem(boost.archive.OArchiveBase* archive, boost.serialization.NamedStringPair* nvp, int version)
    {
        // Same start, value, end order as SaveNamedStringItem, using the pair's name and value
        // slots.
        SaveStart((boost.archive.OArchiveBase*)ToXmlOArchive((boost.archive.detail.OArchiveDetail*)((byte*)archive + 9)), GetNamedStringPairName(nvp));
        SaveStringValue((boost.archive.detail.OArchiveLink*)archive, GetNamedStringPairValue(nvp), 0);
        SaveEnd((boost.archive.OArchiveBase*)ToXmlOArchive((boost.archive.detail.OArchiveDetail*)((byte*)archive + 9)), GetNamedStringPairName(nvp));
    }

    internal static void SaveNamedIntItem(boost.archive.OArchiveBase* archive, boost.serialization.NamedInt* nvp, int version)
    {
        // Same start, value, end order, with the int value written through SaveIntValue.
        SaveStart((boost.archive.OArchiveBase*)ToXmlOArchive((boost.archive.detail.OArchiveDetail*)((byte*)archive + 9)), GetNamedIntName(nvp));
        SaveIntValue((boost.archive.detail.OArchiveLink*)archive, GetNamedIntValue(nvp), 0);
        SaveEnd((boost.archive.OArchiveBase*)ToXmlOArchive((boost.archive.detail.OArchiveDetail*)((byte*)archive + 9)), GetNamedIntName(nvp));
    }

    internal static void LoadNamedStringPairItem(boost.archive.IArchiveBase* archive, boost.serialization.NamedStringPair* nvp, int version)
    {
        // The start, read and end sequence lives in LoadStringPairValue; version is not passed on.
        LoadStringPairValue((boost.archive.IArchiveImpl*)archive, nvp, 0);
    }

    internal static void LoadNamedIntItem(boost.archive.IArchiveBase* archive, boost.serialization.NamedIntPair* nvp, int version)
    {
        // Delegates to LoadIntPairValue, which performs the start, read and end steps.
        LoadIntPairValue((boost.archive.IArchiveImpl*)archive, nvp, 0);
    }

    internal static std.bidirectional_iterator_tag* ToBidirectionalTag(std.bidirectional_iterator_tag* tag, std.MapContainer.MapConstIterator* iterator)
    {
        return tag;
    }

    internal static void ReleaseWideChars(ushort* chars)
    {
        // Frees chars through FreeMemory.
        FreeMemory(chars);
    }

    /// <summary>
    /// Walks the 32 bits from lowest to highest, setting bit 31 - i of the result for each set bit
    /// i of value. Example: 0x0000000F becomes 0xF0000000, and 0x00000001 becomes 0x80000000.
    /// </summary>
    internal static uint ReverseBitOrder(uint value)
    {
        uint result = 0u;
        for (uint bit = 0u; bit < 32u; bit++, value >>= 1)
        {
            if ((value & 1u) != 0u)
            {
                result |= 1u << (31 - (int)bit);
            }
        }
        return result;
    }

    /// <summary>
    /// The name pointer is at offset 0 of each named pair, and the value pointer at offset 4,
    /// matching the InitStringPair layout.
    /// </summary>
    internal static sbyte* GetNamedStringName(boost.serialization.NamedString* nvp)
    {
        return *(sbyte**)nvp;
    }

    internal static std.ErrorMessageBuffer* GetNamedStringValue(boost.serialization.NamedString* nvp)
    {
        return *(std.ErrorMessageBuffer**)((byte*)nvp + 4);
    }

    internal static sbyte* GetNamedStringPairName(boost.serialization.NamedStringPair* nvp)
    {
        return *(sbyte**)nvp;
    }

    internal static std.ErrorMessageBuffer* GetNamedStringPairValue(boost.serialization.NamedStringPair* nvp)
    {
        return *(std.ErrorMessageBuffer**)((byte*)nvp + 4);
    }

    internal static sbyte* GetNamedIntName(boost.serialization.NamedInt* nvp)
    {
        return *(sbyte**)nvp;
    }

    internal static int* GetNamedIntValue(boost.serialization.NamedInt* nvp)
    {
        return *(int**)((byte*)nvp + 4);
    }

    /// <summary>
    /// Dereferencing needs the iterator to be attached to a container and not to sit on the
    /// container's head node, whose pointer is at offset 20 of the container. The head node stands
    /// for the end position. Either failure is reported through _invalid_parameter_noinfo.
    /// </summary>
    internal static boost.ConfigHolder* GetIteratorTarget(std.MapContainer.MapConstIterator* iterator)
    {
        if (!IteratorHasContainer((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        // The iterator keeps its current node pointer at offset 4.
        std.MapTreeNodes._Node* node = *(std.MapTreeNodes._Node**)((byte*)iterator + 4);
        if (node == *(std.MapTreeNodes._Node**)((byte*)GetContainer((std._Iterator_base_aux*)iterator) + 20))
        {
            _invalid_parameter_noinfo();
        }
        return (boost.ConfigHolder*)ImageNodeValue((std.fn._Node*)node);
    }

    /// <summary>
    /// Checks before moving, so an iterator already on the head node cannot be incremented. It then
    /// follows NextNodeLink from the current node.
    /// </summary>
    internal static std.MapContainer.MapConstIterator* IncrementIterator(std.MapContainer.MapConstIterator* iterator)
    {
        if (!IteratorHasContainer((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        std.MapTreeNodes._Node** node = (std.MapTreeNodes._Node**)((byte*)iterator + 4);
        if (*node == *(std.MapTreeNodes._Node**)((byte*)GetContainer((std._Iterator_base_aux*)iterator) + 20))
        {
            _invalid_parameter_noinfo();
        }
        *node = *(std.MapTreeNodes._Node**)ImageNodeNext((std.fn._Node*)*node);
        return iterator;
    }

    /// <summary>
    /// Steps backward through PreviousNodeLink first and checks afterwards. Stepping back from the
    /// head node is therefore allowed, but landing on it is reported.
    /// </summary>
    internal static std.MapContainer.MapConstIterator* AdvanceIterator(std.MapContainer.MapConstIterator* iterator)
    {
        if (!IteratorHasContainer((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        std.MapTreeNodes._Node** node = (std.MapTreeNodes._Node**)((byte*)iterator + 4);
        *node = *(std.MapTreeNodes._Node**)ImageNodePrev((std.fn._Node*)*node);
        if (*node == *(std.MapTreeNodes._Node**)((byte*)GetContainer((std._Iterator_base_aux*)iterator) + 20))
        {
            _invalid_parameter_noinfo();
        }
        return iterator;
    }

    internal static bool IteratorNotEqual(std.MapContainer.MapConstIterator* iterator, std.MapContainer.MapConstIterator* right)
    {
        // The logical inverse of IteratorEquals, so it carries the same container checks.
        return !IteratorEquals(iterator, right);
    }

    internal static byte XorByte(uint remainder, byte value)
    {
        // Keeps only the low 8 bits of value XOR remainder. Example: a remainder of 0x1234 and a
        // value of 0x56 give 0x34 ^ 0x56 = 0x62.
        return (byte)(value ^ remainder);
    }

    internal static uint ShiftRightByte(uint remainder)
    {
        // Drops the low byte and fills the top with zeros. Example: 0x12345678 becomes 0x00123456.
        return remainder >> 8;
    }

    internal static byte ReverseByteBits(byte value)
    {
        return ReverseByte(value);
    }

    internal static bool IteratorEquals(std.MapContainer.MapConstIterator* iterator, std.MapContainer.MapConstIterator* right)
    {
        // Both iterators must be attached, and to the same container. Only then is equality
        // decided, by comparing their node pointers at offset 4.
        if (!IteratorHasContainer((std._Iterator_base_aux*)iterator) || !IteratorSameContainer((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)right))
        {
            _invalid_parameter_noinfo();
        }
        return *(void**)((byte*)iterator + 4) == *(void**)((byte*)right + 4);
    }

    internal static boost.detail.sp_any_pointer* ConstructFromPointer(boost.detail.sp_any_pointer* pointer, boost.ConfigHolder* value)
    {
        return pointer;
    }

    internal static boost.detail.sp_any_pointer* ConstructFromUsbConfig(boost.detail.sp_any_pointer* pointer, galsaren.lgr5300.USB1616LGRConfig* value)
    {
        return pointer;
    }

    internal static bool IsEmptySource(g.PathSource* source)
    {
        return false;
    }

    internal static void SaveStringValue(boost.archive.detail.OArchiveLink* link, std.ErrorMessageBuffer* value, int version)
    {
        // Finds the XML archive 9 bytes into link and writes value through it; version is not
        // read.
        WriteStringItem(ToXmlOArchive((boost.archive.detail.OArchiveDetail*)((byte*)link + 9)), value);
    }

    internal static void SaveIntValue(boost.archive.detail.OArchiveLink* link, int* value, int version)
    {
        WriteIntItem(ToXmlOArchive((boost.archive.detail.OArchiveDetail*)((byte*)link + 9)), value);
    }

    internal static void LoadStringPairValue(boost.archive.IArchiveImpl* archive, boost.serialization.NamedStringPair* nvp, int version)
    {
        // Opens the element with the pair's name, reads the text into the buffer at offset 4 of
        // nvp, then closes the element with the same name. The order must match the saved layout.
        LoadStart((boost.archive.IArchiveImpl*)GetIArchiveFromDetail((boost.archive.detail.IArchiveDetail*)((byte*)archive + 9)), GetNamedStringPairName(nvp));
        ReadStringItem((boost.archive.detail.IArchiveLink*)archive, GetStringPairText(nvp), 0);
        LoadEnd((boost.archive.IArchiveImpl*)GetIArchiveFromDetail((boost.archive.detail.IArchiveDetail*)((byte*)archive + 9)), GetNamedStringPairName(nvp));
    }

    internal static void LoadIntPairValue(boost.archive.IArchiveImpl* archive, boost.serialization.NamedIntPair* nvp, int version)
    {
        // Same open, read, close order as LoadStringPairValue, filling the int that nvp points to.
        LoadStart((boost.archive.IArchiveImpl*)GetIArchiveFromDetail((boost.archive.detail.IArchiveDetail*)((byte*)archive + 9)), GetNamedIntPairName(nvp));
        ReadIntItem((boost.archive.detail.IArchiveLink*)archive, GetNamedIntPairValue(nvp), 0);
        LoadEnd((boost.archive.IArchiveImpl*)GetIArchiveFromDetail((boost.archive.detail.IArchiveDetail*)((byte*)archive + 9)), GetNamedIntPairName(nvp));
    }

    internal static boost.detail.sp_any_pointer* ConstructFromTypeInfo(boost.detail.sp_any_pointer* pointer, boost.DataLogValueHolder* value)
    {
        return pointer;
    }

    internal static boost.detail.sp_any_pointer* ConstructFromImage(boost.detail.sp_any_pointer* pointer, galsaren.Config._Image_* value)
    {
        return pointer;
    }

    /// <summary>
    /// The 8-bit form of ReverseBitOrder. Example: 0x01 becomes 0x80, and 0x06 becomes 0x60.
    /// </summary>
    internal static byte ReverseByte(byte value)
    {
        byte result = 0;
        for (uint bit = 0u; bit < 8u; bit++, value = (byte)(value >> 1))
        {
            if ((value & 1) != 0)
            {
                result = (byte)(result | 1u << (7 - (int)bit));
            }
        }
        return result;
    }

    internal static std.ErrorMessageBuffer* GetStringPairText(boost.serialization.NamedStringPair* nvp)
    {
        // Reads the same slot at offset 4 as GetNamedStringPairValue.
        return *(std.ErrorMessageBuffer**)((byte*)nvp + 4);
    }

    internal static sbyte* GetNamedIntPairName(boost.serialization.NamedIntPair* nvp)
    {
        return *(sbyte**)nvp;
    }

    internal static int* GetNamedIntPairValue(boost.serialization.NamedIntPair* nvp)
    {
        return *(int**)((byte*)nvp + 4);
    }

    internal static void ReleaseSharedOwner(boost.detail.SharedOwner* owner)
    {
        // The owned object's pointer is at offset 12 of the owner and is handed to
        // DisposeOwnedObject.
        DisposeOwnedObject(*(void**)((byte*)owner + 12));
    }

    internal static void* GetTypeTarget(boost.detail.SharedOwner* owner, type_info* type)
    {
        return null;
    }

    internal static void ReleaseSharedOwnerWeak(boost.detail.SharedOwnerWeak* owner)
    {
        // The image pointer is at offset 12. ReleaseImage ignores null, so an empty owner releases
        // nothing.
        ReleaseImage(*(galsaren.Config._Image_**)((byte*)owner + 12));
    }

    internal static void* GetTypeTargetWeak(boost.detail.SharedOwnerWeak* owner, type_info* type)
    {
        return null;
    }

    internal static void ReleaseCountedBaseGq(boost.detail.SharedOwner* owner)
    {
        // Destroys the counted-base part of the owner.
        DestroyCountedBase((boost.detail.sp_counted_base*)owner);
    }

    internal static void ReleaseCountedBaseGr(boost.detail.SharedOwnerWeak* owner)
    {
        // Same as ReleaseCountedBaseGq, for the image owner.
        DestroyCountedBase((boost.detail.sp_counted_base*)owner);
    }

    internal static void WriteStringItem(boost.archive.xml_oarchive* archive, std.ErrorMessageBuffer* value)
    {
        WriteString(archive, value);
    }

    internal static void WriteIntItem(boost.archive.xml_oarchive* archive, int* value)
    {
        WriteInt(archive, value);
    }

    internal static void ReadStringItem(boost.archive.detail.IArchiveLink* link, std.ErrorMessageBuffer* value, int version)
    {
        ReadString(GetIArchiveFromDetail((boost.archive.detail.IArchiveDetail*)((byte*)link + 9)), value);
    }

    internal static void ReadIntItem(boost.archive.detail.IArchiveLink* link, int* value, int version)
    {
        ReadInt(GetIArchiveFromDetail((boost.archive.detail.IArchiveDetail*)((byte*)link + 9)), value);
    }

    internal static void ReleaseImage(galsaren.Config._Image_* image)
    {
        // A null image is skipped. Otherwise flag 1 makes DestroyImage release the image's buffer
        // and then free the image itself.
        if (image != null)
        {
            DestroyImage(image, 1u);
        }
    }

    /// <summary>
    /// Mirrors DestroyNodeWithFlags: the buffer is always released, and the image memory is freed
    /// only when bit 0 of flags is set. The returned pointer is dangling after a freeing call.
    /// </summary>
    internal static void* DestroyImage(galsaren.Config._Image_* image, uint flags)
    {
        ReleaseImageBuffer(image);
        if ((flags & 1u) != 0u)
        {
            delete(image);
        }
        return image;
    }

    internal static void ReleaseImageBuffer(galsaren.Config._Image_* image)
    {
        // The image's shared buffer handle starts 4 bytes into the image. Only the count part of
        // that handle is released.
        ReleaseSharedCount((boost.UShortSharedPointer*)((byte*)image + 4));
    }

    internal static void WriteString(boost.archive.xml_oarchive* archive, std.ErrorMessageBuffer* value)
    {
        BeginOutputScope();
        WriteStringValue(archive, value);
    }

    internal static void WriteInt(boost.archive.xml_oarchive* archive, int* value)
    {
        BeginOutputIntScope();
        WriteIntValue(archive, value);
    }

    internal static void ReadString(boost.archive.xml_iarchive* archive, std.ErrorMessageBuffer* value)
    {
        BeginInputScope();
        ReadStringValue(archive, value);
    }

    internal static void ReadInt(boost.archive.xml_iarchive* archive, int* value)
    {
        BeginInputIntScope();
        ReadIntValue(archive, value);
    }

    internal static void BeginOutputScope()
    {
    }

    internal static void WriteStringValue(boost.archive.xml_oarchive* archive, std.ErrorMessageBuffer* value)
    {
        WriteStringBody(archive, value);
    }

    internal static void BeginOutputIntScope()
    {
    }

    internal static void WriteIntValue(boost.archive.xml_oarchive* archive, int* value)
    {
        WriteIntBody(archive, value);
    }

    internal static void BeginInputScope()
    {
    }

    internal static void ReadStringValue(boost.archive.xml_iarchive* archive, std.ErrorMessageBuffer* value)
    {
        BeginOutputScope();
        BeginStringTracking();
        ReadStringBody(archive, value);
    }

    internal static void BeginInputIntScope()
    {
    }

    internal static void ReadIntValue(boost.archive.xml_iarchive* archive, int* value)
    {
        BeginOutputIntScope();
        BeginIntTracking();
        ReadIntBody(archive, value);
    }

    internal static void WriteStringBody(boost.archive.xml_oarchive* archive, std.ErrorMessageBuffer* value)
    {
        // EndPreamble is called before every string write, ahead of the value itself.
        EndPreamble((boost.archive.OArchiveBase*)archive);
        WriteStringToBuffer((boost.archive.OArchivePrimitive*)archive, value);
    }

    internal static void WriteIntBody(boost.archive.xml_oarchive* archive, int* value)
    {
        // Same order as WriteStringBody: EndPreamble first, then the int.
        EndPreamble((boost.archive.OArchiveBase*)archive);
        WriteIntToBuffer((boost.archive.OArchivePrimitive*)archive, value);
    }

    internal static void BeginStringTracking()
    {
    }

    internal static void ReadStringBody(boost.archive.xml_iarchive* archive, std.ErrorMessageBuffer* value)
    {
        ReadStringToBuffer(archive, value);
    }

    internal static void BeginIntTracking()
    {
    }

    internal static void ReadIntBody(boost.archive.xml_iarchive* archive, int* value)
    {
        ReadIntToBuffer(archive, value);
    }

    internal static void WriteIntToBuffer(boost.archive.OArchivePrimitive* primitive, int* value)
    {
        // The output stream sits 16 bytes into the primitive archive.
        WriteIntToStream((boost.archive.OArchiveStream*)((byte*)primitive + 16), value);
    }

    internal static void ReadStringToBuffer(boost.archive.xml_iarchive* archive, std.ErrorMessageBuffer* value)
    {
        LoadStringFromArchive((boost.archive.IArchiveBase*)archive, value);
    }

    internal static void ReadIntToBuffer(boost.archive.xml_iarchive* archive, int* value)
    {
        ReadIntFromArchive((boost.archive.IArchiveBase*)archive, value);
    }

    internal static void ReadIntFromArchive(boost.archive.IArchiveBase* archive, int* value)
    {
        // The input stream sits 12 bytes into the archive, as XmlLoad has it.
        ReadIntFromStream((boost.archive.IArchiveStream*)((byte*)archive + 12), value);
    }

    internal static uint GetConfigHandle(galsaren.Config* config)
    {
        // Reads the holder 316 bytes into config, follows the pointer it holds, and returns the
        // first 32-bit word at that address.
        return *(uint*)GetPointerValue((boost.DataLogValueHolder*)((byte*)config + 316));
    }

    /// <summary>
    /// Copies the raw pointer at offset 0, then copies the count at offset 4 through
    /// CopySharedCount, so both parts come from source. Returns target for chaining.
    /// </summary>
    internal static boost.UShortSharedPointer* AssignSharedPointer(boost.UShortSharedPointer* target, boost.UShortSharedPointer* source)
    {
        *(void**)target = *(void**)source;
        SharedCountCopy((boost.detail.shared_count*)((byte*)target + 4), (boost.detail.shared_count*)((byte*)source + 4));
        return target;
    }

    internal static bool SupportsDeviceType(galsaren.Config* config, galsaren.eDeviceType deviceType)
    {
        return false;
    }

    internal static int GetLocationLevel(galsaren.LocationItem* item)
    {
        return 1;
    }

    internal static std.ErrorMessageBuffer* GetLocationDirectory(galsaren.LocationItem* item)
    {
        // Both the directory and path getters return the buffer 260 bytes into the item, so they
        // always yield the same text.
        return (std.ErrorMessageBuffer*)((byte*)item + 260);
    }

    internal static std.ErrorMessageBuffer* GetLocationPath(galsaren.LocationItem* item)
    {
        return (std.ErrorMessageBuffer*)((byte*)item + 260);
    }

    internal static void SetLocationDirectory(galsaren.LocationItem* item, std.ErrorMessageBuffer* directory)
    {
    }

    internal static void SetLocationName(galsaren.LocationItem* item, std.ErrorMessageBuffer* name)
    {
    }

    /// <summary>
    /// Nulls the raw pointer and then clears the count at offset 4, leaving an empty handle.
    /// Returns handle.
    /// </summary>
    internal static boost.NativeItemHandle* ResetSharedPointer(boost.NativeItemHandle* handle)
    {
        *(void**)handle = null;
        ClearSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
        return handle;
    }

    /// <summary>
    /// Same two-step copy as AssignSharedPointer: the pointer at offset 0, then the count at offset
    /// 4.
    /// </summary>
    internal static boost.NativeItemHandle* AssignSharedWrapper(boost.NativeItemHandle* target, boost.NativeItemHandle* source)
    {
        *(void**)target = *(void**)source;
        SharedCountCopy((boost.detail.shared_count*)((byte*)target + 4), (boost.detail.shared_count*)((byte*)source + 4));
        return target;
    }

    internal static std.ListContainer* GetLocationChildren(galsaren.LocationItem* item)
    {
        // The child list starts 288 bytes into the item.
        return (std.ListContainer*)((byte*)item + 288);
    }

    internal static void AddLocationChild(galsaren.LocationItem* item, boost.NativeItemHandle* kid)
    {
        // Releases the count held in kid's handle through ReleaseChildPointer; item is not read.
        ReleaseChildPointer(kid);
    }

    internal static void SetLocationChildren(galsaren.LocationItem* item, std.ListContainer* kids)
    {
    }

    internal static void ReleaseChildPointer(boost.NativeItemHandle* handle)
    {
        // The handle's count part is 4 bytes in, after the raw pointer.
        SharedCountDestructor((boost.detail.shared_count*)((byte*)handle + 4));
    }

    internal static void RemoveLocationChild(galsaren.LocationItem* item, boost.NativeItemHandle* kid)
    {
        // Same release as AddLocationChild; item is not read.
        ReleaseChildPointer(kid);
    }

    internal static int GetLocationKind(galsaren.LocationItem* item)
    {
        return 0;
    }

    internal static bool IsLocationExpanded(galsaren.LocationItem* item)
    {
        return false;
    }

    internal static void SetLocationExpanded(galsaren.LocationItem* item, bool expanded)
    {
    }

    internal static bool IsLocationNode(galsaren.LocationItem* item)
    {
        return false;
    }

    internal static void SetLocationNode(galsaren.LocationItem* item, bool isNode)
    {
    }

    internal static bool IsSameQIterator(std.OutputStream* iterator, std.OutputStream* right)
    {
        // When the iterator's first word is -4, the container checks are skipped.
        if (*(int*)iterator != -4)
        {
            // Otherwise both iterators must be valid and belong to the same container, or
            // _invalid_parameter_noinfo is raised.
            if (!IsIteratorValid((std._Iterator_base_secure*)iterator) || !IsSameSecureIterator((std._Iterator_base_secure*)iterator, (std._Iterator_base_secure*)right))
            {
                _invalid_parameter_noinfo();
            }
        }
        // Equality is decided by the pointers at offset 4.
        return *(void**)((byte*)iterator + 4) == *(void**)((byte*)right + 4);
    }

    internal static void SwapConfigPointers(galsaren.Config** left, galsaren.Config** right)
    {
        // When both arguments are the same slot, nothing is written.
        if (left != right)
        {
            galsaren.Config* temp = *left;
            *left = *right;
            *right = temp;
        }
    }

    /// <summary>
    /// Swaps the object pointers at offset 0 and the counts at offset 4 together, so each holder
    /// keeps its pointer paired with the count that owns it.
    /// </summary>
    internal static void SwapSharedPointers(boost.ConfigHolder* holder, boost.ConfigHolder* other)
    {
        SwapConfigPointers((galsaren.Config**)holder, (galsaren.Config**)other);
        SwapSharedCounts((boost.detail.shared_count*)((byte*)holder + 4), (boost.detail.shared_count*)((byte*)other + 4));
    }

    internal static bool IsSameSecureIterator(std._Iterator_base_secure* iterator, std._Iterator_base_secure* other)
    {
        // Two iterators belong to the same container when their first words match.
        return *(void**)iterator == *(void**)other;
    }

    internal static std._Aux_cont* InitAuxContainer(std._Aux_cont* aux, std._Container_base_aux* container)
    {
        *(std._Container_base_aux**)aux = container;
        return aux;
    }

    /// <summary>
    /// Pairs with PlacementNew, which allocates nothing, so there is nothing to free.
    /// </summary>
    internal static void delete(void* pointer, void* place)
    {
    }

    internal static std._Aux_cont* AllocateAuxCount(std.Container2* allocator, uint count)
    {
        // allocator is not read. AllocateAuxContainers receives count and a null second argument.
        return AllocateAuxContainers(count, null);
    }

    internal static void* PlacementNew(uint size, void* where)
    {
        // size is ignored and where is returned as is, so the caller writes into existing storage.
        return where;
    }

    internal static std._Container_base_aux* GetContainerBase(std._Container_base_aux* container)
    {
        return container;
    }

    internal static void SwapSharedCounts(boost.detail.shared_count* count, boost.detail.shared_count* other)
    {
        // Swaps only the counted-base pointers. No count is incremented or decremented, because
        // each count is still referenced exactly once after the swap.
        boost.detail.sp_counted_base* temp = *(boost.detail.sp_counted_base**)other;
        *(boost.detail.sp_counted_base**)other = *(boost.detail.sp_counted_base**)count;
        *(boost.detail.sp_counted_base**)count = temp;
    }

    internal static boost.detail.weak_count* ResetWeakCount(boost.detail.weak_count* count)
    {
        *(void**)count = null;
        return count;
    }

    internal static void ReleaseSharedCount(boost.UShortSharedPointer* pointer)
    {
        // The count part of the shared pointer is 4 bytes in.
        SharedCountDestructor((boost.detail.shared_count*)((byte*)pointer + 4));
    }

    internal static void SetLocationLabel(galsaren.LocationItem* item, std.ErrorMessageBuffer* name)
    {
        // Assigns into the label buffer 188 bytes into the item, the same buffer GetLocationLabel
        // returns.
        AssignString((ErrorMessageBuffer*)((byte*)item + 188), (ErrorMessageBuffer*)name);
    }

    internal static void LoadTrackingType(boost.archive.IArchiveBase* archive, boost.archive.tracking_type* value, int version)
    {
        // Routes to NoOpClassIdOptional, which has an empty body, so value is left as the caller
        // set it.
        NoOpClassIdOptional((boost.archive.IArchiveImpl*)archive, (boost.archive.class_id_optional_type*)value, 0);
    }

    internal static boost.archive.xml_iarchive* LoadTrackingTypeItem(boost.archive.detail.IArchiveDetail* detail, boost.archive.tracking_type* value)
    {
        LoadTrackingType((boost.archive.IArchiveBase*)GetIArchiveFromDetail(detail), value, 0);
        return GetIArchiveFromDetail(detail);
    }

    internal static void LoadTrackingWrapper(boost.archive.detail.IArchiveLink* link, boost.archive.tracking_type* value)
    {
        // The link's archive is found via the detail 9 bytes into link. Its detail is then 9 bytes
        // past that archive, and LoadTrackingTypeItem subtracts 9 again. Example: an archive at
        // 1000 gives a detail at 1009, which maps back to 1000.
        LoadTrackingTypeItem((boost.archive.detail.IArchiveDetail*)((byte*)GetIArchiveFromDetail((boost.archive.detail.IArchiveDetail*)((byte*)link + 9)) + 9), value);
    }

    internal static boost.archive.xml_iarchive* LoadClassName(boost.archive.detail.IArchiveDetail* detail, boost.archive.class_name_type* value)
    {
        // LoadClassNameOverride reads into value, and the archive is returned for chaining.
        LoadClassNameOverride((boost.archive.IArchiveBase*)GetIArchiveFromDetail(detail), value, 0);
        return GetIArchiveFromDetail(detail);
    }

    internal static void LoadClassNameWrapper(boost.archive.detail.IArchiveLink* link, boost.archive.class_name_type* value)
    {
        LoadClassName((boost.archive.detail.IArchiveDetail*)((byte*)GetIArchiveFromDetail((boost.archive.detail.IArchiveDetail*)((byte*)link + 9)) + 9), value);
    }

    internal static void NoOpClassIdOptional(boost.archive.IArchiveImpl* archive, boost.archive.class_id_optional_type* value, int version)
    {
    }

    internal static void LoadClassIdOptionalItem(boost.archive.IArchiveBase* archive, boost.archive.class_id_optional_type* value, int version)
    {
        // Like the other id loaders, this passes value to NoOpClassIdOptional and leaves it
        // unchanged.
        NoOpClassIdOptional((boost.archive.IArchiveImpl*)archive, value, 0);
    }

    internal static boost.archive.xml_iarchive* LoadClassIdOptional(boost.archive.detail.IArchiveDetail* detail, boost.archive.class_id_optional_type* value)
    {
        LoadClassIdOptionalItem((boost.archive.IArchiveBase*)GetIArchiveFromDetail(detail), value, 0);
        return GetIArchiveFromDetail(detail);
    }

    internal static void LoadClassIdOptionalWrapper(boost.archive.detail.IArchiveLink* link, boost.archive.class_id_optional_type* value)
    {
        LoadClassIdOptional((boost.archive.detail.IArchiveDetail*)((byte*)GetIArchiveFromDetail((boost.archive.detail.IArchiveDetail*)((byte*)link + 9)) + 9), value);
    }

    internal static void LoadClassIdItem(boost.archive.IArchiveBase* archive, boost.archive.class_id_type* value, int version)
    {
        // The class id is cast to the optional form and passed to the same empty routine, so it is
        // not changed.
        NoOpClassIdOptional((boost.archive.IArchiveImpl*)archive, (boost.archive.class_id_optional_type*)value, 0);
    }

    internal static boost.archive.xml_iarchive* LoadClassId(boost.archive.detail.IArchiveDetail* detail, boost.archive.class_id_type* value)
    {
        LoadClassIdItem((boost.archive.IArchiveBase*)GetIArchiveFromDetail(detail), value, 0);
        return GetIArchiveFromDetail(detail);
    }

    internal static void LoadClassIdWrapper(boost.archive.detail.IArchiveLink* link, boost.archive.class_id_type* value)
    {
        LoadClassId((boost.archive.detail.IArchiveDetail*)((byte*)GetIArchiveFromDetail((boost.archive.detail.IArchiveDetail*)((byte*)link + 9)) + 9), value);
    }

    internal static void LoadObjectIdItem(boost.archive.IArchiveBase* archive, boost.archive.object_id_type* value, int version)
    {
        // Object ids take the same path as class ids and stay unchanged.
        NoOpClassIdOptional((boost.archive.IArchiveImpl*)archive, (boost.archive.class_id_optional_type*)value, 0);
    }

    internal static boost.archive.xml_iarchive* LoadObjectId(boost.archive.detail.IArchiveDetail* detail, boost.archive.object_id_type* value)
    {
        LoadObjectIdItem((boost.archive.IArchiveBase*)GetIArchiveFromDetail(detail), value, 0);
        return GetIArchiveFromDetail(detail);
    }

    internal static void LoadObjectIdWrapper(boost.archive.detail.IArchiveLink* link, boost.archive.object_id_type* value)
    {
        LoadObjectId((boost.archive.detail.IArchiveDetail*)((byte*)GetIArchiveFromDetail((boost.archive.detail.IArchiveDetail*)((byte*)link + 9)) + 9), value);
    }

    internal static void LoadVersionItem(boost.archive.IArchiveBase* archive, boost.archive.version_type* value, int version)
    {
        // The version value also goes to NoOpClassIdOptional and is left unchanged.
        NoOpClassIdOptional((boost.archive.IArchiveImpl*)archive, (boost.archive.class_id_optional_type*)value, 0);
    }

    internal static boost.archive.xml_iarchive* LoadVersion(boost.archive.detail.IArchiveDetail* detail, boost.archive.version_type* value)
    {
        LoadVersionItem((boost.archive.IArchiveBase*)GetIArchiveFromDetail(detail), value, 0);
        return GetIArchiveFromDetail(detail);
    }

    internal static boost.archive.xml_iarchive* GetIArchiveFromDetail(boost.archive.detail.IArchiveDetail* detail)
    {
        // A null detail maps to null rather than to a pointer 9 bytes below zero.
        if (detail == null)
        {
            return null;
        }
        // Undoes the +9 step used elsewhere: the detail part lives 9 bytes into its XML input
        // archive.
        return (boost.archive.xml_iarchive*)((byte*)detail - 9);
    }

    internal static void LoadVersionWrapper(boost.archive.detail.IArchiveLink* link, boost.archive.version_type* value)
    {
        LoadVersion((boost.archive.detail.IArchiveDetail*)((byte*)GetIArchiveFromDetail((boost.archive.detail.IArchiveDetail*)((byte*)link + 9)) + 9), value);
    }

    /// <summary>
    /// Writes the flag into the byte 361 bytes into config.
    /// </summary>
    internal static void SetConfigFound(galsaren.Config* config, bool found)
    {
        *(bool*)((byte*)config + 361) = found;
    }

    internal static std.ErrorMessageBuffer* GetLocationLabel(galsaren.LocationItem* item)
    {
        // Returns the buffer written by SetLocationLabel.
        return (std.ErrorMessageBuffer*)((byte*)item + 188);
    }

    internal static boost.archive.xml_oarchive* SaveTrackingType(boost.archive.detail.OArchiveDetail* detail, boost.archive.tracking_type* value)
    {
        // Writes value through SaveOverride with version 0 and returns the archive for chaining.
        SaveOverride((boost.archive.OArchiveBase*)ToXmlOArchive(detail), value, 0);
        return ToXmlOArchive(detail);
    }

    internal static void SaveTrackingWrapper(boost.archive.detail.OArchiveLink* link, boost.archive.tracking_type* value)
    {
        // Uses the same +9, +9, -9 address round trip as LoadTrackingWrapper, so SaveTrackingType
        // reaches the archive that owns link.
        SaveTrackingType((boost.archive.detail.OArchiveDetail*)((byte*)ToXmlOArchive((boost.archive.detail.OArchiveDetail*)((byte*)link + 9)) + 9), value);
    }

    internal static boost.archive.xml_oarchive* SaveClassName(boost.archive.detail.OArchiveDetail* detail, boost.archive.class_name_type* value)
    {
        // Same pattern as SaveTrackingType, for a class name.
        SaveOverride((boost.archive.OArchiveBase*)ToXmlOArchive(detail), value, 0);
        return ToXmlOArchive(detail);
    }
}
