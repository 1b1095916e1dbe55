/*
 * Provides pointer-level helpers that work directly on fixed memory offsets. The uze–uzz group
 * unwraps a visitor and its operand to a bare pointer and dispatches to a per-type-pair routine.
 * The handle helpers build, swap, copy and destroy two-word handles: an object pointer at offset 0
 * and a shared count at offset 4. The tree helpers keep a linked binary tree whose container holds
 * a head node at +24 and an element count at +28, and its checked iterators walk that tree in
 * order. The remaining helpers copy one-word value types or read and write a single pointer field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

   internal unsafe partial class Module1
   {
      /// <summary>
      /// Reads the first word of the visitor a as an awh pointer and passes it with the ad operand
      /// to vad, returning vad's result. The trailing int is never read; callers pass 1 only to
      /// pick this overload.
      /// </summary>
      internal static boost.ac* 
                          uze
                          (boost.detail.variant.awk* a, 
                          boost.ad* operand,
                          int __unnamed001)
      {
          boost.ac* l_agg = 
                          vad(*(boost.detail.variant.awh**)a, operand);
          boost.ac* result = 
                          l_agg;
          return result;
      }

      /// <summary>
      /// Reinterprets raw variant storage as an aws wrapper with no check, so the caller must
      /// already know that aws is the active alternative.
      /// </summary>
      internal static boost.detail.variant.aws* 
                          uzf(void* storage)
      {
          boost.detail.variant.aws* result = 
                          (boost.detail.variant.aws*)storage;
          return result;
      }

      /// <summary>
      /// Unwraps the aws wrapper to its stored ad pointer with vab, then takes the same path as the
      /// bare-pointer overload uze.
      /// </summary>
      internal static boost.ac* 
                          uzg
                          (boost.detail.variant.awk* a, 
                          boost.detail.variant.aws* operand,
                          int __unnamed001)
      {
          boost.ac* l_agg = 
                          uze
                          (a, vab(operand), 1);
          boost.ac* result = 
                          l_agg;
          return result;
      }

      /// <summary>
      /// Reinterprets the storage as an ae object directly, not as a wrapper, so the result is the
      /// storage address itself.
      /// </summary>
      internal static boost.ae* 
                          uzh(void* storage)
      {
          boost.ae* result = 
                          (boost.ae*)
                          storage;
          return result;
      }

      /// <summary>
      /// Dispatches an ae operand through the awh visitor in a's first word to vae.
      /// </summary>
      internal static boost.ac* 
                          uzi
                          (boost.detail.variant.awk* a, 
                          boost.ae* operand,
                          int __unnamed001)
      {
          boost.ac* l_agg = 
                          vae(*(boost.detail.variant.awh**)a, operand);
          boost.ac* result = 
                          l_agg;
          return result;
      }

      /// <summary>
      /// Casts the storage to the awt wrapper, which vac later unwraps to its ae pointer.
      /// </summary>
      internal static boost.detail.variant.awt* 
                          uzj(void* storage)
      {
          boost.detail.variant.awt* result = 
                          (boost.detail.variant.awt*)storage;
          return result;
      }

      /// <summary>
      /// Unwraps awt to ae with vac, then reuses uzi so that wrapped and bare ae operands reach vae
      /// the same way.
      /// </summary>
      internal static boost.ac* 
                          uzk
                          (boost.detail.variant.awk* a, 
                          boost.detail.variant.awt* operand,
                          int __unnamed001)
      {
          boost.ac* l_agg = 
                          uzi
                          (a, vac(operand), 1);
          boost.ac* result = 
                          l_agg;
          return result;
      }

      /// <summary>
      /// The awl visitors hold an awi pointer in their first word. Each ac operand is routed to vaf
      /// for the ac-to-ae case.
      /// </summary>
      internal static boost.ae* 
                          uzl
                          (boost.detail.variant.awl* a, 
                          boost.ac* operand,
                          int __unnamed001)
      {
          boost.ae* l_agg = 
                          vaf(*(boost.detail.variant.awi**)a, operand);
          boost.ae* result = 
                          l_agg;
          return result;
      }

      /// <summary>
      /// The awr wrapper is unwrapped to its ac pointer by vaa, so this ends in uzl and then vaf.
      /// </summary>
      internal static boost.ae* 
                          uzm
                          (boost.detail.variant.awl* a, 
                          boost.detail.variant.awr* operand,
                          int __unnamed001)
      {
          boost.ae* l_agg = 
                          uzl
                          (a, vaa(operand), 1);
          boost.ae* result = 
                          l_agg;
          return result;
      }

      /// <summary>
      /// Handles an ad operand for an awl visitor through vag.
      /// </summary>
      internal static boost.ae* 
                          uzn
                          (boost.detail.variant.awl* a, 
                          boost.ad* operand,
                          int __unnamed001)
      {
          boost.ae* l_agg = 
                          vag(*(boost.detail.variant.awi**)a, operand);
          boost.ae* result = 
                          l_agg;
          return result;
      }

      /// <summary>
      /// Unwraps aws through vab and then follows uzn.
      /// </summary>
      internal static boost.ae* 
                          uzo
                          (boost.detail.variant.awl* a, 
                          boost.detail.variant.aws* operand,
                          int __unnamed001)
      {
          boost.ae* l_agg = 
                          uzn
                          (a, vab(operand), 1);
          boost.ae* result = 
                          l_agg;
          return result;
      }

      /// <summary>
      /// An ae operand meets an ae-producing visitor here, so it goes to uzy, which passes it
      /// through vak instead of a conversion routine.
      /// </summary>
      internal static boost.ae* 
                          uzp
                          (boost.detail.variant.awl* a, 
                          boost.ae* operand,
                          int __unnamed001)
      {
          boost.ae* l_agg = 
                          uzy
                          (*(boost.detail.variant.awi**)a, operand);
          boost.ae* result = 
                          l_agg;
          return result;
      }

      /// <summary>
      /// Unwraps awt with vac and continues in uzp, so a wrapped ae also takes the same-type path.
      /// </summary>
      internal static boost.ae* 
                          uzq
                          (boost.detail.variant.awl* a, 
                          boost.detail.variant.awt* operand,
                          int __unnamed001)
      {
          boost.ae* l_agg = 
                          uzp
                          (a, vac(operand), 1);
          boost.ae* result = 
                          l_agg;
          return result;
      }

      /// <summary>
      /// The awm visitors hold an awj pointer in their first word. An ac operand goes to vah.
      /// </summary>
      internal static boost.ad* 
                          uzr
                          (boost.detail.variant.awm* a, 
                          boost.ac* operand,
                          int __unnamed001)
      {
          boost.ad* l_agg = 
                          vah(*(boost.detail.variant.awj**)a, operand);
          boost.ad* result = l_agg;
          return result;
      }

      /// <summary>
      /// Unwraps awr through vaa, then follows uzr to vah.
      /// </summary>
      internal static boost.ad* 
                          uzs
                          (boost.detail.variant.awm* a, 
                          boost.detail.variant.awr* operand,
                          int __unnamed001)
      {
          boost.ad* l_agg = 
                          uzr
                          (a, vaa(operand), 1);
          boost.ad* result = 
                          l_agg;
          return result;
      }

      /// <summary>
      /// An ad operand for an ad-producing visitor takes the same-type path through uzz and vam.
      /// </summary>
      internal static boost.ad* 
                          uzt
                          (boost.detail.variant.awm* a, 
                          boost.ad* operand,
                          int __unnamed001)
      {
          boost.ad* l_agg = 
                          uzz
                          (*(boost.detail.variant.awj**)a, operand);
          boost.ad* result = 
                          l_agg;
          return result;
      }

      /// <summary>
      /// Unwraps aws to its ad pointer and follows uzt.
      /// </summary>
      internal static boost.ad* 
                          uzu
                          (boost.detail.variant.awm* a, 
                          boost.detail.variant.aws* operand,
                          int __unnamed001)
      {
          boost.ad* l_agg = 
                          uzt
                          (a, vab(operand), 1);
          boost.ad* result = 
                          l_agg;
          return result;
      }

      /// <summary>
      /// An ae operand for an awm visitor is handed to vai.
      /// </summary>
      internal static boost.ad* 
                          uzv
                          (boost.detail.variant.awm* a, 
                          boost.ae* operand,
                          int __unnamed001)
      {
          boost.ad* l_agg = 
                          vai(*(boost.detail.variant.awj**)a, operand);
          boost.ad* result = l_agg;
          return result;
      }

      /// <summary>
      /// Unwraps awt and then follows uzv.
      /// </summary>
      internal static boost.ad* 
                          uzw
                          (boost.detail.variant.awm* a, 
                          boost.detail.variant.awt* operand,
                          int __unnamed001)
      {
          boost.ad* l_agg = 
                          uzv
                          (a, vac(operand), 1);
          boost.ad* result = 
                                             l_agg;
          return result;
      }

      /// <summary>
      /// Same-type step for ac. The visitor pointer a is not used, and the operand passes through
      /// vaj.
      /// </summary>
      internal static boost.ac* 
                          uzx
                          (boost.detail.variant.awh* a, 
                          boost.ac* operand)
      {
          boost.ac* l_agg = 
                          vaj(operand);
          boost.ac* result = 
                          l_agg;
          return result;
      }

      /// <summary>
      /// Same-type step for ae. The visitor is ignored, and the operand's result comes from vak.
      /// </summary>
      internal static boost.ae* 
                          uzy
                          (boost.detail.variant.awi* a, 
                          boost.ae* operand)
      {
          boost.ae* l_agg = 
                          vak(operand);
          boost.ae* result = 
                          l_agg;
          return result;
      }

      /// <summary>
      /// Same-type step for ad through vam. The visitor argument is not read.
      /// </summary>
      internal static boost.ad* 
                          uzz
                          (boost.detail.variant.awj* a, 
                          boost.ad* operand)
      {
          boost.ad* l_agg = 
                          vam(operand);
          boost.ad* result = 
                          l_agg;
          return result;
      }

      /// <summary>
      /// Each wrapper (awr, aws, awt) stores its target pointer as its first word. This function
      /// reads that word back as ac; vab and vac do the same for ad and ae.
      /// </summary>
      internal static boost.ac* 
                          vaa(boost.detail.variant.awr* a)
      {
          boost.ac* result 
              = *(boost.ac**)a;
          return result;
      }

      internal static boost.ad* 
                          vab(boost.detail.variant.aws* a)
      {
          boost.ad* result 
              = *(boost.ad**)a;
          return result;
      }

      internal static boost.ae* 
                          vac(boost.detail.variant.awt* a)
      {
          boost.ae* result 
              = *(boost.ae**)a;
          return result;
      }

      internal static boost.ac* 
                          vad(boost.detail.variant.awh* a, 
                          boost.ad* b)
      {
          boost.ac* result = null;
          return result;
      }

      internal static boost.ac* 
                          vae(boost.detail.variant.awh* a, 
                          boost.ae* b)
      {
          boost.ac* result = null;
          return result;
      }

      internal static boost.ae* 
                          vaf(boost.detail.variant.awi* a, 
                          boost.ac* b)
      {
          boost.ae* result = null;
          return result;
      }

      internal static boost.ae* 
                          vag(boost.detail.variant.awi* a, 
                          boost.ad* b)
      {
          boost.ae* result = null;
          return result;
      }

      internal static boost.ad* 
                          vah(boost.detail.variant.awj* a, 
                          boost.ac* b)
      {
          boost.ad* result = null;
          return result;
      }

      internal static boost.ad* 
                          vai(boost.detail.variant.awj* a, 
                          boost.ae* b)
      {
          boost.ad* result = null;
          return result;
      }

      /// <summary>
      /// Returns v unchanged. The int argument only tells this overload apart from the others.
      /// </summary>
      internal static boost.ac* 
                          van(boost.ac* v, int __unnamed001)
      {
          boost.ac* result = v;
          return result;
      }

      /// <summary>
      /// Stores v as the first word of a and returns a, so a can be used in a chained call. vap
      /// reads the same word back.
      /// </summary>
      internal static boost.detail.awv* 
                          vao(boost.detail.awv* a, 
                          boost.ac* v)
      {
          *(boost.ac**)a = v;
          boost.detail.awv* result = a;
          return result;
      }

      /// <summary>
      /// Reads the ac pointer that vao stored in the first word.
      /// </summary>
      internal static boost.ac* 
                          vap(boost.detail.awv* a)
      {
          boost.ac* result = 
                                        *(boost.ac**)a;
          return result;
      }

      internal static boost.ae* 
                          vaq(boost.ae* v, int __unnamed001)
      {
          boost.ae* result = v;
          return result;
      }

      /// <summary>
      /// Stores the ae pointer in the first word of the awx holder, like vao does for ac. vat reads
      /// it back.
      /// </summary>
      internal static boost.detail.awx* 
                          vas(boost.detail.awx* a, boost.ae* v)
      {
          *(boost.ae**)a = v;
          boost.detail.awx* result = a;
          return result;
      }

      internal static boost.ae* 
                          vat(boost.detail.awx* a)
      {
          boost.ae* result = *(boost.ae**)a;
          return result;
      }

      internal static boost.ad* 
                          vau(boost.ad* v, int __unnamed001)
      {
          boost.ad* result = v;
          return result;
      }

      /// <summary>
      /// Stores the ad pointer in the awz holder's first word, which vaw reads back.
      /// </summary>
      internal static boost.detail.awz* 
                          vav(boost.detail.awz* a, 
                          boost.ad* v)
      {
          *(boost.ad**)a = v;
          boost.detail.awz* result = a;
          return result;
      }

      internal static boost.ad* 
                          vaw(boost.detail.awz* a)
      {
          boost.ad* result = 
                         *(boost.ad**)a;
          return result;
      }

       internal static void vax() { }

       /// <summary>
       /// An assignment over empty auxiliary container state. Nothing is copied, and the target is
       /// returned.
       /// </summary>
       [SpecialName]
      internal static std._Container_base_aux* 
                          ohf
                          (std._Container_base_aux* a, 
                         std._Container_base_aux* b)
      {
          return a;
      }
       /// <summary>
       /// Copies the single 32-bit word that makes up a version_type and returns the target so
       /// assignments can be chained.
       /// </summary>
       [SpecialName]
      internal static boost.serialization.version_type* 
                          qus
                          (boost.serialization.version_type* a, 
                          boost.serialization.version_type* t_)
      {
          *(int*)a = *(int*)t_;
          return a;
      }

      /// <summary>
      /// Each of the vb initialisers below fills one static field from GetSystemCategory or xqv.
      /// They must run before those fields are read.
      /// </summary>
      internal static void vbh()
      {
          ldu = GetSystemCategory();
      }
      internal static void vbi() { ldq = xqv(); }
      internal static void vbj() { ldj = xqv(); }
      internal static void vbk() { lmz = xqv(); }
      internal static void vbl()
      {
          ldw = GetSystemCategory();
      }
       /// <summary>
       /// Copies the one 32-bit word of an archive version_type. The five assignments that follow
       /// copy one word the same way for their own id types.
       /// </summary>
       [SpecialName]
      internal static boost.archive.version_type* 
                          vbm
                          (boost.archive.version_type* a, 
                          boost.archive.version_type* t_)
      {
          *(int*)a = *(int*)t_;
          return a;
      }

       [SpecialName]
      internal static boost.archive.class_id_type* 
                          vbn
                          (boost.archive.class_id_type* a,
                          boost.archive.class_id_type* t_)
      {
          *(int*)a = *(int*)t_;
          return a;
      }

       [SpecialName]
      internal static boost.archive.class_id_optional_type* vbo
                          (boost.archive.class_id_optional_type* a,
                          boost.archive.class_id_optional_type* t_)
      {
          *(int*)a = *(int*)t_;
          return a;
      }

       [SpecialName]
      internal static boost.archive.class_id_reference_type* vbp
                          (boost.archive.class_id_reference_type* a,
                          boost.archive.class_id_reference_type* t_)
      {
          *(int*)a = *(int*)t_;
          return a;
      }

       [SpecialName]
      internal static boost.archive.object_id_type* vbq
                          (boost.archive.object_id_type* a, 
                          boost.archive.object_id_type* t_)
      {
          *(int*)a = *(int*)t_;
          return a;
      }

       [SpecialName]
      internal static boost.archive.object_reference_type* vbr
                          (boost.archive.object_reference_type* a,
                          boost.archive.object_reference_type* t_)
      {
          *(int*)a = *(int*)t_;
          return a;
      }

       /// <summary>
       /// tracking_type is copied as a single byte, not a word, so only the first byte of a is
       /// written.
       /// </summary>
       [SpecialName]
      internal static boost.archive.tracking_type* vbs
                          (boost.archive.tracking_type* a, boost.archive.tracking_type* t_)
      {
          *(byte*)a = *(byte*)t_;
          return a;
      }

       /// <summary>
       /// Copies the 32-bit value of a collection_size_type.
       /// </summary>
       [SpecialName]
      internal static boost.serialization.collection_size_type* qup
                          (boost.serialization.collection_size_type* a,
                          boost.serialization.collection_size_type* t_)
      {
          *(int*)a = *(int*)t_;
          return a;
      }

      /// <summary>
      /// Passes the bad_weak_ptr to xpj as its std.exception base.
      /// </summary>
      internal static void vbw(boost_132.bad_weak_ptr* a)
      {
          xpj((std.exception*)a);
      }
       /// <summary>
       /// Copies the count word from r. When that word is nonzero it is passed to vbu. A zero word
       /// means an empty count, so vbu is skipped. For example, copying from an empty count leaves
       /// a at 0 and makes no call.
       /// </summary>
       [SpecialName]
      internal static boost_132.detail.shared_count* 
                          vby
                          (boost_132.detail.shared_count* a, 
                         boost_132.detail.shared_count* r)
      {
          *(int*)a = *(int*)r;
          if(*(int*)a != 0)
          {
              vbu(*(int*)a);
          }
          return a;
      }

       /// <summary>
       /// Same copy-then-act rule for weak counts, but a nonzero word goes to vbv instead of vbu.
       /// </summary>
       [SpecialName]
      internal static boost_132.detail.weak_count* vbz
                          (boost_132.detail.weak_count* a, 
                         boost_132.detail.weak_count* r)
      {
          *(int*)a = *(int*)r;
          if(*(int*)a != 0)
          {
              vbv(*(int*)a);
          }
          return a;
      }

       [SpecialName]
      internal static galsaren.UL* vca
                          (galsaren.UL* a, galsaren.UL* rhs)
      {
          return a;
      }
      
       /// <summary>
       /// Copies b into a by casting both to std.ax and handing them to vcz, then returns a.
       /// </summary>
       [SpecialName]
      internal static std.axl* 
                          vcc
                          (std.axl* a, std.axl* b)
      {
          vcz((std.ax*)a, (std.ax*)b);
          return a;
      }

      /// <summary>
      /// Runs the destructor DestroyAiChannelHandle. Bit 0 of b then decides whether the memory is
      /// also freed. The pointer is returned either way, and if bit 0 was set it no longer points to
      /// live memory.
      /// </summary>
      internal static void* 
                          DeleteAiChannelHandle(boost.ac* a, 
                              uint b)
      {
          DestroyAiChannelHandle(a);
          if((b & 1) != 0)
          {
              delete((void*)a);
          }
          void* result = (void*)a;
          return result;
      }

      /// <summary>
      /// Only the shared count at offset 4 is torn down. The pointer word at offset 0 is left as it
      /// is.
      /// </summary>
      internal static void DestroyAiChannelHandle(boost.ac* a)
      {
          SharedCountDestructor((boost.detail.shared_count*)((uint)a + 4));
      }

      /// <summary>
      /// Same destroy-then-maybe-free rule as DeleteAiChannelHandle, for handles of type ad.
      /// </summary>
      internal static void* 
                          DeleteDiChannelHandle(boost.ad* a, uint b)
      {
          DestroyDiChannelHandle(a);
          if((b & 1) != 0)
          {
              delete((void*)a);
          }
          void* result = (void*)a;
          return result;
      }

      internal static void DestroyDiChannelHandle(boost.ad* a)
      {
          SharedCountDestructor((boost.detail.shared_count*)((uint)a + 4));
      }

      /// <summary>
      /// Same destroy-then-maybe-free rule as DeleteAiChannelHandle, for handles of type ae.
      /// </summary>
      internal static void* DeleteCiChannelHandle(boost.ae* a,
                          uint b)
      {
          DestroyCiChannelHandle(a);
          if((b & 1) != 0)
          {
              delete((void*)a);
          }
          void* result = (void*)a;
          return result;
      }

      internal static void DestroyCiChannelHandle(boost.ae* a)
      {
          SharedCountDestructor((boost.detail.shared_count*)((uint)a + 4));
      }

      /// <summary>
      /// Same destroy-then-maybe-free rule, with ReleaseAgCount as the destructor.
      /// </summary>
      internal static void* 
                          DeleteScanHandle(boost.af* a, uint b)
      {
          ReleaseAgCount((boost.SharedAgNode*)a);
          if((b & 1) != 0)
          {
              delete((void*)a);
          }
          void* result = (void*)a;
          return result;
      }

      /// <summary>
      /// Same destroy-then-maybe-free rule, with ReleaseHandle as the destructor.
      /// </summary>
      internal static void* 
                          DeleteTriggerHandle(boost.ag* a,
                              uint b)
      {
          ReleaseHandle((boost.SharedAhNode*)a);
          if((b & 1) != 0)
          {
              delete((void*)a);
          }
          void* result = (void*)a;
          return result;
      }

      /// <summary>
      /// Event handles use the same two-word layout as the channel handles, so destruction again
      /// touches only the count at offset 4.
      /// </summary>
      internal static void DestroyEventHandle(boost.ai* a)
      {
          SharedCountDestructor((boost.detail.shared_count*)((uint)a + 4));
      }

      internal static void* DeleteEventHandle(boost.ai* a, uint b)
      {
          DestroyEventHandle(a);
          if((b & 1) != 0)
          {
              delete((void*)a);
          }
          void* result = (void*)a;
          return result;
      }
      
      /// <summary>
      /// The vcn–vcu helpers each return their argument unchanged.
      /// </summary>
      internal static boost.aym* 
                         vcn(boost.aym* a)
      {
          return a;
      }

      internal static boost.ayn* 
                         vco(boost.ayn* a)
      {
          return a;
      }

      internal static boost.ayo* 
                         vcp(boost.ayo* a)
      {
          return a;
      }

      internal static boost.ayp* 
                         vcq(boost.ayp* a)
      {
          return a;
      }

      internal static boost.ayq* 
                         vcr(boost.ayq* a)
      {
          return a;
      }

      internal static boost.ayr* 
                         vcs(boost.ayr* a)
      {
          return a;
      }

      internal static boost.ays* 
                         vct(boost.ays* a)
      {
          return a;
      }

      internal static boost.ayt* 
                         vcu(boost.ayt* a)
      {
          return a;
      }

       /// <summary>
       /// Releases the wide string held by the path object, treating it as a std.axj.
       /// </summary>
       internal static void vcv(boost.filesystem.axk* a)
       {
          NativeWideStringRelease((std.axj*)a);
       }
       /// <summary>
       /// Assignment works by clearing the target completely with vdj(true) and then rebuilding it
       /// from _Right. It passes vdi the size from _Right's +4 field and the first word of _Right.
       /// </summary>
       [SpecialName]
      internal static std.azj* 
                          vcw
                          (std.azj* a, 
                          std.azj* _Right)
      {
          vdj(a, true);
          vdi(a, vcx(_Right), *(int*)_Right, 1);
          return a;
      }

       /// <summary>
       /// Reads the element count from offset 4. The value is reinterpreted as unsigned, so a
       /// stored −1 would read as 4294967295.
       /// </summary>
       internal static uint vcx
                          (std.azj* a)
       {
          uint result = (uint)(*(int*)((uint)a + 4));
          return result;
       }

       /// <summary>
       /// Each step casts the object to the next type in the chain, ending at vds. The object is
       /// expected to start with each of these types at offset 0.
       /// </summary>
       internal static void vdd(std.baa* a) { vde((std.bab*)a); }
       internal static void vde(std.bab* a) { vdf((std.bac*)a); }
       internal static void vdf(std.bac* a) { vdg((std.bad*)a); }
       internal static void vdg(std.bad* a) { vds((std.baj*)a); }

       [SpecialName]
       internal static std.azo* 
                           vdh
                           (std.azo* a,
                           std.azo* b)
       {
           return a;
       }

       /// <summary>
       /// Empties a three-word buffer made of a data pointer at 0, a count at +4 and a third word
       /// at +8. Clean-up runs only when _Constructed is true and the pointer is nonzero. It calls
       /// vfm on the elements with index 1 to count−1 and then deletes the data block. All three
       /// words are zeroed in every case, which also lets this routine initialise a fresh buffer
       /// when _Constructed is false.
       /// </summary>
       internal static void vdj(std.azj* a, 
                          [MarshalAs(UnmanagedType.U1)] bool _Constructed)
       {
           if(_Constructed && (*(int*)a != 0))
           {
               uint l_local_2 = 1;
               while( l_local_2 < (uint)(*(int*)((uint)a + 4)))
               {
                   vfm((uint*)(*(int*)a + (int)(l_local_2 * 4)));
                   l_local_2 = l_local_2 + 1;
               }
	           delete((void*)(*(int*)a));
          }
          *(int*)((uint)a + 4) =  0;
          *(int*)a =  0;
          *(int*)((uint)a + 8) =  0;
      }

       /// <summary>
       /// Builds an empty event handle: a null pointer at offset 0 and a cleared shared count at
       /// offset 4.
       /// </summary>
       internal static boost.ai* 
                           vdk(boost.ai* a)
       {
          *(int*)a = 0;
          ClearSharedCount((boost.detail.shared_count*)((uint)a + 4));
          return a;
       }

       /// <summary>
       /// Swaps two event handles field by field: the pointers through vfn and the counts through
       /// SwapSharedCounts. Both steps are needed so that each pointer stays paired with its own
       /// count.
       /// </summary>
       internal static void vdl(boost.ai* a, 
                          boost.ai* other)
       {
          vfn((galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_**)a, 
              (galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_**)other);
          SwapSharedCounts((boost.detail.shared_count*)((uint)a + 4), 
              (boost.detail.shared_count*)((uint)other + 4));
       }

       /// <summary>
       /// Passes b and the field at offset 20 of the tree container to vdt, then returns b.
       /// </summary>
       internal static std.azt* 
                           vdm(std.ax* a,
                          std.azt* b)
       {
          vdt(b, (std.azt*)((uint)a + 20));
          std.azt* result = b;
          return result;
       }

       internal static std.ay* 
                           vdn(std.ax* a,
                          std.ay* b)
       {
          std.ay* result = b;
          return result;
       }

       /// <summary>
       /// Tree copy-assignment step. The three-argument vdo overload copies the other tree's nodes
       /// and returns the new root, which becomes the root here, and the count at +28 is copied. If
       /// the new root is a real node, the first and last nodes are found by walking the +0 and +8
       /// links. If the tree is empty, both point back at the head node.
       /// </summary>
       internal static void vdo(std.ax* a, 
                          std.ax* _Right)
       {
          *vei(a) = vdo(a, 
                            *vei(_Right),
                          *(std.bac._Node**)((uint)a + 24));
          *(int*)((uint)a + 28) = (int)vec(_Right);
          if(0 == *vdw(*vei(a)))
          {
              *vee(a) = veg(*vei(a));
              *veh(a) = vef(*vei(a));
          }
          else
          {
              *vee(a) = *(std.bac._Node**)((uint)a + 24);
              *veh(a) = *(std.bac._Node**)((uint)a + 24);
          }
      }

       /// <summary>
       /// Sets up an empty tree. It gets a head node from vej, marks it as the sentinel by setting
       /// its flag byte at +41 to 1, and points the root, first and last links at the head. The
       /// count becomes 0. Every walk over the tree stops at that flag.
       /// </summary>
       internal static void vdp(std.ax* a)
       {
          *(std.bac._Node**)((uint)a + 24) = vej(a);
          *vdw(*(std.bac._Node**)((uint)a + 24)) = 1;
          *vei(a) = *(std.bac._Node**)((uint)a + 24);
          *vee(a) = *(std.bac._Node**)((uint)a + 24);
          *veh(a) = *(std.bac._Node**)((uint)a + 24);
          *(int*)((uint)a + 28) = 0;
       }

       [SpecialName]
       internal static std.azt* vdt(std.azt* a,
                          std.azt* b)
       {
           return a;
       }
      /// <summary>
      /// Builds an empty analog-input handle: a null pointer and a cleared shared count at offset
      /// 4.
      /// </summary>
      internal static boost.ac* nvw(boost.ac* a)
      {
          *(int*)a = 0;
          ClearSharedCount((boost.detail.shared_count*)((uint)a + 4));
          return a;
      }

      /// <summary>
      /// Swaps the _AICHAN_ pointers and then the shared counts of two handles, keeping each
      /// pointer with its count.
      /// </summary>
      internal static void vdu(boost.ac* a, 
                               boost.ac* other)
      {
          vfo((galsaren.lgr5300.USB1616LGRConfig._AICHAN_**)a, 
              (galsaren.lgr5300.USB1616LGRConfig._AICHAN_**)other);
          SwapSharedCounts((boost.detail.shared_count*)((uint)a + 4), 
              (boost.detail.shared_count*)((uint)other + 4));
      }

      /// <summary>
      /// Builds an empty digital-input handle, with the same layout as nvw.
      /// </summary>
      internal static boost.ad* tyo(boost.ad* a)
      {
          *(int*)a = 0;
          ClearSharedCount((boost.detail.shared_count*)((uint)a + 4));
          return a;
      }

      /// <summary>
      /// Digital-input version of vdu. It swaps the pointers with vfp and the counts with
      /// SwapSharedCounts.
      /// </summary>
      internal static void vdv(boost.ad* a, 
                          boost.ad* other)
      {
          vfp((galsaren.lgr5300.USB1616LGRConfig._DICHAN_**)a, 
              (galsaren.lgr5300.USB1616LGRConfig._DICHAN_**)other);
          SwapSharedCounts((boost.detail.shared_count*)((uint)a + 4), 
              (boost.detail.shared_count*)((uint)other + 4));
      }

      /// <summary>
      /// Returns the address of the node's flag byte at +41. Nonzero marks the head (sentinel)
      /// node, and every loop over nodes stops when it finds that flag set.
      /// </summary>
      internal static sbyte* 
                          vdw(std.bac._Node* _Pnode)
       {
           sbyte* result = (sbyte*)_Pnode + 41;
           return result;
       }

       /// <summary>
       /// Node link at offset 0. The successor and minimum walks treat it as the left child, and in
       /// the head node it holds the first element.
       /// </summary>
       internal static std.bac._Node** 
                           vdx(std.bac._Node* _Pnode)
       {
          std.bac._Node** result = (std.bac._Node**)_Pnode;
          return result;
       }

       /// <summary>
       /// Node link at +4. The rotations treat it as the parent, and in the head node it holds the
       /// root.
       /// </summary>
       internal static std.bac._Node** 
                           vdy(std.bac._Node* _Pnode)
       {
          std.bac._Node** result = (std.bac._Node**)((uint)_Pnode + 4);
          return result;
       }

       /// <summary>
       /// Node link at +8. It is the right child, and in the head node it holds the last element.
       /// </summary>
       internal static std.bac._Node** 
                           vdz(std.bac._Node* _Pnode)
       {
          std.bac._Node** result = (std.bac._Node**)((uint)_Pnode + 8);
          return result;
       }

       /// <summary>
       /// Builds a begin iterator from the head's first-element link.
       /// </summary>
       internal static std.ax.iterator* 
                           vea(std.ax* a, 
                          std.ax.iterator* b)
       {
          vev(b, *vee(a), a);
          std.ax.iterator* result = b;
          return result;
       }

       /// <summary>
       /// Builds an end iterator that points at the head node itself.
       /// </summary>
       internal static std.ax.iterator* 
                                   veb(std.ax* a, 
                                   std.ax.iterator* b)
       {
          vev(b, *(std.bac._Node**)((uint)a + 24), a);
          std.ax.iterator* result = b;
          return result;
       }

       /// <summary>
       /// Returns the element count at +28 as unsigned.
       /// </summary>
       internal static uint vec(std.ax* a)
       {
          uint result = (uint)(*(int*)((uint)a + 28));
          return result;
       }

       /// <summary>
       /// Returns the slot in the head node that holds the first (leftmost) element.
       /// </summary>
       internal static std.bac._Node** 
                           vee(std.ax* a)
       {
          std.bac._Node** result = vdx(*(std.bac._Node**)((uint)a + 24));
          return result;
       }

       /// <summary>
       /// Follows +8 links until the next node is the sentinel, which gives the rightmost node of
       /// the subtree. _Pnode itself must be a real node.
       /// </summary>
       internal static std.bac._Node* 
                                   vef(std.bac._Node* _Pnode)
       {
          while(0 == *vdw(*vdz(_Pnode)))
          {
              _Pnode = *vdz(_Pnode);
          }
          std.bac._Node* result = _Pnode;
          return result;
       }

       /// <summary>
       /// Follows +0 links to the leftmost node of the subtree. For a root whose left child L has
       /// no left child of its own, the walk returns L.
       /// </summary>
       internal static std.bac._Node* 
                           veg(std.bac._Node* _Pnode)
       {
          while(0 == *vdw(*vdx(_Pnode)))
          {
              _Pnode = *vdx(_Pnode);
          }
          std.bac._Node* result = _Pnode;
          return result;
       }

       /// <summary>
       /// Returns the slot in the head node that holds the last (rightmost) element.
       /// </summary>
       internal static std.bac._Node** 
                           veh(std.ax* a)
       {
          std.bac._Node** result = vdz(*(std.bac._Node**)((uint)a + 24));
          return result;
       }

       /// <summary>
       /// Returns the root slot, which is the parent link of the head node.
       /// </summary>
       internal static std.bac._Node** 
                           vei(std.ax* a)
       {
          std.bac._Node** result = vdy(*(std.bac._Node**)((uint)a + 24));
          return result;
       }

      /// <summary>
      /// Frees the node memory. The count argument is ignored.
      /// </summary>
      internal static void vel(std.bak* a, 
                              std.bac._Node* _Ptr, uint __unnamed001)
       {
           delete((void*)_Ptr);
       }

       internal static void vem(std.bal* a, 
                              std.bac._Node** _Ptr)
       {
           vfr(_Ptr);
       }

       /// <summary>
       /// Returns the address of the node's byte at +40.
       /// </summary>
       internal static sbyte* 
                           ven(std.bac._Node* _Pnode)
       {
           sbyte* result = (sbyte*)_Pnode + 40;
           return result;
       }

       /// <summary>
       /// The stored value starts at offset 16 of each node.
       /// </summary>
       internal static std.baq* 
                           veo(std.bac._Node* _Pnode)
       {
           std.baq* result = (std.baq*)((uint)_Pnode + 16);
           return result;
       }

       /// <summary>
       /// Clears the tree. It frees every node under the root, then points the root, first and last
       /// links back at the head and sets the count to 0. The head node itself is kept.
       /// </summary>
       internal static void veq(std.ax* a)
       {
          ver(a, *vei(a));
          *vei(a) = *(std.bac._Node**)((uint)a + 24);
          *(int*)((uint)a + 28) = 0;
          *vee(a) = *(std.bac._Node**)((uint)a + 24);
          *veh(a) = *(std.bac._Node**)((uint)a + 24);
      }

       /// <summary>
       /// Frees a subtree without deep recursion on both sides. It recurses into each node's +8
       /// subtree, moves on along the +0 link, and only then destroys and frees the node it left.
       /// The next link is read before the node is freed, which is why the step order matters.
       /// </summary>
       internal static void ver(std.ax* a, 
                          std.bac._Node* _Rootnode)
       {
          std.bac._Node* l_local_2 = _Rootnode;
          while(0 == *vdw(l_local_2))
          {
              _Rootnode = l_local_2;
              ver(a, *vdz(l_local_2));
              l_local_2 = *vdx(l_local_2);
              vfc((std.bak*)((uint)a + 12), _Rootnode);
              vel((std.bak*)((uint)a + 12), _Rootnode, 1);
          }
      }

       /// <summary>
       /// Allocates storage for _Count nodes through vft.
       /// </summary>
       internal static std.bac._Node* 
                          vet(
                             std.bak* a,
                             uint _Count)
       {
           std.bac._Node* result = vft(_Count, 0);
           return result;
       }

       internal static void veu(
                              std.bal* a,
                              std.bac._Node** _Ptr,
                              std.bac._Node** _Val)
       {
           vfu(_Ptr, _Val);
       }

       /// <summary>
       /// Builds an iterator through the const_iterator constructor vfd, which records both the
       /// node and the owning tree.
       /// </summary>
       internal static std.ax.iterator* vev(
                                          std.ax.iterator* a,
                                          std.bac._Node* _Pnode,
                                          std.ax* _Plist)
       {
           vfd((std.ax.const_iterator*)a, _Pnode, 
               _Plist);
           return a;
       }

       /// <summary>
       /// Checked iterator equality. If a has no container, or the two iterators belong to
       /// different containers, the CRT invalid-parameter handler is called. Otherwise the node
       /// pointers at +4 are compared.
       /// </summary>
       [return : MarshalAs(UnmanagedType.U1)] internal static bool vex(
                         std.ax.const_iterator* a, 
                         std.ax.const_iterator* _Right)
       {
          if((!IteratorHasContainer((std._Iterator_base_aux*)a)) || (!IteratorSameContainer((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right)))
          {
              _invalid_parameter_noinfo();
          }
          bool result = (*(int*)((uint)a + 4) == *(int*)((uint)_Right + 4));
          return result;
       }

       [return : MarshalAs(UnmanagedType.U1)] internal static bool vey(
                            std.ax.const_iterator* a, 
                            std.ax.const_iterator* _Right)
       {
          bool result = !vex(a, _Right);
          return result;
       }

       /// <summary>
       /// Left rotation around _Wherenode. Its +8 child takes its place, and that child's +0
       /// subtree moves over to become _Wherenode's +8 child. The parent link is patched, and the
       /// tree root is updated if _Wherenode was the root. Parent pointers are written only into
       /// real nodes, never into the sentinel.
       /// </summary>
       internal static void vez(
                             std.ax* a,
                             std.bac._Node* _Wherenode)
       {
          std.bac._Node* l_local_2 = *vdz(_Wherenode);
          *vdz(_Wherenode) = *vdx(l_local_2);
          if(0 == *vdw(*vdx(l_local_2)))
          {
              *vdy(*vdx(l_local_2)) = _Wherenode;
          }
          *vdy(l_local_2) = *vdy(_Wherenode);
          if(_Wherenode == *vei(a))
          {
              *vei(a) = l_local_2;
          }
          else
          {
              if(_Wherenode == *vdx(*vdy(_Wherenode)))
              {
                  *vdx(*vdy(_Wherenode)) = l_local_2;
              }
              else
              {
                  *vdz(*vdy(_Wherenode)) = l_local_2;
              }
          }
          *vdx(l_local_2) = _Wherenode;
          *vdy(_Wherenode) = l_local_2;
      }

       /// <summary>
       /// Right rotation, the mirror of vez. The +0 child rises, and its +8 subtree becomes
       /// _Wherenode's +0 child.
       /// </summary>
       internal static void vfa(
                             std.ax* a,
                             std.bac._Node* _Wherenode)
       {
          std.bac._Node* l_local_2 = *vdx(_Wherenode);
          *vdx(_Wherenode) = *vdz(l_local_2);
          if(0 == *vdw(*vdz(l_local_2)))
          {
              *vdy(*vdz(l_local_2)) = _Wherenode;
          }
          *vdy(l_local_2) = *vdy(_Wherenode);
          if(_Wherenode == *vei(a))
          {
              *vei(a) = l_local_2;
          }
          else
          {
              if(_Wherenode == *vdz(*vdy(_Wherenode)))
              {
                  *vdz(*vdy(_Wherenode)) = l_local_2;
              }
              else
              {
                  *vdx(*vdy(_Wherenode)) = l_local_2;
              }
          }
          *vdz(l_local_2) = _Wherenode;
          *vdy(_Wherenode) = l_local_2;
      }

      internal static void vfc(std.bak* a, 
                            std.bac._Node* _Ptr)
       {
           vfv(_Ptr);
      }

       /// <summary>
       /// Constructs a checked const_iterator. It initialises the iterator base, stores the node at
       /// +4, reports a null owner through the invalid-parameter handler, and then attaches the
       /// iterator to the owning container with IteratorAdopt.
       /// </summary>
       internal static std.ax.const_iterator* 
                              vfd(std.ax.const_iterator* a, 
                              std.bac._Node* _Pnode, 
                              std.ax* _Plist)
       {
          vfg((std.bat*)a);
          *(std.bac._Node**)((uint)a + 4) = _Pnode;
          if(null == _Plist)
          {
              _invalid_parameter_noinfo();
          }
          IteratorAdopt((std._Iterator_base_aux*)a, (std._Container_base_aux*)_Plist);
          return a;
      }

       /// <summary>
       /// Pre-increment. It advances the iterator in place through vfj and returns the same
       /// iterator.
       /// </summary>
       internal static std.ax.const_iterator* 
                          vew(std.ax.const_iterator* a)
       {
          vfj(a);
          std.ax.const_iterator* result = a;
          return result;
       }

       internal static std.bac._Node* vfe(std.ax.const_iterator* a)
       {
          std.bac._Node* result = *(std.bac._Node**)((uint)a + 4);
          return result;
       }

       internal static std.bat* vfg(std.bat* a)
       {
          vfh((std.bau*)a);
          return a;
       }

       internal static std.bau* vfh(std.bau* a)
       {
          IteratorBaseAuxConstruct((std._Iterator_base_aux*)a);
          return a;
       }

       /// <summary>
       /// Moves to the in-order successor. Stepping from the head node is reported as invalid. If
       /// the node has a real +8 child, the result is the leftmost node of that subtree. Otherwise
       /// the walk climbs while the current node is its parent's +8 child. Climbing past the root
       /// reaches the head node, which is the end position.
       /// </summary>
       internal static void vfj(std.ax.const_iterator* a)
       {
          if(!IteratorHasContainer((std._Iterator_base_aux*)a))
          {
              _invalid_parameter_noinfo();
          }
          if(0 != *vdw(*(std.bac._Node**)((uint)a + 4)))
          {
              _invalid_parameter_noinfo();
          }
          else
          {
              if(0 == *vdw(*vdz(*(std.bac._Node**)((uint)a + 4))))
              {
                  *(std.bac._Node**)((uint)a + 4) = 
                  veg(*vdz(*(std.bac._Node**)((uint)a + 4)));
              }
              else
              {
                  std.bac._Node* l_local_2 = *vdy(*(std.bac._Node**)((uint)a + 4));
                  while((0 == *vdw(l_local_2)) && 
                        *(std.bac._Node**)((uint)a + 4) == *vdz(l_local_2))
                  {
                      *(std.bac._Node**)((uint)a + 4) = l_local_2;
                      l_local_2 = *vdy(*(std.bac._Node**)((uint)a + 4));
                  }
                  *(std.bac._Node**)((uint)a + 4) = l_local_2;
              }
          }
      }

       /// <summary>
       /// Constructs a 4-byte value in place at _Ptr and copies *_Val into it. The copy happens
       /// only if the placement allocation returns a non-null address.
       /// </summary>
       internal static void vfl(uint* _Ptr, uint* _Val)
       {
           void* where = (void*)_Ptr;
           uint* l_local_2 = (uint*)
                          @new(4, where);
          if(null != l_local_2)
          {
              *(int*)l_local_2 = *(int*)_Val;
          }
      }

       internal static void vfm(uint* _Ptr) {}

       /// <summary>
       /// Exchanges the two pointed-to pointers. When both arguments are the same slot, nothing is
       /// written.
       /// </summary>
       internal static void vfn(galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_** _Left, 
                          galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_** _Right)
       {
          if(_Left != _Right)
          {
              galsaren.lgr5300.USB1616LGRConfig._EVENT_CONFIG_* l_local_2 = 
                          *_Left;
              *_Left = *_Right;
              *_Right = l_local_2;
          }
      }

       /// <summary>
       /// Pointer swap for _AICHAN_ slots with the same same-slot guard as vfn.
       /// </summary>
       internal static void vfo(galsaren.lgr5300.USB1616LGRConfig._AICHAN_** _Left, 
                             galsaren.lgr5300.USB1616LGRConfig._AICHAN_** _Right)
       {
          if(_Left != _Right)
          {
              galsaren.lgr5300.USB1616LGRConfig._AICHAN_* l_local_2 = 
                          *_Left;
              *_Left = *_Right;
              *_Right = l_local_2;
          }
      }

       /// <summary>
       /// Pointer swap for _DICHAN_ slots with the same guard.
       /// </summary>
       internal static void vfp(galsaren.lgr5300.USB1616LGRConfig._DICHAN_** _Left, 
                             galsaren.lgr5300.USB1616LGRConfig._DICHAN_** _Right)
       {
          if(_Left != _Right)
          {
              galsaren.lgr5300.USB1616LGRConfig._DICHAN_* l_local_2 = 
                          *_Left;
              *_Left = *_Right;
              *_Right = l_local_2;
          }
      }

       internal static std.bal* 
                          vfq(std.bal* a, 
                         std.azt* b)
       {
          return a;
       }

       internal static void vfr(std.bac._Node** _Ptr) {}

       internal static std.bak* vfs(std.bak* a, 
                                         std.azt* b)
       {
          return a;
       }

       /// <summary>
       /// Placement-constructs a node pointer at _Ptr from *_Val, using the same null check as vfl.
       /// </summary>
       internal static void vfu(std.bac._Node** _Ptr, 
                                    std.bac._Node** _Val)
       {
           void* where = (void*)_Ptr;
           std.bac._Node** l_local_2 = (std.bac._Node**)
                          @new(4, where);
          if(null != l_local_2)
          {
              *l_local_2 = *_Val;
          }
      }

       internal static void vfv(std.bac._Node* _Ptr) {}

       internal static std.dr* 
                          vfw(std.dr* a, 
                              std.azt* b)
       {
          return a;
      }

      /// <summary>
      /// Copies path b into a by handing both to xub as std.axj strings.
      /// </summary>
      [SpecialName]
      internal static boost.filesystem.axk* 
                          vfx
                          (boost.filesystem.axk* a, 
                              boost.filesystem.axk* b)
      {
          xub((std.axj*)a, (std.axj*)b);
          return a;
      }

      /// <summary>
      /// Copies the pointer word first, then the shared count at +4 through vby. vby decides from
      /// the copied count word whether vbu is called.
      /// </summary>
      [SpecialName]
      internal static boost_132.ju* vfz(boost_132.ju* a, 
                             boost_132.ju* b)
      {
          *(int*)a = *(int*)b;
          vby((boost_132.detail.shared_count*)((uint)a + 4), 
              (boost_132.detail.shared_count*)((uint)b + 4));
          return a;
      }

      /// <summary>
      /// Builds the error text. A null implementation pointer at offset 76 selects the plain
      /// system_error text from ork. Otherwise vgg gets the implementation's fields at +0 and +28
      /// as paths and the field at +56.
      /// </summary>
      internal static sbyte* vgb(boost.filesystem.bav* a)
      {
          sbyte* result;
         if(null == vgf((boost.baw*)((uint)a + 76)))
         {
            result = ork((boost.system.system_error*)a);
         }
         else
         {
             result = vgg(ork((boost.system.system_error*)a), 
                  (boost.filesystem.axk*)vge((boost.baw*)((uint)a + 76)), 
                  (boost.filesystem.axk*)((uint)vge((boost.baw*)((uint)a + 76)) + 28), 
                  (std.al*)((uint)vge((boost.baw*)((uint)a + 76)) + 56));
         }
         return result;
      }

      /// <summary>
      /// Destroys only the shared count at offset 4 of the holder. The implementation pointer at
      /// offset 0 is left as it is.
      /// </summary>
      internal static void vgd(boost.baw* a)
      {
          SharedCountDestructor((boost.detail.shared_count*)((uint)a + 4));
      }

      /// <summary>
      /// vge and vgf both read the implementation pointer from the holder's first word.
      /// </summary>
      internal static boost.filesystem.bav.m_imp* 
                          vge(boost.baw* a)
      {
          boost.filesystem.bav.m_imp* result = *(boost.filesystem.bav.m_imp**)a;
         return result;
      }

      internal static boost.filesystem.bav.m_imp* 
                          vgf(boost.baw* a)
      {
          boost.filesystem.bav.m_imp* result = *(boost.filesystem.bav.m_imp**)a;
          return result;
      }

      internal static sbyte* vgg(sbyte* sys_err_what, boost.filesystem.axk* __unnamed001, 
                          boost.filesystem.axk* __unnamed002, std.al* __unnamed003)
      {
          sbyte* result = sys_err_what;
          return result;
      }

      /// <summary>
      /// Assigns b to a by treating both as kp objects for AssignKp, then returns a.
      /// </summary>
      [SpecialName]
      internal static boost.filesystem.km* opn(boost.filesystem.km* a, 
                              boost.filesystem.km* b)
      {
          AssignKp((boost.kp*)a, (boost.kp*)b);
          return a;
      }
   }
