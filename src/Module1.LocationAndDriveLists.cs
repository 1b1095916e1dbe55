/*
 * Walks, checks and tears down circular doubly linked lists that keep a head node pointer at
 * offset 20 and an element count at offset 24. It also iterates over arrays of 8-byte elements
 * bounded by begin and end pointers at offsets 12 and 16. Every iterator holds a container word at
 * offset 0, copied from the container's first word by IteratorAdopt, and its position at offset 4;
 * when a checked step finds an unattached iterator or a bad position it calls
 * _invalid_parameter_noinfo. Teardown runs in a fixed order: Clear unlinks and frees the element
 * nodes, then Tidy frees the head node and zeroes its slot. Elements that pair an object pointer
 * with a shared_count word at offset 4 are copied and destroyed through SharedCountCopy and
 * SharedCountDestructor, and small accessors for images, serialization pairs and a CRC state
 * follow.
 */
using System;
internal partial class Module1
{
    /// <summary>
    /// Runs nsq on the drive record, then releases its memory with delete only when bit 0 of flags
    /// is set. With flags 0 the record is finalized but its storage stays, which is the pattern
    /// node teardown relies on. The pointer it received is returned in both cases.
    /// </summary>
    internal unsafe static void* DriveInfoDeletingDestructor(galsaren._DRIVE_INFO_* driveInfo, UInt32 flags)
    {
        nsq(driveInfo);
        // Example: flags 1 runs nsq and then delete; flags 0 or 2 run only nsq.
        if (((flags & 1U) != 0))
        {
            delete(((void*)(driveInfo)));
        }
        var result = ((void*)(driveInfo));
        return result;
    }
    /// <summary>
    /// Builds the first-element iterator by reading the head node pointer at offset 20 of the list,
    /// following its next link, and attaching the iterator to the list. On an empty list the head's
    /// next link is the head itself, so the result equals LocationListEnd.
    /// </summary>
    internal unsafe static std.cq.ct* LocationListBegin(std.cq* list, std.cq.ct* iterator)
    {
        LocationIteratorConstruct(iterator, ((std.cy._Node*)(*((Int32*)(LocationNodeNext(((std.cy._Node*)(*((Int32*)(((Int32)(list)) + 20))))))))), list);
        var result = iterator;
        return result;
    }
    /// <summary>
    /// The end position is the head node itself; because the chain is circular, stepping next from
    /// the last element reaches this same node, and the equality checks compare against it.
    /// </summary>
    internal unsafe static std.cq.ct* LocationListEnd(std.cq* list, std.cq.ct* iterator)
    {
        LocationIteratorConstruct(iterator, ((std.cy._Node*)(*((Int32*)(((Int32)(list)) + 20)))), list);
        var result = iterator;
        return result;
    }
    /// <summary>
    /// The object pointer is the first word of the pointer-with-count object; its shared count
    /// follows at offset 4, as LocationPtrDestructor shows.
    /// </summary>
    internal unsafe static galsaren.Location* LocationPtrGet(boost.w* pointer)
    {
        var result = ((galsaren.Location*)(*((Int32*)(pointer))));
        return result;
    }
    /// <summary>
    /// Same as LocationListBegin on drive nodes: the head is at offset 20, the first element is the
    /// head's next node, and an empty list gives the same position as DriveListEnd.
    /// </summary>
    internal unsafe static std.cm.cp* DriveListBegin(std.cm* list, std.cm.cp* iterator)
    {
        DriveIteratorConstruct(iterator, ((std.cz._Node*)(*((Int32*)(DriveNodeNext(((std.cz._Node*)(*((Int32*)(((Int32)(list)) + 20))))))))), list);
        var result = iterator;
        return result;
    }
    internal unsafe static std.cm.cp* DriveListEnd(std.cm* list, std.cm.cp* iterator)
    {
        DriveIteratorConstruct(iterator, ((std.cz._Node*)(*((Int32*)(((Int32)(list)) + 20)))), list);
        var result = iterator;
        return result;
    }
    /// <summary>
    /// Emptiness is decided only from the element count at offset 24, which DriveListClear resets
    /// to 0; the links are not inspected.
    /// </summary>
    internal unsafe static bool DriveListEmpty(std.cm* list)
    {
        int flag;
        if (((*((Int32*)(((Int32)(list)) + 24))) == 0))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        var result = ((bool)((flag != 0)));
        return result;
    }
    /// <summary>
    /// Default construction leaves word 0 at 0 and the position at 0, so a later increment or
    /// dereference fails the container check.
    /// </summary>
    internal unsafe static std.cm.cp* DriveIteratorConstruct(std.cm.cp* iterator)
    {
        DriveConstIteratorConstruct(((std.cm.cn*)(iterator)));
        return iterator;
    }
    /// <summary>
    /// Goes through DriveIteratorValue to DriveConstIteratorDereference, which does the container
    /// and end checks before returning the record address at node+8.
    /// </summary>
    internal unsafe static galsaren._DRIVE_INFO_* DriveIteratorDereference(std.cm.cp* iterator)
    {
        var result = DriveIteratorValue(iterator);
        return result;
    }
    /// <summary>
    /// Advances in place and returns the same iterator; the checks live in
    /// DriveConstIteratorIncrement.
    /// </summary>
    internal unsafe static std.cm.cp* DriveIteratorIncrement(std.cm.cp* iterator)
    {
        DriveConstIteratorIncrement(((std.cm.cn*)(iterator)));
        var result = iterator;
        return result;
    }
    /// <summary>
    /// Negation of DriveConstIteratorEqual, so it keeps that method's rule that both iterators must
    /// share a container word.
    /// </summary>
    internal unsafe static bool DriveConstIteratorNotEqual(std.cm.cn* iterator, std.cm.cn* _Right)
    {
        int flag;
        if ((!DriveConstIteratorEqual(iterator, _Right)))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        var result = ((bool)((flag != 0)));
        return result;
    }
    /// <summary>
    /// Returns the address of the element inside the node, after the checks in
    /// LocationConstIteratorDereference.
    /// </summary>
    internal unsafe static boost.w* LocationIteratorDereference(std.cq.ct* iterator)
    {
        var result = LocationConstIteratorDereference(((std.cq.cr*)(iterator)));
        return result;
    }
    internal unsafe static std.cq.ct* LocationIteratorIncrement(std.cq.ct* iterator)
    {
        LocationConstIteratorIncrement(((std.cq.cr*)(iterator)));
        var result = iterator;
        return result;
    }
    /// <summary>
    /// Negation of LocationConstIteratorEqual, with the same same-container rule.
    /// </summary>
    internal unsafe static bool LocationConstIteratorNotEqual(std.cq.cr* iterator, std.cq.cr* _Right)
    {
        int flag;
        if ((!LocationConstIteratorEqual(iterator, _Right)))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        var result = ((bool)((flag != 0)));
        return result;
    }
    /// <summary>
    /// Each layer only casts the same address and passes it on; the chain ends in ntp.
    /// </summary>
    internal unsafe static void LocationListValDestroy(std.cu* list)
    {
        LocationListNodDestroy(((std.cw*)(list)));
    }
    /// <summary>
    /// The drive list follows the same chain, ending in ntu.
    /// </summary>
    internal unsafe static void DriveListValDestroy(std.cv* list)
    {
        DriveListNodDestroy(((std.cx*)(list)));
    }
    internal unsafe static void LocationListNodDestroy(std.cw* list)
    {
        LocationListBaseDestroy(((std.cy*)(list)));
    }
    internal unsafe static void DriveListNodDestroy(std.cx* list)
    {
        DriveListBaseDestroy(((std.cz*)(list)));
    }
    internal unsafe static void LocationListBaseDestroy(std.cy* list)
    {
        ntp(((std.da*)(list)));
    }
    internal unsafe static void DriveListBaseDestroy(std.cz* list)
    {
        ntu(((std.db*)(list)));
    }
    /// <summary>
    /// The next link is the node's first word, so the node address is also the address of its next
    /// pointer; the previous link sits at offset 4 and the value at offset 8.
    /// </summary>
    internal unsafe static std.cy._Node** LocationNodeNext(std.cy._Node* _Pnode)
    {
        var next = ((std.cy._Node**)(_Pnode));
        return next;
    }
    /// <summary>
    /// LocationListClear must run first: it frees every element node and rewires the head to point
    /// at itself. Only after that are the head's link slots handled, the head node freed and its
    /// slot at offset 20 set to 0. Begin and End read the head from that slot, so they need a head
    /// in place.
    /// </summary>
    internal unsafe static void LocationListTidy(std.cq* list)
    {
        LocationListClear(list);
        // The head's next and prev slots go through LocationNodePointerDestroy, whose core does no
        // work for this list.
        LocationNodePointerDestroy(((std.dg*)(((Int32)(list)) + 12)), LocationNodeNext(((std.cy._Node*)(*((Int32*)(((Int32)(list)) + 20))))));
        LocationNodePointerDestroy(((std.dg*)(((Int32)(list)) + 12)), LocationNodePrev(((std.cy._Node*)(*((Int32*)(((Int32)(list)) + 20))))));
        // Count 1 frees the single head node with delete.
        LocationNodeDeallocate(((std.df*)(((Int32)(list)) + 8)), ((std.cy._Node*)(*((Int32*)(((Int32)(list)) + 20)))), 1U);
        *((Int32*)(((Int32)(list)) + 20)) = 0;
        return;
    }
    /// <summary>
    /// Drive nodes use the same layout: next at offset 0, prev at offset 4, value at offset 8.
    /// </summary>
    internal unsafe static std.cz._Node** DriveNodeNext(std.cz._Node* _Pnode)
    {
        var next = ((std.cz._Node**)(_Pnode));
        return next;
    }
    internal unsafe static std.cz._Node** DriveNodePrev(std.cz._Node* _Pnode)
    {
        var prev = ((std.cz._Node**)(((Int32)(_Pnode)) + 4));
        return prev;
    }
    /// <summary>
    /// Same ordered teardown as LocationListTidy, applied to drive nodes.
    /// </summary>
    internal unsafe static void DriveListTidy(std.cm* list)
    {
        DriveListClear(list);
        DriveNodePointerDestroy(((std.dh*)(((Int32)(list)) + 12)), DriveNodeNext(((std.cz._Node*)(*((Int32*)(((Int32)(list)) + 20))))));
        DriveNodePointerDestroy(((std.dh*)(((Int32)(list)) + 12)), DriveNodePrev(((std.cz._Node*)(*((Int32*)(((Int32)(list)) + 20))))));
        DriveNodeDeallocate(((std.dc*)(((Int32)(list)) + 8)), ((std.cz._Node*)(*((Int32*)(((Int32)(list)) + 20)))), 1U);
        *((Int32*)(((Int32)(list)) + 20)) = 0;
        return;
    }
    /// <summary>
    /// The allocator and count arguments are not read; the node is released with delete.
    /// </summary>
    internal unsafe static void DriveNodeDeallocate(std.dc* allocator, std.cz._Node* _Ptr, UInt32 count)
    {
        delete(((void*)(_Ptr)));
        return;
    }
    /// <summary>
    /// Passes through to the node destructor with flags 0, so the record at node+8 is finalized
    /// while the node memory stays for DriveNodeDeallocate.
    /// </summary>
    internal unsafe static void DriveNodeDestroy(std.dc* allocator, std.cz._Node* _Ptr)
    {
        DriveNodeDestroyCore(_Ptr);
        return;
    }
    /// <summary>
    /// Delegates to DriveConstIteratorConstruct, which stores the node pointer at offset 4 and
    /// attaches the iterator to the list.
    /// </summary>
    internal unsafe static std.cm.cp* DriveIteratorConstruct(std.cm.cp* iterator, std.cz._Node* _Pnode, std.cm* _Plist)
    {
        DriveConstIteratorConstruct(((std.cm.cn*)(iterator)), _Pnode, _Plist);
        return iterator;
    }
    internal unsafe static galsaren._DRIVE_INFO_* DriveIteratorValue(std.cm.cp* iterator)
    {
        var result = DriveConstIteratorDereference(((std.cm.cn*)(iterator)));
        return result;
    }
    /// <summary>
    /// Clears both words: the container word to 0 through the base chain, then the position at
    /// offset 4.
    /// </summary>
    internal unsafe static std.cm.cn* DriveConstIteratorConstruct(std.cm.cn* iterator)
    {
        DriveIteratorBaseConstruct(((std.dd*)(iterator)));
        *((Int32*)(((Int32)(iterator)) + 4)) = 0;
        return iterator;
    }
    /// <summary>
    /// Two checks come before the move. The iterator must be attached, and its node must not be the
    /// head node found at offset 20 of the object nvl returns, because stepping past end is
    /// reported. When both pass, the position becomes the current node's next link.
    /// </summary>
    internal unsafe static std.cm.cn* DriveConstIteratorIncrement(std.cm.cn* iterator)
    {
        if ((!IteratorHasContainer(((std._Iterator_base_aux*)(iterator)))))
        {
            _invalid_parameter_noinfo();
        }
        if (((*((Int32*)(((Int32)(iterator)) + 4))) == (*((Int32*)(((Int32)(nvl(((std._Iterator_base_aux*)(iterator))))) + 20)))))
        {
            _invalid_parameter_noinfo();
        }
        *((Int32*)(((Int32)(iterator)) + 4)) = (*((Int32*)(DriveNodeNext(((std.cz._Node*)(*((Int32*)(((Int32)(iterator)) + 4))))))));
        var result = iterator;
        return result;
    }
    /// <summary>
    /// An unattached left iterator, or a pair with different container words, is reported. A
    /// default-constructed right-hand iterator has word 0 and so fails against an attached one.
    /// Equality itself is just identical node pointers at offset 4.
    /// </summary>
    internal unsafe static bool DriveConstIteratorEqual(std.cm.cn* iterator, std.cm.cn* _Right)
    {
        if ((((!IteratorHasContainer(((std._Iterator_base_aux*)(iterator)))) || (!IteratorSameContainer(((std._Iterator_base_aux*)(iterator)), ((std._Iterator_base_aux*)(_Right)))))))
        {
            _invalid_parameter_noinfo();
        }
        int flag;
        if (((*((Int32*)(((Int32)(iterator)) + 4))) == (*((Int32*)(((Int32)(_Right)) + 4)))))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        var result = ((bool)((flag != 0)));
        return result;
    }
    /// <summary>
    /// Returns the raw node with none of the checks the dereference path makes.
    /// </summary>
    internal unsafe static std.cz._Node* DriveConstIteratorNode(std.cm.cn* iterator)
    {
        var result = ((std.cz._Node*)(*((Int32*)(((Int32)(iterator)) + 4))));
        return result;
    }
    /// <summary>
    /// Delegates to LocationConstIteratorConstruct.
    /// </summary>
    internal unsafe static std.cq.ct* LocationIteratorConstruct(std.cq.ct* iterator, std.cy._Node* _Pnode, std.cq* _Plist)
    {
        LocationConstIteratorConstruct(((std.cq.cr*)(iterator)), _Pnode, _Plist);
        return iterator;
    }
    /// <summary>
    /// Reported when unattached or when the position is the head node, which carries no element;
    /// otherwise returns node+8 through LocationNodeValue.
    /// </summary>
    internal unsafe static boost.w* LocationConstIteratorDereference(std.cq.cr* iterator)
    {
        if ((!IteratorHasContainer(((std._Iterator_base_aux*)(iterator)))))
        {
            _invalid_parameter_noinfo();
        }
        if (((*((Int32*)(((Int32)(iterator)) + 4))) == (*((Int32*)(((Int32)(nvl(((std._Iterator_base_aux*)(iterator))))) + 20)))))
        {
            _invalid_parameter_noinfo();
        }
        var result = LocationNodeValue(((std.cy._Node*)(*((Int32*)(((Int32)(iterator)) + 4)))));
        return result;
    }
    /// <summary>
    /// Same checks and step as DriveConstIteratorIncrement, on location nodes.
    /// </summary>
    internal unsafe static std.cq.cr* LocationConstIteratorIncrement(std.cq.cr* iterator)
    {
        if ((!IteratorHasContainer(((std._Iterator_base_aux*)(iterator)))))
        {
            _invalid_parameter_noinfo();
        }
        if (((*((Int32*)(((Int32)(iterator)) + 4))) == (*((Int32*)(((Int32)(nvl(((std._Iterator_base_aux*)(iterator))))) + 20)))))
        {
            _invalid_parameter_noinfo();
        }
        *((Int32*)(((Int32)(iterator)) + 4)) = (*((Int32*)(LocationNodeNext(((std.cy._Node*)(*((Int32*)(((Int32)(iterator)) + 4))))))));
        var result = iterator;
        return result;
    }
    /// <summary>
    /// Same rules as DriveConstIteratorEqual.
    /// </summary>
    internal unsafe static bool LocationConstIteratorEqual(std.cq.cr* iterator, std.cq.cr* _Right)
    {
        if ((((!IteratorHasContainer(((std._Iterator_base_aux*)(iterator)))) || (!IteratorSameContainer(((std._Iterator_base_aux*)(iterator)), ((std._Iterator_base_aux*)(_Right)))))))
        {
            _invalid_parameter_noinfo();
        }
        int flag;
        if (((*((Int32*)(((Int32)(iterator)) + 4))) == (*((Int32*)(((Int32)(_Right)) + 4)))))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        var result = ((bool)((flag != 0)));
        return result;
    }
    /// <summary>
    /// Both construct layers end in IteratorBaseAuxConstruct, which zeroes the container word.
    /// </summary>
    internal unsafe static std.dd* DriveIteratorBaseConstruct(std.dd* iterator)
    {
        DriveIteratorAuxConstruct(((std.de*)(iterator)));
        return iterator;
    }
    internal unsafe static std.de* DriveIteratorAuxConstruct(std.de* iterator)
    {
        IteratorBaseAuxConstruct(((std._Iterator_base_aux*)(iterator)));
        return iterator;
    }
    internal unsafe static std.cy._Node** LocationNodePrev(std.cy._Node* _Pnode)
    {
        var prev = ((std.cy._Node**)(((Int32)(_Pnode)) + 4));
        return prev;
    }
    /// <summary>
    /// The element lives directly after the two link words, at offset 8.
    /// </summary>
    internal unsafe static boost.w* LocationNodeValue(std.cy._Node* _Pnode)
    {
        var value = ((boost.w*)(((Int32)(_Pnode)) + 8));
        return value;
    }
    /// <summary>
    /// Detaches before freeing: the old first node is saved, the head is pointed back at itself and
    /// the count at offset 24 is zeroed. Example with elements A and B: the walk destroys and frees
    /// A, then B, and stops when B's next link leads back to the head. On an empty list the saved
    /// node is the head, so the loop does not run.
    /// </summary>
    internal unsafe static void LocationListClear(std.cq* list)
    {
        var head = ((std.cy._Node*)(*((Int32*)(((Int32)(list)) + 20))));
        var node = ((std.cy._Node*)(*((Int32*)(LocationNodeNext(head)))));
        *((Int32*)(LocationNodeNext(head))) = ((Int32)(head));
        *((Int32*)(LocationNodePrev(head))) = ((Int32)(head));
        *((Int32*)(((Int32)(list)) + 24)) = 0;
        while (((Int32)(node)) != ((Int32)(head)))
        {
            // The next link must be read before the node is destroyed and freed, since it is
            // stored inside the node memory.
            var next = ((std.cy._Node*)(*((Int32*)(LocationNodeNext(node)))));
            // LocationNodeDestroy finalizes the value with flags 0, and only
            // LocationNodeDeallocate frees the node, so this order keeps each node freed once.
            LocationNodeDestroy(((std.df*)(((Int32)(list)) + 8)), node);
            LocationNodeDeallocate(((std.df*)(((Int32)(list)) + 8)), node, 1U);
            node = next;
        }
    }
    internal unsafe static void LocationNodeDeallocate(std.df* allocator, std.cy._Node* _Ptr, UInt32 count)
    {
        delete(((void*)(_Ptr)));
        return;
    }
    /// <summary>
    /// The core step does no work for these link slots.
    /// </summary>
    internal unsafe static void LocationNodePointerDestroy(std.dg* allocator, std.cy._Node** _Ptr)
    {
        LocationNodePointerDestroyCore(_Ptr);
        return ;
    }
    /// <summary>
    /// Same detach-then-free walk as LocationListClear; each drive record at node+8 goes through
    /// nsq before its node is deleted.
    /// </summary>
    internal unsafe static void DriveListClear(std.cm* list)
    {
        var head = ((std.cz._Node*)(*((Int32*)(((Int32)(list)) + 20))));
        var node = ((std.cz._Node*)(*((Int32*)(DriveNodeNext(head)))));
        *((Int32*)(DriveNodeNext(head))) = ((Int32)(head));
        *((Int32*)(DriveNodePrev(head))) = ((Int32)(head));
        *((Int32*)(((Int32)(list)) + 24)) = 0;
        while (((Int32)(node)) != ((Int32)(head)))
        {
            var next = ((std.cz._Node*)(*((Int32*)(DriveNodeNext(node)))));
            DriveNodeDestroy(((std.dc*)(((Int32)(list)) + 8)), node);
            DriveNodeDeallocate(((std.dc*)(((Int32)(list)) + 8)), node, 1U);
            node = next;
        }
    }
    internal unsafe static void DriveNodePointerDestroy(std.dh* allocator, std.cz._Node** _Ptr)
    {
        DriveNodePointerDestroyCore(_Ptr);
        return ;
    }
    /// <summary>
    /// Stores the node first, then reports a null list, then copies the list's first word into the
    /// iterator's container word through IteratorAdopt. Only that word is kept, not the list
    /// address.
    /// </summary>
    internal unsafe static std.cm.cn* DriveConstIteratorConstruct(std.cm.cn* iterator, std.cz._Node* _Pnode, std.cm* _Plist)
    {
        DriveIteratorBaseConstruct(((std.dd*)(iterator)));
        *((Int32*)(((Int32)(iterator)) + 4)) = ((Int32)(_Pnode));
        if ((((Int32)(_Plist) == ((Int32)(0)))))
        {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt(((std._Iterator_base_aux*)(iterator)), ((std._Container_base_aux*)(_Plist)));
        return iterator;
    }
    /// <summary>
    /// Same checks as the location dereference; on success returns node+8 as the drive record.
    /// </summary>
    internal unsafe static galsaren._DRIVE_INFO_* DriveConstIteratorDereference(std.cm.cn* iterator)
    {
        if ((!IteratorHasContainer(((std._Iterator_base_aux*)(iterator)))))
        {
            _invalid_parameter_noinfo();
        }
        if (((*((Int32*)(((Int32)(iterator)) + 4))) == (*((Int32*)(((Int32)(nvl(((std._Iterator_base_aux*)(iterator))))) + 20)))))
        {
            _invalid_parameter_noinfo();
        }
        var result = DriveNodeValue(((std.cz._Node*)(*((Int32*)(((Int32)(iterator)) + 4)))));
        return result;
    }
    /// <summary>
    /// Same construction steps as DriveConstIteratorConstruct.
    /// </summary>
    internal unsafe static std.cq.cr* LocationConstIteratorConstruct(std.cq.cr* iterator, std.cy._Node* _Pnode, std.cq* _Plist)
    {
        LocationIteratorBaseConstruct(((std.dj*)(iterator)));
        *((Int32*)(((Int32)(iterator)) + 4)) = ((Int32)(_Pnode));
        if ((((Int32)(_Plist) == ((Int32)(0)))))
        {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt(((std._Iterator_base_aux*)(iterator)), ((std._Container_base_aux*)(_Plist)));
        return iterator;
    }
    internal unsafe static std.dj* LocationIteratorBaseConstruct(std.dj* iterator)
    {
        LocationIteratorAuxConstruct(((std.dk*)(iterator)));
        return iterator;
    }
    internal unsafe static std.dk* LocationIteratorAuxConstruct(std.dk* iterator)
    {
        IteratorBaseAuxConstruct(((std._Iterator_base_aux*)(iterator)));
        return iterator;
    }
    /// <summary>
    /// Finalizes the element with flags 0; LocationNodeDeallocate frees the node memory separately.
    /// </summary>
    internal unsafe static void LocationNodeDestroy(std.df* allocator, std.cy._Node* _Ptr)
    {
        LocationNodeDestroyCore(_Ptr);
        return ;
    }
    internal unsafe static galsaren._DRIVE_INFO_* DriveNodeValue(std.cz._Node* _Pnode)
    {
        var value = ((galsaren._DRIVE_INFO_*)(((Int32)(_Pnode)) + 8));
        return value;
    }
    /// <summary>
    /// Flags 0 keeps the node memory for the later deallocation.
    /// </summary>
    internal unsafe static void DriveNodeDestroyCore(std.cz._Node* _Ptr)
    {
        DriveNodeDeletingDestructor(_Ptr, 0U);
        return ;
    }
    internal unsafe static void LocationNodePointerDestroyCore(std.cy._Node** _Ptr)
    {
        return ;
    }
    internal unsafe static void DriveNodePointerDestroyCore(std.cz._Node** _Ptr)
    {
        return ;
    }
    internal unsafe static void LocationNodeDestroyCore(std.cy._Node* _Ptr)
    {
        LocationNodeDeletingDestructor(_Ptr, 0U);
        return ;
    }
    /// <summary>
    /// The per-node destructor finalizes only the value at offset 8; the whole node is deleted only
    /// when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DriveNodeDeletingDestructor(std.cz._Node* node, UInt32 flags)
    {
        DriveNodeDestructor(node);
        if (((flags & 1U) != 0))
        {
            delete(((void*)(node)));
        }
        var result = ((void*)(node));
        return result;
    }
    internal unsafe static void* LocationNodeDeletingDestructor(std.cy._Node* node, UInt32 flags)
    {
        LocationNodeDestructor(node);
        if (((flags & 1U) != 0))
        {
            delete(((void*)(node)));
        }
        var result = ((void*)(node));
        return result;
    }
    /// <summary>
    /// Only the drive record inside the node is handed to nsq; the link words need no cleanup.
    /// </summary>
    internal unsafe static void DriveNodeDestructor(std.cz._Node* node)
    {
        nsq(((galsaren._DRIVE_INFO_*)(((Int32)(node)) + 8)));
        return ;
    }
    /// <summary>
    /// The location element at offset 8 is a pointer-with-count pair, so destroying it means
    /// handling its shared count.
    /// </summary>
    internal unsafe static void LocationNodeDestructor(std.cy._Node* node)
    {
        LocationPtrDestructor(((boost.w*)(((Int32)(node)) + 8)));
        return ;
    }
    /// <summary>
    /// A zero count word means there is no shared count, so nve is skipped; otherwise the word is
    /// passed to nve.
    /// </summary>
    internal unsafe static void SharedCountDestructor(boost.detail.shared_count* count)
    {
        if (((*((Int32*)(count))) != (0)))
        {
            nve((*((Int32*)(count))));
        }
        return ;
    }
    /// <summary>
    /// Only the count half at offset 4 needs work; the object pointer at offset 0 is left as it is.
    /// </summary>
    internal unsafe static void LocationPtrDestructor(boost.w* pointer)
    {
        SharedCountDestructor(((boost.detail.shared_count*)(((Int32)(pointer)) + 4)));
        return ;
    }
    /// <summary>
    /// The iterator keeps the container's first word, not its address. IteratorHasContainer and
    /// IteratorSameContainer both test this copied word, so a container whose first word is 0
    /// leaves its iterators reading as unattached.
    /// </summary>
    internal unsafe static void IteratorAdopt(std._Iterator_base_aux* iterator, std._Container_base_aux* _Pcont)
    {
        *((Int32*)(iterator)) = (*((Int32*)(_Pcont)));
        return ;
    }
    /// <summary>
    /// A word 0 of 0 means attached to nothing, so IteratorHasContainer returns false.
    /// </summary>
    internal unsafe static std._Iterator_base_aux* IteratorBaseAuxConstruct(std._Iterator_base_aux* iterator)
    {
        *((Int32*)(iterator)) = 0;
        return iterator;
    }
    /// <summary>
    /// Only the two container words are compared; positions play no part.
    /// </summary>
    internal unsafe static bool IteratorSameContainer(std._Iterator_base_aux* iterator, std._Iterator_base_aux* _Other)
    {
        int flag;
        if (((*((Int32*)(iterator))) == (*((Int32*)(_Other)))))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        var result = ((bool)((flag != 0)));
        return result;
    }
    internal unsafe static std._Container_base_aux* AuxContainerGet(std._Aux_cont* auxContainer)
    {
        var result = ((std._Container_base_aux*)(*((Int32*)(auxContainer))));
        return result;
    }
    internal unsafe static bool IteratorHasContainer(std._Iterator_base_aux* iterator)
    {
        int flag;
        if (((*((Int32*)(iterator))) != (0)))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        var result = ((bool)((flag != 0)));
        return result;
    }
    internal unsafe static void AuxContainerDeallocate(std.dr* allocator, std._Aux_cont* _Ptr, UInt32 count)
    {
        delete(((void*)(_Ptr)));
        return ;
    }
    internal unsafe static void ContainerBaseAuxDestructor(std._Container_base_aux* container)
    {
        return ;
    }
    /// <summary>
    /// Returns the address of the field at offset 40 inside the location, not a copy.
    /// </summary>
    internal unsafe static std.al* LocationText(galsaren.Location* location)
    {
        var result = ((std.al*)(((Int32)(location)) + 40));
        return result;
    }
    internal unsafe static galsaren.lgr5300.USB1616LGRConfig._AICHAN_* AnalogChannelPtrGet(boost.ac* pointer)
    {
        var result = ((galsaren.lgr5300.USB1616LGRConfig._AICHAN_*)(*((Int32*)(pointer))));
        return result;
    }
    /// <summary>
    /// After this, both objects hold the same count word. A nonzero word is passed to nvu after it
    /// is written; a zero word is copied with no call.
    /// </summary>
    internal unsafe static boost.detail.shared_count* SharedCountCopy(boost.detail.shared_count* count, boost.detail.shared_count* r)
    {
        *((Int32*)(count)) = (*((Int32*)(r)));
        if (((*((Int32*)(count))) != (0)))
        {
            nvu((*((Int32*)(count))));
        }
        return count;
    }
    /// <summary>
    /// An element is 8 bytes, with the object pointer at offset 0 and the shared count at offset 4;
    /// both halves are copied, so the target shares the source's count.
    /// </summary>
    internal unsafe static boost.ac* AnalogChannelPtrCopy(boost.ac* target, boost.ac* source)
    {
        *((Int32*)(target)) = (*((Int32*)(source)));
        SharedCountCopy(((boost.detail.shared_count*)(((Int32)(target)) + 4)), ((boost.detail.shared_count*)(((Int32)(source)) + 4)));
        return target;
    }
    /// <summary>
    /// The text comes from the field at offset 12 of the error, through GetCString.
    /// </summary>
    internal unsafe static SByte* LogicErrorWhat(std.logic_error* error)
    {
        var result = GetCString(((std.al*)(((Int32)(error)) + 12)));
        return result;
    }
    /// <summary>
    /// Vector iterators hold a raw element pointer at offset 4. Dereference is reported when the
    /// iterator is unattached, or when that pointer is at or past the end pointer at offset 16 of
    /// the object nvl returns, compared as unsigned addresses. The element is returned by address.
    /// </summary>
    internal unsafe static boost.ac* AnalogChannelIteratorDereference(std.ej* iterator)
    {
        if ((!IteratorHasContainer(((std._Iterator_base_aux*)(iterator)))))
        {
            _invalid_parameter_noinfo();
        }
        if (((UInt32)((*((Int32*)(((Int32)(iterator)) + 4)))) >= (UInt32)((*((Int32*)(((Int32)(nvl(((std._Iterator_base_aux*)(iterator))))) + 16))))))
        {
            _invalid_parameter_noinfo();
        }
        var result = ((boost.ac*)(*((Int32*)(((Int32)(iterator)) + 4))));
        return result;
    }
    /// <summary>
    /// Moves by _Off elements of 8 bytes and requires the result to stay between begin (offset 12)
    /// and end (offset 16), end included. Example: begin 0x1000, end 0x1018 (three elements),
    /// position 0x1008. _Off 2 gives 0x1018 and is accepted as end; _Off 3 gives 0x1020 and is
    /// reported; _Off -2 gives 0x0FF8, below begin, and is reported.
    /// </summary>
    internal unsafe static std.ej* AnalogChannelIteratorAdvance(std.ej* iterator, Int32 _Off)
    {
        if ((!IteratorHasContainer(((std._Iterator_base_aux*)(iterator)))))
        {
            _invalid_parameter_noinfo();
        }
        if ((((UInt32)(((*((Int32*)(((Int32)(iterator)) + 4))) + (_Off * 8))) > (UInt32)((*((Int32*)(((Int32)(nvl(((std._Iterator_base_aux*)(iterator))))) + 16))))) || ((UInt32)(((*((Int32*)(((Int32)(iterator)) + 4))) + (_Off * 8))) < (UInt32)((*((Int32*)(((Int32)(nvl(((std._Iterator_base_aux*)(iterator))))) + 12)))))))
        {
            _invalid_parameter_noinfo();
        }
        *((Int32*)(((Int32)(iterator)) + 4)) = ((*((Int32*)(((Int32)(iterator)) + 4))) + (_Off * 8));
        var result = iterator;
        return result;
    }
    internal unsafe static std.ek* AnalogChannelIteratorAuxConstruct(std.ek* iterator)
    {
        IteratorBaseAuxConstruct(((std._Iterator_base_aux*)(iterator)));
        return iterator;
    }
    internal unsafe static std.el* AnalogChannelIteratorBaseConstruct(std.el* iterator)
    {
        AnalogChannelIteratorAuxConstruct(((std.ek*)(iterator)));
        return iterator;
    }
    /// <summary>
    /// Reports a null vector or a _Ptr outside begin (offset 12) through end (offset 16) inclusive,
    /// so the end pointer is a valid position. It then attaches the iterator and stores the
    /// pointer.
    /// </summary>
    internal unsafe static std.ej* AnalogChannelIteratorConstruct(std.ej* iterator, boost.ac* _Ptr, std._Container_base_aux* _Pvector)
    {
        AnalogChannelIteratorBaseConstruct(((std.el*)(iterator)));
        if ((((((Int32)(_Pvector)) == (0)) || ((UInt32)((*((Int32*)(((Int32)(_Pvector)) + 12))))) > ((UInt32)(((Int32)(_Ptr))))) || (!((UInt32)(((Int32)(_Ptr))) <= ((UInt32)((*((Int32*)(((Int32)(_Pvector)) + 16)))))))))
        {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt(((std._Iterator_base_aux*)(iterator)), _Pvector);
        *((Int32*)(((Int32)(iterator)) + 4)) = ((Int32)(_Ptr));
        return iterator;
    }
    /// <summary>
    /// Starts at the begin pointer at offset 12; when begin equals end the iterator sits at end,
    /// and dereferencing it is reported.
    /// </summary>
    internal unsafe static std.ej* AnalogChannelVectorBegin(std.ei* vector, std.ej* iterator)
    {
        AnalogChannelIteratorConstruct(iterator, ((boost.ac*)(*((Int32*)(((Int32)(vector)) + 12)))), ((std._Container_base_aux*)(vector)));
        var result = iterator;
        return result;
    }
    /// <summary>
    /// The byte distance from begin (offset 12) to end (offset 16) is shifted right by 3 to count
    /// 8-byte elements: begin 0x1000 and end 0x1018 give 24 &gt;&gt; 3 = 3.
    /// </summary>
    internal unsafe static UInt32 AnalogChannelVectorSize(std.ei* vector)
    {
        var result = (((UInt32)(((*((Int32*)(((Int32)(vector)) + 16))) - (*((Int32*)(((Int32)(vector)) + 12))))) >> 3));
        return result;
    }
    internal unsafe static void AnalogChannelPointerRelease(boost.ac*** pointer)
    {
        return ;
    }
    /// <summary>
    /// The device type is read as the integer at offset 216 of the item.
    /// </summary>
    internal unsafe static galsaren.eDeviceType LocationItemDeviceType(galsaren.LocationItem* item)
    {
        var result = ((galsaren.eDeviceType)((*((Int32*)(((Int32)(item)) + 216)))));
        return result;
    }
    /// <summary>
    /// Tests only the object pointer word, not the count at offset 4.
    /// </summary>
    internal unsafe static bool CounterChannelPtrIsNull(boost.ae* pointer)
    {
        int flag;
        if (((*((Int32*)(pointer))) == (0)))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        var result = ((bool)((flag != 0)));
        return result;
    }
    internal unsafe static void CounterChannelPointerRelease(boost.ae*** pointer)
    {
        return ;
    }
    internal unsafe static galsaren.lgr5300.USB1616LGRConfig._CICHAN_* CounterChannelPtrGet(boost.ae* pointer)
    {
        var result = ((galsaren.lgr5300.USB1616LGRConfig._CICHAN_*)(*((Int32*)(pointer))));
        return result;
    }
    /// <summary>
    /// Same two-part copy as AnalogChannelPtrCopy: pointer word first, then the shared count
    /// through SharedCountCopy.
    /// </summary>
    internal unsafe static boost.ae* CounterChannelPtrCopy(boost.ae* target, boost.ae* source)
    {
        *((Int32*)(target)) = (*((Int32*)(source)));
        SharedCountCopy(((boost.detail.shared_count*)(((Int32)(target)) + 4)), ((boost.detail.shared_count*)(((Int32)(source)) + 4)));
        return target;
    }
    /// <summary>
    /// Same checks as AnalogChannelIteratorDereference against the end pointer at offset 16.
    /// </summary>
    internal unsafe static boost.ae* CounterChannelIteratorDereference(std.ep* iterator)
    {
        if ((!IteratorHasContainer(((std._Iterator_base_aux*)(iterator)))))
        {
            _invalid_parameter_noinfo();
        }
        if (((UInt32)((*((Int32*)(((Int32)(iterator)) + 4)))) >= (UInt32)((*((Int32*)(((Int32)(nvl(((std._Iterator_base_aux*)(iterator))))) + 16))))))
        {
            _invalid_parameter_noinfo();
        }
        var result = ((boost.ae*)(*((Int32*)(((Int32)(iterator)) + 4))));
        return result;
    }
    /// <summary>
    /// Same 8-byte stride and inclusive bounds as AnalogChannelIteratorAdvance; for example, from
    /// begin, an _Off of 1 on a one-element vector reaches end and is accepted.
    /// </summary>
    internal unsafe static std.ep* CounterChannelIteratorAdvance(std.ep* iterator, Int32 _Off)
    {
        if ((!IteratorHasContainer(((std._Iterator_base_aux*)(iterator)))))
        {
            _invalid_parameter_noinfo();
        }
        if ((((UInt32)(((*((Int32*)(((Int32)(iterator)) + 4))) + (_Off * 8))) > (UInt32)((*((Int32*)(((Int32)(nvl(((std._Iterator_base_aux*)(iterator))))) + 16))))) || ((UInt32)(((*((Int32*)(((Int32)(iterator)) + 4))) + (_Off * 8))) < (UInt32)((*((Int32*)(((Int32)(nvl(((std._Iterator_base_aux*)(iterator))))) + 12)))))))
        {
            _invalid_parameter_noinfo();
        }
        *((Int32*)(((Int32)(iterator)) + 4)) = ((*((Int32*)(((Int32)(iterator)) + 4))) + (_Off * 8));
        var result = iterator;
        return result;
    }
    internal unsafe static std.eq* CounterChannelIteratorAuxConstruct(std.eq* iterator)
    {
        IteratorBaseAuxConstruct(((std._Iterator_base_aux*)(iterator)));
        return iterator;
    }
    internal unsafe static std.er* CounterChannelIteratorBaseConstruct(std.er* iterator)
    {
        CounterChannelIteratorAuxConstruct(((std.eq*)(iterator)));
        return iterator;
    }
    /// <summary>
    /// Same range check and attachment order as AnalogChannelIteratorConstruct.
    /// </summary>
    internal unsafe static std.ep* CounterChannelIteratorConstruct(std.ep* iterator, boost.ae* _Ptr, std._Container_base_aux* _Pvector)
    {
        CounterChannelIteratorBaseConstruct(((std.er*)(iterator)));
        if ((((((Int32)(_Pvector)) == (0)) || ((UInt32)((*((Int32*)(((Int32)(_Pvector)) + 12))))) > ((UInt32)(((Int32)(_Ptr))))) || (!((UInt32)(((Int32)(_Ptr))) <= ((UInt32)((*((Int32*)(((Int32)(_Pvector)) + 16)))))))))
        {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt(((std._Iterator_base_aux*)(iterator)), _Pvector);
        *((Int32*)(((Int32)(iterator)) + 4)) = ((Int32)(_Ptr));
        return iterator;
    }
    internal unsafe static std.ep* CounterChannelVectorBegin(std.eo* vector, std.ep* iterator)
    {
        CounterChannelIteratorConstruct(iterator, ((boost.ae*)(*((Int32*)(((Int32)(vector)) + 12)))), ((std._Container_base_aux*)(vector)));
        var result = iterator;
        return result;
    }
    /// <summary>
    /// Same size rule: (end - begin) &gt;&gt; 3, so 16 bytes give 2 elements.
    /// </summary>
    internal unsafe static UInt32 CounterChannelVectorSize(std.eo* vector)
    {
        var result = (((UInt32)(((*((Int32*)(((Int32)(vector)) + 16))) - (*((Int32*)(((Int32)(vector)) + 12))))) >> 3));
        return result;
    }
    /// <summary>
    /// Only the field at offset 4 is set up, by nyc with 0.
    /// </summary>
    internal unsafe static galsaren.Config._Image_* ImageConstruct(galsaren.Config._Image_* image)
    {
        nyc(((boost.ff*)(((Int32)(image)) + 4)), 0);
        return image;
    }
    /// <summary>
    /// xqf runs on the path storage before ooy receives s.
    /// </summary>
    internal unsafe static boost.filesystem.fb* FilesystemPathConstruct(boost.filesystem.fb* path, SByte* s)
    {
        xqf(((std.al*)(path)));
        ooy(path, s);
        var result = path;
        return result;
    }
    /// <summary>
    /// The object pointer word is zeroed, and the weak count at offset 4 is set up by ohj.
    /// </summary>
    internal unsafe static boost.fe* WeakPtrConstruct(boost.fe* pointer)
    {
        *((Int32*)(pointer)) = 0;
        ohj(((boost.detail.weak_count*)(((Int32)(pointer)) + 4)));
        return pointer;
    }
    internal unsafe static UInt16* ImageBufferGet(boost.ff* buffer)
    {
        var result = ((System.UInt16*)(*((Int32*)(buffer))));
        return result;
    }
    /// <summary>
    /// The object pointer words go to oak, and the count words at offset 4 go to SwapSharedCounts,
    /// so pointer and count are handled as a pair.
    /// </summary>
    internal unsafe static void ImagePtrSwap(boost.ey* pointer, boost.ey* other)
    {
        oak(((galsaren.Config._Image_**)(pointer)), ((galsaren.Config._Image_**)(other)));
        SwapSharedCounts(((boost.detail.shared_count*)(((Int32)(pointer)) + 4)), ((boost.detail.shared_count*)(((Int32)(other)) + 4)));
        return ;
    }
    /// <summary>
    /// Each layer only casts and passes on; the chain ends in nyv.
    /// </summary>
    internal unsafe static void ImageListValDestroy(std.fl* list)
    {
        ImageListNodDestroy(((std.fm*)(list)));
        return ;
    }
    internal unsafe static void ImageListNodDestroy(std.fm* list)
    {
        ImageListBaseDestroy(((std.fn*)(list)));
        return ;
    }
    internal unsafe static void ImageListBaseDestroy(std.fn* list)
    {
        nyv(((std.fs*)(list)));
        return ;
    }
    /// <summary>
    /// Same pairing as ImagePtrSwap, for a UInt16 buffer pointer and its count.
    /// </summary>
    internal unsafe static void ImageBufferSwap(boost.ff* buffer, boost.ff* other)
    {
        oam(((System.UInt16**)(buffer)), ((System.UInt16**)(other)));
        SwapSharedCounts(((boost.detail.shared_count*)(((Int32)(buffer)) + 4)), ((boost.detail.shared_count*)(((Int32)(other)) + 4)));
        return ;
    }
    internal unsafe static void ImagePointerRelease(boost.ey*** pointer)
    {
        return ;
    }
    /// <summary>
    /// The two ImageListBegin overloads differ only in the iterator type they fill; both start at
    /// the head's next node and build through ImageConstIteratorConstruct.
    /// </summary>
    internal unsafe static std.ev.ex* ImageListBegin(std.ev* list, std.ev.ex* iterator)
    {
        ImageIteratorConstruct(iterator, ((std.fn._Node*)(*((Int32*)(ImageNodeNext(((std.fn._Node*)(*((Int32*)(((Int32)(list)) + 20))))))))), list);
        var result = iterator;
        return result;
    }
    internal unsafe static std.ev.ew* ImageListBegin(std.ev* list, std.ev.ew* iterator)
    {
        ImageConstIteratorConstruct(iterator, ((std.fn._Node*)(*((Int32*)(ImageNodeNext(((std.fn._Node*)(*((Int32*)(((Int32)(list)) + 20))))))))), list);
        var result = iterator;
        return result;
    }
    /// <summary>
    /// The end position is the head node at offset 20, for both iterator types.
    /// </summary>
    internal unsafe static std.ev.ex* ImageListEnd(std.ev* list, std.ev.ex* iterator)
    {
        ImageIteratorConstruct(iterator, ((std.fn._Node*)(*((Int32*)(((Int32)(list)) + 20)))), list);
        var result = iterator;
        return result;
    }
    internal unsafe static std.ev.ew* ImageListEnd(std.ev* list, std.ev.ew* iterator)
    {
        ImageConstIteratorConstruct(iterator, ((std.fn._Node*)(*((Int32*)(((Int32)(list)) + 20)))), list);
        var result = iterator;
        return result;
    }
    /// <summary>
    /// Same ordered teardown as the other lists, except that the head's link slots go through
    /// ImageNodePointerDestroy, which calls oaq.
    /// </summary>
    internal unsafe static void ImageListTidy(std.ev* list)
    {
        ImageListClear(list);
        ImageNodePointerDestroy(((std.fv*)(((Int32)(list)) + 12)), ImageNodeNext(((std.fn._Node*)(*((Int32*)(((Int32)(list)) + 20))))));
        ImageNodePointerDestroy(((std.fv*)(((Int32)(list)) + 12)), ImageNodePrev(((std.fn._Node*)(*((Int32*)(((Int32)(list)) + 20))))));
        ImageNodeDeallocate(((std.fu*)(((Int32)(list)) + 8)), ((std.fn._Node*)(*((Int32*)(((Int32)(list)) + 20)))), 1U);
        *((Int32*)(((Int32)(list)) + 20)) = 0;
        return ;
    }
    internal unsafe static std.fg* ImageAllocatorConstruct(std.fg* allocator)
    {
        return allocator;
    }
    internal unsafe static std.fg* ImageAllocatorConstruct(std.fg* allocator, std.fg* other)
    {
        return allocator;
    }
    /// <summary>
    /// Image nodes use the same layout: next at offset 0, prev at offset 4, value at offset 8.
    /// </summary>
    internal unsafe static std.fn._Node** ImageNodeNext(std.fn._Node* _Pnode)
    {
        var next = ((std.fn._Node**)(_Pnode));
        return next;
    }
    internal unsafe static std.fn._Node** ImageNodePrev(std.fn._Node* _Pnode)
    {
        var prev = ((std.fn._Node**)(((Int32)(_Pnode)) + 4));
        return prev;
    }
    /// <summary>
    /// Same detach-then-free walk as the other lists. Each node first goes to ImageNodeDestroy,
    /// which calls oat, and then ImageNodeDeallocate deletes its memory.
    /// </summary>
    internal unsafe static void ImageListClear(std.ev* list)
    {
        var head = ((std.fn._Node*)(*((Int32*)(((Int32)(list)) + 20))));
        var node = ((std.fn._Node*)(*((Int32*)(ImageNodeNext(head)))));
        *((Int32*)(ImageNodeNext(head))) = ((Int32)(head));
        *((Int32*)(ImageNodePrev(head))) = ((Int32)(head));
        *((Int32*)(((Int32)(list)) + 24)) = 0;
        while (((Int32)(node)) != ((Int32)(head)))
        {
            var next = ((std.fn._Node*)(*((Int32*)(ImageNodeNext(node)))));
            ImageNodeDestroy(((std.fu*)(((Int32)(list)) + 8)), node);
            ImageNodeDeallocate(((std.fu*)(((Int32)(list)) + 8)), node, 1U);
            node = next;
        }
    }
    internal unsafe static void ImageNodeDeallocate(std.fu* allocator, std.fn._Node* _Ptr, UInt32 count)
    {
        delete(((void*)(_Ptr)));
        return ;
    }
    /// <summary>
    /// Allocation is handed to oao with the count and 0.
    /// </summary>
    internal unsafe static std.fn._Node* ImageNodeAllocate(std.fu* allocator, UInt32 _Count)
    {
        var result = oao(_Count, 0);
        return result;
    }
    internal unsafe static void ImageNodePointerConstruct(std.fv* allocator, std.fn._Node** _Ptr, std.fn._Node** _Val)
    {
        oap(_Ptr, _Val);
        return ;
    }
    internal unsafe static void ImageNodePointerDestroy(std.fv* allocator, std.fn._Node** _Ptr)
    {
        oaq(_Ptr);
        return ;
    }
    internal unsafe static std.ev.ex* ImageIteratorConstruct(std.ev.ex* iterator, std.fn._Node* _Pnode, std.ev* _Plist)
    {
        ImageConstIteratorConstruct(((std.ev.ew*)(iterator)), _Pnode, _Plist);
        return iterator;
    }
    /// <summary>
    /// Same steps as the drive and location iterators: clear the container word, store the node,
    /// report a null list, then adopt the list's first word.
    /// </summary>
    internal unsafe static std.ev.ew* ImageConstIteratorConstruct(std.ev.ew* iterator, std.fn._Node* _Pnode, std.ev* _Plist)
    {
        ImageIteratorBaseConstruct(((std.fw*)(iterator)));
        *((Int32*)(((Int32)(iterator)) + 4)) = ((Int32)(_Pnode));
        if ((((Int32)(_Plist) == ((Int32)(0)))))
        {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt(((std._Iterator_base_aux*)(iterator)), ((std._Container_base_aux*)(_Plist)));
        return iterator;
    }
    /// <summary>
    /// Returns the raw node with no checks.
    /// </summary>
    internal unsafe static std.fn._Node* ImageConstIteratorNode(std.ev.ew* iterator)
    {
        var result = ((std.fn._Node*)(*((Int32*)(((Int32)(iterator)) + 4))));
        return result;
    }
    internal unsafe static std.fw* ImageIteratorBaseConstruct(std.fw* iterator)
    {
        ImageIteratorAuxConstruct(((std.fx*)(iterator)));
        return iterator;
    }
    internal unsafe static std.fx* ImageIteratorAuxConstruct(std.fx* iterator)
    {
        IteratorBaseAuxConstruct(((std._Iterator_base_aux*)(iterator)));
        return iterator;
    }
    /// <summary>
    /// The stored value sits at offset 8 after the two links.
    /// </summary>
    internal unsafe static boost.y* ImageNodeValue(std.fn._Node* _Pnode)
    {
        var value = ((boost.y*)(((Int32)(_Pnode)) + 8));
        return value;
    }
    /// <summary>
    /// The limit comes from the allocator object at offset 16 of the list.
    /// </summary>
    internal unsafe static UInt32 ImageListMaxSize(std.ev* list)
    {
        var result = ImageAllocatorMaxSize(((std.fg*)(((Int32)(list)) + 16)));
        return result;
    }
    internal unsafe static void ImageAllocatorConstructValue(std.fg* allocator, boost.y* _Ptr, boost.y* _Val)
    {
        oas(_Ptr, _Val);
        return ;
    }
    internal unsafe static void ImageNodeDestroy(std.fu* allocator, std.fn._Node* _Ptr)
    {
        oat(_Ptr);
        return ;
    }
    /// <summary>
    /// Returns the constant when it is above zero and 1 otherwise; ImageListMaxSize reports this
    /// value unchanged.
    /// </summary>
    internal unsafe static UInt32 ImageAllocatorMaxSize(std.fg* allocator)
    {
        var maxCount = 536870911U;
        UInt32 result;
        if ((0U < maxCount))
        {
            result = maxCount;
        }
        else
        {
            result = 1U;
        }
        return result;
    }
    /// <summary>
    /// Pairs name with t inside the pair object through ConstructNamedString.
    /// </summary>
    internal unsafe static boost.serialization.fz* MakeStringNvp(boost.serialization.fz* pair, SByte* name, std.al* t)
    {
        ConstructNamedString(((boost.serialization.NamedString*)(pair)), name, ((std.ErrorMessageBuffer*)(t)));
        var result = pair;
        return result;
    }
    /// <summary>
    /// obp receives the archive as converted by oln together with the pair; a second oln call on
    /// the same archive supplies the return value.
    /// </summary>
    internal unsafe static boost.archive.xml_oarchive* SaveStringNvp(boost.archive.detail.ga* archive, boost.serialization.fz* t)
    {
        obp(((boost.archive.gn*)(oln(archive))), t, 0);
        var result = oln(archive);
        return result;
    }
    /// <summary>
    /// Loading counterpart: okx converts the archive for obq, and a second okx call gives the
    /// return value.
    /// </summary>
    internal unsafe static boost.archive.xml_iarchive* LoadStringNvp(boost.archive.detail.gb* archive, boost.serialization.fz* t)
    {
        obq(((boost.archive.go*)(okx(archive))), t, 0);
        var result = okx(archive);
        return result;
    }
    /// <summary>
    /// The state word is obc applied to the initial remainder, written before CheckCrcState runs.
    /// </summary>
    internal unsafe static boost.gc* CrcConstruct(boost.gc* crc, UInt32 init_rem)
    {
        *((Int32*)(crc)) = ((Int32)(obc(init_rem)));
        CheckCrcState();
        return crc;
    }
    /// <summary>
    /// The range end is buffer plus byte_count: buffer 0x2000 with byte_count 16 passes the pair
    /// 0x2000 and 0x2010, and a count of 0 passes two equal pointers.
    /// </summary>
    internal unsafe static void CrcProcessBytes(boost.gc* crc, void* buffer, UInt32 byte_count)
    {
        var bytes = ((System.Byte*)(buffer));
        ProcessCrcBytes(((boost.CrcComputer*)(crc)), bytes, ((System.Byte*)(((Int32)(bytes)) + ((Int32)(byte_count)))));
        return ;
    }
    /// <summary>
    /// The result is obd of the stored state word, XORed with obr's value for the same object.
    /// </summary>
    internal unsafe static UInt32 CrcChecksum(boost.gc* crc)
    {
        var result = (obd((*((UInt32*)(crc)))) ^ obr(crc));
        return result;
    }
    /// <summary>
    /// Same pairing as MakeStringNvp, built through ConstructNamedStringPair.
    /// </summary>
    internal unsafe static boost.serialization.gd* MakeConstStringNvp(boost.serialization.gd* pair, SByte* name, std.al* t)
    {
        ConstructNamedStringPair(((boost.serialization.NamedStringPair*)(pair)), name, ((std.ErrorMessageBuffer*)(t)));
        var result = pair;
        return result;
    }
    /// <summary>
    /// Same save pattern as SaveStringNvp, with obu doing the write.
    /// </summary>
    internal unsafe static boost.archive.xml_oarchive* SaveConstStringNvp(boost.archive.detail.ga* archive, boost.serialization.gd* t)
    {
        obu(((boost.archive.gn*)(oln(archive))), t, 0);
        var result = oln(archive);
        return result;
    }
    /// <summary>
    /// Pairs name with the integer at t through ConstructNamedInt.
    /// </summary>
    internal unsafe static boost.serialization.ge* MakeIntNvp(boost.serialization.ge* pair, SByte* name, Int32* t)
    {
        ConstructNamedInt(((boost.serialization.NamedInt*)(pair)), name, t);
        var result = pair;
        return result;
    }
    /// <summary>
    /// Same save pattern, with obv doing the write.
    /// </summary>
    internal unsafe static boost.archive.xml_oarchive* SaveIntNvp(boost.archive.detail.ga* archive, boost.serialization.ge* t)
    {
        obv(((boost.archive.gn*)(oln(archive))), t, 0);
        var result = oln(archive);
        return result;
    }
    /// <summary>
    /// Integer counterpart of MakeConstStringNvp, built through ConstructNamedIntPair.
    /// </summary>
    internal unsafe static boost.serialization.gf* MakeConstIntNvp(boost.serialization.gf* pair, SByte* name, Int32* t)
    {
        ConstructNamedIntPair(((boost.serialization.NamedIntPair*)(pair)), name, t);
        var result = pair;
        return result;
    }
}
