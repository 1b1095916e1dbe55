// Native struct types with their x86 sizes. A size is the largest offset + width that the code
// reads or writes through a pointer of that type (embedded structs count with their own size),
// raised to the allocation size or array stride where the code allocates or steps over it, and
// shared by declarations that name the same type. Named fields sit at the offsets the pointer
// code uses for the same data.
global using sp_counted_base = boost.detail.sp_counted_base;
global using EventConfigHolder = boost.EventConfigHolder;
global using MctHandle = boost.MctHandle;
global using CounterHandle = boost.CounterHandle;
global using USB1616LGRConfig = galsaren.lgr5300.USB1616LGRConfig;
global using LocationsManager = galsaren.LocationsManager;
global using MapTree = std.MapTree;
global using MapTreeNodeBase = std.IntTreeNodeBase;
global using ListSource = NativeOperatorShims.ListSource;
global using ConfigHolder = boost.ConfigHolder;
global using NativeItemHandle = boost.NativeItemHandle;
global using basic_iarchive = boost.archive.detail.basic_iarchive;
global using basic_oarchive = boost.archive.detail.basic_oarchive;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct Allocator { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct AwHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct AwIterator { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct BaseAllocator { }
[StructLayout(LayoutKind.Explicit, Size = 4)]
public unsafe struct BitSet
{
    [FieldOffset(0)] public fixed int _Array[1];
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct reference { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct BoolTag { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct CfCountedHolder { }
[StructLayout(LayoutKind.Explicit, Size = 28)]
public unsafe struct CfStringHandle
{
    [FieldOffset(0)] public void* _Myproxy;
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct StringListIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct StringListIteratorBase { }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct ChannelListA
{
    [FieldOffset(12)] public boost.DequeElement* _Myfirst;
    [FieldOffset(16)] public boost.DequeElement* _Mylast;
    [FieldOffset(20)] public boost.DequeElement* _Myend;
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
public struct ChannelListC { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct Comparer { }
[StructLayout(LayoutKind.Explicit, Size = 364)]
public unsafe struct Config
{
    [FieldOffset(334)] public bool Found;
    [FieldOffset(336)] public int SampleTime;
    public int TimeStamp() { fixed (Config* self = &this) return global::Module1.GetSampleTime(self); }
    public void TimeStamp(int ts) { fixed (Config* self = &this) global::Module1.SetSampleTime(self, ts); }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct _Image_ { }
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ConfigSharedPtr { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ConstIteratorBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ContainerIteratorBase { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct Deleter { }
[StructLayout(LayoutKind.Sequential, Size = 24)]
public struct DequeHeader { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct DeviceConfigCountedHolder { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct DeviceInfoCountedHolder { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct DeviceWeakPtr { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct DiChannelHolder { }
[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe struct DirItrCountedImpl
{
    [FieldOffset(12)] public int Target;
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct DirectoryIteratorFacade { }
[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct DirectoryIteratorImpl
{
    [FieldOffset(0)] public int p;
    [FieldOffset(4)] public boost.detail.shared_count pn;
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public struct ElementRef { }
[StructLayout(LayoutKind.Sequential, Size = 28)]
public struct ErrorMessageBuffer { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct IntTreeNodeBase
{
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ItemSharedPtr { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct IteratorAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct IteratorHolderB { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct LinkedBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ListBase { }
[StructLayout(LayoutKind.Sequential, Size = 28)]
public struct ListContainer
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ListIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ListIteratorBase { }
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
public struct ListContainer2 { }
[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct ListIterator
{
    [FieldOffset(4)] public MctHandle* _Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ListIteratorBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ListLinkAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ListNodeAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ListNodeBase
{
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ListRoot { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ListValueBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct LocationsISerializer { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct LocationsOSerializer { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct LocationsTypeInfo { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct MapAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct MapBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct MapContainer
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct MapConstIterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct MapRoot { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct MapTreeNodes
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct NativeAssignOpA { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct NativeAssignOpH { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct NativeAssignOpI { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct NativeAssignOpJ { }
[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct NativeLocationHandle
{
    [FieldOffset(0)] public galsaren.Location* px;
    [FieldOffset(4)] public boost.detail.shared_count pn;
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct NodeAllocator2 { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct NodeAllocator4 { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct NodeAllocatorRef { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct NodeList
{
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ObjectBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ObjectView { }
[StructLayout(LayoutKind.Sequential, Size = 32)]
public struct OrderedMap
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct iterator { }
}
[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct PairHolder
{
    [FieldOffset(0)] public sbyte* first;
    [FieldOffset(4)] public galsaren.LocationsManager* second;
}
[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct SerializationContext
{
    [FieldOffset(0)] public sbyte* name_;
    [FieldOffset(4)] public galsaren.LocationsManager* t_;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SerializedNameEntry { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SerializedStringEntry { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct SetBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SetBaseWrapper { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct SetHead { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct SetNodeAllocator { }
[StructLayout(LayoutKind.Explicit, Size = 4)] // size not pinned by the code
public struct SetTreeBase
{
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    public unsafe struct _Node
    {
        [FieldOffset(0)] public SetTreeBase._Node* _Left;
        [FieldOffset(4)] public SetTreeBase._Node* _Parent;
        [FieldOffset(8)] public SetTreeBase._Node* _Right;
        [FieldOffset(12)] public SetValue _Myval;
        [FieldOffset(44)] public sbyte _Color;
        [FieldOffset(45)] public sbyte _Isnil;
    }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct SetTreeBaseAlt { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct SetTreeRoot { }
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct SetValue
{
    [FieldOffset(0)] public int first;
    [FieldOffset(4)] public ErrorMessageBuffer second;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct SharedPtrCountedHolder { }
[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct SharedPtrHolder
{
    [FieldOffset(0)] public CfStringHandle* px;
    [FieldOffset(4)] public boost.detail.shared_count pn;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SharedPtrQt { }
[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct SharedSource
{
    [FieldOffset(0)] public galsaren.Location* px;
    [FieldOffset(4)] public boost.detail.shared_count pn;
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct SingletonModuleHolder { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct SpCountedXn { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct SpCountedXo { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct StreamBase
{
    [StructLayout(LayoutKind.Sequential, Size = 5)]
    public struct sentry { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct TreeBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct TreeBaseC
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct TreeHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct TreeHeader { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct TreeIteratorBase { }
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct TreeMap
{
    [FieldOffset(8)] public Comparer _Compval;
    [FieldOffset(24)] public nb._Node* _Myhead;
    [FieldOffset(28)] public uint _Mysize;
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct iterator { }
}
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct TreeSet
{
    [FieldOffset(8)] public AwIterator _Compval;
    [FieldOffset(12)] public SetHead _Alnod;
    [FieldOffset(16)] public SetNodeAllocator _Alptr;
    [FieldOffset(20)] public NativeAssignOpA _Alval;
    [FieldOffset(24)] public SetTreeBase._Node* _Myhead;
    [FieldOffset(28)] public uint _Mysize;
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public unsafe struct const_iterator
    {
        [FieldOffset(4)] public SetTreeBase._Node* ptr;
    }
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public unsafe struct iterator
    {
        [FieldOffset(4)] public SetTreeBase._Node* ptr;
    }
}
[StructLayout(LayoutKind.Sequential, Size = 592)]
public struct USB1616LGRDataLog
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct _SCAN_ITEM_ { }
}
[StructLayout(LayoutKind.Sequential, Size = 128)]
public struct USB1616LGREncoder
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _ENTRY_ { }
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct UShortSharedPointer { }
[StructLayout(LayoutKind.Sequential, Size = 24)]
public struct VectorBase2 { }
[StructLayout(LayoutKind.Sequential, Size = 24)]
public struct VectorContainer { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct VectorIterator { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct VectorView { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct VectorViewBase { }
[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct WeakPointerBase
{
    [FieldOffset(0)] public int p;
    [FieldOffset(4)] public boost.detail.weak_count pn;
}
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct _DEV_BROADCAST_DEVICEINTERFACE_A
{
    [FieldOffset(0)] public int dbcc_size;
    [FieldOffset(4)] public int dbcc_devicetype;
    [FieldOffset(8)] public int dbcc_reserved;
    [FieldOffset(12)] public System.Guid dbcc_classguid;
    [FieldOffset(28)] public fixed sbyte dbcc_name[1];
}
[StructLayout(LayoutKind.Explicit, Size = 12)]
public unsafe struct _DEV_BROADCAST_HDR
{
    [FieldOffset(0)] public int dbch_size;
    [FieldOffset(4)] public int dbch_devicetype;
    [FieldOffset(8)] public int dbch_reserved;
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
public struct _DEV_BROADCAST_VOLUME { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct _Unchanged_checked_iterator_base_type_tag { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct _bi
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct asr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ass { }
    [StructLayout(LayoutKind.Sequential, Size = 36)]
    public struct ast { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct asu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct atb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct atc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct atf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct atg { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct _mfi
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct asn { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct aas { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct afs { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct agn { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ago { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct agp { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct agq { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct agr { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ags { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct agt { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct agu { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct agx { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ahm { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct aho { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ahq { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ahs { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ahu { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ahw { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ahy { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct aig { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct aih { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct aii { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct aij { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct aik { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ail { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ait { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct aiv { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct aix { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ajb { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ajc { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ajd { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct aje { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ajf { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ajg { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ajk { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ajl { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ajm { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct algorithm
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct is_iequal { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct aligned_storage
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bgd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct sb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct sc { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct arx { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ary { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct arz { }
[StructLayout(LayoutKind.Sequential, Size = 32)]
public struct aw
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
public struct ax
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct bac
{
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 84)]
public struct bav
{
    [StructLayout(LayoutKind.Sequential, Size = 84)]
    public struct m_imp { }
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
public struct bhn
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct bhu
{
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
public struct cm
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct cn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct cp { }
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
public struct cq
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct cr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ct { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct cy
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct cz
{
    [StructLayout(LayoutKind.Sequential, Size = 100)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Explicit, Size = 4)] // size not pinned by the code
public struct detail
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct kq { }
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public unsafe struct shared_count
    {
        [FieldOffset(0)] public int p;
    }
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public unsafe struct weak_count
    {
        [FieldOffset(0)] public int p;
    }
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
public struct dir_itr_imp { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct directory_entry { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct directory_iterator { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct errc
{
    public enum errc_t { success = 0 }
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
public struct ev
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ew { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ex { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct ez
{
    [StructLayout(LayoutKind.Sequential, Size = 5)]
    public struct sentry { }
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
public struct fb
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct fn
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct g
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct PathSource { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bg { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct hw
{
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct iterator_range_detail
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct const_range_tag { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct jg
{
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct jq
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
public struct li
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct lightweight_mutex
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct scoped_lock { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct locale
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct facet { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct nb
{
    [StructLayout(LayoutKind.Explicit, Size = 44)]
    public unsafe struct _Node
    {
        [FieldOffset(0)] public nb._Node* _Left;
        [FieldOffset(4)] public nb._Node* _Parent;
        [FieldOffset(8)] public nb._Node* _Right;
        [FieldOffset(12)] public ErrorMessageBuffer _Myval;
        [FieldOffset(40)] public sbyte _Color;
        [FieldOffset(41)] public sbyte _Isnil;
    }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct pp
{
    [StructLayout(LayoutKind.Sequential, Size = 52)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct singleton_module { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct stl
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bfx { }
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
public struct tm { }
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct type_info { }
[StructLayout(LayoutKind.Sequential, Size = 28)]
public struct z
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aa { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ab { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ash { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct asi { }
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
public struct zs
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
public struct zy
{
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    public struct _Node { }
}
namespace NativeOperatorShims
{
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public unsafe struct Bitset16
    {
        [FieldOffset(0)] public fixed int _Array[1];
    }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct CfStringHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct ChannelListA { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ChannelListAStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ChannelListAValue { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct ChannelListC { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ChannelListCStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ChannelListCValue { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct CodeConverter { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct DequeHeader { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct DequeHeaderStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DequeHeaderValue { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct DequeIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct DequeIterator2 { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct DequeIteratorValue { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct ErrorMessageBuffer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct KoStringHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ListNodeIterator { }
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public unsafe struct ListSource
    {
        [FieldOffset(12)] public MctHandle* _Myfirst;
        [FieldOffset(16)] public MctHandle* _Mylast;
        [FieldOffset(20)] public MctHandle* _Myend;
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ListSourceStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ListSourceValue { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct MapNodeIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct NativeAssignOpD { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct NativeAssignOpE { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct NativeAssignOpF { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct NativeAssignOpG { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct NativeAssignOpH { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct PathBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct VectorBase2 { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct VectorBase2Storage { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct VectorBase2Value { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct VectorIterator2 { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct VectorNodeIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct _Container_base_aux { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Iterator_base_aux { }
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public unsafe struct _Iterator_base_secure
    {
        [FieldOffset(0)] public int Container;
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Explicit, Size = 40)]
    public unsafe struct runtime_error
    {
        [FieldOffset(12)] public NativeOperatorShims.ErrorMessageBuffer Message;
    }
}
namespace boost
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct BufferSource { }
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public unsafe struct ConfigHolder
    {
        [FieldOffset(0)] public int p;
        [FieldOffset(4)] public boost.detail.shared_count pn;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct CounterHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct CrcComputer { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct CsvLogSharedPtr { }
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public unsafe struct DataLogValueHolder
    {
        [FieldOffset(0)] public int p;
        [FieldOffset(4)] public boost.detail.shared_count pn;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct DequeElement { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct DeviceConfigSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct DeviceInfoSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct DiChannelHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct ElementRef { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct EventConfigHolder { }
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public unsafe struct MctHandle
    {
        [FieldOffset(0)] public galsaren.lgr5300.USB1616LGRConfig.MctConfig* px;
        [FieldOffset(4)] public boost.detail.shared_count pn;
    }
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public unsafe struct NativeItemHandle
    {
        [FieldOffset(0)] public int px;
        [FieldOffset(4)] public boost.detail.shared_count pn;
    }
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public unsafe struct NativeLocationHandle
    {
        [FieldOffset(0)] public galsaren.Location* px;
        [FieldOffset(4)] public boost.detail.shared_count pn;
    }
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public unsafe struct NullCheck
    {
        [FieldOffset(0)] public int px;
        [FieldOffset(4)] public boost.detail.shared_count pn;
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ObjectHolder { }
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public unsafe struct SharedAgNode
    {
        [FieldOffset(0)] public int p;
        [FieldOffset(4)] public boost.detail.shared_count pn;
    }
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public unsafe struct SharedAhNode
    {
        [FieldOffset(0)] public int p;
        [FieldOffset(4)] public boost.detail.shared_count pn;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SharedPointerBase { }
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public unsafe struct SharedPtrHolder
    {
        [FieldOffset(0)] public CfStringHandle* px;
        [FieldOffset(4)] public boost.detail.shared_count pn;
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct SharedRef { }
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public unsafe struct SharedSource
    {
        [FieldOffset(0)] public galsaren.Location* px;
        [FieldOffset(4)] public boost.detail.shared_count pn;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct UShortSharedPointer { }
    [StructLayout(LayoutKind.Sequential, Size = 116)]
    public struct UsbDevice { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct WeakPtrWp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct WeakRepoPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct WideCharDeleter { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct _bi
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct asr { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct ass { }
        [StructLayout(LayoutKind.Sequential, Size = 36)]
        public struct ast { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct asu { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct atb { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct atc { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct atf { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct atg { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct _mfi
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct asn { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aac { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aad { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aae { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aah { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct abk { }
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public unsafe struct ac
    {
        [FieldOffset(0)] public galsaren.lgr5300.USB1616LGRConfig._AICHAN_* px;
        [FieldOffset(4)] public boost.detail.shared_count pn;
        public galsaren.lgr5300.USB1616LGRConfig._AICHAN_* get() => px;
        public bool enab { get => px->enab; set => px->enab = value; }
        public bool ismct { get => px->ismct; set => px->ismct = value; }
        public galsaren.eAIMode mode { get => px->mode; set => px->mode = value; }
        public galsaren.eVRange range { get => px->range; set => px->range = value; }
        public galsaren.eAIUnits unit { get => px->unit; set => px->unit = value; }
    }
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public unsafe struct ad
    {
        [FieldOffset(0)] public galsaren.lgr5300.USB1616LGRConfig._DICHAN_* px;
        [FieldOffset(4)] public boost.detail.shared_count pn;
        public galsaren.lgr5300.USB1616LGRConfig._DICHAN_* get() => px;
        public bool enab { get => px->enab; set => px->enab = value; }
        public galsaren.eDIFormat fmt { get => px->fmt; set => px->fmt = value; }
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ae { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct af { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ah { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ai { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ak { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct algorithm
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct is_iequal { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct aro { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct asa { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct asb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct asc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ask { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct asq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct asv { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct atp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct atq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aux { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct awc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct aym { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ayn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ayo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ayp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ayq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ayr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ays { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ayt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct azn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bad_weak_ptr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct baw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bba { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bfp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bgc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bgo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bhc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bhp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bhq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct configuration_p { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct esp_pt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct eu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ey { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fe { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ff { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct gc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct iterator_range_detail
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct const_range_tag { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct jj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct kl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ko { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct kp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct my { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct mz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct oj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ok { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct q { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct rj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct rk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct tg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct th { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ua { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct vm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct w { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct wm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct y { }
}
namespace boost.archive
{
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct IArchiveBase { }
    [StructLayout(LayoutKind.Sequential, Size = 9)]
    public struct IArchiveImpl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct IArchiveStream { }
    [StructLayout(LayoutKind.Sequential, Size = 9)]
    public struct OArchiveBase { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OArchivePrimitive { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct OArchiveStream { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct archive_exception { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct class_id_optional_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct class_id_reference_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct class_id_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct class_name_type { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gn { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct go { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct gt { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct hc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct hd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct hg { }
    [StructLayout(LayoutKind.Sequential, Size = 2)]
    public struct library_version_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct object_id_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct object_reference_type { }
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    public struct tracking_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct version_type { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct xml_iarchive { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct xml_oarchive { }
}
namespace boost.archive.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct IArchiveDetail { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct IArchiveLink { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct OArchiveDetail { }
    [StructLayout(LayoutKind.Sequential, Size = 9)]
    public struct OArchiveLink { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct aam { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct aar { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct abf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct abp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct alz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct amb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct amd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct amr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct amt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct amv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct amx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct amz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct anb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct auc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct basic_iarchive { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct basic_iserializer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct basic_oarchive { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct basic_oserializer { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct basic_pointer_iserializer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct basic_pointer_oserializer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct basic_serializer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bfk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bfs { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bgj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bgr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bgx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bhg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ga { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct gb { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gs { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct gx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ml { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct mn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct nb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct nd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct nf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct nh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct np { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct nr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct nx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct nz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ox { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct oz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct rm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct shared_ptr_helper { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct su { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct sw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct tq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct tu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct wc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct wo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct wq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct xa { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct xc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct xh { }
}
namespace boost.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct CountedBuffer { }
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public unsafe struct SharedControl
    {
        [FieldOffset(12)] public void* id_;
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct SharedOwner { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct SharedOwnerWeak { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct aax { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct aay { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct aligned_storage
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct bgd { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct sb { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct sc { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct ate { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct ato { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct awv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct awx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct awz { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct bhz { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct bia { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct bib { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct bic { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct gi { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct gv { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct gw { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct ks { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct lightweight_mutex
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct scoped_lock { }
    }
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public unsafe struct shared_count
    {
        [FieldOffset(0)] public int p;
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct sp_any_pointer { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct sp_counted_base { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct sp_empty { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct sp_nothrow_tag { }
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public unsafe struct weak_count
    {
        [FieldOffset(0)] public int p;
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct wu { }
}
namespace boost.detail.variant
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct AdRefVariant { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct AdRefVariantHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct AeRefVariant { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct AeRefVariantHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct AfRefVariant { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct AfRefVariantHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct BackupAssigner { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct awh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct awi { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct awj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct awk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct awl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct awm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct awr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aws { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct awt { }
}
namespace boost.filesystem
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct axk { }
    [StructLayout(LayoutKind.Sequential, Size = 84)]
    public struct bav
    {
        [StructLayout(LayoutKind.Sequential, Size = 84)]
        public struct m_imp { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bay { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct baz { }
    // BOOST_SCOPED_ENUM(copy_option): the enum lives inside the struct
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    public struct copy_option
    {
        public enum enum_t { none = 0, fail_if_exists = none, overwrite_if_exists }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct detail
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct kq { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct fb
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct file_status { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct fy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct km { }
}
namespace boost.filesystem3
{
    // BOOST_SCOPED_ENUM(copy_option): the enum lives inside the struct
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    public struct copy_option
    {
        public enum enum_type { none = 0, fail_if_exists = none, overwrite_if_exists }
    }
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    public unsafe struct FilePath
    {
        [FieldOffset(0)] public ErrorMessageBuffer _container;
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct file_status { }
}
namespace boost.filesystem3.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct __ns_placeholder { }
}
namespace boost.mpl
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct AssignTag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct az { }
}
namespace boost.noncopyable_
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct noncopyable { }
}
namespace boost.serialization
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NamedInt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NamedIntPair { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NamedString { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NamedStringPair { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aai { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aaj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aak { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct aau { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct aav { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aaz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct abh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct abi { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct abs { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct abt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct abu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct abv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct abw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aby { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct abz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aca { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aka { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct akb { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct akc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct akd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ake { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct akf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct akg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct akh { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct akj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct akt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aku { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct akv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct amh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ami { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct amj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct amk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct aml { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct amm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct anj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ank { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct anl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ann { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aph { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bfm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bfn { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bfw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bge { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bgl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bgm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bgt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bgz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bha { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct collection_size_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct extended_type_info { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ge { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct item_version_type { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct mb { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct mc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct mv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct nm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct nn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct od { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct oe { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct of { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct og { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct oo { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct sd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct se { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct sf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct sg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct singleton_module { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct stl
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct bfx { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ta { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct tb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct tc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct td { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct version_type { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct wd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct wi { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct wj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct wt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct xf { }
}
namespace boost.serialization.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bgb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct rf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct rh { }
}
namespace boost.system
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct errc
    {
        public enum errc_t { success = 0 }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct error_category { }
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public unsafe struct error_code
    {
        [FieldOffset(0)] public int Value;
        [FieldOffset(4)] public boost.system.error_category* Category;
    }
    [StructLayout(LayoutKind.Sequential, Size = 76)]
    public struct system_error { }
}
namespace boost_132
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bad_weak_ptr { }
    [StructLayout(LayoutKind.Explicit, Size = 4)] // size not pinned by the code
    public struct detail
    {
        [StructLayout(LayoutKind.Explicit, Size = 4)]
        public unsafe struct shared_count
        {
            [FieldOffset(0)] public int p;
        }
        [StructLayout(LayoutKind.Explicit, Size = 4)]
        public unsafe struct weak_count
        {
            [FieldOffset(0)] public int p;
        }
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ju { }
}
namespace galsaren
{
    [StructLayout(LayoutKind.Sequential, Size = 364)]
    public struct Config
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        public struct _Image_ { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 560)]
    public struct DataLog { }
    [StructLayout(LayoutKind.Sequential, Size = 304)]
    public struct DeviceStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 112)]
    public struct Location { }
    [StructLayout(LayoutKind.Explicit, Size = 316)]
    public unsafe struct LocationItem
    {
        [FieldOffset(8)] public NativeOperatorShims.ErrorMessageBuffer PrimaryBuffer;
        [FieldOffset(92)] public NativeOperatorShims.ErrorMessageBuffer SecondaryBuffer;
        [FieldOffset(148)] public NativeOperatorShims.ErrorMessageBuffer NameBuffer;
        [FieldOffset(180)] public int ItemSize;
        [FieldOffset(184)] public int ItemCount;
        [FieldOffset(256)] public byte Flagged;
        public eDeviceType DeviceType() { fixed (LocationItem* self = &this) return global::Module1.LocationItemDeviceType(self); }
        public eDeviceType getHWType() { fixed (LocationItem* self = &this) return global::Module1.LocationItemDeviceType(self); }
    }
    [StructLayout(LayoutKind.Sequential, Size = 348)]
    public struct LocationItemNode { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct LocationsManager { }
    [StructLayout(LayoutKind.Explicit, Size = 88)]
    public unsafe struct PathBuilder
    {
        [FieldOffset(56)] public ErrorMessageBuffer _byteBuilder;
    }
    [StructLayout(LayoutKind.Sequential, Size = 172)]
    public struct Repository { }
    [StructLayout(LayoutKind.Sequential, Size = 68)]
    public struct UL { }
    [StructLayout(LayoutKind.Explicit, Size = 92)]
    public unsafe struct _DRIVE_INFO_
    {
        [FieldOffset(0)] public NativeOperatorShims.ErrorMessageBuffer DriveNameBuffer;
        [FieldOffset(28)] public NativeOperatorShims.ErrorMessageBuffer DriveLetterBuffer;
        [FieldOffset(56)] public int VolumeSerialNo;
        public sbyte* DriveName { get { fixed (_DRIVE_INFO_* self = &this) return global::Module1.GetCString(&self->DriveNameBuffer); } }
        public sbyte* DriveLetter { get { fixed (_DRIVE_INFO_* self = &this) return global::Module1.GetCString(&self->DriveLetterBuffer); } }
    }
}
namespace galsaren.lgr5300
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct USB1616LGRCSVLog { }
    [StructLayout(LayoutKind.Explicit, Size = 496)]
    public unsafe struct USB1616LGRConfig
    {
        [FieldOffset(464)] public byte Option464;
        [FieldOffset(465)] public byte Option465;
        [FieldOffset(466)] public byte Option466;
        [FieldOffset(467)] public byte Option467;
        [FieldOffset(468)] public byte Option468;
        // Logging options: the same bytes that IsOption46xSet / SetOption46x read and write.
        public bool OverWriteWhenFull { get { fixed (USB1616LGRConfig* self = &this) return global::Module1.IsOption464Set(self); } set { fixed (USB1616LGRConfig* self = &this) global::Module1.SetOption464(self, value); } }
        public bool UseHourlyFolders { get { fixed (USB1616LGRConfig* self = &this) return global::Module1.IsOption465Set(self); } set { fixed (USB1616LGRConfig* self = &this) global::Module1.SetOption465(self, value); } }
        public bool AutoRestart { get { fixed (USB1616LGRConfig* self = &this) return global::Module1.IsOption466Set(self); } set { fixed (USB1616LGRConfig* self = &this) global::Module1.SetOption466(self, value); } }
        public bool AutoStart { get { fixed (USB1616LGRConfig* self = &this) return global::Module1.IsOption467Set(self); } set { fixed (USB1616LGRConfig* self = &this) global::Module1.SetOption467(self, value); } }
        public bool SetRelayWhenLogging { get { fixed (USB1616LGRConfig* self = &this) return global::Module1.IsOption468Set(self); } set { fixed (USB1616LGRConfig* self = &this) global::Module1.SetOption468(self, value); } }
        public bool ExtClockRisingEdge() { fixed (USB1616LGRConfig* self = &this) return global::Module1.GetExtClockRisingEdge(self); }
        public void ExtClockRisingEdge(bool rising) { fixed (USB1616LGRConfig* self = &this) global::Module1.SetExtClockRisingEdge(self, rising); }
        public uint getNumAIs() { fixed (USB1616LGRConfig* self = &this) return global::Module1.GetElementCount((global::NativeOperatorShims.ChannelListA*)((byte*)self + 392)); }
        public uint getNumDIOs() { fixed (USB1616LGRConfig* self = &this) return global::Module1.GetVectorSize((global::NativeOperatorShims.VectorBase2*)((byte*)self + 416)); }
        [StructLayout(LayoutKind.Sequential, Size = 24)]
        public struct MctConfig { }
        [StructLayout(LayoutKind.Sequential, Size = 56)]
        public struct _DAQSCAN_ { }
        [StructLayout(LayoutKind.Sequential, Size = 56)]
        public struct DaqScanConfig { }
        [StructLayout(LayoutKind.Explicit, Size = 48)]
        public unsafe struct _AICHAN_
        {
            [FieldOffset(32)] public bool enab;
            [FieldOffset(33)] public bool ismct;
            [FieldOffset(36)] public galsaren.eAIMode mode;
            [FieldOffset(40)] public galsaren.eVRange range;
            [FieldOffset(44)] public galsaren.eAIUnits unit;
        }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct _ATRIG_ { }
        [StructLayout(LayoutKind.Sequential, Size = 32)]
        public struct _CICHAN_ { }
        [StructLayout(LayoutKind.Sequential, Size = 48)]
        public struct _DAQTRIG_ { }
        [StructLayout(LayoutKind.Explicit, Size = 40)]
        public unsafe struct _DICHAN_
        {
            [FieldOffset(32)] public bool enab;
            [FieldOffset(36)] public galsaren.eDIFormat fmt;
        }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct _DIG_PATTERN_ { }
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct _EVENT_CONFIG_ { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct _LOG_OPTIONS_ { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct _MCT_ { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 592)]
    public struct USB1616LGRDataLog
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct _SCAN_ITEM_ { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 152)]
    public struct USB1616LGRDevice { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct USB1616LGRDeviceConfig { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct USB1616LGRDeviceInfo { }
    [StructLayout(LayoutKind.Sequential, Size = 128)]
    public struct USB1616LGREncoder
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _ENTRY_ { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct _CAL_ { }
    [StructLayout(LayoutKind.Sequential, Size = 136)]
    public struct _SCAN_ITEM_ { }
}
namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct AllocatorHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct AwIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct AyHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct AyIterator { }
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public unsafe struct BitSet
    {
        [FieldOffset(0)] public fixed int _Array[1];
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct reference { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct CfStringHandle
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct StringListIteratorBase { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct Container2 { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct DequeHeader { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct DequeIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct ErrorMessageBuffer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct IntSet { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct IntTreeCore { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct IntTreeNodeBase
    {
        [StructLayout(LayoutKind.Sequential, Size = 20)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct IntTreeValueBase { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct IteratorBaseDerived { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct IteratorBaseWrapper { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IteratorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct ListContainer
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct ListIterator { }
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct ListIteratorBase { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct MapAllocatorWrapper { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct MapContainer
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct MapConstIterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct MapHeadHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct MapNodeAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct MapTree
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct MapTreeHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct MapTreeNodes
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct NativeAssignOpB { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct NodeAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct NodeStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct OrderedMap
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OutputStream { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct PathBase { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct PathConverter { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct StreamBase
    {
        [StructLayout(LayoutKind.Sequential, Size = 5)]
        public struct sentry { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct StringIntPair { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct StringIntPairAlt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct StringPair { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct StringPairAlt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct TreeBaseC
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct VectorAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct VectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct VectorIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct VectorIteratorForward { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Aux_cont { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct _Container_base_aux { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct _Different_checked_iterator_base_type_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Iterator_base_aux { }
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public unsafe struct _Iterator_base_secure
    {
        [FieldOffset(0)] public int Container;
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct _Nonscalar_ptr_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct _Range_checked_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct _Undefined_move_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct aaa { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aai { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aaj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aak { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct aal { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct aam { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aan { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aao { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aap { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aba { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct abx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct acc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct acd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ace { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct agh { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct aj { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct aki { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct al { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct aod { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct aq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct arh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ari { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct arm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct arn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct asm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct asw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct atm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct atn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct auj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct aur { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct auu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct avf { }
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct aw
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct ax
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct axj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct axl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ay { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct azj { }
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    public struct azl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct azm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct azo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct azt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct baa { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bab { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bac
    {
        [StructLayout(LayoutKind.Sequential, Size = 40)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bad { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct baj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bak { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bal { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bam { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ban { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bap { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct baq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bat { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bau { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bcy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bcz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bda { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bdb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bde { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bdf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bdi { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bdj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bdm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bdn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bdq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bdr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bdu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bdv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bdw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bdx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bdy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bdz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bea { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bfz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bgg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bgu { }
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct bhn
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bho { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bhs { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bht { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bhu
    {
        [StructLayout(LayoutKind.Sequential, Size = 20)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bhv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bhw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bhx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bhy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct bidirectional_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct cm
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct cn { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct cp { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct cq
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct cr { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct ct { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct cu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct cv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct cw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct cx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct cy
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct cz
    {
        [StructLayout(LayoutKind.Sequential, Size = 100)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct da { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct db { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct dc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct dd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct de { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct df { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct dg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct dh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct dj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct dk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct dr { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct ei { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ej { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ek { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct el { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct eo { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ep { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct eq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct er { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct ev
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct ew { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct ex { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct exception { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ez
    {
        [StructLayout(LayoutKind.Sequential, Size = 5)]
        public struct sentry { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct fg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct fl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct fm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct fn
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct forward_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct fs { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct fu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct fv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct fw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct fx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gl { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ho { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct hu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct hv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct hw
    {
        [StructLayout(LayoutKind.Sequential, Size = 48)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct hx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct hy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct hz { }
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    public struct ios_base { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ja { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct jd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct je { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct jf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct jg
    {
        [StructLayout(LayoutKind.Sequential, Size = 28)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct jh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ji { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct jk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct jl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct jm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct jn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct jo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct jp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct jq
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct jr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct js { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct jv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct jw { }
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    public struct li
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct locale
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct facet { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    public struct logic_error { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct md { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ns { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct nt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct o { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ov { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct pp
    {
        [StructLayout(LayoutKind.Sequential, Size = 52)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct pu { }
    [StructLayout(LayoutKind.Sequential, Size = 36)]
    public struct qa { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct random_access_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ri { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct rp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct ru { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct si { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct sj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct sk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct sm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct wk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct wv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct xi { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct z
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct aa { }
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct ab { }
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct ash { }
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct asi { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct zs
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
        public struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct zt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct zu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct zw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct zx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct zy
    {
        [StructLayout(LayoutKind.Sequential, Size = 20)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] // size not pinned by the code
    public struct zz { }
}
