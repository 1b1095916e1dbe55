/*
 * The user's list of locations and the objects behind the location and item adapters. The
 * LocationsManager holds one std::list of Location shared handles at offset 0 (aux block pointer
 * at 0, allocators from 4, head node at 20, size at 24; a node is next, prev and the 8-byte handle).
 * A Location keeps its name at 12, path at 40, description at 68, type flags at 96, the ready byte
 * at 100 and the shared handle of its PathBuilder at 104. A PathBuilder keeps the event base name
 * at 0, the data base name at 28, a scratch string at 56 and the four naming bytes at 84 to 87.
 * A LocationItem keeps its strings at 8, 36, 64, 92, 120, 148, 188, 220 and 260, its level at 4,
 * its type at 176 and the dirty byte at 256; a LocationItemNode adds the expanded and folder bytes
 * at 316 and 317. Shared counts are 16-byte blocks: use count at 4, weak count at 8 and the owned
 * object at 12.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// The process-wide manager of the user's locations; ReleaseLocationsManager frees it.
    /// </summary>
    internal static galsaren.LocationsManager* ddh;

    /// <summary>
    /// Builds the empty location list in place: an aux block that points back at the list, and a
    /// head node whose links point at itself.
    /// </summary>
    internal static void ConstructLocationsManager(galsaren.LocationsManager* manager)
    {
        byte* list = (byte*)manager;
        memset(list, 0, 28u);
        std._Aux_cont* aux = AllocateAuxContainers(1u, null);
        *(int*)aux = (int)list;
        *(int*)list = (int)aux;
        std.cy._Node* head = (std.cy._Node*)@new(16u);
        *(int*)LocationNodeNext(head) = (int)head;
        *(int*)LocationNodePrev(head) = (int)head;
        *(int*)(list + 20) = (int)head;
        *(int*)(list + 24) = 0;
    }

    /// <summary>
    /// push_back: a new node before the head holds a copy of the handle, which shares its count.
    /// </summary>
    internal static void AppendLocation(galsaren.LocationsManager* manager, NativeLocationHandle* location)
    {
        byte* list = (byte*)manager;
        std.cy._Node* head = (std.cy._Node*)*(int*)(list + 20);
        std.cy._Node* last = (std.cy._Node*)*(int*)LocationNodePrev(head);
        std.cy._Node* node = (std.cy._Node*)@new(16u);
        *(int*)LocationNodeNext(node) = (int)head;
        *(int*)LocationNodePrev(node) = (int)last;
        boost.w* value = LocationNodeValue(node);
        *(int*)value = *(int*)location;
        SharedCountCopy((boost.detail.shared_count*)((byte*)value + 4), (boost.detail.shared_count*)((byte*)location + 4));
        *(int*)LocationNodeNext(last) = (int)node;
        *(int*)LocationNodePrev(head) = (int)node;
        *(int*)(list + 24) = *(int*)(list + 24) + 1;
    }

    /// <summary>
    /// Erases the first node whose handle points at location; its handle's count is released.
    /// Returns false when the list has no such node.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EraseLocation(galsaren.LocationsManager* manager, galsaren.Location* location)
    {
        byte* list = (byte*)manager;
        std.cy._Node* head = (std.cy._Node*)*(int*)(list + 20);
        std.cy._Node* node = (std.cy._Node*)*(int*)LocationNodeNext(head);
        while (node != head)
        {
            if (LocationPtrGet(LocationNodeValue(node)) == location)
            {
                std.cy._Node* next = (std.cy._Node*)*(int*)LocationNodeNext(node);
                std.cy._Node* prev = (std.cy._Node*)*(int*)LocationNodePrev(node);
                *(int*)LocationNodeNext(prev) = (int)next;
                *(int*)LocationNodePrev(next) = (int)prev;
                *(int*)(list + 24) = *(int*)(list + 24) - 1;
                LocationNodeDestroy((std.df*)(list + 8), node);
                LocationNodeDeallocate((std.df*)(list + 8), node, 1u);
                return true;
            }
            node = (std.cy._Node*)*(int*)LocationNodeNext(node);
        }
        return false;
    }

    /// <summary>
    /// Makes handle the first owner of p: a new count block with use and weak count 1 that owns p.
    /// The handle's previous contents are overwritten, not released.
    /// </summary>
    internal static void InitSharedHandle(void* handle, void* p)
    {
        byte* counted = (byte*)@new(16u);
        *(int*)counted = 0;
        *(int*)(counted + 4) = 1;
        *(int*)(counted + 8) = 1;
        *(int*)(counted + 12) = (int)p;
        *(int*)handle = (int)p;
        *(int*)((byte*)handle + 4) = (int)counted;
    }

    /// <summary>
    /// The location type flags that GetLocationFlags reads (1 SD drive, 2 settings folder, 4 data
    /// folder, 8 logger).
    /// </summary>
    internal static void SetLocationFlags(galsaren.Location* location, int flags)
    {
        *(int*)((byte*)location + 96) = flags;
    }

    /// <summary>
    /// Default construction in place: both base names and the scratch string empty, every naming
    /// byte off.
    /// </summary>
    internal static void ConstructPathBuilder(galsaren.PathBuilder* builder)
    {
        xqf((std.al*)builder);
        xqf((std.al*)((byte*)builder + 28));
        xqf((std.al*)((byte*)builder + 56));
        *(int*)((byte*)builder + 84) = 0;
    }

    /// <summary>
    /// Default construction in place of an item of size bytes (316 for an item, 348 for a node):
    /// all fields zero and every string empty.
    /// </summary>
    internal static void ConstructLocationItem(galsaren.LocationItem* item, uint size)
    {
        byte* p = (byte*)item;
        memset(p, 0, size);
        xqf((std.al*)(p + 8));
        xqf((std.al*)(p + 36));
        xqf((std.al*)(p + 64));
        xqf((std.al*)(p + 92));
        xqf((std.al*)(p + 120));
        xqf((std.al*)(p + 148));
        xqf((std.al*)(p + 188));
        xqf((std.al*)(p + 220));
        xqf((std.al*)(p + 260));
    }
    /// <summary>
    /// The shared handle of the location's PathBuilder; empty for locations without naming options.
    /// </summary>
    internal static boost.ua* GetLocationPathBuilder(galsaren.Location* location)
    {
        return (boost.ua*)((byte*)location + 104);
    }

    /// <summary>
    /// The notes text that xzq assigns.
    /// </summary>
    internal static std.al* GetLocationDescription(galsaren.Location* location)
    {
        return (std.al*)((byte*)location + 68);
    }

    /// <summary>
    /// The description text that SetDescription assigns.
    /// </summary>
    internal static std.al* GetItemDescription(galsaren.LocationItem* item)
    {
        return (std.al*)((byte*)item + 220);
    }
}
