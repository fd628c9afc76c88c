/*
 * Offers pointer-level helpers over native layout types: address-preserving casts between paired
 * layouts, identity pass-throughs, copies and comparisons of a leading 8-byte field, and teardown
 * of blocks whose address sits in that field. Many layout types get the same cluster: two casts
 * with identical bodies, a destroy routine that passes the object and its stored address to a
 * per-type routine and then hands that address to delete with size 24, a copy of the leading field
 * into a caller-supplied block, and an identity. Each Assign helper skips work on self-assignment,
 * then runs a clearing call before a copying call. ReleaseSharedObj keeps an int count at the
 * start of a shared object and releases the object once the count drops to zero or below. No
 * helper here tests a pointer for null before using it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Declared extern with no managed body, so its implementation is bound outside this class;
    /// every call here passes an address together with a byte count, 64 from ReleaseSharedObj and
    /// 24 from each Destroy helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, ulong p1);

    /// <summary>
    /// Treats the first four bytes of the object as a signed int count: each call lowers it by one,
    /// and when the result is zero or below the object is passed to xag and then to delete with
    /// size 64. Example: a count of 2 becomes 1 and nothing else happens; the next call takes 1 to
    /// 0 and triggers both calls. Because the test is &lt;= 0 rather than == 0, a count that was
    /// already zero or negative also triggers release. The decrement is a plain read-modify-write,
    /// not an Interlocked operation.
    /// </summary>
    internal static unsafe void ReleaseSharedObj(NativeCore.aer.SharedObj* a)
    {
        // num and a hold the same address; the decrement is written through num and the test reads
        // through a, so the test sees the lowered value.
        NativeCore.aer.SharedObj* num = a;
        *(int*)num -= 1;
        if (*(int*)a <= 0)
        {
            // xag receives the object before delete does, while its memory is still in place.
            xag(a);
            // The byte count is the fixed constant 64, whatever layout the shared object has.
            delete(a, 64ul);
        }
    }

    /// <summary>
    /// Reinterprets the address as the other layout type; nothing is copied, checked or moved, so
    /// the result points at the same bytes as a.
    /// </summary>
    internal static unsafe NativeLayout.anc* CastToAncFromAgn(NativeLayout.agn* a)
    {
        return (NativeLayout.anc*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAncFromAgn; either may be called and the result is identical.
    /// </summary>
    internal static unsafe NativeLayout.anc* CastToAncFromAgnAlias(NativeLayout.agn* a)
    {
        return (NativeLayout.anc*)(void*)a;
    }

    /// <summary>
    /// Returns its first argument unchanged; the second parameter is accepted but never read, and
    /// this pattern holds for every Identity helper below.
    /// </summary>
    internal static unsafe NativeLayout.anc* IdentityAnc(NativeLayout.anc* a, NativeLayout.anc* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving reinterpretation from ago to anf; no bytes are read.
    /// </summary>
    internal static unsafe NativeLayout.anf* CastToAnfFromAgo(NativeLayout.ago* a)
    {
        return (NativeLayout.anf*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAnfFromAgo.
    /// </summary>
    internal static unsafe NativeLayout.anf* CastToAnfFromAgoAlias(NativeLayout.ago* a)
    {
        return (NativeLayout.anf*)(void*)a;
    }

    /// <summary>
    /// Reads the 8-byte value at the start of the object as an address, passes both the object
    /// (viewed as anf) and that address to zer, then hands the same field's value to delete with
    /// size 24. zer runs first, so it still reaches the block before delete gets it.
    /// </summary>
    internal static unsafe void DestroyAgoBuffer(NativeLayout.ago* a)
    {
        // The leading field is read here for zer and read again on the next line, so if zer
        // rewrites that field, delete receives the new value rather than the one zer was given.
        zer((NativeLayout.anf*)(void*)a, *(long*)a);
        // Only the block named by the leading field goes to delete; the object at a itself stays
        // where it is and keeps the old address in its first 8 bytes.
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Copies just the first 8 bytes of a into b and returns b so the call can sit inside an
    /// expression; any bytes of b beyond the first 8 keep their previous contents. Afterwards a and
    /// b hold the same address, and nothing here records which of them is responsible for it.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout36* CopyAgoHandle(NativeLayout.ago* a, NativeLayout.Block8Layout36* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for the anf view; returns a.
    /// </summary>
    internal static unsafe NativeLayout.anf* IdentityAnf(NativeLayout.anf* a, NativeLayout.anf* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an agp as anh.
    /// </summary>
    internal static unsafe NativeLayout.anh* CastToAnhFromAgp(NativeLayout.agp* a)
    {
        return (NativeLayout.anh*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAnhFromAgp.
    /// </summary>
    internal static unsafe NativeLayout.anh* CastToAnhFromAgpAlias(NativeLayout.agp* a)
    {
        return (NativeLayout.anh*)(void*)a;
    }

    /// <summary>
    /// Same teardown order as DestroyAgoBuffer, with zev as the per-type routine: zev first, then
    /// delete with size 24 on the leading field's value.
    /// </summary>
    internal static unsafe void DestroyAgpBuffer(NativeLayout.agp* a)
    {
        zev((NativeLayout.anh*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Same 8-byte leading-field copy as CopyAgoHandle, written into a Block8Layout05.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout05* CopyAgpHandle(NativeLayout.agp* a, NativeLayout.Block8Layout05* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for anh.
    /// </summary>
    internal static unsafe NativeLayout.anh* IdentityAnh(NativeLayout.anh* a, NativeLayout.anh* _Al)
    {
        return a;
    }

    /// <summary>
    /// Despite the name, the returned type is Block42Size16, so callers receive that view of the
    /// same agq address.
    /// </summary>
    internal static unsafe NativeLayout.Block42Size16* CastToAnjFromAgq(NativeLayout.agq* a)
    {
        return (NativeLayout.Block42Size16*)(void*)a;
    }

    /// <summary>
    /// Address-preserving view of an agq as ank.
    /// </summary>
    internal static unsafe NativeLayout.ank* CastToAnkFromAgq(NativeLayout.agq* a)
    {
        return (NativeLayout.ank*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAnkFromAgq.
    /// </summary>
    internal static unsafe NativeLayout.ank* CastToAnkFromAgqAlias(NativeLayout.agq* a)
    {
        return (NativeLayout.ank*)(void*)a;
    }

    /// <summary>
    /// Assignment helper: if both pointers name the same address it returns a at once, so a is
    /// never passed to xbn and then used as its own source in zfb. Otherwise xbn(a) runs before
    /// zfb(a, _Right), and the result is a, which lets assignments chain.
    /// </summary>
    internal static unsafe NativeLayout.agq* AssignAgq(NativeLayout.agq* a, NativeLayout.agq* _Right)
    {
        // Compares addresses, not contents; two distinct objects with equal bytes still go through
        // both calls.
        if ((long)a == (long)_Right)
        {
            return a;
        }
        // xbn runs on the destination only, and before any data is taken from _Right.
        xbn(a);
        zfb(a, _Right);
        return a;
    }

    /// <summary>
    /// Differs from AssignAgq only in its second call, xbp instead of zfb; the self-check and the
    /// xbn step are the same.
    /// </summary>
    internal static unsafe NativeLayout.agq* AssignAgqAlias(NativeLayout.agq* a, NativeLayout.agq* _Right)
    {
        if ((long)a == (long)_Right)
        {
            return a;
        }
        xbn(a);
        xbp(a, _Right);
        return a;
    }

    /// <summary>
    /// Identity for ank.
    /// </summary>
    internal static unsafe NativeLayout.ank* IdentityAnk(NativeLayout.ank* a, NativeLayout.ank* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an agr as anm.
    /// </summary>
    internal static unsafe NativeLayout.anm* CastToAnmFromAgr(NativeLayout.agr* a)
    {
        return (NativeLayout.anm*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAnmFromAgr.
    /// </summary>
    internal static unsafe NativeLayout.anm* CastToAnmFromAgrAlias(NativeLayout.agr* a)
    {
        return (NativeLayout.anm*)(void*)a;
    }

    /// <summary>
    /// Teardown in the shared order with zfh: per-type routine on the object and its stored
    /// address, then delete with size 24 on the leading field's value.
    /// </summary>
    internal static unsafe void DestroyAgrBuffer(NativeLayout.agr* a)
    {
        zfh((NativeLayout.anm*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout35; returns b.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout35* CopyAgrHandle(NativeLayout.agr* a, NativeLayout.Block8Layout35* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for anm.
    /// </summary>
    internal static unsafe NativeLayout.anm* IdentityAnm(NativeLayout.anm* a, NativeLayout.anm* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ags as ano.
    /// </summary>
    internal static unsafe NativeLayout.ano* CastToAnoFromAgs(NativeLayout.ags* a)
    {
        return (NativeLayout.ano*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAnoFromAgs.
    /// </summary>
    internal static unsafe NativeLayout.ano* CastToAnoFromAgsAlias(NativeLayout.ags* a)
    {
        return (NativeLayout.ano*)(void*)a;
    }

    /// <summary>
    /// Teardown with zfl, then delete with size 24; zfl sees the block before delete does.
    /// </summary>
    internal static unsafe void DestroyAgsBuffer(NativeLayout.ags* a)
    {
        zfl((NativeLayout.ano*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout30.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout30* CopyAgsHandle(NativeLayout.ags* a, NativeLayout.Block8Layout30* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for ano.
    /// </summary>
    internal static unsafe NativeLayout.ano* IdentityAno(NativeLayout.ano* a, NativeLayout.ano* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an agt as anq.
    /// </summary>
    internal static unsafe NativeLayout.anq* CastToAnqFromAgt(NativeLayout.agt* a)
    {
        return (NativeLayout.anq*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAnqFromAgt.
    /// </summary>
    internal static unsafe NativeLayout.anq* CastToAnqFromAgtAlias(NativeLayout.agt* a)
    {
        return (NativeLayout.anq*)(void*)a;
    }

    /// <summary>
    /// Teardown with zfp followed by delete with size 24 on the value in the first 8 bytes.
    /// </summary>
    internal static unsafe void DestroyAgtBuffer(NativeLayout.agt* a)
    {
        zfp((NativeLayout.anq*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout23.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout23* CopyAgtHandle(NativeLayout.agt* a, NativeLayout.Block8Layout23* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for anq.
    /// </summary>
    internal static unsafe NativeLayout.anq* IdentityAnq(NativeLayout.anq* a, NativeLayout.anq* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an abd as ans.
    /// </summary>
    internal static unsafe NativeLayout.ans* CastToAnsFromAbd(NativeLayout.abd* a)
    {
        return (NativeLayout.ans*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAnsFromAbd.
    /// </summary>
    internal static unsafe NativeLayout.ans* CastToAnsFromAbdAlias(NativeLayout.abd* a)
    {
        return (NativeLayout.ans*)(void*)a;
    }

    /// <summary>
    /// Teardown with zft, then delete with size 24; the leading field is read once for each call.
    /// </summary>
    internal static unsafe void DestroyAbdBuffer(NativeLayout.abd* a)
    {
        zft((NativeLayout.ans*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout38.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout38* CopyAbdHandle(NativeLayout.abd* a, NativeLayout.Block8Layout38* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for ans.
    /// </summary>
    internal static unsafe NativeLayout.ans* IdentityAns(NativeLayout.ans* a, NativeLayout.ans* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an agu as anu.
    /// </summary>
    internal static unsafe NativeLayout.anu* CastToAnuFromAgu(NativeLayout.agu* a)
    {
        return (NativeLayout.anu*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAnuFromAgu.
    /// </summary>
    internal static unsafe NativeLayout.anu* CastToAnuFromAguAlias(NativeLayout.agu* a)
    {
        return (NativeLayout.anu*)(void*)a;
    }

    /// <summary>
    /// Teardown with zfx, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAguBuffer(NativeLayout.agu* a)
    {
        zfx((NativeLayout.anu*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout04.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout04* CopyAguHandle(NativeLayout.agu* a, NativeLayout.Block8Layout04* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for anu.
    /// </summary>
    internal static unsafe NativeLayout.anu* IdentityAnu(NativeLayout.anu* a, NativeLayout.anu* _Al)
    {
        return a;
    }

    /// <summary>
    /// The agv group has no Destroy helper here: only the two casts, a leading-field copy and an
    /// identity.
    /// </summary>
    internal static unsafe NativeLayout.anw* CastToAnwFromAgv(NativeLayout.agv* a)
    {
        return (NativeLayout.anw*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAnwFromAgv.
    /// </summary>
    internal static unsafe NativeLayout.anw* CastToAnwFromAgvAlias(NativeLayout.agv* a)
    {
        return (NativeLayout.anw*)(void*)a;
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout15; the rest of b is untouched.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout15* CopyAgvHandle(NativeLayout.agv* a, NativeLayout.Block8Layout15* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for anw.
    /// </summary>
    internal static unsafe NativeLayout.anw* IdentityAnw(NativeLayout.anw* a, NativeLayout.anw* _Al)
    {
        return a;
    }

    /// <summary>
    /// Like agv, the agw group has casts, a copy and an identity but no Destroy helper.
    /// </summary>
    internal static unsafe NativeLayout.any* CastToAnyFromAgw(NativeLayout.agw* a)
    {
        return (NativeLayout.any*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAnyFromAgw.
    /// </summary>
    internal static unsafe NativeLayout.any* CastToAnyFromAgwAlias(NativeLayout.agw* a)
    {
        return (NativeLayout.any*)(void*)a;
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout37.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout37* CopyAgwHandle(NativeLayout.agw* a, NativeLayout.Block8Layout37* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for any.
    /// </summary>
    internal static unsafe NativeLayout.any* IdentityAny(NativeLayout.any* a, NativeLayout.any* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an agx as aoa.
    /// </summary>
    internal static unsafe NativeLayout.aoa* CastToAoaFromAgx(NativeLayout.agx* a)
    {
        return (NativeLayout.aoa*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAoaFromAgx.
    /// </summary>
    internal static unsafe NativeLayout.aoa* CastToAoaFromAgxAlias(NativeLayout.agx* a)
    {
        return (NativeLayout.aoa*)(void*)a;
    }

    /// <summary>
    /// Teardown with zgj, then delete with size 24 on the leading field's value.
    /// </summary>
    internal static unsafe void DestroyAgxBuffer(NativeLayout.agx* a)
    {
        zgj((NativeLayout.aoa*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout03.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout03* CopyAgxHandle(NativeLayout.agx* a, NativeLayout.Block8Layout03* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for aoa.
    /// </summary>
    internal static unsafe NativeLayout.aoa* IdentityAoa(NativeLayout.aoa* a, NativeLayout.aoa* _Al)
    {
        return a;
    }

    /// <summary>
    /// Compares the first 8 bytes of each he as 64-bit integers; the bool is marshalled as a single
    /// byte. Example: stored values 0x10 and 0x18 give true here and false from EqualHandle.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualHandle(NativeLayout.he* a, NativeLayout.he* _Right)
    {
        return *(long*)a != *(long*)_Right;
    }

    /// <summary>
    /// Exact complement of NotEqualHandle for the same two inputs; equal leading values give true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualHandle(NativeLayout.he* a, NativeLayout.he* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    /// <summary>
    /// Passes the same address to xcp viewed as Block32Size8 and returns a so the call can be
    /// chained; whatever xcp writes is what a holds afterwards.
    /// </summary>
    internal static unsafe NativeLayout.he* ResetHandle(NativeLayout.he* a)
    {
        xcp((NativeLayout.Block32Size8*)a);
        return a;
    }

    /// <summary>
    /// Reads the 8-byte value in a as an address and returns that address plus 32 bytes, without
    /// dereferencing it. Example: a stored 0x2000 gives 0x2020. A stored zero yields the address
    /// 32, not null, so callers cannot use a null result to detect an empty handle.
    /// </summary>
    internal static unsafe NativeLayout.aoc* GetHandleEnd(NativeLayout.he* a)
    {
        return (NativeLayout.aoc*)(*(long*)a + 32L);
    }

    /// <summary>
    /// Despite the name, the returned type is Block38Size16; the address is the agy's own.
    /// </summary>
    internal static unsafe NativeLayout.Block38Size16* CastToAodFromAgy(NativeLayout.agy* a)
    {
        return (NativeLayout.Block38Size16*)(void*)a;
    }

    /// <summary>
    /// Address-preserving view of an agy as aoe.
    /// </summary>
    internal static unsafe NativeLayout.aoe* CastToAoeFromAgy(NativeLayout.agy* a)
    {
        return (NativeLayout.aoe*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAoeFromAgy.
    /// </summary>
    internal static unsafe NativeLayout.aoe* CastToAoeFromAgyAlias(NativeLayout.agy* a)
    {
        return (NativeLayout.aoe*)(void*)a;
    }

    /// <summary>
    /// Calls zgn with the container and the key, stores the returned pointer in the first 8 bytes
    /// of b and returns b. The result is an he, so it can be compared with EqualHandle or
    /// NotEqualHandle against another he, such as one filled by CopyAgyHandle.
    /// </summary>
    internal static unsafe NativeLayout.he* LookupHandleByKey(NativeLayout.agy* a, NativeLayout.he* b, NativeCore.GSString* _Keyval)
    {
        *(long*)b = (long)zgn(a, _Keyval);
        return b;
    }

    /// <summary>
    /// Fills b with the agy's leading 8-byte value, producing an he in the same form that
    /// LookupHandleByKey writes.
    /// </summary>
    internal static unsafe NativeLayout.he* CopyAgyHandle(NativeLayout.agy* a, NativeLayout.he* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Same guard as AssignAgq: on equal addresses nothing runs; otherwise vyq clears the
    /// destination before zgr copies from _Right, and a is returned.
    /// </summary>
    internal static unsafe NativeLayout.agy* AssignAgy(NativeLayout.agy* a, NativeLayout.agy* _Right)
    {
        if ((long)a == (long)_Right)
        {
            return a;
        }
        vyq(a);
        zgr(a, _Right);
        return a;
    }

    /// <summary>
    /// Differs from AssignAgy only in the second call, xcy instead of zgr.
    /// </summary>
    internal static unsafe NativeLayout.agy* AssignAgyAlias(NativeLayout.agy* a, NativeLayout.agy* _Right)
    {
        if ((long)a == (long)_Right)
        {
            return a;
        }
        vyq(a);
        xcy(a, _Right);
        return a;
    }

    /// <summary>
    /// Identity for aoe.
    /// </summary>
    internal static unsafe NativeLayout.aoe* IdentityAoe(NativeLayout.aoe* a, NativeLayout.aoe* _Al)
    {
        return a;
    }

    /// <summary>
    /// Follows the address stored at the start of the hr and returns the location 16 bytes past it,
    /// typed as a slot holding a GSDownloadData pointer; nothing is read from the slot here.
    /// Example: stored 0x3000 gives 0x3010. An hr filled by CopyAgzHandleHr is a matching input.
    /// </summary>
    internal static unsafe NativeCore.GSDownloadData** GetDownloadDataSlot(NativeLayout.hr* a)
    {
        return (NativeCore.GSDownloadData**)(*(long*)a + 16L);
    }

    /// <summary>
    /// Same 8-byte leading-value equality test as EqualHandle, for hq.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualHq(NativeLayout.hq* a, NativeLayout.hq* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    /// <summary>
    /// Address-preserving view of an agz as aog.
    /// </summary>
    internal static unsafe NativeLayout.aog* CastToAogFromAgz(NativeLayout.agz* a)
    {
        return (NativeLayout.aog*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAogFromAgz.
    /// </summary>
    internal static unsafe NativeLayout.aog* CastToAogFromAgzAlias(NativeLayout.agz* a)
    {
        return (NativeLayout.aog*)(void*)a;
    }

    /// <summary>
    /// Teardown with zgx, then delete with size 24 on the value in the first 8 bytes.
    /// </summary>
    internal static unsafe void DestroyAgzBuffer(NativeLayout.agz* a)
    {
        zgx((NativeLayout.aog*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Forwards the container, its leading 8-byte value and the slot pointer to zha; nothing else
    /// is read or changed here.
    /// </summary>
    internal static unsafe void SetDownloadData(NativeLayout.agz* a, NativeCore.GSDownloadData** _Val)
    {
        zha(a, *(long*)a, _Val);
    }

    /// <summary>
    /// Same leading 8-byte copy as CopyAgzHandleHr, but into a Block8Layout02.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout02* CopyAgzHandleHs(NativeLayout.agz* a, NativeLayout.Block8Layout02* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Writes the leading 8-byte value into an hr, the type that GetDownloadDataSlot reads from.
    /// </summary>
    internal static unsafe NativeLayout.hr* CopyAgzHandleHr(NativeLayout.agz* a, NativeLayout.hr* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for aog.
    /// </summary>
    internal static unsafe NativeLayout.aog* IdentityAog(NativeLayout.aog* a, NativeLayout.aog* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of a yk as aoi.
    /// </summary>
    internal static unsafe NativeLayout.aoi* CastToAoiFromYk(NativeLayout.yk* a)
    {
        return (NativeLayout.aoi*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAoiFromYk.
    /// </summary>
    internal static unsafe NativeLayout.aoi* CastToAoiFromYkAlias(NativeLayout.yk* a)
    {
        return (NativeLayout.aoi*)(void*)a;
    }

    /// <summary>
    /// Teardown with zhf, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyYkBuffer(NativeLayout.yk* a)
    {
        zhf((NativeLayout.aoi*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout16.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout16* CopyYkHandle(NativeLayout.yk* a, NativeLayout.Block8Layout16* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for aoi.
    /// </summary>
    internal static unsafe NativeLayout.aoi* IdentityAoi(NativeLayout.aoi* a, NativeLayout.aoi* _Al)
    {
        return a;
    }

    /// <summary>
    /// The aha and ahb groups have only their casts here; IdentityAol and IdentityAon appear
    /// further down.
    /// </summary>
    internal static unsafe NativeLayout.aol* CastToAolFromAha(NativeLayout.aha* a)
    {
        return (NativeLayout.aol*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAolFromAha.
    /// </summary>
    internal static unsafe NativeLayout.aol* CastToAolFromAhaAlias(NativeLayout.aha* a)
    {
        return (NativeLayout.aol*)(void*)a;
    }

    /// <summary>
    /// Address-preserving view of an ahb as aon.
    /// </summary>
    internal static unsafe NativeLayout.aon* CastToAonFromAhb(NativeLayout.ahb* a)
    {
        return (NativeLayout.aon*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAonFromAhb.
    /// </summary>
    internal static unsafe NativeLayout.aon* CastToAonFromAhbAlias(NativeLayout.ahb* a)
    {
        return (NativeLayout.aon*)(void*)a;
    }

    /// <summary>
    /// Address-preserving view of an ahc as aoo.
    /// </summary>
    internal static unsafe NativeLayout.aoo* CastToAooFromAhc(NativeLayout.ahc* a)
    {
        return (NativeLayout.aoo*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAooFromAhc.
    /// </summary>
    internal static unsafe NativeLayout.aoo* CastToAooFromAhcAlias(NativeLayout.ahc* a)
    {
        return (NativeLayout.aoo*)(void*)a;
    }

    /// <summary>
    /// Teardown with zhl, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAhcBuffer(NativeLayout.ahc* a)
    {
        zhl((NativeLayout.aoo*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout12.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout12* CopyAhcHandle(NativeLayout.ahc* a, NativeLayout.Block8Layout12* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for aoo.
    /// </summary>
    internal static unsafe NativeLayout.aoo* IdentityAoo(NativeLayout.aoo* a, NativeLayout.aoo* _Al)
    {
        return a;
    }

    /// <summary>
    /// The ahd group has only casts and an identity; no copy or Destroy helper is defined for it
    /// here.
    /// </summary>
    internal static unsafe NativeLayout.aor* CastToAorFromAhd(NativeLayout.ahd* a)
    {
        return (NativeLayout.aor*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAorFromAhd.
    /// </summary>
    internal static unsafe NativeLayout.aor* CastToAorFromAhdAlias(NativeLayout.ahd* a)
    {
        return (NativeLayout.aor*)(void*)a;
    }

    /// <summary>
    /// Identity for aor.
    /// </summary>
    internal static unsafe NativeLayout.aor* IdentityAor(NativeLayout.aor* a, NativeLayout.aor* _Al)
    {
        return a;
    }

    /// <summary>
    /// The ahe group likewise has only casts and an identity.
    /// </summary>
    internal static unsafe NativeLayout.aou* CastToAouFromAhe(NativeLayout.ahe* a)
    {
        return (NativeLayout.aou*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAouFromAhe.
    /// </summary>
    internal static unsafe NativeLayout.aou* CastToAouFromAheAlias(NativeLayout.ahe* a)
    {
        return (NativeLayout.aou*)(void*)a;
    }

    /// <summary>
    /// Identity for aou.
    /// </summary>
    internal static unsafe NativeLayout.aou* IdentityAou(NativeLayout.aou* a, NativeLayout.aou* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ahf as aox; casts and identity only.
    /// </summary>
    internal static unsafe NativeLayout.aox* CastToAoxFromAhf(NativeLayout.ahf* a)
    {
        return (NativeLayout.aox*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAoxFromAhf.
    /// </summary>
    internal static unsafe NativeLayout.aox* CastToAoxFromAhfAlias(NativeLayout.ahf* a)
    {
        return (NativeLayout.aox*)(void*)a;
    }

    /// <summary>
    /// Identity for aox.
    /// </summary>
    internal static unsafe NativeLayout.aox* IdentityAox(NativeLayout.aox* a, NativeLayout.aox* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ahg as apa; casts and identity only.
    /// </summary>
    internal static unsafe NativeLayout.apa* CastToApaFromAhg(NativeLayout.ahg* a)
    {
        return (NativeLayout.apa*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToApaFromAhg.
    /// </summary>
    internal static unsafe NativeLayout.apa* CastToApaFromAhgAlias(NativeLayout.ahg* a)
    {
        return (NativeLayout.apa*)(void*)a;
    }

    /// <summary>
    /// Identity for apa.
    /// </summary>
    internal static unsafe NativeLayout.apa* IdentityApa(NativeLayout.apa* a, NativeLayout.apa* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ahh as apd; casts and identity only.
    /// </summary>
    internal static unsafe NativeLayout.apd* CastToApdFromAhh(NativeLayout.ahh* a)
    {
        return (NativeLayout.apd*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToApdFromAhh.
    /// </summary>
    internal static unsafe NativeLayout.apd* CastToApdFromAhhAlias(NativeLayout.ahh* a)
    {
        return (NativeLayout.apd*)(void*)a;
    }

    /// <summary>
    /// Identity for apd.
    /// </summary>
    internal static unsafe NativeLayout.apd* IdentityApd(NativeLayout.apd* a, NativeLayout.apd* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ahi as apf.
    /// </summary>
    internal static unsafe NativeLayout.apf* CastToApfFromAhi(NativeLayout.ahi* a)
    {
        return (NativeLayout.apf*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToApfFromAhi.
    /// </summary>
    internal static unsafe NativeLayout.apf* CastToApfFromAhiAlias(NativeLayout.ahi* a)
    {
        return (NativeLayout.apf*)(void*)a;
    }

    /// <summary>
    /// Teardown with zhv, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAhiBuffer(NativeLayout.ahi* a)
    {
        zhv((NativeLayout.apf*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout01.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout01* CopyAhiHandle(NativeLayout.ahi* a, NativeLayout.Block8Layout01* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for apf.
    /// </summary>
    internal static unsafe NativeLayout.apf* IdentityApf(NativeLayout.apf* a, NativeLayout.apf* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ahj as aph.
    /// </summary>
    internal static unsafe NativeLayout.aph* CastToAphFromAhj(NativeLayout.ahj* a)
    {
        return (NativeLayout.aph*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAphFromAhj.
    /// </summary>
    internal static unsafe NativeLayout.aph* CastToAphFromAhjAlias(NativeLayout.ahj* a)
    {
        return (NativeLayout.aph*)(void*)a;
    }

    /// <summary>
    /// Teardown with zhz, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAhjBuffer(NativeLayout.ahj* a)
    {
        zhz((NativeLayout.aph*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout43.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout43* CopyAhjHandle(NativeLayout.ahj* a, NativeLayout.Block8Layout43* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for aph.
    /// </summary>
    internal static unsafe NativeLayout.aph* IdentityAph(NativeLayout.aph* a, NativeLayout.aph* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ahk as apj.
    /// </summary>
    internal static unsafe NativeLayout.apj* CastToApjFromAhk(NativeLayout.ahk* a)
    {
        return (NativeLayout.apj*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToApjFromAhk.
    /// </summary>
    internal static unsafe NativeLayout.apj* CastToApjFromAhkAlias(NativeLayout.ahk* a)
    {
        return (NativeLayout.apj*)(void*)a;
    }

    /// <summary>
    /// Teardown with zid, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAhkBuffer(NativeLayout.ahk* a)
    {
        zid((NativeLayout.apj*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout39.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout39* CopyAhkHandle(NativeLayout.ahk* a, NativeLayout.Block8Layout39* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for apj.
    /// </summary>
    internal static unsafe NativeLayout.apj* IdentityApj(NativeLayout.apj* a, NativeLayout.apj* _Al)
    {
        return a;
    }

    /// <summary>
    /// The ahl, ahm, ahn, aho and ahp groups that follow each have only two casts and an identity.
    /// </summary>
    internal static unsafe NativeLayout.apm* CastToApmFromAhl(NativeLayout.ahl* a)
    {
        return (NativeLayout.apm*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToApmFromAhl.
    /// </summary>
    internal static unsafe NativeLayout.apm* CastToApmFromAhlAlias(NativeLayout.ahl* a)
    {
        return (NativeLayout.apm*)(void*)a;
    }

    /// <summary>
    /// Identity for apm.
    /// </summary>
    internal static unsafe NativeLayout.apm* IdentityApm(NativeLayout.apm* a, NativeLayout.apm* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ahm as app.
    /// </summary>
    internal static unsafe NativeLayout.app* CastToAppFromAhm(NativeLayout.ahm* a)
    {
        return (NativeLayout.app*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAppFromAhm.
    /// </summary>
    internal static unsafe NativeLayout.app* CastToAppFromAhmAlias(NativeLayout.ahm* a)
    {
        return (NativeLayout.app*)(void*)a;
    }

    /// <summary>
    /// Identity for app.
    /// </summary>
    internal static unsafe NativeLayout.app* IdentityApp(NativeLayout.app* a, NativeLayout.app* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ahn as aps.
    /// </summary>
    internal static unsafe NativeLayout.aps* CastToApsFromAhn(NativeLayout.ahn* a)
    {
        return (NativeLayout.aps*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToApsFromAhn.
    /// </summary>
    internal static unsafe NativeLayout.aps* CastToApsFromAhnAlias(NativeLayout.ahn* a)
    {
        return (NativeLayout.aps*)(void*)a;
    }

    /// <summary>
    /// Identity for aps.
    /// </summary>
    internal static unsafe NativeLayout.aps* IdentityAps(NativeLayout.aps* a, NativeLayout.aps* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an aho as apv.
    /// </summary>
    internal static unsafe NativeLayout.apv* CastToApvFromAho(NativeLayout.aho* a)
    {
        return (NativeLayout.apv*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToApvFromAho.
    /// </summary>
    internal static unsafe NativeLayout.apv* CastToApvFromAhoAlias(NativeLayout.aho* a)
    {
        return (NativeLayout.apv*)(void*)a;
    }

    /// <summary>
    /// Identity for apv.
    /// </summary>
    internal static unsafe NativeLayout.apv* IdentityApv(NativeLayout.apv* a, NativeLayout.apv* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ahp as apy.
    /// </summary>
    internal static unsafe NativeLayout.apy* CastToApyFromAhp(NativeLayout.ahp* a)
    {
        return (NativeLayout.apy*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToApyFromAhp.
    /// </summary>
    internal static unsafe NativeLayout.apy* CastToApyFromAhpAlias(NativeLayout.ahp* a)
    {
        return (NativeLayout.apy*)(void*)a;
    }

    /// <summary>
    /// Identity for apy.
    /// </summary>
    internal static unsafe NativeLayout.apy* IdentityApy(NativeLayout.apy* a, NativeLayout.apy* _Al)
    {
        return a;
    }

    /// <summary>
    /// The ahs group has a copy but no Destroy helper.
    /// </summary>
    internal static unsafe NativeLayout.aqb* CastToAqbFromAhs(NativeLayout.ahs* a)
    {
        return (NativeLayout.aqb*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAqbFromAhs.
    /// </summary>
    internal static unsafe NativeLayout.aqb* CastToAqbFromAhsAlias(NativeLayout.ahs* a)
    {
        return (NativeLayout.aqb*)(void*)a;
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout21.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout21* CopyAhsHandle(NativeLayout.ahs* a, NativeLayout.Block8Layout21* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for aqb.
    /// </summary>
    internal static unsafe NativeLayout.aqb* IdentityAqb(NativeLayout.aqb* a, NativeLayout.aqb* _Al)
    {
        return a;
    }

    /// <summary>
    /// Despite the name, the returned type is Block39Size16, viewing the same ahu address.
    /// </summary>
    internal static unsafe NativeLayout.Block39Size16* CastToAqdFromAhu(NativeLayout.ahu* a)
    {
        return (NativeLayout.Block39Size16*)(void*)a;
    }

    /// <summary>
    /// Address-preserving view of an ahu as aqe.
    /// </summary>
    internal static unsafe NativeLayout.aqe* CastToAqeFromAhu(NativeLayout.ahu* a)
    {
        return (NativeLayout.aqe*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAqeFromAhu.
    /// </summary>
    internal static unsafe NativeLayout.aqe* CastToAqeFromAhuAlias(NativeLayout.ahu* a)
    {
        return (NativeLayout.aqe*)(void*)a;
    }

    /// <summary>
    /// Same guard and order as the other Assign helpers: equal addresses return at once; otherwise
    /// xfa runs on the destination before zis copies from _Right, and a is returned.
    /// </summary>
    internal static unsafe NativeLayout.ahu* AssignAhu(NativeLayout.ahu* a, NativeLayout.ahu* _Right)
    {
        if ((long)a == (long)_Right)
        {
            return a;
        }
        xfa(a);
        zis(a, _Right);
        return a;
    }

    /// <summary>
    /// Differs from AssignAhu only in the second call, xfc instead of zis.
    /// </summary>
    internal static unsafe NativeLayout.ahu* AssignAhuAlias(NativeLayout.ahu* a, NativeLayout.ahu* _Right)
    {
        if ((long)a == (long)_Right)
        {
            return a;
        }
        xfa(a);
        xfc(a, _Right);
        return a;
    }

    /// <summary>
    /// Identity for aqe.
    /// </summary>
    internal static unsafe NativeLayout.aqe* IdentityAqe(NativeLayout.aqe* a, NativeLayout.aqe* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ahy as aqi.
    /// </summary>
    internal static unsafe NativeLayout.aqi* CastToAqiFromAhy(NativeLayout.ahy* a)
    {
        return (NativeLayout.aqi*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAqiFromAhy.
    /// </summary>
    internal static unsafe NativeLayout.aqi* CastToAqiFromAhyAlias(NativeLayout.ahy* a)
    {
        return (NativeLayout.aqi*)(void*)a;
    }

    /// <summary>
    /// Teardown with ziy, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAhyBuffer(NativeLayout.ahy* a)
    {
        ziy((NativeLayout.aqi*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout49.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout49* CopyAhyHandle(NativeLayout.ahy* a, NativeLayout.Block8Layout49* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for aqi.
    /// </summary>
    internal static unsafe NativeLayout.aqi* IdentityAqi(NativeLayout.aqi* a, NativeLayout.aqi* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ahz as aqk.
    /// </summary>
    internal static unsafe NativeLayout.aqk* CastToAqkFromAhz(NativeLayout.ahz* a)
    {
        return (NativeLayout.aqk*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAqkFromAhz.
    /// </summary>
    internal static unsafe NativeLayout.aqk* CastToAqkFromAhzAlias(NativeLayout.ahz* a)
    {
        return (NativeLayout.aqk*)(void*)a;
    }

    /// <summary>
    /// Teardown with zjc, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAhzBuffer(NativeLayout.ahz* a)
    {
        zjc((NativeLayout.aqk*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout47.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout47* CopyAhzHandle(NativeLayout.ahz* a, NativeLayout.Block8Layout47* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for aqk.
    /// </summary>
    internal static unsafe NativeLayout.aqk* IdentityAqk(NativeLayout.aqk* a, NativeLayout.aqk* _Al)
    {
        return a;
    }

    /// <summary>
    /// The aia, aib and aic groups each have only two casts and an identity.
    /// </summary>
    internal static unsafe NativeLayout.aqn* CastToAqnFromAia(NativeLayout.aia* a)
    {
        return (NativeLayout.aqn*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAqnFromAia.
    /// </summary>
    internal static unsafe NativeLayout.aqn* CastToAqnFromAiaAlias(NativeLayout.aia* a)
    {
        return (NativeLayout.aqn*)(void*)a;
    }

    /// <summary>
    /// Identity for aqn.
    /// </summary>
    internal static unsafe NativeLayout.aqn* IdentityAqn(NativeLayout.aqn* a, NativeLayout.aqn* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an aib as aqq.
    /// </summary>
    internal static unsafe NativeLayout.aqq* CastToAqqFromAib(NativeLayout.aib* a)
    {
        return (NativeLayout.aqq*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAqqFromAib.
    /// </summary>
    internal static unsafe NativeLayout.aqq* CastToAqqFromAibAlias(NativeLayout.aib* a)
    {
        return (NativeLayout.aqq*)(void*)a;
    }

    /// <summary>
    /// Identity for aqq.
    /// </summary>
    internal static unsafe NativeLayout.aqq* IdentityAqq(NativeLayout.aqq* a, NativeLayout.aqq* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an aic as aqt.
    /// </summary>
    internal static unsafe NativeLayout.aqt* CastToAqtFromAic(NativeLayout.aic* a)
    {
        return (NativeLayout.aqt*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAqtFromAic.
    /// </summary>
    internal static unsafe NativeLayout.aqt* CastToAqtFromAicAlias(NativeLayout.aic* a)
    {
        return (NativeLayout.aqt*)(void*)a;
    }

    /// <summary>
    /// Identity for aqt.
    /// </summary>
    internal static unsafe NativeLayout.aqt* IdentityAqt(NativeLayout.aqt* a, NativeLayout.aqt* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an aid as aqv.
    /// </summary>
    internal static unsafe NativeLayout.aqv* CastToAqvFromAid(NativeLayout.aid* a)
    {
        return (NativeLayout.aqv*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAqvFromAid.
    /// </summary>
    internal static unsafe NativeLayout.aqv* CastToAqvFromAidAlias(NativeLayout.aid* a)
    {
        return (NativeLayout.aqv*)(void*)a;
    }

    /// <summary>
    /// Teardown with zjj, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAidBuffer(NativeLayout.aid* a)
    {
        zjj((NativeLayout.aqv*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout44.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout44* CopyAidHandle(NativeLayout.aid* a, NativeLayout.Block8Layout44* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for aqv.
    /// </summary>
    internal static unsafe NativeLayout.aqv* IdentityAqv(NativeLayout.aqv* a, NativeLayout.aqv* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an aie as aqx.
    /// </summary>
    internal static unsafe NativeLayout.aqx* CastToAqxFromAie(NativeLayout.aie* a)
    {
        return (NativeLayout.aqx*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAqxFromAie.
    /// </summary>
    internal static unsafe NativeLayout.aqx* CastToAqxFromAieAlias(NativeLayout.aie* a)
    {
        return (NativeLayout.aqx*)(void*)a;
    }

    /// <summary>
    /// Teardown with zjn, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAieBuffer(NativeLayout.aie* a)
    {
        zjn((NativeLayout.aqx*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout45.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout45* CopyAieHandle(NativeLayout.aie* a, NativeLayout.Block8Layout45* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for aqx.
    /// </summary>
    internal static unsafe NativeLayout.aqx* IdentityAqx(NativeLayout.aqx* a, NativeLayout.aqx* _Al)
    {
        return a;
    }

    /// <summary>
    /// The aif, aig, aiv, aiw, aix and aiy groups that follow each have only two casts and an
    /// identity.
    /// </summary>
    internal static unsafe NativeLayout.ara* CastToAraFromAif(NativeLayout.aif* a)
    {
        return (NativeLayout.ara*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAraFromAif.
    /// </summary>
    internal static unsafe NativeLayout.ara* CastToAraFromAifAlias(NativeLayout.aif* a)
    {
        return (NativeLayout.ara*)(void*)a;
    }

    /// <summary>
    /// Identity for ara.
    /// </summary>
    internal static unsafe NativeLayout.ara* IdentityAra(NativeLayout.ara* a, NativeLayout.ara* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an aig as ard.
    /// </summary>
    internal static unsafe NativeLayout.ard* CastToArdFromAig(NativeLayout.aig* a)
    {
        return (NativeLayout.ard*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToArdFromAig.
    /// </summary>
    internal static unsafe NativeLayout.ard* CastToArdFromAigAlias(NativeLayout.aig* a)
    {
        return (NativeLayout.ard*)(void*)a;
    }

    /// <summary>
    /// Identity for ard.
    /// </summary>
    internal static unsafe NativeLayout.ard* IdentityArd(NativeLayout.ard* a, NativeLayout.ard* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an aiv as ari.
    /// </summary>
    internal static unsafe NativeLayout.ari* CastToAriFromAiv(NativeLayout.aiv* a)
    {
        return (NativeLayout.ari*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAriFromAiv.
    /// </summary>
    internal static unsafe NativeLayout.ari* CastToAriFromAivAlias(NativeLayout.aiv* a)
    {
        return (NativeLayout.ari*)(void*)a;
    }

    /// <summary>
    /// Identity for ari.
    /// </summary>
    internal static unsafe NativeLayout.ari* IdentityAri(NativeLayout.ari* a, NativeLayout.ari* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an aiw as arl.
    /// </summary>
    internal static unsafe NativeLayout.arl* CastToArlFromAiw(NativeLayout.aiw* a)
    {
        return (NativeLayout.arl*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToArlFromAiw.
    /// </summary>
    internal static unsafe NativeLayout.arl* CastToArlFromAiwAlias(NativeLayout.aiw* a)
    {
        return (NativeLayout.arl*)(void*)a;
    }

    /// <summary>
    /// Identity for arl.
    /// </summary>
    internal static unsafe NativeLayout.arl* IdentityArl(NativeLayout.arl* a, NativeLayout.arl* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an aix as aro.
    /// </summary>
    internal static unsafe NativeLayout.aro* CastToAroFromAix(NativeLayout.aix* a)
    {
        return (NativeLayout.aro*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAroFromAix.
    /// </summary>
    internal static unsafe NativeLayout.aro* CastToAroFromAixAlias(NativeLayout.aix* a)
    {
        return (NativeLayout.aro*)(void*)a;
    }

    /// <summary>
    /// Identity for aro.
    /// </summary>
    internal static unsafe NativeLayout.aro* IdentityAro(NativeLayout.aro* a, NativeLayout.aro* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an aiy as ars.
    /// </summary>
    internal static unsafe NativeLayout.ars* CastToArsFromAiy(NativeLayout.aiy* a)
    {
        return (NativeLayout.ars*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToArsFromAiy.
    /// </summary>
    internal static unsafe NativeLayout.ars* CastToArsFromAiyAlias(NativeLayout.aiy* a)
    {
        return (NativeLayout.ars*)(void*)a;
    }

    /// <summary>
    /// Identity for ars.
    /// </summary>
    internal static unsafe NativeLayout.ars* IdentityArs(NativeLayout.ars* a, NativeLayout.ars* _Al)
    {
        return a;
    }

    /// <summary>
    /// Same arithmetic as GetDownloadDataSlot: reads the address stored at the start of the ig and
    /// returns it plus 16, typed as a GSSAnalysisPoints pointer slot, without reading the slot.
    /// Example: stored 0x5000 gives 0x5010. An ig filled by CopyAizHandleIg is a matching input.
    /// </summary>
    internal static unsafe NativeCore.GSSAnalysisPoints** GetAnalysisPointsSlot(NativeLayout.ig* a)
    {
        return (NativeCore.GSSAnalysisPoints**)(*(long*)a + 16L);
    }

    /// <summary>
    /// Same 8-byte leading-value equality test as EqualHandle, for aru.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualAru(NativeLayout.aru* a, NativeLayout.aru* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    /// <summary>
    /// Address-preserving view of an aiz as arv.
    /// </summary>
    internal static unsafe NativeLayout.arv* CastToArvFromAiz(NativeLayout.aiz* a)
    {
        return (NativeLayout.arv*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToArvFromAiz.
    /// </summary>
    internal static unsafe NativeLayout.arv* CastToArvFromAizAlias(NativeLayout.aiz* a)
    {
        return (NativeLayout.arv*)(void*)a;
    }

    /// <summary>
    /// Teardown with zjx, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAizBuffer(NativeLayout.aiz* a)
    {
        zjx((NativeLayout.arv*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Same leading 8-byte copy as CopyAizHandleIg, but into a Block8Layout28.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout28* CopyAizHandleIh(NativeLayout.aiz* a, NativeLayout.Block8Layout28* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Writes the leading 8-byte value into an ig, the type GetAnalysisPointsSlot reads from.
    /// </summary>
    internal static unsafe NativeLayout.ig* CopyAizHandleIg(NativeLayout.aiz* a, NativeLayout.ig* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for arv.
    /// </summary>
    internal static unsafe NativeLayout.arv* IdentityArv(NativeLayout.arv* a, NativeLayout.arv* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an aja as arx.
    /// </summary>
    internal static unsafe NativeLayout.arx* CastToArxFromAja(NativeLayout.aja* a)
    {
        return (NativeLayout.arx*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToArxFromAja.
    /// </summary>
    internal static unsafe NativeLayout.arx* CastToArxFromAjaAlias(NativeLayout.aja* a)
    {
        return (NativeLayout.arx*)(void*)a;
    }

    /// <summary>
    /// Teardown with zkd, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAjaBuffer(NativeLayout.aja* a)
    {
        zkd((NativeLayout.arx*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout27.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout27* CopyAjaHandle(NativeLayout.aja* a, NativeLayout.Block8Layout27* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for arx.
    /// </summary>
    internal static unsafe NativeLayout.arx* IdentityArx(NativeLayout.arx* a, NativeLayout.arx* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ajb as arz.
    /// </summary>
    internal static unsafe NativeLayout.arz* CastToArzFromAjb(NativeLayout.ajb* a)
    {
        return (NativeLayout.arz*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToArzFromAjb.
    /// </summary>
    internal static unsafe NativeLayout.arz* CastToArzFromAjbAlias(NativeLayout.ajb* a)
    {
        return (NativeLayout.arz*)(void*)a;
    }

    /// <summary>
    /// Teardown with zkh, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAjbBuffer(NativeLayout.ajb* a)
    {
        zkh((NativeLayout.arz*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout25.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout25* CopyAjbHandle(NativeLayout.ajb* a, NativeLayout.Block8Layout25* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for arz.
    /// </summary>
    internal static unsafe NativeLayout.arz* IdentityArz(NativeLayout.arz* a, NativeLayout.arz* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ajc as asb.
    /// </summary>
    internal static unsafe NativeLayout.asb* CastToAsbFromAjc(NativeLayout.ajc* a)
    {
        return (NativeLayout.asb*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAsbFromAjc.
    /// </summary>
    internal static unsafe NativeLayout.asb* CastToAsbFromAjcAlias(NativeLayout.ajc* a)
    {
        return (NativeLayout.asb*)(void*)a;
    }

    /// <summary>
    /// Teardown with zkl, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAjcBuffer(NativeLayout.ajc* a)
    {
        zkl((NativeLayout.asb*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout26.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout26* CopyAjcHandle(NativeLayout.ajc* a, NativeLayout.Block8Layout26* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for asb.
    /// </summary>
    internal static unsafe NativeLayout.asb* IdentityAsb(NativeLayout.asb* a, NativeLayout.asb* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ajd as asd.
    /// </summary>
    internal static unsafe NativeLayout.asd* CastToAsdFromAjd(NativeLayout.ajd* a)
    {
        return (NativeLayout.asd*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAsdFromAjd.
    /// </summary>
    internal static unsafe NativeLayout.asd* CastToAsdFromAjdAlias(NativeLayout.ajd* a)
    {
        return (NativeLayout.asd*)(void*)a;
    }

    /// <summary>
    /// Teardown with zkp, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAjdBuffer(NativeLayout.ajd* a)
    {
        zkp((NativeLayout.asd*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout09.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout09* CopyAjdHandle(NativeLayout.ajd* a, NativeLayout.Block8Layout09* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for asd.
    /// </summary>
    internal static unsafe NativeLayout.asd* IdentityAsd(NativeLayout.asd* a, NativeLayout.asd* _Al)
    {
        return a;
    }

    /// <summary>
    /// Returns a unchanged; the second argument is ignored.
    /// </summary>
    internal static unsafe NativeLayout.xc* IdentityXc(NativeLayout.xc* a, NativeLayout.xc* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an aje as asf.
    /// </summary>
    internal static unsafe NativeLayout.asf* CastToAsfFromAje(NativeLayout.aje* a)
    {
        return (NativeLayout.asf*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAsfFromAje.
    /// </summary>
    internal static unsafe NativeLayout.asf* CastToAsfFromAjeAlias(NativeLayout.aje* a)
    {
        return (NativeLayout.asf*)(void*)a;
    }

    /// <summary>
    /// Teardown with zkt, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAjeBuffer(NativeLayout.aje* a)
    {
        zkt((NativeLayout.asf*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout40.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout40* CopyAjeHandle(NativeLayout.aje* a, NativeLayout.Block8Layout40* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for asf.
    /// </summary>
    internal static unsafe NativeLayout.asf* IdentityAsf(NativeLayout.asf* a, NativeLayout.asf* _Al)
    {
        return a;
    }

    /// <summary>
    /// Identity for the aon view that CastToAonFromAhb produces.
    /// </summary>
    internal static unsafe NativeLayout.aon* IdentityAon(NativeLayout.aon* a, NativeLayout.aon* _Al)
    {
        return a;
    }

    /// <summary>
    /// Returns a unchanged; the second argument is ignored.
    /// </summary>
    internal static unsafe NativeLayout.zg* IdentityZg(NativeLayout.zg* a, NativeLayout.zg* _Al)
    {
        return a;
    }

    /// <summary>
    /// Identity for the aol view that CastToAolFromAha produces.
    /// </summary>
    internal static unsafe NativeLayout.aol* IdentityAol(NativeLayout.aol* a, NativeLayout.aol* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ajg as asj.
    /// </summary>
    internal static unsafe NativeLayout.asj* CastToAsjFromAjg(NativeLayout.ajg* a)
    {
        return (NativeLayout.asj*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAsjFromAjg.
    /// </summary>
    internal static unsafe NativeLayout.asj* CastToAsjFromAjgAlias(NativeLayout.ajg* a)
    {
        return (NativeLayout.asj*)(void*)a;
    }

    /// <summary>
    /// Teardown with zkx, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAjgBuffer(NativeLayout.ajg* a)
    {
        zkx((NativeLayout.asj*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout41.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout41* CopyAjgHandle(NativeLayout.ajg* a, NativeLayout.Block8Layout41* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for asj.
    /// </summary>
    internal static unsafe NativeLayout.asj* IdentityAsj(NativeLayout.asj* a, NativeLayout.asj* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ajh as asl.
    /// </summary>
    internal static unsafe NativeLayout.asl* CastToAslFromAjh(NativeLayout.ajh* a)
    {
        return (NativeLayout.asl*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAslFromAjh.
    /// </summary>
    internal static unsafe NativeLayout.asl* CastToAslFromAjhAlias(NativeLayout.ajh* a)
    {
        return (NativeLayout.asl*)(void*)a;
    }

    /// <summary>
    /// Teardown with zlb, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAjhBuffer(NativeLayout.ajh* a)
    {
        zlb((NativeLayout.asl*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout17.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout17* CopyAjhHandle(NativeLayout.ajh* a, NativeLayout.Block8Layout17* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for asl.
    /// </summary>
    internal static unsafe NativeLayout.asl* IdentityAsl(NativeLayout.asl* a, NativeLayout.asl* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an aji as asn.
    /// </summary>
    internal static unsafe NativeLayout.asn* CastToAsnFromAji(NativeLayout.aji* a)
    {
        return (NativeLayout.asn*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAsnFromAji.
    /// </summary>
    internal static unsafe NativeLayout.asn* CastToAsnFromAjiAlias(NativeLayout.aji* a)
    {
        return (NativeLayout.asn*)(void*)a;
    }

    /// <summary>
    /// Teardown with zlh, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAjiBuffer(NativeLayout.aji* a)
    {
        zlh((NativeLayout.asn*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout10.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout10* CopyAjiHandle(NativeLayout.aji* a, NativeLayout.Block8Layout10* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for asn.
    /// </summary>
    internal static unsafe NativeLayout.asn* IdentityAsn(NativeLayout.asn* a, NativeLayout.asn* _Al)
    {
        return a;
    }

    /// <summary>
    /// Despite the name, the returned type is Block44Size16, viewing the same ajj address.
    /// </summary>
    internal static unsafe NativeLayout.Block44Size16* CastToAspFromAjj(NativeLayout.ajj* a)
    {
        return (NativeLayout.Block44Size16*)(void*)a;
    }

    /// <summary>
    /// Address-preserving view of an ajj as asq.
    /// </summary>
    internal static unsafe NativeLayout.asq* CastToAsqFromAjj(NativeLayout.ajj* a)
    {
        return (NativeLayout.asq*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAsqFromAjj.
    /// </summary>
    internal static unsafe NativeLayout.asq* CastToAsqFromAjjAlias(NativeLayout.ajj* a)
    {
        return (NativeLayout.asq*)(void*)a;
    }

    /// <summary>
    /// Same guard and order as the other Assign helpers: equal addresses return at once; otherwise
    /// xhy runs on the destination before zln copies from _Right, and a is returned.
    /// </summary>
    internal static unsafe NativeLayout.ajj* AssignAjj(NativeLayout.ajj* a, NativeLayout.ajj* _Right)
    {
        if ((long)a == (long)_Right)
        {
            return a;
        }
        xhy(a);
        zln(a, _Right);
        return a;
    }

    /// <summary>
    /// Differs from AssignAjj only in the second call, xia instead of zln.
    /// </summary>
    internal static unsafe NativeLayout.ajj* AssignAjjAlias(NativeLayout.ajj* a, NativeLayout.ajj* _Right)
    {
        if ((long)a == (long)_Right)
        {
            return a;
        }
        xhy(a);
        xia(a, _Right);
        return a;
    }

    /// <summary>
    /// Identity for asq.
    /// </summary>
    internal static unsafe NativeLayout.asq* IdentityAsq(NativeLayout.asq* a, NativeLayout.asq* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ajk as ass.
    /// </summary>
    internal static unsafe NativeLayout.ass* CastToAssFromAjk(NativeLayout.ajk* a)
    {
        return (NativeLayout.ass*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAssFromAjk.
    /// </summary>
    internal static unsafe NativeLayout.ass* CastToAssFromAjkAlias(NativeLayout.ajk* a)
    {
        return (NativeLayout.ass*)(void*)a;
    }

    /// <summary>
    /// Teardown with zlt, then delete with size 24.
    /// </summary>
    internal static unsafe void DestroyAjkBuffer(NativeLayout.ajk* a)
    {
        zlt((NativeLayout.ass*)(void*)a, *(long*)a);
        delete((void*)*(long*)a, 24ul);
    }

    /// <summary>
    /// Leading 8-byte copy into a Block8Layout11.
    /// </summary>
    internal static unsafe NativeLayout.Block8Layout11* CopyAjkHandle(NativeLayout.ajk* a, NativeLayout.Block8Layout11* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Identity for ass.
    /// </summary>
    internal static unsafe NativeLayout.ass* IdentityAss(NativeLayout.ass* a, NativeLayout.ass* _Al)
    {
        return a;
    }

    /// <summary>
    /// The ajl group has only casts and an identity.
    /// </summary>
    internal static unsafe NativeLayout.asv* CastToAsvFromAjl(NativeLayout.ajl* a)
    {
        return (NativeLayout.asv*)(void*)a;
    }

    /// <summary>
    /// Same body as CastToAsvFromAjl.
    /// </summary>
    internal static unsafe NativeLayout.asv* CastToAsvFromAjlAlias(NativeLayout.ajl* a)
    {
        return (NativeLayout.asv*)(void*)a;
    }

    /// <summary>
    /// Identity for asv.
    /// </summary>
    internal static unsafe NativeLayout.asv* IdentityAsv(NativeLayout.asv* a, NativeLayout.asv* _Al)
    {
        return a;
    }

    /// <summary>
    /// Address-preserving view of an ajt as asz; unlike the other groups, ajt has only this single
    /// cast here.
    /// </summary>
    internal static unsafe NativeLayout.asz* CastToAszFromAjt(NativeLayout.ajt* a)
    {
        return (NativeLayout.asz*)(void*)a;
    }
}
