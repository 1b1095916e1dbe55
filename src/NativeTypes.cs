// Native struct types (generated list; sizes filled in below)
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct Allocator { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct AwHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct AwIterator { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct BaseAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct BitSet
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct reference { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct BoolTag { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct CfCountedHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct CfStringHandle
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct StringListIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct StringListIteratorBase { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ChannelListA { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ChannelListC { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct Comparer { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct Config
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Image_ { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ConfigHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ConfigSharedPtr { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ConstIteratorBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ContainerIteratorBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct CounterHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct Deleter { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct DequeHeader { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct DeviceConfigCountedHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct DeviceInfoCountedHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct DeviceWeakPtr { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct DiChannelHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct DirItrCountedImpl { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct DirectoryIteratorFacade { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct DirectoryIteratorImpl { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct DropListColumnHeaderCell
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ColumnHeaderItemSelectedEventArgs { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ElementRef { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ErrorMessageBuffer { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct EventConfigHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IntTreeNodeBase
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ItemSharedPtr { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IteratorAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IteratorHolderB { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct LinkedBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ListBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ListContainer
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ListIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ListIteratorBase { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ListContainer2 { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ListIterator { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ListIteratorBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ListLinkAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ListNodeAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ListNodeBase
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ListRoot { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ListSource { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ListValueBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct LocationsISerializer { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct LocationsManager { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct LocationsOSerializer { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct LocationsTypeInfo { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct MapAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct MapBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct MapContainer
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct MapConstIterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct MapRoot { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct MapTree
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct MapTreeNodeBase
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct MapTreeNodes
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct MctHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct NativeAssignOpA { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct NativeAssignOpH { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct NativeAssignOpI { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct NativeAssignOpJ { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct NativeItemHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct NativeLocationHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct NodeAllocator2 { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct NodeAllocator4 { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct NodeAllocatorRef { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct NodeList
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ObjectBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ObjectView { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct OrderedMap
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct PairHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SerializationContext { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SerializedNameEntry { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SerializedStringEntry { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SetBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SetBaseWrapper { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SetHead { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SetNodeAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SetTreeBase
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SetTreeBaseAlt { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SetTreeRoot { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SetValue { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SharedPtrCountedHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SharedPtrHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SharedPtrQt { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SharedSource { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SingletonModuleHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SpCountedXn { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SpCountedXo { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct StreamBase
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct sentry { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct TreeBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct TreeBaseC
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct TreeHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct TreeHeader { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct TreeIteratorBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct TreeMap
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct TreeSet
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct USB1616LGRConfig
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DaqScanConfig { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct MctConfig { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _AICHAN_ { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _ATRIG_ { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _CICHAN_ { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _DAQSCAN_ { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _DAQTRIG_ { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _DICHAN_ { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _DIG_PATTERN_ { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _EVENT_CONFIG_ { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _LOG_OPTIONS_ { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _MCT_ { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct USB1616LGRDataLog
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _SCAN_ITEM_ { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct USB1616LGREncoder
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _ENTRY_ { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct UShortSharedPointer { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct VectorBase2 { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct VectorContainer { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct VectorIterator { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct VectorView { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct VectorViewBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct WeakPointerBase { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct _DEV_BROADCAST_DEVICEINTERFACE_A { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct _DEV_BROADCAST_HDR { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct _DEV_BROADCAST_VOLUME { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct _Unchanged_checked_iterator_base_type_tag { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct _bi
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct asr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ass { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ast { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct asu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct atb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct atc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct atf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct atg { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct _mfi
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct asn { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct aas { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct afs { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct agn { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ago { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct agp { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct agq { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct agr { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ags { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct agt { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct agu { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct agx { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ahm { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct aho { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ahq { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ahs { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ahu { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ahw { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ahy { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct aig { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct aih { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct aii { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct aij { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct aik { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ail { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ait { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct aiv { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct aix { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ajb { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ajc { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ajd { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct aje { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ajf { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ajg { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ajk { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ajl { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ajm { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct algorithm
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct is_iequal { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct aligned_storage
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bgd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct sb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct sc { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct arx { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ary { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct arz { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct aw
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ax
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct bac
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct basic_iarchive { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct basic_oarchive { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct bav
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct m_imp { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct bhn
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct bhu
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct cm
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct cn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct cp { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct cq
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct cr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ct { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct cy
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct cz
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct detail
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct kq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct shared_count { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct weak_count { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct dir_itr_imp { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct directory_entry { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct directory_iterator { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct errc
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct errc_t { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ev
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ew { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ex { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ez
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct sentry { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct fb
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct fn
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct g
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct PathSource { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bg { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct hw
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct iterator_range_detail
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct const_range_tag { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct jg
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct jq
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct li
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct lightweight_mutex
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct scoped_lock { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct locale
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct facet { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct nb
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct pp
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct singleton_module { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct sp_counted_base { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct stl
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bfx { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct tm { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct type_info { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct z
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aa { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ab { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ash { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct asi { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct zs
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct zy
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Node { }
}
namespace NativeOperatorShims
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct Bitset16 { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct CfStringHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ChannelListA { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ChannelListAStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ChannelListAValue { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ChannelListC { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ChannelListCStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ChannelListCValue { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct CodeConverter { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DequeHeader { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DequeHeaderStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DequeHeaderValue { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DequeIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DequeIterator2 { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DequeIteratorValue { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ErrorMessageBuffer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct KoStringHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ListNodeIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ListSource { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ListSourceStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ListSourceValue { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct MapNodeIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct NativeAssignOpD { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct NativeAssignOpE { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct NativeAssignOpF { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct NativeAssignOpG { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct NativeAssignOpH { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct PathBase { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct VectorBase2 { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct VectorBase2Storage { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct VectorBase2Value { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct VectorIterator2 { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct VectorNodeIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Container_base_aux { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Iterator_base_aux { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Iterator_base_secure { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct runtime_error { }
}
namespace boost
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct BufferSource { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ConfigHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct CounterHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct CrcComputer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct CsvLogSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DataLogValueHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DequeElement { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DeviceConfigSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DeviceInfoSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DiChannelHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ElementRef { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct EventConfigHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct MctHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct NativeItemHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct NativeLocationHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct NullCheck { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ObjectHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct SharedAgNode { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct SharedAhNode { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct SharedPointerBase { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct SharedPtrHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct SharedRef { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct SharedSource { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct UShortSharedPointer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct UsbDevice { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct WeakPtrWp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct WeakRepoPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct WideCharDeleter { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _bi
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct asr { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct ass { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct ast { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct asu { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct atb { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct atc { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct atf { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct atg { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _mfi
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct asn { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aac { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aad { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aae { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aah { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct abk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ac { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ad { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ae { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct af { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ah { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ai { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ak { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct algorithm
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct is_iequal { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aro { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct asa { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct asb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct asc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ask { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct asq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct asv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct atp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct atq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aux { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct awc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aym { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ayn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ayo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ayp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ayq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ayr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ays { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ayt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct azn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bad_weak_ptr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct baw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bba { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bfp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bgc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bgo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bhc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bhp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bhq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct configuration_p { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct esp_pt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct eu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ey { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct fe { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ff { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct gc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct iterator_range_detail
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct const_range_tag { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct jj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct kl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ko { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct kp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct my { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct mz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct oj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ok { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct q { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct rj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct rk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct tg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct th { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ua { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct vm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct w { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct wm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct y { }
}
namespace boost.archive
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct IArchiveBase { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct IArchiveImpl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct IArchiveStream { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct OArchiveBase { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct OArchivePrimitive { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct OArchiveStream { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct archive_exception { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct class_id_optional_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct class_id_reference_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct class_id_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct class_name_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct gn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct go { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct gt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct hc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct hd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct hg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct library_version_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct object_id_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct object_reference_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct tracking_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct version_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct xml_iarchive { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct xml_oarchive { }
}
namespace boost.archive.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct IArchiveDetail { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct IArchiveLink { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct OArchiveDetail { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct OArchiveLink { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aam { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aar { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct abf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct abp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct alz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct amb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct amd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct amr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct amt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct amv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct amx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct amz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct anb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct auc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct basic_iarchive { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct basic_iserializer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct basic_oarchive { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct basic_oserializer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct basic_pointer_iserializer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct basic_pointer_oserializer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct basic_serializer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bfk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bfs { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bgj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bgr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bgx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bhg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ga { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct gb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct gs { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct gx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ml { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct mn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct nb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct nd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct nf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct nh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct np { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct nr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct nx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct nz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ox { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct oz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct rm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct shared_ptr_helper { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct su { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct sw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct tq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct tu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct wc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct wo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct wq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct xa { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct xc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct xh { }
}
namespace boost.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct CountedBuffer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct SharedControl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct SharedOwner { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct SharedOwnerWeak { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aax { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aay { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aligned_storage
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct bgd { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct sb { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct sc { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ate { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ato { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct awv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct awx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct awz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bhz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bia { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bib { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bic { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct gi { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct gv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct gw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ks { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct lightweight_mutex
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct scoped_lock { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct shared_count { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct sp_any_pointer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct sp_counted_base { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct sp_empty { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct sp_nothrow_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct weak_count { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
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
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct BackupAssigner { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct awh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct awi { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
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
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct axk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bav
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct m_imp { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bay { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct baz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct copy_option { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct detail
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct kq { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct fb
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct file_status { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct fy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct km { }
}
namespace boost.filesystem3
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct FilePath { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct file_status { }
}
namespace boost.filesystem3.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct __ns_placeholder { }
}
namespace boost.mpl
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct AssignTag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct az { }
}
namespace boost.noncopyable_
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct noncopyable { }
}
namespace boost.serialization
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct NamedInt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct NamedIntPair { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct NamedString { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct NamedStringPair { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aai { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aaj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aak { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aau { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aav { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aaz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct abh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct abi { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct abs { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct abt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct abu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct abv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct abw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aby { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct abz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aca { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aka { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct akb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct akc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct akd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ake { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct akf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct akg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct akh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct akj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct akt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aku { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct akv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct amh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ami { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct amj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct amk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aml { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct amm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct anj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ank { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct anl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ann { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aph { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bfm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bfn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bfw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bge { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bgl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bgm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bgt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bgz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bha { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct collection_size_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct extended_type_info { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct fz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct gd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ge { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct gf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct item_version_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct mb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct mc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct mv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct nm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct nn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct od { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct oe { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct of { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct og { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct oo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct sd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct se { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct sf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct sg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct singleton_module { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct stl
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct bfx { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ta { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct tb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct tc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct td { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct version_type { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct wd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct wi { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct wj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct wt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct xf { }
}
namespace boost.serialization.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bgb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct rf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct rh { }
}
namespace boost.system
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct errc
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct errc_t { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct error_category { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct error_code { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct system_error { }
}
namespace boost_132
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bad_weak_ptr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct detail
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct shared_count { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct weak_count { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ju { }
}
namespace galsaren
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct Config
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _Image_ { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DataLog { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DeviceLocationType { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DeviceStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct Location { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct LocationItem { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct LocationItemNode { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct LocationsManager { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct PathBuilder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct Repository { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct UL { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _DRIVE_INFO_ { }
}
namespace galsaren.lgr5300
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct USB1616LGRCSVLog { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct USB1616LGRConfig
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct DaqScanConfig { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _AICHAN_ { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _ATRIG_ { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _CICHAN_ { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _DAQTRIG_ { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _DICHAN_ { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _DIG_PATTERN_ { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _EVENT_CONFIG_ { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _LOG_OPTIONS_ { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _MCT_ { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct USB1616LGRDataLog
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _SCAN_ITEM_ { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct USB1616LGRDevice { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct USB1616LGRDeviceConfig { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct USB1616LGRDeviceInfo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct USB1616LGREncoder
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _ENTRY_ { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _CAL_ { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _SCAN_ITEM_ { }
}
namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct AllocatorHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct AwIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct AyHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct AyIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct BitSet
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct reference { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct CfStringHandle
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct StringListIteratorBase { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct Container2 { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DequeHeader { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct DequeIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ErrorMessageBuffer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct IntSet { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct IntTreeCore { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct IntTreeNodeBase
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct IntTreeValueBase { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct IteratorBaseDerived { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct IteratorBaseWrapper { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct IteratorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ListContainer
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct ListIterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct ListIteratorBase { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct MapAllocatorWrapper { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct MapContainer
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct MapConstIterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct MapHeadHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct MapNodeAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct MapTree
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct MapTreeHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct MapTreeNodes
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct NativeAssignOpB { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct NodeAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct NodeStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct OrderedMap
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct OutputStream { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct PathBase { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct PathConverter { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct StreamBase
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct sentry { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct StringIntPair { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct StringIntPairAlt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct StringPair { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct StringPairAlt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct TreeBaseC
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct VectorAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct VectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct VectorIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct VectorIteratorForward { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Aux_cont { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Container_base_aux { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Different_checked_iterator_base_type_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Iterator_base_aux { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Iterator_base_secure { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Nonscalar_ptr_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Range_checked_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Undefined_move_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct __ns_placeholder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aaa { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aai { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aaj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aak { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aal { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aam { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aan { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aao { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aap { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aba { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct abx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct acc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct acd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ace { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct agh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aki { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct al { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aod { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct arh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ari { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct arm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct arn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct asm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct asw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct atm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct atn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct auj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aur { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct auu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct avf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct aw
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ax
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct axj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct axl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ay { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct azj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct azl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct azm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct azo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct azt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct baa { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bab { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bac
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bad { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct baj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bak { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bal { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bam { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ban { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bap { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct baq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bat { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bau { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bcy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bcz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bda { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bdb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bde { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bdf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bdi { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bdj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bdm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bdn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bdq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bdr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bdu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bdv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bdw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bdx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bdy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bdz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bea { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bfz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bgg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bgu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bhn
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bho { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bhs { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bht { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bhu
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bhv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bhw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bhx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bhy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct bidirectional_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct cm
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct cn { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct cp { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct cq
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct cr { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct ct { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct cu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct cv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct cw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct cx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct cy
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct cz
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct da { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct db { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct dc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct dd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct de { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct df { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct dg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct dh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct dj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct dk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct dr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ei { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ej { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ek { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct el { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct eo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ep { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct eq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct er { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ev
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct ew { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct ex { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct exception { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ez
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct sentry { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct fg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct fl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct fm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct fn
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct forward_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct fs { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct fu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct fv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct fw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct fx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct gj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct gk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct gl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct gm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ho { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct hu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct hv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct hw
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct hx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct hy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct hz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ios_base { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ja { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct jd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct je { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct jf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct jg
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct jh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ji { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct jk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct jl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct jm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct jn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct jo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct jp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct jq
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct jr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct js { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct jv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct jw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct li
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct locale
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct facet { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct logic_error { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct md { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ns { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct nt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct o { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ov { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct pp
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct pu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct qa { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct random_access_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ri { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct rp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ru { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct si { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct sj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct sk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct sm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct wk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct wv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct xi { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct z
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct aa { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct ab { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct ash { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct asi { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct zs
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct zt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct zu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct zw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct zx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct zy
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct zz { }
}
