using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Reads the 32-bit word at byte offset 4 of ptr and returns it as the _MCT_ pointer. Pointers
    /// are handled as 32-bit ints throughout, so every byte offset in these accessors assumes
    /// 4-byte pointers.
    /// </summary>
    internal unsafe static galsaren.lgr5300.USB1616LGRConfig._MCT_* tqv(boost.serialization.aph* ptr)
    {
        return (galsaren.lgr5300.USB1616LGRConfig._MCT_*)(*(int*)((int)ptr + 4));
    }

    /// <summary>
    /// Passes the sub-object at byte offset 8 of self through oln, then hands the result and value
    /// to tqy.
    /// </summary>
    internal unsafe static void tqw(boost.archive.detail.gs* self, galsaren.lgr5300.USB1616LGRConfig._MCT_* value, int unused)
    {
        tqy(oln((boost.archive.detail.ga*)((int)self + 8)), value);
    }

    /// <summary>
    /// The argument order changes here: tqz takes the value first, then the archive and the file
    /// version.
    /// </summary>
    internal unsafe static void tqx(boost.archive.xml_oarchive* archive, galsaren.lgr5300.USB1616LGRConfig._MCT_* value, uint fileVersion)
    {
        tqz(value, archive, fileVersion);
    }

    /// <summary>
    /// tqy, tra and trb form a chain of plain forwards that ends in xtb. Changing a pointer type at
    /// any step must still deliver the same archive and value to xtb.
    /// </summary>
    internal unsafe static void tqy(boost.archive.xml_oarchive* archive, galsaren.lgr5300.USB1616LGRConfig._MCT_* value)
    {
        tra(archive, value);
    }

    internal unsafe static void tra(boost.archive.xml_oarchive* archive, galsaren.lgr5300.USB1616LGRConfig._MCT_* value)
    {
        trb(archive, value);
    }

    internal unsafe static void trb(boost.archive.xml_oarchive* archive, galsaren.lgr5300.USB1616LGRConfig._MCT_* value)
    {
        // The archive is cast to its basic_oarchive base and the value to void*. The serializer
        // returned by tov() is passed alongside, so xtb gets an untyped object plus the serializer
        // object from tov() as a separate argument.
        xtb((boost.archive.detail.basic_oarchive*)archive, (void*)value, (boost.archive.detail.basic_oserializer*)tov());
    }

    internal unsafe static uint trc(galsaren.DataLog* self)
    {
        // Applies onj to the member at offset 288 of the DataLog, then reads the int at the
        // address it returns and yields it as unsigned.
        return (uint)(*(int*)onj((boost.ey*)((int)self + 288)));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool trf(galsaren.DataLog* self)
    {
        bool result = default(bool);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool trg(galsaren.DataLog* self, int devType)
    {
        bool result = default(bool);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool trh(galsaren.LocationItem* self)
    {
        bool result = default(bool);
        return result;
    }

    /// <summary>
    /// Dereferences a checked vector iterator. The iterator must be attached to a container, and
    /// its current pointer (offset 4) must lie below the container's end pointer (offset 16). If
    /// either check fails, _invalid_parameter_noinfo is called before the element pointer is
    /// returned.
    /// </summary>
    internal unsafe static boost.ad* tri(std.agh* self)
    {
        if (!IteratorHasContainer((std._Iterator_base_aux*)self))
        {
            _invalid_parameter_noinfo();
        }
        // The raw addresses are compared as unsigned values. A pointer equal to end is rejected,
        // because end points one past the last element.
        if ((uint)(*(int*)((int)self + 4)) >= (uint)(*(int*)((int)nvl((std._Iterator_base_aux*)self) + 16)))
        {
            _invalid_parameter_noinfo();
        }
        return (boost.ad*)(*(int*)((int)self + 4));
    }

    /// <summary>
    /// Only runs the iterator-base setup. trk reaches this through a cast, so both iterator types
    /// start from the same base state.
    /// </summary>
    internal unsafe static std.arh* trj(std.arh* self)
    {
        IteratorBaseAuxConstruct((std._Iterator_base_aux*)self);
        return self;
    }

    internal unsafe static std.ari* trk(std.ari* self)
    {
        trj((std.arh*)self);
        return self;
    }

    /// <summary>
    /// Builds a vector iterator. It first resets the base, then checks that _Ptr lies between the
    /// container's begin (offset 12) and end (offset 16), then attaches the container and stores
    /// the pointer at offset 4.
    /// </summary>
    internal unsafe static std.agh* trl(std.agh* self, boost.ad* _Ptr, std._Container_base_aux* _Pvector)
    {
        trk((std.ari*)self);
        // A null container is rejected before any field is read. The range check includes end, so
        // an end iterator is legal. For example, with begin 0x1000 and end 0x1010, the pointer
        // 0x1010 passes, while 0x1018 and 0x0FF8 both reach the handler.
        if (_Pvector == null || (uint)(*(int*)((int)_Pvector + 12)) > (uint)(int)_Ptr || (uint)(int)_Ptr > (uint)(*(int*)((int)_Pvector + 16)))
        {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt((std._Iterator_base_aux*)self, _Pvector);
        *(int*)((int)self + 4) = (int)_Ptr;
        return self;
    }

    internal unsafe static std.agh* trm(std.abx* self, std.agh* iterator)
    {
        // Builds the iterator from the begin pointer at offset 12 into storage supplied by the
        // caller, and returns that same storage.
        trl(iterator, *(boost.ad**)((int)self + 12), (std._Container_base_aux*)self);
        std.agh* result = iterator;
        return result;
    }

    internal unsafe static uint trn(std.abx* self)
    {
        // Subtraction binds tighter than the shift, so this computes (end - begin) >> 3, with
        // 8-byte elements. For example, begin 0x1000 and end 0x1018 span 24 bytes, which gives 3
        // elements. Eight bytes matches the pointer-plus-count layout that tyo copies.
        return (uint)(*(int*)((int)self + 16) - *(int*)((int)self + 12) >> 3);
    }

    /// <summary>
    /// Dereferences a checked list iterator. It must be attached to a list and must not sit on the
    /// list's head node (offset 20 of the list). The value returned by tsi lies 8 bytes into the
    /// node.
    /// </summary>
    internal unsafe static boost.q* trr(std.z.aa* self)
    {
        if (!IteratorHasContainer((std._Iterator_base_aux*)self))
        {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((int)self + 4) == *(int*)((int)nvl((std._Iterator_base_aux*)self) + 20))
        {
            _invalid_parameter_noinfo();
        }
        return tsi(*(std.hw._Node**)((int)self + 4));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool trs(std.z.aa* self, std.z.aa* _Right)
    {
        // Equality is checked only for iterators attached to the same list. Iterators from
        // different lists, or detached ones, go to the handler before the node pointers are
        // compared.
        if (!IteratorHasContainer((std._Iterator_base_aux*)self) || !IteratorSameContainer((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        int num;
        if (*(int*)((int)self + 4) == *(int*)((int)_Right + 4))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        // Turns the 1 or 0 flag into a bool.
        return (byte)num != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool trt(std.z.aa* self, std.z.aa* _Right)
    {
        int num;
        // Inequality is built on trs, so it inherits the same-container check.
        if (!trs(self, _Right))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (byte)num != 0;
    }

    /// <summary>
    /// Pre-increment of a checked list iterator. It moves to the node pointer read through ogc from
    /// the current node. Incrementing while on the head node is rejected first, so the head node
    /// acts as the end position.
    /// </summary>
    internal unsafe static std.z.aa* tro(std.z.aa* self)
    {
        if (!IteratorHasContainer((std._Iterator_base_aux*)self))
        {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((int)self + 4) == *(int*)((int)nvl((std._Iterator_base_aux*)self) + 20))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((int)self + 4) = *(int*)ogc(*(std.hw._Node**)((int)self + 4));
        std.z.aa* result = self;
        return result;
    }

    internal unsafe static std.z.ab* qxf(std.z* self, std.z.ab* iterator)
    {
        // The start position is the node read through ogc from the head node, which is the same
        // step tro uses to advance. Starting there means iteration runs up to the head node, which
        // qxg uses as the end.
        tsq(iterator, *(std.hw._Node**)ogc(*(std.hw._Node**)((int)self + 20)), self);
        std.z.ab* result = iterator;
        return result;
    }

    internal unsafe static std.al* qws(galsaren.DataLog* self)
    {
        // Returns the address of the member at offset 452 rather than a copy, so changes made
        // through it land in the DataLog itself.
        return (std.al*)((int)self + 452);
    }

    internal unsafe static uint qwr(galsaren.DataLog* self)
    {
        // Raw read of the int at offset 420, reinterpreted as unsigned.
        return (uint)(*(int*)((int)self + 420));
    }

    internal unsafe static void tsb(boost.filesystem.fb* fromPath, boost.filesystem.fb* toPath)
    {
        // fail_if_exists means an existing file at toPath makes the copy fail instead of being
        // overwritten.
        CopyFileImpl((boost.filesystem3.FilePath*)fromPath, (boost.filesystem3.FilePath*)toPath, boost.filesystem3.copy_option.enum_type.fail_if_exists, null);
    }

    internal unsafe static void xzp(galsaren.DataLog* self, std.al* ext)
    {
        // xpm stores ext into the member at offset 364.
        xpm((std.al*)((int)self + 364), ext);
    }

    internal unsafe static void tsc(galsaren.DataLog* self, std.al* name)
    {
        xpm((std.al*)((int)self + 308), name);
    }

    /// <summary>
    /// The member at offset 392 is passed to xqf before the new directory is stored at offset 336,
    /// so this setter always runs that step even if dir is unchanged.
    /// </summary>
    internal unsafe static void tsd(galsaren.DataLog* self, std.al* dir)
    {
        xqf((std.al*)((int)self + 392));
        xpm((std.al*)((int)self + 336), dir);
    }

    /// <summary>
    /// Like tsv, this runs xqf on the members at offsets 64 and 36 before storing the new value. A
    /// change to either the filename (offset 8) or the directory (offset 92) therefore goes through
    /// the same preparatory step.
    /// </summary>
    internal unsafe static void tse(galsaren.LocationItem* self, std.al* filename)
    {
        xqf((std.al*)((int)self + 64));
        xqf((std.al*)((int)self + 36));
        xpm((std.al*)((int)self + 8), filename);
    }

    /// <summary>
    /// Unchecked read of the current node pointer. Unlike trr and tro, no container or end check is
    /// made.
    /// </summary>
    internal unsafe static std.hw._Node* tsf(std.z.aa* self)
    {
        return *(std.hw._Node**)((int)self + 4);
    }

    /// <summary>
    /// The self parameter takes no part; this only forwards _Ptr and _Val to tsg.
    /// </summary>
    internal unsafe static void tsh(std.ho* self, boost.q* _Ptr, boost.q* _Val)
    {
        tsg(_Ptr, _Val);
    }

    /// <summary>
    /// The stored value begins 8 bytes into a node. tsi, trr and twk all rely on this offset.
    /// </summary>
    internal unsafe static boost.q* tsi(std.hw._Node* _Pnode)
    {
        return (boost.q*)((int)_Pnode + 8);
    }

    internal unsafe static uint tsj(std.ho* self)
    {
        uint num = 536870911u;
        uint num2;
        // The constant is positive, so this branch always returns it unchanged; the 1 fallback
        // would only apply to a zero value.
        if (0u < num)
        {
            num2 = num;
        }
        else
        {
            num2 = 1u;
        }
        return num2;
    }

    internal unsafe static uint tsk(std.z* self)
    {
        // Passes the member at offset 16 to tsj, whose result does not depend on that argument.
        return tsj((std.ho*)((int)self + 16));
    }

    internal unsafe static std.arm* tsn(std.arm* self)
    {
        IteratorBaseAuxConstruct((std._Iterator_base_aux*)self);
        return self;
    }

    internal unsafe static std.arn* tso(std.arn* self)
    {
        tsn((std.arm*)self);
        return self;
    }

    /// <summary>
    /// Builds a checked list iterator. The node pointer is written before the null-list check, and
    /// a null list goes to the handler before the iterator is attached.
    /// </summary>
    internal unsafe static std.z.aa* tsp(std.z.aa* self, std.hw._Node* _Pnode, std.z* _Plist)
    {
        tso((std.arn*)self);
        *(int*)((int)self + 4) = (int)_Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt((std._Iterator_base_aux*)self, (std._Container_base_aux*)_Plist);
        return self;
    }

    internal unsafe static std.z.ab* tsq(std.z.ab* self, std.hw._Node* _Pnode, std.z* _Plist)
    {
        tsp((std.z.aa*)self, _Pnode, _Plist);
        return self;
    }

    internal unsafe static std.z.ab* qxg(std.z* self, std.z.ab* iterator)
    {
        // Builds an iterator on the head node at offset 20. trr and tro reject that position, so
        // this iterator can only serve as an end marker.
        tsq(iterator, *(std.hw._Node**)((int)self + 20), self);
        std.z.ab* result = iterator;
        return result;
    }

    /// <summary>
    /// Writes lvl into the int at offset 4 of the LocationItem.
    /// </summary>
    internal unsafe static void qvw(galsaren.LocationItem* self, int lvl)
    {
        *(int*)((int)self + 4) = lvl;
    }

    /// <summary>
    /// Writes ft into the int at offset 176.
    /// </summary>
    internal unsafe static void tss(galsaren.LocationItem* self, int ft)
    {
        *(int*)((int)self + 176) = ft;
    }

    internal unsafe static void tsu(galsaren.LocationItem* self, std.al* fileext)
    {
        // xpm stores fileext into the member at offset 148.
        xpm((std.al*)((int)self + 148), fileext);
    }

    internal unsafe static void tsv(galsaren.LocationItem* self, std.al* dirnam)
    {
        xqf((std.al*)((int)self + 64));
        xqf((std.al*)((int)self + 36));
        // The new directory name goes to offset 92, after the same xqf calls on offsets 64 and 36
        // that tse makes.
        xpm((std.al*)((int)self + 92), dirnam);
    }

    internal unsafe static void tsy(boost.asq* self)
    {
        // Only the count at offset 4 is released; the pointer word at offset 0 is left as it was.
        SharedCountDestructor((boost.detail.shared_count*)((int)self + 4));
    }

    [SpecialName]
    internal unsafe static boost.asq* tsz(boost.asq* self, boost.asq* other)
    {
        *(int*)self = *(int*)other;
        SharedCountCopy((boost.detail.shared_count*)((int)self + 4), (boost.detail.shared_count*)((int)other + 4));
        return self;
    }

    /// <summary>
    /// Offsets add up along the chain: ttu steps 4 bytes into asr, ttv and ttx reach asu 8 bytes
    /// further on, and ttz treats that as a std.al. The std.al handed to xph therefore sits at byte
    /// offset 12 of the asr.
    /// </summary>
    internal unsafe static void ttu(boost._bi.asr* self)
    {
        ttv((boost._bi.ass*)((int)self + 4));
    }

    internal unsafe static void ttv(boost._bi.ass* self)
    {
        ttx((boost._bi.ast*)self);
    }

    [SpecialName]
    internal unsafe static boost._bi.asr* ttw(boost._bi.asr* self, boost._bi.asr* other)
    {
        // Copies only the part from offset 4 onward; tty forwards to tua, which works at the same
        // address.
        tty((boost._bi.ass*)((int)self + 4), (boost._bi.ass*)((int)other + 4));
        return self;
    }

    internal unsafe static void ttx(boost._bi.ast* self)
    {
        ttz((boost._bi.asu*)((int)self + 8));
    }

    [SpecialName]
    internal unsafe static boost._bi.ass* tty(boost._bi.ass* self, boost._bi.ass* other)
    {
        tua((boost._bi.ast*)self, (boost._bi.ast*)other);
        return self;
    }

    internal unsafe static void ttz(boost._bi.asu* self)
    {
        xph((std.al*)self);
    }

    [SpecialName]
    internal unsafe static boost._bi.asu* tub(boost._bi.asu* self, boost._bi.asu* other)
    {
        // asu starts with a std.al, so copying the asu is the same as passing both std.al values
        // to xpl.
        xpl((std.al*)self, (std.al*)other);
        return self;
    }

    internal unsafe static void tud(boost.asv* self)
    {
        SharedCountDestructor((boost.detail.shared_count*)((int)self + 4));
    }

    internal unsafe static boost.aah* tuj(boost.aah* self)
    {
        *(int*)self = 0;
        ClearSharedCount((boost.detail.shared_count*)((int)self + 4));
        return self;
    }

    internal unsafe static boost.asq* tsz(boost.asq* self)
    {
        *(int*)self = 0;
        ClearSharedCount((boost.detail.shared_count*)((int)self + 4));
        return self;
    }

    internal unsafe static galsaren.LocationItemNode* tum(boost.asv* self)
    {
        // The LocationItemNode pointer is the first word of the asv.
        return *(galsaren.LocationItemNode**)(int)self;
    }

    internal unsafe static void tun(boost.q* self, boost.q* other)
    {
        // The pointer and the count are swapped together. Swapping only one of them would pair
        // each pointer with the other object's ownership record.
        tvk((galsaren.LocationItem**)self, (galsaren.LocationItem**)other);
        SwapSharedCounts((boost.detail.shared_count*)((int)self + 4), (boost.detail.shared_count*)((int)other + 4));
    }

    internal unsafe static std.cm.cn* nsw(std.cm* self, std.cm.cn* iterator)
    {
        // For the drive list, the start position is the node returned by DriveNodeNext on the head
        // (offset 20). nsx below uses the head itself, which twg treats as the end.
        DriveConstIteratorConstruct(iterator, *(std.cz._Node**)DriveNodeNext(*(std.cz._Node**)((int)self + 20)), self);
        std.cm.cn* result = iterator;
        return result;
    }

    internal unsafe static std.cm.cn* nsx(std.cm* self, std.cm.cn* iterator)
    {
        DriveConstIteratorConstruct(iterator, *(std.cz._Node**)((int)self + 20), self);
        std.cm.cn* result = iterator;
        return result;
    }

    internal unsafe static std.asw* tur(std.asw* self)
    {
        return self;
    }

    [SpecialName]
    internal unsafe static std.asw* tur(std.asw* self, std.asw* other)
    {
        return self;
    }

    internal unsafe static std.cz._Node* tuu(std.dc* self, uint _Count)
    {
        // The count and a 0 go straight to tvm; the self parameter takes no part.
        return tvm(_Count, 0);
    }

    internal unsafe static void tuv(std.dh* self, std.cz._Node** _Ptr, std.cz._Node** _Val)
    {
        tvn(_Ptr, _Val);
    }

    internal unsafe static uint tuw(std.cm* self)
    {
        // Passes the member at offset 16 to tva, which returns its constant whatever the argument.
        return tva((std.asw*)((int)self + 16));
    }

    internal unsafe static void tuy(std.asw* self, galsaren._DRIVE_INFO_* _Ptr, galsaren._DRIVE_INFO_* _Val)
    {
        tvp(_Ptr, _Val);
    }

    internal unsafe static uint tva(std.asw* self)
    {
        // Positive constant, so it is returned as is and the 1 branch is never taken.
        uint num = 46684427u;
        uint num2;
        if (0u < num)
        {
            num2 = num;
        }
        else
        {
            num2 = 1u;
        }
        return num2;
    }

    internal unsafe static boost.fe* tvd(boost.fe* self, boost.w* other, boost.detail.sp_empty noname)
    {
        *(int*)self = *(int*)other;
        ohj((boost.detail.weak_count*)((int)self + 4), (boost.detail.shared_count*)((int)other + 4));
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool tve(boost.y* self, boost.y* other)
    {
        int num;
        // Two holders are equal when GetConfigPointer returns the same address for both; the
        // objects behind those addresses are not compared.
        if ((int)GetConfigPointer((boost.ConfigHolder*)self) == (int)GetConfigPointer((boost.ConfigHolder*)other))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (byte)num != 0;
    }

    internal unsafe static void tvk(galsaren.LocationItem** _Left, galsaren.LocationItem** _Right)
    {
        // The same-address guard turns swapping a slot with itself into a no-op. twe, uau and uav
        // below use the same pattern.
        if (_Left != _Right)
        {
            galsaren.LocationItem* lpe = *(galsaren.LocationItem**)_Left;
            *(galsaren.LocationItem**)_Left = *(galsaren.LocationItem**)_Right;
            *(galsaren.LocationItem**)_Right = lpe;
        }
    }

    internal unsafe static std.dh* tvl(std.dh* self, std.asw* other)
    {
        return self;
    }

    internal unsafe static void tvn(std.cz._Node** _Ptr, std.cz._Node** _Val)
    {
        void* ptr = _Ptr;
        // Placement new: @new(4, ptr) returns storage at _Ptr for one pointer-sized slot. The node
        // pointer is written only when that result is non-null.
        std.cz._Node** ptr2 = (std.cz._Node**)@new(4u, (void*)ptr);
        if (ptr2 != null)
        {
            *(int*)ptr2 = *(int*)_Val;
            _ = ptr2;
        }
    }

    internal unsafe static std.dc* tvo(std.dc* self, std.asw* other)
    {
        return self;
    }

    internal unsafe static std.dr* tvq(std.dr* self, std.asw* other)
    {
        return self;
    }

    internal unsafe static void tvr(boost.asq* self, boost.asq* other)
    {
        // Like tun, but for a DeviceStorage pointer: the pointer and the count are swapped as a
        // pair.
        twe((galsaren.DeviceStorage**)self, (galsaren.DeviceStorage**)other);
        SwapSharedCounts((boost.detail.shared_count*)((int)self + 4), (boost.detail.shared_count*)((int)other + 4));
    }

    internal unsafe static boost._bi.atb* tvu(boost._bi.atb* self, boost.ask function)
    {
        tvv((boost._bi.atc*)self, function);
        return self;
    }

    internal unsafe static boost._bi.asr* ttw(boost._bi.asr* self, std.asm function, boost._bi.ass* list)
    {
        // The function argument is not stored; only the argument list is copied into offset 4
        // through tty.
        tty((boost._bi.ass*)((int)self + 4), list);
        return self;
    }

    internal unsafe static boost._bi.asu* tub(boost._bi.asu* self, std.al* value)
    {
        // asu starts with a std.al, so assigning a std.al into it is a direct xpl.
        xpl((std.al*)self, value);
        return self;
    }

    internal unsafe static boost._bi.atc* tvv(boost._bi.atc* self, boost.ask function)
    {
        return self;
    }

    internal unsafe static std.z.asi* tvy(std.z.asi* self, std.z.ab* _It)
    {
        // twp then calls twr with _It first and self second, so the direction of the copy is set
        // there.
        std.z.asi* result = twp(self, _It, default(std._Different_checked_iterator_base_type_tag));
        return result;
    }

    internal unsafe static void twa(std.z.ab* _Dest, std.z.asi* _Src)
    {
        // *_Src dereferences the pointer, so twf receives the iterator struct itself rather than
        // the pointer.
        twf(_Dest, *_Src);
    }

    internal unsafe static std.bidirectional_iterator_tag* twc(std.bidirectional_iterator_tag* self, std.cm.cn* iterator)
    {
        std.bidirectional_iterator_tag* result = self;
        return result;
    }

    internal unsafe static void twe(galsaren.DeviceStorage** _Left, galsaren.DeviceStorage** _Right)
    {
        if (_Left != _Right)
        {
            galsaren.DeviceStorage* lpe = *(galsaren.DeviceStorage**)_Left;
            *(galsaren.DeviceStorage**)_Left = *(galsaren.DeviceStorage**)_Right;
            *(galsaren.DeviceStorage**)_Right = lpe;
        }
    }

    /// <summary>
    /// Pre-decrement of a drive-list iterator. The iterator moves through DriveNodePrev before it
    /// checks whether it landed on the head node. Decrementing from the first element therefore
    /// leaves the iterator on the head and then calls the handler.
    /// </summary>
    internal unsafe static std.cm.cn* twg(std.cm.cn* self)
    {
        if (!IteratorHasContainer((std._Iterator_base_aux*)self))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((int)self + 4) = *(int*)DriveNodePrev(*(std.cz._Node**)((int)self + 4));
        if (*(int*)((int)self + 4) == *(int*)((int)nvl((std._Iterator_base_aux*)self) + 20))
        {
            _invalid_parameter_noinfo();
        }
        std.cm.cn* result = self;
        return result;
    }

    internal unsafe static boost.q* twh(std.z.asi* self)
    {
        // Unchecked dereference through twk: unlike trr, there is no container or end check.
        return twk((std.z.ash*)self);
    }

    internal unsafe static std.z.asi* twi(std.z.asi* self)
    {
        twl((std.z.ash*)self);
        std.z.asi* result = self;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool twj(std.z.ash* self, std.z.ash* _Right)
    {
        int num;
        if (!twm(self, _Right))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (byte)num != 0;
    }

    internal unsafe static boost.q* twk(std.z.ash* self)
    {
        // Same 8-byte offset into the node as tsi, with no checks.
        return tsi(*(std.hw._Node**)((int)self + 4));
    }

    internal unsafe static std.z.ash* twl(std.z.ash* self)
    {
        *(int*)((int)self + 4) = *(int*)ogc(*(std.hw._Node**)((int)self + 4));
        std.z.ash* result = self;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool twm(std.z.ash* self, std.z.ash* _Right)
    {
        int num;
        // Unchecked comparison of the node pointers only; twj returns its negation.
        if (*(int*)((int)self + 4) == *(int*)((int)_Right + 4))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (byte)num != 0;
    }

    internal unsafe static void two(boost.asq* ppx, galsaren.DeviceStorage* py, boost.vm* pe)
    {
        // iqw is called only when a deleter object is present; with a null pe nothing happens.
        if (pe != null)
        {
            iqw((Deleter*)pe, (NativeLocationHandle*)ppx, py);
        }
    }

    internal unsafe static std.z.asi* twp(std.z.asi* self, std.z.ab* _It, std._Different_checked_iterator_base_type_tag tag)
    {
        twr(_It, self);
        std.z.asi* result = self;
        return result;
    }

    internal unsafe static void twt(boost.detail.ate* self)
    {
        // Passes the DeviceStorage pointer held at offset 12 of the counted block to txb.
        txb(*(galsaren.DeviceStorage**)((int)self + 12));
    }

    internal unsafe static void* twu(boost.detail.ate* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static boost._bi.atf* twv(boost._bi.atf* self, boost.q* value)
    {
        twz((boost._bi.atg*)self, value);
        return self;
    }

    internal unsafe static void twx(boost.detail.ate* self)
    {
        DestroyCountedBase((boost.detail.sp_counted_base*)self);
    }

    internal unsafe static std.z.asi* twy(std.z.asi* self, std.hw._Node* _Pnode, std.z* _Plist)
    {
        txa((std.z.ash*)self, _Pnode, _Plist);
        return self;
    }

    internal unsafe static boost._bi.atg* twz(boost._bi.atg* self, boost.q* value)
    {
        *(int*)self = (int)value;
        return self;
    }

    /// <summary>
    /// Same setup as tsp, except that _Plist is never checked for null before it is attached.
    /// </summary>
    internal unsafe static std.z.ash* txa(std.z.ash* self, std.hw._Node* _Pnode, std.z* _Plist)
    {
        tso((std.arn*)self);
        *(int*)((int)self + 4) = (int)_Pnode;
        IteratorAdopt((std._Iterator_base_aux*)self, (std._Container_base_aux*)_Plist);
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool txe(std.asm* self, std.al* _Left, std.al* _Right)
    {
        // The result depends only on xpf applied to the two strings.
        return xpf(_Left, _Right);
    }

    internal unsafe static std.asm* txf(std.asm* self, int unused)
    {
        std.asm* result = self;
        _ = unused;
        return result;
    }

    internal unsafe static boost.w* txg(boost.w* self, boost.asq* other, galsaren.Location* location)
    {
        *(int*)self = (int)location;
        SharedCountCopy((boost.detail.shared_count*)((int)self + 4), (boost.detail.shared_count*)((int)other + 4));
        return self;
    }

    internal unsafe static std.al* txi(boost._bi.atf* self, boost._bi.asu* v)
    {
        return txj(v);
    }

    internal unsafe static std.al* txj(boost._bi.asu* self)
    {
        // A pure cast, which works because asu begins with its std.al.
        return (std.al*)self;
    }

    internal unsafe static boost.ask* txm(boost.ask* f)
    {
        tyc(f);
        boost.ask* result = f;
        return result;
    }

    internal unsafe static boost._mfi.asn* txo(boost._mfi.asn* self, int unused)
    {
        boost._mfi.asn* result = self;
        _ = unused;
        return result;
    }

    internal unsafe static galsaren.LocationItem* txr(boost.q* p)
    {
        // Returns the LocationItem pointer stored in the first word of the holder, by way of txw.
        return txw(p);
    }

    internal unsafe static void txt(galsaren.Location* self)
    {
    }

    internal unsafe static void txu(galsaren.Location* self)
    {
    }

    internal unsafe static void txv(galsaren.Location* self, [MarshalAs(UnmanagedType.U1)] bool ready)
    {
        *(bool*)((int)self + 100) = ready;
    }

    internal unsafe static galsaren.LocationItem* txw(boost.q* self)
    {
        return *(galsaren.LocationItem**)self;
    }

    internal unsafe static void tyb(boost.bad_weak_ptr* self)
    {
        xpj((std.exception*)self);
    }

    internal unsafe static boost.detail.weak_count* ohj(boost.detail.weak_count* self, boost.detail.shared_count* other)
    {
        *(int*)self = *(int*)other;
        if (*(int*)self != 0)
        {
            ong((boost.detail.sp_counted_base*)(*(int*)self));
        }
        return self;
    }

    internal unsafe static boost.ask* tyc(boost.ask* self)
    {
        return self;
    }

    internal unsafe static boost.q* tye(std.z.ab* self)
    {
        // Checked dereference and, below, checked increment for ab, by casting to the aa forms of
        // trr and tro.
        return trr((std.z.aa*)self);
    }

    internal unsafe static std.z.ab* tyf(std.z.ab* self)
    {
        tro((std.z.aa*)self);
        std.z.ab* result = self;
        return result;
    }

    internal unsafe static void qvv(galsaren.Config* self, std.al* guid)
    {
        // xpm stores guid into the member at offset 304 of the Config.
        xpm((std.al*)((int)self + 304), guid);
    }

    internal unsafe static void tyh(galsaren.Location* self, std.al* newname)
    {
        // The new name goes to offset 12 of the Location.
        xpm((std.al*)((int)self + 12), newname);
    }

    internal unsafe static galsaren.lgr5300.USB1616LGRDevice* tyi(boost.ak* self)
    {
        return *(galsaren.lgr5300.USB1616LGRDevice**)self;
    }

    internal unsafe static uint tyj(galsaren.lgr5300.USB1616LGRDevice* self)
    {
        // Raw read of the int at offset 116 of the device, reinterpreted as unsigned.
        return (uint)(*(int*)((int)self + 116));
    }

    internal unsafe static void tyl(boost.ak* self)
    {
        // Only the count at offset 4 is released, as in tsy.
        SharedCountDestructor((boost.detail.shared_count*)((int)self + 4));
    }

    internal unsafe static galsaren.lgr5300.USB1616LGRConfig._DICHAN_* tyn(boost.ad* self)
    {
        return *(galsaren.lgr5300.USB1616LGRConfig._DICHAN_**)self;
    }

    [SpecialName]
    internal unsafe static boost.ad* tyo(boost.ad* self, boost.ad* other)
    {
        *(int*)self = *(int*)other;
        SharedCountCopy((boost.detail.shared_count*)((int)self + 4), (boost.detail.shared_count*)((int)other + 4));
        return self;
    }

    /// <summary>
    /// Moves a checked vector iterator by _Off elements of 8 bytes each. The result must stay
    /// within begin (offset 12) and end (offset 16), end included; otherwise the handler runs
    /// before the pointer changes. For example, at 0x1008 with begin 0x1000 and end 0x1018, _Off 2
    /// reaches 0x1018 and passes, _Off 3 gives 0x1020 and fails, and _Off -2 gives 0x0FF8 and
    /// fails.
    /// </summary>
    internal unsafe static std.agh* tyq(std.agh* self, int _Off)
    {
        if (!IteratorHasContainer((std._Iterator_base_aux*)self))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)(*(int*)((int)self + 4) + _Off * 8) > (uint)(*(int*)((int)nvl((std._Iterator_base_aux*)self) + 16)) || (uint)(*(int*)((int)self + 4) + _Off * 8) < (uint)(*(int*)((int)nvl((std._Iterator_base_aux*)self) + 12)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((int)self + 4) = *(int*)((int)self + 4) + _Off * 8;
        std.agh* result = self;
        return result;
    }

    internal unsafe static galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_* tyt(boost.ai* self)
    {
        return *(galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_**)self;
    }

    internal unsafe static void xzq(galsaren.Location* self, std.al* desc)
    {
        // The description goes to offset 68 of the Location.
        xpm((std.al*)((int)self + 68), desc);
    }

    internal unsafe static boost.vm* tzt(boost.vm* self)
    {
        // The vm holder is set up as a weak pointer; tzu releases it through onl.
        WeakPtrConstruct((boost.fe*)self);
        return self;
    }

    internal unsafe static void tzu(boost.vm* self)
    {
        onl((boost.fe*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool tzw(boost.q* self)
    {
        int num;
        // True only when the first word, the stored pointer, is null.
        if (*(int*)self == 0)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (byte)num != 0;
    }

    internal unsafe static std.z.ab* tzx(std.z.ab* self)
    {
        // tzy, uae and tzx form a chain of casts that ends in rak with the same address.
        rak((std.z.aa*)self);
        std.z.ab* result = self;
        return result;
    }

    internal unsafe static std.atm* tzy(std.atm* self)
    {
        uae((std.atn*)self);
        std.atm* result = self;
        return result;
    }

    internal unsafe static void uac(boost.q*** self)
    {
    }

    internal unsafe static std.atm* uad(std.atm* self, std.z.ab _Right)
    {
        // _Right is passed by value, so uag receives its own copy of the iterator struct.
        uag((std.atn*)self, _Right);
        return self;
    }

    internal unsafe static std.atn* uae(std.atn* self)
    {
        tzx((std.z.ab*)self);
        std.atn* result = self;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ual(std.atm* _Left, std.atm* _Right)
    {
        int num;
        // ual is the negation of ubc, which is defined by ubu.
        if (!ubc(_Left, _Right))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (byte)num != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool uas(boost.filesystem.fb* lhs, boost.filesystem.fb* rhs)
    {
        int num;
        // True when PathEquals reports the two paths as different.
        if (!PathEquals(lhs, rhs))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (byte)num != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool uat(std.ho* self, std.ho* other)
    {
        return true;
    }

    internal unsafe static void uau(std.hw._Node** _Left, std.hw._Node** _Right)
    {
        if (_Left != _Right)
        {
            std.hw._Node* _Ptr = *_Left;
            *_Left = *_Right;
            *_Right = _Ptr;
        }
    }

    internal unsafe static void uav(uint* _Left, uint* _Right)
    {
        if (_Left != _Right)
        {
            uint num = *_Left;
            *_Left = *_Right;
            *_Right = num;
        }
    }

    internal unsafe static void uaw(boost.algorithm.is_iequal* self)
    {
        // The is_iequal object starts with its locale, so these calls act directly on that locale.
        xtn((std.locale*)self);
    }

    [SpecialName]
    internal unsafe static boost.algorithm.is_iequal* uax(boost.algorithm.is_iequal* self, boost.algorithm.is_iequal* other)
    {
        xtm((std.locale*)self, (std.locale*)other);
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* uba(boost.detail.sp_any_pointer* self, galsaren.lgr5300.USB1616LGRCSVLog* log)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ubc(std.atm* _Left, std.atm* _Right)
    {
        return ubu((std.atn*)_Left, (std.atn*)_Right);
    }

    internal unsafe static int* ubf(std.z.ab iterator)
    {
        return null;
    }

    internal unsafe static void ubi(boost.detail.ato* self)
    {
        ubt(*(boost.esp_pt**)((int)self + 12));
    }

    internal unsafe static void* ubj(boost.detail.ato* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void ubl(boost.detail.ato* self)
    {
        DestroyCountedBase((boost.detail.sp_counted_base*)self);
    }

    internal unsafe static boost.atq* ubn(boost.atq* self, g.bg* arr)
    {
        // Builds a range from a character array: udd gives the value for the flag that ubz
        // receives, and ubz then sets the end to r + udc(r).
        ubz(self, (sbyte*)arr, udd((sbyte*)arr));
        boost.atq* result = self;
        return result;
    }

    internal unsafe static std.o* ubo(std.o* self, boost.atp* range)
    {
        // uca and ucc pass their arguments in reverse order, range first and then the destination,
        // to uck and ucj.
        uca(self, range);
        std.o* result = self;
        return result;
    }

    internal unsafe static sbyte* ubp(boost.atq* range)
    {
        return ucb(range);
    }

    internal unsafe static std.o* ubq(std.o* self, boost.atp* range)
    {
        ucc(self, range);
        std.o* result = self;
        return result;
    }

    internal unsafe static sbyte* ubr(boost.atq* range)
    {
        return ucd(range);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ubs(boost.algorithm.is_iequal* self, sbyte* arg1, sbyte* arg2)
    {
        int num;
        // Only the first character behind each pointer is read. Both are passed through uce with
        // the same locale, and the results are compared.
        if (uce(*arg1, (std.locale*)self) == uce(*arg2, (std.locale*)self))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (byte)num != 0;
    }

    internal unsafe static boost.atp* uby(boost.atp* self, std.al* r, int unused)
    {
        // The range is filled from r through uco.
        uco(self, r);
        boost.atp* result = self;
        _ = unused;
        return result;
    }

    internal unsafe static boost.atq* ubz(boost.atq* self, sbyte* r, [MarshalAs(UnmanagedType.U1)] bool unused)
    {
        // The range runs from r up to r + udc(r), an end pointer computed from the start pointer.
        ucp(self, r, r + udc(r));
        boost.atq* result = self;
        _ = unused;
        return result;
    }

    internal unsafe static std.o* uca(std.o* self, boost.atp* c)
    {
        uck(c, self);
        std.o* result = self;
        return result;
    }

    internal unsafe static sbyte* ucb(boost.atq* c)
    {
        // Forwards to ucm, as ubp forwards here.
        return ucm(c);
    }

    internal unsafe static std.o* ucc(std.o* self, boost.atp* c)
    {
        ucj(c, self);
        std.o* result = self;
        return result;
    }
}
