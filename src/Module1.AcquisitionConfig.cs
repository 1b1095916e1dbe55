/*
 * Builds and maintains the native acquisition settings of a logger configuration block by writing
 * fixed byte offsets through raw pointers, and every stored address is read and written as a
 * 4-byte int. InitScanConfig and InitEventConfig each allocate a small settings block, hand it to
 * a shared holder inside the configuration, and then write default values through that holder.
 * GetAiChannelQueue creates the trigger settings and the analog input queue only on first use.
 * ClampScanRate then lowers the two scan rates using a device limit and the channel totals from
 * ComputeTotalCount. The remaining helpers are the container and iterator routines these steps
 * depend on: per-type reserve, clear, fill and destroy helpers over a three-pointer layout (first
 * element at +12, last element at +16, end of storage at +20), checked iterators, and copy and
 * reset routines for the shared holders.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
		/// <summary>
		/// Returns the channel header stored inline at offset 472 of the configuration, so callers
		/// work on the configuration's own memory and nothing is copied or allocated. The header
		/// follows the DequeHeader layout used by the 12-byte-element helpers further down.
		/// </summary>
		internal unsafe static NativeOperatorShims.DequeHeader* GetChannelList(galsaren.lgr5300.USB1616LGRConfig* config)
		{
			return (NativeOperatorShims.DequeHeader*)((byte*)config + 472);
		}

		/// <summary>
		/// Allocates a fresh scan settings block, attaches it to the shared holder at offset 376,
		/// and fills every field with a default value. Each write goes back through
		/// GetDaqScanConfig on the holder, so the holder must already point at the new block before
		/// the first write.
		/// </summary>
		internal unsafe static void InitScanConfig(galsaren.lgr5300.USB1616LGRConfig* config)
		{
			// The block is 56 bytes, and the highest write is the 4-byte int at offset 48, so all
			// defaults fit inside it.
			galsaren.lgr5300.USB1616LGRConfig.DaqScanConfig* scan = (galsaren.lgr5300.USB1616LGRConfig.DaqScanConfig*)@new(56u);
			// Offset 376 is the same holder that ClampScanRate reads later, which means both
			// methods rely on this exact offset.
			boost.SharedAgNode* scanPtr = (boost.SharedAgNode*)((byte*)config + 376);
			// From here on, the fields are reached through the holder. The doubles at +24 and +32
			// both start at 10000.0, and they are the only values ClampScanRate may lower later.
			InitScanPtr(scanPtr, scan);
			*(long*)GetDaqScanConfig(scanPtr) = 0L;
			*(long*)((byte*)GetDaqScanConfig(scanPtr) + 8) = 10000L;
			*(int*)((byte*)GetDaqScanConfig(scanPtr) + 16) = 0;
			*(double*)((byte*)GetDaqScanConfig(scanPtr) + 24) = 10000.0;
			*(double*)((byte*)GetDaqScanConfig(scanPtr) + 32) = 10000.0;
			*(int*)((byte*)GetDaqScanConfig(scanPtr) + 48) = 2;
			*(sbyte*)((byte*)GetDaqScanConfig(scanPtr) + 40) = 1;
			*(int*)((byte*)GetDaqScanConfig(scanPtr) + 44) = 1;
			*(short*)((byte*)GetDaqScanConfig(scanPtr) + 20) = 1;
		}

		/// <summary>
		/// Destroys the list stored at offset 24 of the trigger settings and returns the same
		/// trigger pointer so the call can be chained. The trigger block itself is not freed here.
		/// </summary>
		internal unsafe static galsaren.lgr5300.USB1616LGRConfig._DAQTRIG_* ResetTriggerConfig(galsaren.lgr5300.USB1616LGRConfig._DAQTRIG_* trigger)
		{
			DestroyListSource((NativeOperatorShims.ListSource*)((byte*)trigger + 24));
			return trigger;
		}

		/// <summary>
		/// Allocates an 8-byte event settings block, attaches it to the holder at offset 368 of the
		/// configuration, and then writes all eight bytes: bytes 2 and 3 are set to 1, while bytes
		/// 0 and 1 and the shorts at +4 and +6 are set to 0.
		/// </summary>
		internal unsafe static void InitEventConfig(galsaren.lgr5300.USB1616LGRConfig* config)
		{
			// All eight bytes are written below, so no field keeps whatever the allocator left in
			// memory.
			galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_* eventConfig = (galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_*)@new(8u);
			boost.EventConfigHolder* eventPtr = (boost.EventConfigHolder*)((byte*)config + 368);
			// The holder must point at the new block before the writes, because
			// GetEventConfigPointer reads the address back from the holder.
			InitEventPtr(eventPtr, eventConfig);
			*(sbyte*)((byte*)GetEventConfig(eventPtr) + 2) = 1;
			*(sbyte*)((byte*)GetEventConfig(eventPtr) + 3) = 1;
			*(sbyte*)((byte*)GetEventConfig(eventPtr) + 1) = 0;
			*(sbyte*)GetEventConfig(eventPtr) = 0;
			*(short*)((byte*)GetEventConfig(eventPtr) + 4) = 0;
			*(short*)((byte*)GetEventConfig(eventPtr) + 6) = 0;
		}

		/// <summary>
		/// Copies a scan holder. It first copies the raw 4-byte address and then hands the count at
		/// offset 4 to AssignSharedCount, so that the target shares ownership with the source
		/// instead of only aliasing its pointer. It returns the target so calls can be chained.
		/// </summary>
		[SpecialName()]
		internal unsafe static boost.SharedAgNode* AssignScanPtr(boost.SharedAgNode* target, boost.SharedAgNode* source)
		{
			*(int*)target = *(int*)source;
			// The count lives 4 bytes after the address. Copying only the address would leave the
			// target pointing at a block whose owner count does not include it.
			AssignSharedCount((boost.detail.shared_count*)((byte*)target + 4), (boost.detail.shared_count*)((byte*)source + 4));
			return target;
		}

		/// <summary>
		/// Same two-step copy as AssignScanPtr, applied to the trigger holder type.
		/// </summary>
		[SpecialName()]
		internal unsafe static boost.SharedAhNode* AssignTriggerPtr(boost.SharedAhNode* target, boost.SharedAhNode* source)
		{
			*(int*)target = *(int*)source;
			AssignSharedCount((boost.detail.shared_count*)((byte*)target + 4), (boost.detail.shared_count*)((byte*)source + 4));
			return target;
		}

		/// <summary>
		/// Same two-step copy as AssignScanPtr, applied to the event holder type.
		/// </summary>
		[SpecialName()]
		internal unsafe static boost.EventConfigHolder* AssignEventPtr(boost.EventConfigHolder* target, boost.EventConfigHolder* source)
		{
			*(int*)target = *(int*)source;
			AssignSharedCount((boost.detail.shared_count*)((byte*)target + 4), (boost.detail.shared_count*)((byte*)source + 4));
			return target;
		}

		/// <summary>
		/// Returns the analog input queue at offset 24 of the trigger settings and builds whatever
		/// is still missing first. If the holder at offset 384 is null, the trigger settings are
		/// created. If the queue is then empty, InitAiChannelQueue fills it. Because of this, a
		/// second call on the same configuration returns the same queue without rebuilding it.
		/// </summary>
		internal unsafe static NativeOperatorShims.ListSource* GetAiChannelQueue(galsaren.lgr5300.USB1616LGRConfig* config)
		{
			boost.SharedAhNode* triggerPtr = (boost.SharedAhNode*)((byte*)config + 384);
			// IsNull only checks whether the stored address is 0. The trigger block must exist
			// before GetDaqTriggerConfig is used on the following lines.
			if (IsNull(triggerPtr))
			{
				InitTriggerConfig(config);
			}
			// Emptiness is judged with GetRangeCount, not with GetSize. A queue that has storage
			// reserved but no elements is therefore still refilled.
			if (IsEmpty((NativeOperatorShims.ListSource*)((byte*)GetDaqTriggerConfig(triggerPtr) + 24)))
			{
				InitAiChannelQueue(config);
			}
			// The holder is read again rather than cached, so any block that InitTriggerConfig
			// attached above is the one that gets used.
			return (NativeOperatorShims.ListSource*)((byte*)GetDaqTriggerConfig(triggerPtr) + 24);
		}

		/// <summary>
		/// Adds the analog, digital and counter channel counts. For example, 3 analog, 2 digital
		/// and 1 counter channel give 6. ClampScanRate divides the combined limit by this total.
		/// </summary>
		internal unsafe static int ComputeTotalCount(galsaren.lgr5300.USB1616LGRConfig* config)
		{
			int total = 0;
			total = total + GetAiCount(config);
			total = total + GetDiCount(config);
			total = total + GetCiCount(config);
			return total;
		}

		/// <summary>
		/// Computes a rate ceiling and lowers the two scan rates at +24 and +32 of the scan
		/// settings to it. Rates already at or below the ceiling are left unchanged, so this call
		/// only ever reduces them. It needs the scan holder at offset 376 to be set, which
		/// InitScanConfig does.
		/// </summary>
		internal unsafe static void ClampScanRate(galsaren.lgr5300.USB1616LGRConfig* config)
		{
			int deviceLimit;
			// The one device type tested here gets a per-model limit of 100000, and every other
			// type gets 200000.
			if (LocationItemDeviceType((galsaren.LocationItem*)config) == galsaren.eDeviceType.LGR_5325)
			{
				deviceLimit = 100000;
			}
			else
			{
				deviceLimit = 200000;
			}
			double rate;
			double channelRate = deviceLimit;
			// The combined limit of 500000.0 is shared across all channels of every kind. The
			// per-model limit is shared only across the analog channels.
			double totalRate = 500000.0;
			double totalCount = ComputeTotalCount(config);
			double limitedRate;
			double aiCount = GetAiCount(config);
			// A total of 0 is raised to 1, so that the division on the next line cannot produce
			// infinity.
			if (totalCount < 1.0)
			{
				totalCount = 1.0;
			}
			totalRate = totalRate / totalCount;
			// When there are no analog channels, only the shared limit applies. For example, with
			// 4 digital channels and no analog channels, the rate is 500000 / 4 = 125000.
			if (aiCount < 1.0)
			{
				rate = totalRate;
			}
			else
			{
				channelRate = channelRate / aiCount;
				// The smaller of the two limits wins. For example, on a 200000 model with 2 analog
				// and 2 other channels, channelRate is 200000 / 2 = 100000 and totalRate is 500000
				// / 4 = 125000, so the rate is 100000.
				if (channelRate < totalRate)
				{
					limitedRate = channelRate;
				}
				else
				{
					limitedRate = totalRate;
				}
				rate = limitedRate;
			}
			boost.SharedAgNode* scanPtr = (boost.SharedAgNode*)((byte*)config + 376);
			// This lowers the first scan rate only if it is above the ceiling. The 10000.0 default
			// from InitScanConfig is lowered only once the ceiling drops below it, for example
			// with more than 50 channels in total.
			if (*(double*)((byte*)GetDaqScanConfig(scanPtr) + 24) > rate)
			{
				*(double*)((byte*)GetDaqScanConfig(scanPtr) + 24) = rate;
			}
			// The second rate is capped on its own against the same ceiling, so the two rates can
			// still differ after the clamp.
			if (*(double*)((byte*)GetDaqScanConfig(scanPtr) + 32) > rate)
			{
				*(double*)((byte*)GetDaqScanConfig(scanPtr) + 32) = rate;
			}
		}

		/// <summary>
		/// Builds an iterator positioned at the last-element pointer (+16) of the list, which is
		/// the end position for loops that use Increment and NotEquals.
		/// </summary>
		internal unsafe static NativeOperatorShims.DequeIterator* GetEnd(NativeOperatorShims.ChannelListA* list, NativeOperatorShims.DequeIterator* iterator)
		{
			InitDequeIterator(iterator, (boost.DequeElement*)*(int*)((byte*)list + 16), (NativeOperatorShims._Container_base_aux*)list);
			return iterator;
		}

		/// <summary>
		/// True when GetElementCount reports no elements, whatever storage has been reserved.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool IsEmpty(NativeOperatorShims.ChannelListA* list)
		{
			return GetElementCount(list) == 0u;
		}

		/// <summary>
		/// Vector version of GetEnd: it builds the iterator from the +16 pointer of the vector.
		/// </summary>
		internal unsafe static NativeOperatorShims.VectorIterator2* GetEnd(NativeOperatorShims.VectorBase2* vector, NativeOperatorShims.VectorIterator2* iterator)
		{
			InitVectorIterator(iterator, (boost.DiChannelHolder*)*(int*)((byte*)vector + 16), (NativeOperatorShims._Container_base_aux*)vector);
			return iterator;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool IsEmpty(NativeOperatorShims.VectorBase2* vector)
		{
			return GetVectorSize(vector) == 0u;
		}

		/// <summary>
		/// Counter list version of GetEnd: it builds the iterator from the +16 pointer of the list.
		/// </summary>
		internal unsafe static NativeOperatorShims.DequeIterator2* GetEnd(NativeOperatorShims.ChannelListC* list, NativeOperatorShims.DequeIterator2* iterator)
		{
			CounterChannelIteratorConstruct((std.ep*)iterator, (boost.ae*)*(int*)((byte*)list + 16), (std._Container_base_aux*)list);
			return iterator;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool IsEmpty(NativeOperatorShims.ChannelListC* list)
		{
			return GetElementCount(list) == 0u;
		}

		/// <summary>
		/// Empty means GetRangeCount is 0. GetAiChannelQueue relies on this to decide whether to
		/// fill the queue.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool IsEmpty(NativeOperatorShims.ListSource* source)
		{
			return GetRangeCount((ListSource*)source) == 0u;
		}

		/// <summary>
		/// Returns the event block address that the holder stores in its first 4 bytes.
		/// </summary>
		internal unsafe static galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_* GetEventConfig(boost.EventConfigHolder* holder)
		{
			return (galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_*)*(int*)holder;
		}

		/// <summary>
		/// A holder counts as null when its stored address is 0, whatever its count field holds.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool IsNull(boost.EventConfigHolder* holder)
		{
			return *(int*)holder == 0;
		}

		/// <summary>
		/// Sets the address to 0 and clears the count at +4, after which IsNull is true. The holder
		/// is returned so calls can be chained.
		/// </summary>
		internal unsafe static boost.SharedAgNode* ResetScanPtr(boost.SharedAgNode* node)
		{
			*(int*)node = 0;
			ClearSharedCount((boost.detail.shared_count*)((byte*)node + 4));
			return node;
		}

		/// <summary>
		/// Returns the scan block address that the holder stores in its first 4 bytes. No null
		/// check is made.
		/// </summary>
		internal unsafe static galsaren.lgr5300.USB1616LGRConfig.DaqScanConfig* GetScanConfig(boost.SharedAgNode* node)
		{
			return (galsaren.lgr5300.USB1616LGRConfig.DaqScanConfig*)*(int*)node;
		}

		/// <summary>
		/// A scan holder counts as null when its stored address is 0.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool IsNull(boost.SharedAgNode* node)
		{
			return *(int*)node == 0;
		}

		/// <summary>
		/// Same reset as ResetScanPtr, applied to the trigger holder: the address becomes 0 and the
		/// count is cleared.
		/// </summary>
		internal unsafe static boost.SharedAhNode* ResetTriggerPtr(boost.SharedAhNode* node)
		{
			*(int*)node = 0;
			ClearSharedCount((boost.detail.shared_count*)((byte*)node + 4));
			return node;
		}

		/// <summary>
		/// Returns the trigger block address that the holder stores in its first 4 bytes. No null
		/// check is made.
		/// </summary>
		internal unsafe static galsaren.lgr5300.USB1616LGRConfig._DAQTRIG_* GetTriggerConfig(boost.SharedAhNode* node)
		{
			return (galsaren.lgr5300.USB1616LGRConfig._DAQTRIG_*)*(int*)node;
		}

		/// <summary>
		/// A trigger holder counts as null when its stored address is 0.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool IsNull(boost.SharedAhNode* node)
		{
			return *(int*)node == 0;
		}

		/// <summary>
		/// Assigns one channel header to another. The elements are 12 bytes each, and the first,
		/// last and storage-end pointers sit at +12, +16 and +20. Assigning a header to itself
		/// changes nothing. Which branch runs depends on how many elements the source has compared
		/// with the target's element count and its allocated slots.
		/// </summary>
		internal unsafe static NativeOperatorShims.DequeHeader* AssignChannelList(NativeOperatorShims.DequeHeader* target, NativeOperatorShims.DequeHeader* source)
		{
			boost.ElementRef* middle;
			if (target != source)
			{
				// An empty source empties the target through EraseAll.
				if (GetCount(source) == 0u)
				{
					EraseAll(target);
				}
				else if (GetCount(source) <= GetCount(target))
				{
					// This branch runs when the source has no more elements than the target
					// already holds. The source elements are copied over the first slots of the
					// target, the leftover tail is destroyed, and last is set to first + count ×
					// 12. For example, with 2 source elements and 5 target elements, last becomes
					// first + 24 and 3 elements are destroyed.
					boost.ElementRef* newLast = CopyPointers((boost.ElementRef*)*(int*)((byte*)source + 12), (boost.ElementRef*)*(int*)((byte*)source + 16), (boost.ElementRef*)*(int*)((byte*)target + 12));
					// The tail must be destroyed before last is moved; otherwise those elements
					// would no longer be inside any range that gets destroyed.
					DestroyRange(target, newLast, (boost.ElementRef*)*(int*)((byte*)target + 16));
					*(int*)((byte*)target + 16) = *(int*)((byte*)target + 12) + (int)GetCount(source) * 12;
				}
				else if (GetCount(source) <= GetSize(target))
				{
					// This branch runs when the source fits in the target's allocated slots but
					// has more elements than the target holds. middle is the source position that
					// matches the target's current element count. Everything before middle is
					// copied over live elements, and the rest is constructed into raw slots
					// starting at the target's old last.
					middle = (boost.ElementRef*)(*(int*)((byte*)source + 12) + (int)(GetCount(target) * 12u));
					CopyPointers((boost.ElementRef*)*(int*)((byte*)source + 12), middle, (boost.ElementRef*)*(int*)((byte*)target + 12));
					*(int*)((byte*)target + 16) = (int)UninitCopyPointers(target, middle, (boost.ElementRef*)*(int*)((byte*)source + 16), (boost.ElementRef*)*(int*)((byte*)target + 16));
				}
				else
				{
					// The source needs more room than the target has allocated. The old elements
					// and storage are released before Reserve runs, because Reserve zeroes the
					// three pointers without freeing anything.
					if (*(int*)((byte*)target + 12) != 0)
					{
						DestroyRange(target, (boost.ElementRef*)*(int*)((byte*)target + 12), (boost.ElementRef*)*(int*)((byte*)target + 16));
						// The slot count passed in is (storage end − first) / 12. For example, 60
						// bytes give 5 slots.
						Deallocate((NativeOperatorShims.NativeAssignOpH*)((byte*)target + 8), (boost.ElementRef*)*(int*)((byte*)target + 12), (uint)((*(int*)((byte*)target + 20) - *(int*)((byte*)target + 12)) / 12));
					}
					// The copy into raw storage runs only when Reserve reports success. A zero
					// count never reaches this branch, because an empty source is handled above.
					if (Reserve(target, GetCount(source)))
					{
						*(int*)((byte*)target + 16) = (int)UninitCopyPointers(target, (boost.ElementRef*)*(int*)((byte*)source + 12), (boost.ElementRef*)*(int*)((byte*)source + 16), (boost.ElementRef*)*(int*)((byte*)target + 12));
					}
				}
			}
			return target;
		}

		/// <summary>
		/// Reads the analog channel address that an element stores in its first 4 bytes.
		/// </summary>
		internal unsafe static galsaren.lgr5300.USB1616LGRConfig._AICHAN_* GetAiChannel(boost.DequeElement* element)
		{
			return (galsaren.lgr5300.USB1616LGRConfig._AICHAN_*)*(int*)element;
		}

		/// <summary>
		/// Reads the digital channel address that a holder stores in its first 4 bytes.
		/// </summary>
		internal unsafe static galsaren.lgr5300.USB1616LGRConfig._DICHAN_* GetDiChannel(boost.DiChannelHolder* holder)
		{
			return (galsaren.lgr5300.USB1616LGRConfig._DICHAN_*)*(int*)holder;
		}

		/// <summary>
		/// Reads the counter channel address that a handle stores in its first 4 bytes.
		/// </summary>
		internal unsafe static galsaren.lgr5300.USB1616LGRConfig._CICHAN_* GetCiChannel(boost.CounterHandle* handle)
		{
			return (galsaren.lgr5300.USB1616LGRConfig._CICHAN_*)*(int*)handle;
		}

		/// <summary>
		/// Advances a checked iterator by one 8-byte element. It first reports an invalid parameter
		/// if the iterator has no container or is already at or past the container's last pointer
		/// (+16). The position itself is held at offset +4 of the iterator.
		/// </summary>
		internal unsafe static NativeOperatorShims.DequeIterator* Increment(NativeOperatorShims.DequeIterator* iterator)
		{
			if (!IteratorHasContainer((std._Iterator_base_aux*)iterator))
			{
				_invalid_parameter_noinfo();
			}
			// The comparison is unsigned, so it compares the two positions as addresses. An
			// iterator sitting exactly at the end cannot be advanced.
			if ((uint)*(int*)((byte*)iterator + 4) >= (uint)*(int*)((byte*)GetContainer((NativeOperatorShims._Iterator_base_aux*)iterator) + 16))
			{
				_invalid_parameter_noinfo();
			}
			*(int*)((byte*)iterator + 4) = *(int*)((byte*)iterator + 4) + 8;
			return iterator;
		}

		/// <summary>
		/// Inverse of IsEqualIterator, so it carries the same same-container check.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool NotEquals(NativeOperatorShims.DequeIterator* left, NativeOperatorShims.DequeIterator* right)
		{
			return !IsEqualIterator(left, right);
		}

		/// <summary>
		/// Same checked 8-byte advance as the other Increment, applied to vector iterators.
		/// </summary>
		internal unsafe static NativeOperatorShims.VectorIterator2* Increment(NativeOperatorShims.VectorIterator2* iterator)
		{
			if (!IteratorHasContainer((std._Iterator_base_aux*)iterator))
			{
				_invalid_parameter_noinfo();
			}
			if ((uint)*(int*)((byte*)iterator + 4) >= (uint)*(int*)((byte*)GetContainer((NativeOperatorShims._Iterator_base_aux*)iterator) + 16))
			{
				_invalid_parameter_noinfo();
			}
			*(int*)((byte*)iterator + 4) = *(int*)((byte*)iterator + 4) + 8;
			return iterator;
		}

		/// <summary>
		/// Inverse of the vector IsEqualIterator, with the same container checks.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool NotEquals(NativeOperatorShims.VectorIterator2* left, NativeOperatorShims.VectorIterator2* right)
		{
			return !IsEqualIterator(left, right);
		}

		/// <summary>
		/// Same checked 8-byte advance as the other Increment, applied to the counter list
		/// iterator.
		/// </summary>
		internal unsafe static NativeOperatorShims.DequeIterator2* Increment(NativeOperatorShims.DequeIterator2* iterator)
		{
			if (!IteratorHasContainer((std._Iterator_base_aux*)iterator))
			{
				_invalid_parameter_noinfo();
			}
			if ((uint)*(int*)((byte*)iterator + 4) >= (uint)*(int*)((byte*)GetContainer((NativeOperatorShims._Iterator_base_aux*)iterator) + 16))
			{
				_invalid_parameter_noinfo();
			}
			*(int*)((byte*)iterator + 4) = *(int*)((byte*)iterator + 4) + 8;
			return iterator;
		}

		/// <summary>
		/// Inverse of the counter list IsEqualIterator, with the same container checks.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool NotEquals(NativeOperatorShims.DequeIterator2* left, NativeOperatorShims.DequeIterator2* right)
		{
			return !IsEqualIterator(left, right);
		}

		/// <summary>
		/// Each of these forwards its storage to the matching DestroyValue overload, reinterpreting
		/// it as the value type.
		/// </summary>
		internal unsafe static void DestroyAis(NativeOperatorShims.ChannelListAStorage* storage)
		{
			DestroyValue((NativeOperatorShims.ChannelListAValue*)storage);
		}

		internal unsafe static void DestroyAiw(NativeOperatorShims.VectorBase2Storage* storage)
		{
			DestroyValue((NativeOperatorShims.VectorBase2Value*)storage);
		}

		internal unsafe static void DestroyAja(NativeOperatorShims.ChannelListCStorage* storage)
		{
			DestroyValue((NativeOperatorShims.ChannelListCValue*)storage);
		}

		internal unsafe static void DestroyAje(NativeOperatorShims.ListSourceStorage* storage)
		{
			DestroyValue((NativeOperatorShims.ListSourceValue*)storage);
		}

		internal unsafe static void DestroyAji(NativeOperatorShims.DequeHeaderStorage* storage)
		{
			DestroyValue((NativeOperatorShims.DequeHeaderValue*)storage);
		}

		/// <summary>
		/// Returns the number of 8-byte slots between first (+12) and the storage end (+20). This
		/// is the allocated room, not the element count. A list with no storage (first = 0) gives
		/// 0.
		/// </summary>
		internal unsafe static uint GetSize(NativeOperatorShims.ChannelListA* list)
		{
			int size;
			if (*(int*)((byte*)list + 12) == 0)
			{
				size = 0;
			}
			else
			{
				// For example, a 32-byte gap between first and the storage end shifts right by 3
				// to give 4 slots.
				size = *(int*)((byte*)list + 20) - *(int*)((byte*)list + 12) >> 3;
			}
			return (uint)size;
		}

		/// <summary>
		/// Builds an iterator at the first-element pointer (+12).
		/// </summary>
		internal unsafe static NativeOperatorShims.DequeIteratorValue* GetBegin(NativeOperatorShims.ChannelListA* list, NativeOperatorShims.DequeIteratorValue* iterator)
		{
			ConstructDequeIterator(iterator, (boost.DequeElement*)*(int*)((byte*)list + 12), (NativeOperatorShims._Container_base_aux*)list);
			return iterator;
		}

		/// <summary>
		/// Builds an iterator at the last-element pointer (+16), so that begin-to-end covers
		/// exactly the live elements.
		/// </summary>
		internal unsafe static NativeOperatorShims.DequeIteratorValue* GetEnd(NativeOperatorShims.ChannelListA* list, NativeOperatorShims.DequeIteratorValue* iterator)
		{
			ConstructDequeIterator(iterator, (boost.DequeElement*)*(int*)((byte*)list + 16), (NativeOperatorShims._Container_base_aux*)list);
			return iterator;
		}

		/// <summary>
		/// The largest count Reserve will accept is whatever GetMaxSize returns for this allocator.
		/// </summary>
		internal unsafe static uint GetCapacity(NativeOperatorShims.ChannelListA* list)
		{
			return GetMaxSize((NativeOperatorShims.NativeAssignOpD*)((byte*)list + 8));
		}

		/// <summary>
		/// Zeroes the three pointers and then allocates room for _Capacity 8-byte elements, with
		/// last starting equal to first. Because the pointers are zeroed without freeing, the list
		/// must own no storage on entry. A zero capacity leaves the list empty and returns false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool Reserve(NativeOperatorShims.ChannelListA* list, uint _Capacity)
		{
			*(int*)((byte*)list + 12) = 0;
			*(int*)((byte*)list + 16) = 0;
			*(int*)((byte*)list + 20) = 0;
			bool reserved;
			if (_Capacity == 0u)
			{
				reserved = false;
			}
			else
			{
				if (GetCapacity(list) < _Capacity)
				{
					ThrowDequeLengthError();
				}
				else
				{
					*(int*)((byte*)list + 12) = (int)Allocate((NativeOperatorShims.NativeAssignOpD*)((byte*)list + 8), _Capacity);
					*(int*)((byte*)list + 16) = *(int*)((byte*)list + 12);
					*(int*)((byte*)list + 20) = *(int*)((byte*)list + 12) + (int)_Capacity * 8;
				}
				reserved = true;
			}
			return reserved;
		}

		/// <summary>
		/// Destroys the elements in [_First, _Last) through the allocator stored at +8. The storage
		/// itself is left in place.
		/// </summary>
		internal unsafe static void DestroyRange(NativeOperatorShims.ChannelListA* list, boost.DequeElement* _First, boost.DequeElement* _Last)
		{
			DestroyDequeRange(_First, _Last, (NativeOperatorShims.NativeAssignOpD*)((byte*)list + 8));
		}

		/// <summary>
		/// Destroys the live elements, frees the storage, and then zeroes all three pointers. A
		/// list that never allocated skips the free step, and calling this again is harmless.
		/// </summary>
		internal unsafe static void Clear(NativeOperatorShims.ChannelListA* list)
		{
			if (*(int*)((byte*)list + 12) != 0)
			{
				DestroyRange(list, (boost.DequeElement*)*(int*)((byte*)list + 12), (boost.DequeElement*)*(int*)((byte*)list + 16));
				// Elements are destroyed before the block is freed, because the destructors still
				// read that memory.
				Deallocate((NativeOperatorShims.NativeAssignOpD*)((byte*)list + 8), (boost.DequeElement*)*(int*)((byte*)list + 12), (uint)(*(int*)((byte*)list + 20) - *(int*)((byte*)list + 12) >> 3));
			}
			*(int*)((byte*)list + 12) = 0;
			*(int*)((byte*)list + 16) = 0;
			*(int*)((byte*)list + 20) = 0;
		}

		/// <summary>
		/// Constructs _Count copies of _Val starting at _Ptr and returns the address just past
		/// them. For example, 3 elements advance _Ptr by 24 bytes.
		/// </summary>
		internal unsafe static boost.DequeElement* UninitFill(NativeOperatorShims.ChannelListA* list, boost.DequeElement* _Ptr, uint _Count, boost.DequeElement* _Val)
		{
			UninitFillRange(_Ptr, _Count, _Val, (NativeOperatorShims.NativeAssignOpD*)((byte*)list + 8));
			return (boost.DequeElement*)((byte*)_Ptr + (int)(_Count * 8u));
		}

		/// <summary>
		/// Returns the allocator it was given, unchanged.
		/// </summary>
		internal unsafe static NativeOperatorShims.NativeAssignOpD* GetAllocator(NativeOperatorShims.NativeAssignOpD* allocator)
		{
			return allocator;
		}

		/// <summary>
		/// Returns the target allocator without reading other, so assigning between these
		/// allocators has no effect.
		/// </summary>
		[SpecialName()]
		internal unsafe static NativeOperatorShims.NativeAssignOpD* AssignAllocator(NativeOperatorShims.NativeAssignOpD* allocator, NativeOperatorShims.NativeAssignOpD* other)
		{
			return allocator;
		}

		/// <summary>
		/// Frees the block with delete. _Count is not used.
		/// </summary>
		internal unsafe static void Deallocate(NativeOperatorShims.NativeAssignOpD* allocator, boost.DequeElement* _Ptr, uint _Count)
		{
			delete((void*)_Ptr);
		}

		/// <summary>
		/// Asks AllocateDequeElements for _Count elements, passing 0 as its second argument.
		/// </summary>
		internal unsafe static boost.DequeElement* Allocate(NativeOperatorShims.NativeAssignOpD* allocator, uint _Count)
		{
			return AllocateDequeElements(_Count, 0);
		}

		/// <summary>
		/// Same slot count as the ChannelListA GetSize: (storage end − first) &gt;&gt; 3, or 0 when
		/// there is no storage.
		/// </summary>
		internal unsafe static uint GetSize(NativeOperatorShims.VectorBase2* vector)
		{
			int size;
			if (*(int*)((byte*)vector + 12) == 0)
			{
				size = 0;
			}
			else
			{
				size = *(int*)((byte*)vector + 20) - *(int*)((byte*)vector + 12) >> 3;
			}
			return (uint)size;
		}

		/// <summary>
		/// Builds an iterator at the vector's first-element pointer (+12).
		/// </summary>
		internal unsafe static NativeOperatorShims.VectorNodeIterator* GetBegin(NativeOperatorShims.VectorBase2* vector, NativeOperatorShims.VectorNodeIterator* iterator)
		{
			ConstructVectorIterator(iterator, (boost.DiChannelHolder*)*(int*)((byte*)vector + 12), (NativeOperatorShims._Container_base_aux*)vector);
			return iterator;
		}

		/// <summary>
		/// Builds an iterator at the vector's last-element pointer (+16).
		/// </summary>
		internal unsafe static NativeOperatorShims.VectorNodeIterator* GetEnd(NativeOperatorShims.VectorBase2* vector, NativeOperatorShims.VectorNodeIterator* iterator)
		{
			ConstructVectorIterator(iterator, (boost.DiChannelHolder*)*(int*)((byte*)vector + 16), (NativeOperatorShims._Container_base_aux*)vector);
			return iterator;
		}

		internal unsafe static uint GetCapacity(NativeOperatorShims.VectorBase2* vector)
		{
			return GetMaxSize((NativeOperatorShims.NativeAssignOpE*)((byte*)vector + 8));
		}

		/// <summary>
		/// Works the same way as the ChannelListA Reserve, including the rule that the vector must
		/// own no storage on entry. The error path uses ThrowVectorLengthError.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool Reserve(NativeOperatorShims.VectorBase2* vector, uint _Capacity)
		{
			*(int*)((byte*)vector + 12) = 0;
			*(int*)((byte*)vector + 16) = 0;
			*(int*)((byte*)vector + 20) = 0;
			bool reserved;
			if (_Capacity == 0u)
			{
				reserved = false;
			}
			else
			{
				if (GetCapacity(vector) < _Capacity)
				{
					ThrowVectorLengthError();
				}
				else
				{
					*(int*)((byte*)vector + 12) = (int)Allocate((NativeOperatorShims.NativeAssignOpE*)((byte*)vector + 8), _Capacity);
					*(int*)((byte*)vector + 16) = *(int*)((byte*)vector + 12);
					*(int*)((byte*)vector + 20) = *(int*)((byte*)vector + 12) + (int)_Capacity * 8;
				}
				reserved = true;
			}
			return reserved;
		}

		internal unsafe static void DestroyRange(NativeOperatorShims.VectorBase2* vector, boost.DiChannelHolder* _First, boost.DiChannelHolder* _Last)
		{
			DestroyVectorRange(_First, _Last, (NativeOperatorShims.NativeAssignOpE*)((byte*)vector + 8));
		}

		/// <summary>
		/// Destroys the elements, frees the storage, and zeroes the pointers, in that order. It can
		/// be called again after the vector is already empty.
		/// </summary>
		internal unsafe static void Clear(NativeOperatorShims.VectorBase2* vector)
		{
			if (*(int*)((byte*)vector + 12) != 0)
			{
				DestroyRange(vector, (boost.DiChannelHolder*)*(int*)((byte*)vector + 12), (boost.DiChannelHolder*)*(int*)((byte*)vector + 16));
				Deallocate((NativeOperatorShims.NativeAssignOpE*)((byte*)vector + 8), (boost.DiChannelHolder*)*(int*)((byte*)vector + 12), (uint)(*(int*)((byte*)vector + 20) - *(int*)((byte*)vector + 12) >> 3));
			}
			*(int*)((byte*)vector + 12) = 0;
			*(int*)((byte*)vector + 16) = 0;
			*(int*)((byte*)vector + 20) = 0;
		}

		/// <summary>
		/// Constructs _Count copies of _Val starting at _Ptr and returns _Ptr + _Count × 8 bytes.
		/// </summary>
		internal unsafe static boost.DiChannelHolder* UninitFill(NativeOperatorShims.VectorBase2* vector, boost.DiChannelHolder* _Ptr, uint _Count, boost.DiChannelHolder* _Val)
		{
			UninitFillRange(_Ptr, _Count, _Val, (NativeOperatorShims.NativeAssignOpE*)((byte*)vector + 8));
			return (boost.DiChannelHolder*)((byte*)_Ptr + (int)(_Count * 8u));
		}

		internal unsafe static NativeOperatorShims.NativeAssignOpE* GetAllocator(NativeOperatorShims.NativeAssignOpE* allocator)
		{
			return allocator;
		}

		/// <summary>
		/// Returns the target allocator unchanged and ignores other.
		/// </summary>
		[SpecialName()]
		internal unsafe static NativeOperatorShims.NativeAssignOpE* AssignAllocator(NativeOperatorShims.NativeAssignOpE* allocator, NativeOperatorShims.NativeAssignOpE* other)
		{
			return allocator;
		}

		/// <summary>
		/// Frees the block with delete; _Count is ignored.
		/// </summary>
		internal unsafe static void Deallocate(NativeOperatorShims.NativeAssignOpE* allocator, boost.DiChannelHolder* _Ptr, uint _Count)
		{
			delete((void*)_Ptr);
		}

		internal unsafe static boost.DiChannelHolder* Allocate(NativeOperatorShims.NativeAssignOpE* allocator, uint _Count)
		{
			return AllocateDiChannels(_Count, 0);
		}

		/// <summary>
		/// Allocated 8-byte slot count for the counter list, or 0 when it has no storage.
		/// </summary>
		internal unsafe static uint GetSize(NativeOperatorShims.ChannelListC* list)
		{
			int size;
			if (*(int*)((byte*)list + 12) == 0)
			{
				size = 0;
			}
			else
			{
				size = *(int*)((byte*)list + 20) - *(int*)((byte*)list + 12) >> 3;
			}
			return (uint)size;
		}

		/// <summary>
		/// Builds an iterator at the counter list's first-element pointer (+12).
		/// </summary>
		internal unsafe static NativeOperatorShims.ListNodeIterator* GetBegin(NativeOperatorShims.ChannelListC* list, NativeOperatorShims.ListNodeIterator* iterator)
		{
			ConstructListIterator(iterator, (boost.CounterHandle*)*(int*)((byte*)list + 12), (NativeOperatorShims._Container_base_aux*)list);
			return iterator;
		}

		/// <summary>
		/// Builds an iterator at the counter list's last-element pointer (+16).
		/// </summary>
		internal unsafe static NativeOperatorShims.ListNodeIterator* GetEnd(NativeOperatorShims.ChannelListC* list, NativeOperatorShims.ListNodeIterator* iterator)
		{
			ConstructListIterator(iterator, (boost.CounterHandle*)*(int*)((byte*)list + 16), (NativeOperatorShims._Container_base_aux*)list);
			return iterator;
		}

		internal unsafe static uint GetCapacity(NativeOperatorShims.ChannelListC* list)
		{
			return GetMaxSize((NativeOperatorShims.NativeAssignOpF*)((byte*)list + 8));
		}

		/// <summary>
		/// Same zero-then-allocate steps as the other Reserve overloads, so the list must own no
		/// storage on entry. The error path uses ThrowListLengthError.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool Reserve(NativeOperatorShims.ChannelListC* list, uint _Capacity)
		{
			*(int*)((byte*)list + 12) = 0;
			*(int*)((byte*)list + 16) = 0;
			*(int*)((byte*)list + 20) = 0;
			bool reserved;
			if (_Capacity == 0u)
			{
				reserved = false;
			}
			else
			{
				if (GetCapacity(list) < _Capacity)
				{
					ThrowListLengthError();
				}
				else
				{
					*(int*)((byte*)list + 12) = (int)Allocate((NativeOperatorShims.NativeAssignOpF*)((byte*)list + 8), _Capacity);
					*(int*)((byte*)list + 16) = *(int*)((byte*)list + 12);
					*(int*)((byte*)list + 20) = *(int*)((byte*)list + 12) + (int)_Capacity * 8;
				}
				reserved = true;
			}
			return reserved;
		}

		internal unsafe static void DestroyRange(NativeOperatorShims.ChannelListC* list, boost.CounterHandle* _First, boost.CounterHandle* _Last)
		{
			DestroyListRange(_First, _Last, (NativeOperatorShims.NativeAssignOpF*)((byte*)list + 8));
		}

		/// <summary>
		/// Destroys the elements, frees the storage, and zeroes the pointers. A list without
		/// storage only gets its pointers zeroed.
		/// </summary>
		internal unsafe static void Clear(NativeOperatorShims.ChannelListC* list)
		{
			if (*(int*)((byte*)list + 12) != 0)
			{
				DestroyRange(list, (boost.CounterHandle*)*(int*)((byte*)list + 12), (boost.CounterHandle*)*(int*)((byte*)list + 16));
				Deallocate((NativeOperatorShims.NativeAssignOpF*)((byte*)list + 8), (boost.CounterHandle*)*(int*)((byte*)list + 12), (uint)(*(int*)((byte*)list + 20) - *(int*)((byte*)list + 12) >> 3));
			}
			*(int*)((byte*)list + 12) = 0;
			*(int*)((byte*)list + 16) = 0;
			*(int*)((byte*)list + 20) = 0;
		}

		/// <summary>
		/// Constructs _Count copies of _Val starting at _Ptr and returns the address 8 × _Count
		/// bytes further on.
		/// </summary>
		internal unsafe static boost.CounterHandle* UninitFill(NativeOperatorShims.ChannelListC* list, boost.CounterHandle* _Ptr, uint _Count, boost.CounterHandle* _Val)
		{
			UninitFillRange(_Ptr, _Count, _Val, (NativeOperatorShims.NativeAssignOpF*)((byte*)list + 8));
			return (boost.CounterHandle*)((byte*)_Ptr + (int)(_Count * 8u));
		}

		internal unsafe static NativeOperatorShims.NativeAssignOpF* GetAllocator(NativeOperatorShims.NativeAssignOpF* allocator)
		{
			return allocator;
		}

		[SpecialName()]
		internal unsafe static NativeOperatorShims.NativeAssignOpF* AssignAllocator(NativeOperatorShims.NativeAssignOpF* allocator, NativeOperatorShims.NativeAssignOpF* other)
		{
			return allocator;
		}

		internal unsafe static void Deallocate(NativeOperatorShims.NativeAssignOpF* allocator, boost.CounterHandle* _Ptr, uint _Count)
		{
			delete((void*)_Ptr);
		}

		internal unsafe static boost.CounterHandle* Allocate(NativeOperatorShims.NativeAssignOpF* allocator, uint _Count)
		{
			return AllocateCounterHandles(_Count, 0);
		}

		/// <summary>
		/// Allocated slot count for the list source, which is not the element count that IsEmpty
		/// checks through GetRangeCount.
		/// </summary>
		internal unsafe static uint GetSize(NativeOperatorShims.ListSource* source)
		{
			int size;
			if (*(int*)((byte*)source + 12) == 0)
			{
				size = 0;
			}
			else
			{
				size = *(int*)((byte*)source + 20) - *(int*)((byte*)source + 12) >> 3;
			}
			return (uint)size;
		}

		/// <summary>
		/// Builds an iterator at the first-element pointer (+12) of the list source.
		/// </summary>
		internal unsafe static NativeOperatorShims.MapNodeIterator* GetBegin(NativeOperatorShims.ListSource* source, NativeOperatorShims.MapNodeIterator* iterator)
		{
			ConstructMapIterator(iterator, (boost.MctHandle*)*(int*)((byte*)source + 12), (NativeOperatorShims._Container_base_aux*)source);
			return iterator;
		}

		/// <summary>
		/// Builds an iterator at the last-element pointer (+16) of the list source.
		/// </summary>
		internal unsafe static NativeOperatorShims.MapNodeIterator* GetEnd(NativeOperatorShims.ListSource* source, NativeOperatorShims.MapNodeIterator* iterator)
		{
			ConstructMapIterator(iterator, (boost.MctHandle*)*(int*)((byte*)source + 16), (NativeOperatorShims._Container_base_aux*)source);
			return iterator;
		}

		/// <summary>
		/// Same zero-then-allocate steps as the other Reserve overloads. The upper bound comes from
		/// GetMaxMapSize, and the error path uses ThrowMapLengthError.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool Reserve(NativeOperatorShims.ListSource* source, uint _Capacity)
		{
			*(int*)((byte*)source + 12) = 0;
			*(int*)((byte*)source + 16) = 0;
			*(int*)((byte*)source + 20) = 0;
			bool reserved;
			if (_Capacity == 0u)
			{
				reserved = false;
			}
			else
			{
				if (GetCapacity(source) < _Capacity)
				{
					ThrowMapLengthError();
				}
				else
				{
					*(int*)((byte*)source + 12) = (int)Allocate((NativeOperatorShims.NativeAssignOpG*)((byte*)source + 8), _Capacity);
					*(int*)((byte*)source + 16) = *(int*)((byte*)source + 12);
					*(int*)((byte*)source + 20) = *(int*)((byte*)source + 12) + (int)_Capacity * 8;
				}
				reserved = true;
			}
			return reserved;
		}

		/// <summary>
		/// Destroys the elements, frees the storage, and zeroes the pointers. This leaves the
		/// source ready for another Reserve.
		/// </summary>
		internal unsafe static void Clear(NativeOperatorShims.ListSource* source)
		{
			if (*(int*)((byte*)source + 12) != 0)
			{
				DestroyRange(source, (boost.MctHandle*)*(int*)((byte*)source + 12), (boost.MctHandle*)*(int*)((byte*)source + 16));
				Deallocate((NativeOperatorShims.NativeAssignOpG*)((byte*)source + 8), (boost.MctHandle*)*(int*)((byte*)source + 12), (uint)(*(int*)((byte*)source + 20) - *(int*)((byte*)source + 12) >> 3));
			}
			*(int*)((byte*)source + 12) = 0;
			*(int*)((byte*)source + 16) = 0;
			*(int*)((byte*)source + 20) = 0;
		}

		/// <summary>
		/// Constructs _Count copies of _Val starting at _Ptr and returns _Ptr advanced by _Count ×
		/// 8 bytes.
		/// </summary>
		internal unsafe static boost.MctHandle* UninitFill(NativeOperatorShims.ListSource* source, boost.MctHandle* _Ptr, uint _Count, boost.MctHandle* _Val)
		{
			UninitFillRange(_Ptr, _Count, _Val, (NativeOperatorShims.NativeAssignOpG*)((byte*)source + 8));
			return (boost.MctHandle*)((byte*)_Ptr + (int)(_Count * 8u));
		}

		internal unsafe static NativeOperatorShims.NativeAssignOpG* GetAllocator(NativeOperatorShims.NativeAssignOpG* allocator)
		{
			return allocator;
		}

		/// <summary>
		/// Returns the target allocator unchanged and ignores other.
		/// </summary>
		[SpecialName()]
		internal unsafe static NativeOperatorShims.NativeAssignOpG* AssignAllocator(NativeOperatorShims.NativeAssignOpG* allocator, NativeOperatorShims.NativeAssignOpG* other)
		{
			return allocator;
		}

		/// <summary>
		/// The channel header uses 12-byte elements, so the slot count is the byte span from first
		/// to the storage end divided by 12.
		/// </summary>
		internal unsafe static uint GetSize(NativeOperatorShims.DequeHeader* header)
		{
			int size;
			if (*(int*)((byte*)header + 12) == 0)
			{
				size = 0;
			}
			else
			{
				// For example, a 36-byte span gives 3 slots, and a header with first = 0 gives 0.
				size = (*(int*)((byte*)header + 20) - *(int*)((byte*)header + 12)) / 12;
			}
			return (uint)size;
		}

		/// <summary>
		/// Allocates room for _Capacity 12-byte elements, so the storage end is set to first +
		/// _Capacity × 12. As with the other overloads, the pointers are zeroed first, so old
		/// storage must already be released. AssignChannelList does this before it calls here.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool Reserve(NativeOperatorShims.DequeHeader* header, uint _Capacity)
		{
			*(int*)((byte*)header + 12) = 0;
			*(int*)((byte*)header + 16) = 0;
			*(int*)((byte*)header + 20) = 0;
			bool reserved;
			if (_Capacity == 0u)
			{
				reserved = false;
			}
			else
			{
				if (GetCapacity(header) < _Capacity)
				{
					ThrowPointerLengthError();
				}
				else
				{
					*(int*)((byte*)header + 12) = (int)AllocateBlock((NativeOperatorShims.NativeAssignOpH*)((byte*)header + 8), _Capacity);
					*(int*)((byte*)header + 16) = *(int*)((byte*)header + 12);
					*(int*)((byte*)header + 20) = *(int*)((byte*)header + 12) + (int)_Capacity * 12;
				}
				reserved = true;
			}
			return reserved;
		}

		/// <summary>
		/// Destroys the 12-byte elements in [_First, _Last) through the allocator at +8.
		/// </summary>
		internal unsafe static void DestroyRange(NativeOperatorShims.DequeHeader* header, boost.ElementRef* _First, boost.ElementRef* _Last)
		{
			DestroyPointerRange(_First, _Last, (NativeOperatorShims.NativeAssignOpH*)((byte*)header + 8));
		}

		/// <summary>
		/// Destroys the elements, frees the block with a slot count of span / 12, and then zeroes
		/// the three pointers.
		/// </summary>
		internal unsafe static void Clear(NativeOperatorShims.DequeHeader* header)
		{
			if (*(int*)((byte*)header + 12) != 0)
			{
				DestroyRange(header, (boost.ElementRef*)*(int*)((byte*)header + 12), (boost.ElementRef*)*(int*)((byte*)header + 16));
				Deallocate((NativeOperatorShims.NativeAssignOpH*)((byte*)header + 8), (boost.ElementRef*)*(int*)((byte*)header + 12), (uint)((*(int*)((byte*)header + 20) - *(int*)((byte*)header + 12)) / 12));
			}
			*(int*)((byte*)header + 12) = 0;
			*(int*)((byte*)header + 16) = 0;
			*(int*)((byte*)header + 20) = 0;
		}

		internal unsafe static NativeOperatorShims.NativeAssignOpH* GetAllocator(NativeOperatorShims.NativeAssignOpH* allocator)
		{
			return allocator;
		}

		/// <summary>
		/// Returns the target allocator unchanged and ignores other.
		/// </summary>
		[SpecialName()]
		internal unsafe static NativeOperatorShims.NativeAssignOpH* AssignAllocator(NativeOperatorShims.NativeAssignOpH* allocator, NativeOperatorShims.NativeAssignOpH* other)
		{
			return allocator;
		}

		/// <summary>
		/// Frees the block with delete; _Count is ignored.
		/// </summary>
		internal unsafe static void Deallocate(NativeOperatorShims.NativeAssignOpH* allocator, boost.ElementRef* _Ptr, uint _Count)
		{
			delete((void*)_Ptr);
		}

		/// <summary>
		/// Reports an invalid parameter unless the left iterator has a container and both iterators
		/// share it. Only then does it compare the positions stored at offset +4.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool IsEqualIterator(NativeOperatorShims.DequeIterator* left, NativeOperatorShims.DequeIterator* right)
		{
			// Comparing iterators from different containers would compare unrelated addresses, so
			// that case is reported before any comparison happens.
			if (!IteratorHasContainer((std._Iterator_base_aux*)left) || !IteratorSameContainer((std._Iterator_base_aux*)left, (std._Iterator_base_aux*)right))
			{
				_invalid_parameter_noinfo();
			}
			return *(int*)((byte*)left + 4) == *(int*)((byte*)right + 4);
		}

		/// <summary>
		/// Same checked comparison, applied to vector iterators.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool IsEqualIterator(NativeOperatorShims.VectorIterator2* left, NativeOperatorShims.VectorIterator2* right)
		{
			if (!IteratorHasContainer((std._Iterator_base_aux*)left) || !IteratorSameContainer((std._Iterator_base_aux*)left, (std._Iterator_base_aux*)right))
			{
				_invalid_parameter_noinfo();
			}
			return *(int*)((byte*)left + 4) == *(int*)((byte*)right + 4);
		}

		/// <summary>
		/// Same checked comparison, applied to the counter list iterators.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool IsEqualIterator(NativeOperatorShims.DequeIterator2* left, NativeOperatorShims.DequeIterator2* right)
		{
			if (!IteratorHasContainer((std._Iterator_base_aux*)left) || !IteratorSameContainer((std._Iterator_base_aux*)left, (std._Iterator_base_aux*)right))
			{
				_invalid_parameter_noinfo();
			}
			return *(int*)((byte*)left + 4) == *(int*)((byte*)right + 4);
		}

		/// <summary>
		/// Returns the fixed limit 536870911, because the constant is greater than zero. Reserve
		/// throws its length error for any capacity above this value.
		/// </summary>
		internal unsafe static uint GetMaxSize(NativeOperatorShims.NativeAssignOpD* allocator)
		{
			uint maxCount = 536870911u;
			uint result;
			if (0u < maxCount)
			{
				result = maxCount;
			}
			else
			{
				result = 1u;
			}
			return result;
		}

		/// <summary>
		/// Same fixed limit for the vector allocator.
		/// </summary>
		internal unsafe static uint GetMaxSize(NativeOperatorShims.NativeAssignOpE* allocator)
		{
			uint maxCount = 536870911u;
			uint result;
			if (0u < maxCount)
			{
				result = maxCount;
			}
			else
			{
				result = 1u;
			}
			return result;
		}

		/// <summary>
		/// Same fixed limit for the counter list allocator.
		/// </summary>
		internal unsafe static uint GetMaxSize(NativeOperatorShims.NativeAssignOpF* allocator)
		{
			uint maxCount = 536870911u;
			uint result;
			if (0u < maxCount)
			{
				result = maxCount;
			}
			else
			{
				result = 1u;
			}
			return result;
		}

		/// <summary>
		/// The upper bound for the list source comes from GetMaxMapSize on the allocator at +8, not
		/// from GetMaxSize.
		/// </summary>
		internal unsafe static uint GetCapacity(NativeOperatorShims.ListSource* source)
		{
			return GetMaxMapSize((NativeOperatorShims.NativeAssignOpG*)((byte*)source + 8));
		}

		/// <summary>
		/// Destroys the elements in [_First, _Last) through the allocator at +8 of the source.
		/// </summary>
		internal unsafe static void DestroyRange(NativeOperatorShims.ListSource* source, boost.MctHandle* _First, boost.MctHandle* _Last)
		{
			DestroyMapRange(_First, _Last, (NativeOperatorShims.NativeAssignOpG*)((byte*)source + 8));
		}

		/// <summary>
		/// Frees the block with delete; _Count is ignored.
		/// </summary>
		internal unsafe static void Deallocate(NativeOperatorShims.NativeAssignOpG* allocator, boost.MctHandle* _Ptr, uint _Count)
		{
			delete((void*)_Ptr);
		}

		/// <summary>
		/// Asks AllocateMctHandles for _Count elements, passing 0 as its second argument.
		/// </summary>
		internal unsafe static boost.MctHandle* Allocate(NativeOperatorShims.NativeAssignOpG* allocator, uint _Count)
		{
			return AllocateMctHandles(_Count, 0);
		}
}
