internal partial class Module1
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, ulong p1);
    /// <summary>
    /// Reinterprets the afa pointer as an aib pointer. The cast changes only the static type and
    /// never the address, so wem receives the same memory the caller passed. vlm further down
    /// forwards an aib pointer to the same wem, so both entry points end in one routine.
    /// </summary>
    internal static unsafe void vcb(NativeCore.afa* self) => wem((NativeLayout.aib*) self);
    /// <summary>
    /// Same cast-and-forward shape as vcb: afb memory is handed to wei under the aia layout. vlj
    /// calls wei directly on an aia pointer, so holders of either type reach the same helper.
    /// </summary>
    internal static unsafe void vce(NativeCore.afb* self) => wei((NativeLayout.aia*) self);
    /// <summary>
    /// Destruction for afc goes through the ahz layout. vlg later takes an ahz pointer and calls
    /// DestroyAhzBuffer without a cast, so both paths run the same teardown.
    /// </summary>
    internal static unsafe void vch(NativeCore.afc* self) => DestroyAhzBuffer((NativeLayout.ahz*) self);
    /// <summary>
    /// First of three assignment entry points for afc. vci, vcj and amrn each cast both operands to
    /// ahz, pass them to a different helper (vlh, vlf, amwu) and return self, so the result can sit
    /// in a chained expression. None of the three compares self with other, so any handling of
    /// self-assignment is left to the helpers.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.afc* vci(NativeCore.afc* self, NativeCore.afc* other)
    {
        vlh((NativeLayout.ahz*) self, (NativeLayout.ahz*) other);
        return self;
    }
    /// <summary>
    /// Differs from vci only in the helper it forwards to. The cast of both pointers and the return
    /// of self are identical.
    /// </summary>
    internal static unsafe NativeCore.afc* vcj(NativeCore.afc* self, NativeCore.afc* other)
    {
        vlf((NativeLayout.ahz*) self, (NativeLayout.ahz*) other);
        return self;
    }
    /// <summary>
    /// Third afc variant, forwarding to amwu. Like vci and vcj it returns the destination pointer,
    /// not other.
    /// </summary>
    internal static unsafe NativeCore.afc* amrn(NativeCore.afc* self, NativeCore.afc* other)
    {
        amwu((NativeLayout.ahz*) self, (NativeLayout.ahz*) other);
        return self;
    }
    /// <summary>
    /// Teardown for afd through the ahy layout. vld is its direct-layout twin calling the same
    /// DestroyAhyBuffer.
    /// </summary>
    internal static unsafe void vck(NativeCore.afd* self) => DestroyAhyBuffer((NativeLayout.ahy*) self);
    /// <summary>
    /// Same three-way shape as the afc group: vcl, vcm and amrp forward to vle, vlc and amws. Each
    /// returns self without comparing the two addresses first.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.afd* vcl(NativeCore.afd* self, NativeCore.afd* other)
    {
        vle((NativeLayout.ahy*) self, (NativeLayout.ahy*) other);
        return self;
    }
    internal static unsafe NativeCore.afd* vcm(NativeCore.afd* self, NativeCore.afd* other)
    {
        vlc((NativeLayout.ahy*) self, (NativeLayout.ahy*) other);
        return self;
    }
    internal static unsafe NativeCore.afd* amrp(NativeCore.afd* self, NativeCore.afd* other)
    {
        amws((NativeLayout.ahy*) self, (NativeLayout.ahy*) other);
        return self;
    }
    /// <summary>
    /// Passes one address twice, once viewed as Block39Size16 and once as aqe, so ycm receives two
    /// typed views of the same memory. vcq (for afg) and vla (for ahu) make the identical call,
    /// which puts aff, afg and ahu on one teardown path.
    /// </summary>
    internal static unsafe void vcn(NativeCore.aff* self) => ycm((NativeLayout.Block39Size16*) self, (NativeLayout.aqe*) self);
    /// <summary>
    /// Assignment for aff through the ahu layout. When self and other are different objects it runs
    /// xfa on the destination alone, then zis with both. When the pointers are equal neither helper
    /// runs and self is returned unchanged.
    /// </summary>
    internal static unsafe NativeCore.aff* vcp(NativeCore.aff* self, NativeCore.aff* other)
    {
        // Only addresses are compared. Two distinct objects with equal contents still take the
        // full two-step path.
        if (self != other)
        {
            // xfa sees only the destination and runs before zis reads other. Swapping the two
            // calls would change which state zis starts from.
            xfa((NativeLayout.ahu*) self);
            zis((NativeLayout.ahu*) self, (NativeLayout.ahu*) other);
        }

        return self;
    }
    /// <summary>
    /// Same guard and first step as vcp, but the second step is xfc rather than zis. vky later
    /// pairs xfc the same way for afg, and amwq pairs zis.
    /// </summary>
    internal static unsafe NativeCore.aff* amrr(NativeCore.aff* self, NativeCore.aff* other)
    {
        if (self != other)
        {
            xfa((NativeLayout.ahu*) self);
            xfc((NativeLayout.ahu*) self, (NativeLayout.ahu*) other);
        }

        return self;
    }
    /// <summary>
    /// Takes a NativeLayout.afg rather than a NativeCore type, yet makes exactly the ycm call vcn
    /// and vla make. All three therefore treat the memory identically.
    /// </summary>
    internal static unsafe void vcq(NativeLayout.afg* self) => ycm((NativeLayout.Block39Size16*) self, (NativeLayout.aqe*) self);
    /// <summary>
    /// vcr through vdd each cast to a matching layout (ahp, aho, ahn, ahm, ahl) and forward to a
    /// single helper. Each has a direct-layout twin later in the class (vkt, vkq, vkn, vkk, vkh)
    /// that calls the same helper without a cast.
    /// </summary>
    internal static unsafe void vcr(NativeCore.afh* self) => wcz((NativeLayout.ahp*) self);
    internal static unsafe void vcu(NativeCore.afi* self) => wcv((NativeLayout.aho*) self);
    internal static unsafe void vcx(NativeCore.afj* self) => wcr((NativeLayout.ahn*) self);
    internal static unsafe void vda(NativeCore.afk* self) => wcn((NativeLayout.ahm*) self);
    internal static unsafe void vdd(NativeCore.afl* self) => wcj((NativeLayout.ahl*) self);
    /// <summary>
    /// Teardown for afm through the ahk layout. vke calls the same DestroyAhkBuffer directly.
    /// </summary>
    internal static unsafe void vdg(NativeCore.afm* self) => DestroyAhkBuffer((NativeLayout.ahk*) self);
    /// <summary>
    /// afm assignment trio: vdh, vdi and amsd forward to vkf, vkd and amwc. Each returns self so
    /// the call can be chained.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.afm* vdh(NativeCore.afm* self, NativeCore.afm* other)
    {
        vkf((NativeLayout.ahk*) self, (NativeLayout.ahk*) other);
        return self;
    }
    internal static unsafe NativeCore.afm* vdi(NativeCore.afm* self, NativeCore.afm* other)
    {
        vkd((NativeLayout.ahk*) self, (NativeLayout.ahk*) other);
        return self;
    }
    internal static unsafe NativeCore.afm* amsd(NativeCore.afm* self, NativeCore.afm* other)
    {
        amwc((NativeLayout.ahk*) self, (NativeLayout.ahk*) other);
        return self;
    }
    /// <summary>
    /// Teardown for afn via ahj. vkb is the uncast twin.
    /// </summary>
    internal static unsafe void vdj(NativeCore.afn* self) => DestroyAhjBuffer((NativeLayout.ahj*) self);
    /// <summary>
    /// afn trio forwarding to vkc, vka and amwa. As in the other trios, no address check is made at
    /// this level.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.afn* vdk(NativeCore.afn* self, NativeCore.afn* other)
    {
        vkc((NativeLayout.ahj*) self, (NativeLayout.ahj*) other);
        return self;
    }
    internal static unsafe NativeCore.afn* vdl(NativeCore.afn* self, NativeCore.afn* other)
    {
        vka((NativeLayout.ahj*) self, (NativeLayout.ahj*) other);
        return self;
    }
    internal static unsafe NativeCore.afn* amsf(NativeCore.afn* self, NativeCore.afn* other)
    {
        amwa((NativeLayout.ahj*) self, (NativeLayout.ahj*) other);
        return self;
    }
    /// <summary>
    /// Teardown for afo via ahi. vjy calls the same DestroyAhiBuffer on an ahi pointer.
    /// </summary>
    internal static unsafe void vdm(NativeCore.afo* self) => DestroyAhiBuffer((NativeLayout.ahi*) self);
    /// <summary>
    /// afo trio forwarding to vjz, vjx and amvy, each returning the destination pointer.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.afo* vdn(NativeCore.afo* self, NativeCore.afo* other)
    {
        vjz((NativeLayout.ahi*) self, (NativeLayout.ahi*) other);
        return self;
    }
    internal static unsafe NativeCore.afo* vdo(NativeCore.afo* self, NativeCore.afo* other)
    {
        vjx((NativeLayout.ahi*) self, (NativeLayout.ahi*) other);
        return self;
    }
    internal static unsafe NativeCore.afo* amsh(NativeCore.afo* self, NativeCore.afo* other)
    {
        amvy((NativeLayout.ahi*) self, (NativeLayout.ahi*) other);
        return self;
    }
    /// <summary>
    /// vdr through vee forward afp…aft memory to wbh, wbd, waz, wav and war under the ahh…ahd
    /// layouts. vjv, vjs, vjp, vjm and vjj are their direct-layout twins.
    /// </summary>
    internal static unsafe void vdr(NativeCore.afp* self) => wbh((NativeLayout.ahh*) self);
    internal static unsafe void vdu(NativeCore.afq* self) => wbd((NativeLayout.ahg*) self);
    internal static unsafe void vdx(NativeCore.afr* self) => waz((NativeLayout.ahf*) self);
    internal static unsafe void vea(NativeCore.afs* self) => wav((NativeLayout.ahe*) self);
    internal static unsafe void vee(NativeCore.aft* self) => war((NativeLayout.ahd*) self);
    /// <summary>
    /// Teardown for afu via ahc. vjg is the uncast twin.
    /// </summary>
    internal static unsafe void veh(NativeCore.afu* self) => DestroyAhcBuffer((NativeLayout.ahc*) self);
    /// <summary>
    /// afu trio forwarding to vjh, vjf and amvm.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.afu* vei(NativeCore.afu* self, NativeCore.afu* other)
    {
        vjh((NativeLayout.ahc*) self, (NativeLayout.ahc*) other);
        return self;
    }
    internal static unsafe NativeCore.afu* vej(NativeCore.afu* self, NativeCore.afu* other)
    {
        vjf((NativeLayout.ahc*) self, (NativeLayout.ahc*) other);
        return self;
    }
    internal static unsafe NativeCore.afu* amst(NativeCore.afu* self, NativeCore.afu* other)
    {
        amvm((NativeLayout.ahc*) self, (NativeLayout.ahc*) other);
        return self;
    }
    /// <summary>
    /// Forwards afv memory to wag as ahb. vjd makes the same call on an ahb pointer.
    /// </summary>
    internal static unsafe void vek(NativeCore.afv* self) => wag((NativeLayout.ahb*) self);
    /// <summary>
    /// Teardown for afw runs wdd on the ahs view. vkw is the uncast twin. Note that wdd is a
    /// different helper from wde, the step amsx and amwo run before copying.
    /// </summary>
    internal static unsafe void ven(NativeCore.afw* self) => wdd((NativeLayout.ahs*) self);
    /// <summary>
    /// veo and vep forward to vkx and vkv with no address check. amsx below carries its own guard.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.afw* veo(NativeCore.afw* self, NativeCore.afw* other)
    {
        vkx((NativeLayout.ahs*) self, (NativeLayout.ahs*) other);
        return self;
    }
    internal static unsafe NativeCore.afw* vep(NativeCore.afw* self, NativeCore.afw* other)
    {
        vkv((NativeLayout.ahs*) self, (NativeLayout.ahs*) other);
        return self;
    }
    /// <summary>
    /// Guarded afw assignment: for distinct objects it runs wde on self, then wdh with both. amwo
    /// does the same on ahs pointers using an early return instead of a nested block. Equal
    /// pointers return self untouched.
    /// </summary>
    internal static unsafe NativeCore.afw* amsx(NativeCore.afw* self, NativeCore.afw* other)
    {
        if (self != other)
        {
            wde((NativeLayout.ahs*) self);
            wdh((NativeLayout.ahs*) self, (NativeLayout.ahs*) other);
        }

        return self;
    }
    /// <summary>
    /// Forwards afx memory to wad under aha. vja is the uncast twin.
    /// </summary>
    internal static unsafe void veq(NativeCore.afx* self) => wad((NativeLayout.aha*) self);
    /// <summary>
    /// Teardown for yj through the yk layout. vix calls DestroyYkBuffer directly.
    /// </summary>
    internal static unsafe void vet(NativeCore.yj* self) => DestroyYkBuffer((NativeLayout.yk*) self);
    /// <summary>
    /// yj trio forwarding to viy, viw and amvg, each returning self.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.yj* veu(NativeCore.yj* self, NativeCore.yj* other)
    {
        viy((NativeLayout.yk*) self, (NativeLayout.yk*) other);
        return self;
    }
    internal static unsafe NativeCore.yj* vev(NativeCore.yj* self, NativeCore.yj* other)
    {
        viw((NativeLayout.yk*) self, (NativeLayout.yk*) other);
        return self;
    }
    internal static unsafe NativeCore.yj* amtb(NativeCore.yj* self, NativeCore.yj* other)
    {
        amvg((NativeLayout.yk*) self, (NativeLayout.yk*) other);
        return self;
    }
    /// <summary>
    /// Teardown for afy via agz. viu is the uncast twin.
    /// </summary>
    internal static unsafe void vew(NativeCore.afy* self) => DestroyAgzBuffer((NativeLayout.agz*) self);
    /// <summary>
    /// afy trio forwarding to viv, vit and amve.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.afy* vex(NativeCore.afy* self, NativeCore.afy* other)
    {
        viv((NativeLayout.agz*) self, (NativeLayout.agz*) other);
        return self;
    }
    internal static unsafe NativeCore.afy* vey(NativeCore.afy* self, NativeCore.afy* other)
    {
        vit((NativeLayout.agz*) self, (NativeLayout.agz*) other);
        return self;
    }
    internal static unsafe NativeCore.afy* amtd(NativeCore.afy* self, NativeCore.afy* other)
    {
        amve((NativeLayout.agz*) self, (NativeLayout.agz*) other);
        return self;
    }
    /// <summary>
    /// Passes the afz address as both Block38Size16 and aoe to xvi. vfc (aga) and vii (agy) make
    /// the same two-view call, so afz, aga and agy share one teardown routine.
    /// </summary>
    internal static unsafe void vez(NativeCore.afz* self) => xvi((NativeLayout.Block38Size16*) self, (NativeLayout.aoe*) self);
    /// <summary>
    /// Guarded afz assignment via agy: vyq runs on self, then zgr copies from other. amtf uses xcy
    /// as the second step. In the aga pair below the mapping is reversed: vig uses xcy and amvc
    /// uses zgr.
    /// </summary>
    internal static unsafe NativeCore.afz* vfb(NativeCore.afz* self, NativeCore.afz* other)
    {
        if (self != other)
        {
            vyq((NativeLayout.agy*) self);
            zgr((NativeLayout.agy*) self, (NativeLayout.agy*) other);
        }

        return self;
    }
    /// <summary>
    /// Same guard and vyq first step as vfb, differing only in the copy helper xcy.
    /// </summary>
    internal static unsafe NativeCore.afz* amtf(NativeCore.afz* self, NativeCore.afz* other)
    {
        if (self != other)
        {
            vyq((NativeLayout.agy*) self);
            xcy((NativeLayout.agy*) self, (NativeLayout.agy*) other);
        }

        return self;
    }
    /// <summary>
    /// Takes aga at the layout level and makes the same xvi call as vez.
    /// </summary>
    internal static unsafe void vfc(NativeLayout.aga* self) => xvi((NativeLayout.Block38Size16*) self, (NativeLayout.aoe*) self);
    /// <summary>
    /// Teardown for agb via agx. vhw is the uncast twin.
    /// </summary>
    internal static unsafe void vfd(NativeCore.agb* self) => DestroyAgxBuffer((NativeLayout.agx*) self);
    /// <summary>
    /// agb trio forwarding to vhx, vhv and amva.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.agb* vfe(NativeCore.agb* self, NativeCore.agb* other)
    {
        vhx((NativeLayout.agx*) self, (NativeLayout.agx*) other);
        return self;
    }
    internal static unsafe NativeCore.agb* vff(NativeCore.agb* self, NativeCore.agb* other)
    {
        vhv((NativeLayout.agx*) self, (NativeLayout.agx*) other);
        return self;
    }
    internal static unsafe NativeCore.agb* amth(NativeCore.agb* self, NativeCore.agb* other)
    {
        amva((NativeLayout.agx*) self, (NativeLayout.agx*) other);
        return self;
    }
    /// <summary>
    /// Forwards agc memory to vxu as agw. vht is the uncast twin. vxu is distinct from vxv, the
    /// step run before copying in amtj and amuy.
    /// </summary>
    internal static unsafe void vfg(NativeCore.agc* self) => vxu((NativeLayout.agw*) self);
    /// <summary>
    /// vfh and vfi forward to vhu and vhs without comparing addresses. amtj below performs its own
    /// check.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.agc* vfh(NativeCore.agc* self, NativeCore.agc* other)
    {
        vhu((NativeLayout.agw*) self, (NativeLayout.agw*) other);
        return self;
    }
    internal static unsafe NativeCore.agc* vfi(NativeCore.agc* self, NativeCore.agc* other)
    {
        vhs((NativeLayout.agw*) self, (NativeLayout.agw*) other);
        return self;
    }
    /// <summary>
    /// For distinct objects runs vxv on self and then vxy with both. Equal addresses skip both
    /// calls. amuy is the equivalent on agw pointers.
    /// </summary>
    internal static unsafe NativeCore.agc* amtj(NativeCore.agc* self, NativeCore.agc* other)
    {
        if (self != other)
        {
            vxv((NativeLayout.agw*) self);
            vxy((NativeLayout.agw*) self, (NativeLayout.agw*) other);
        }

        return self;
    }
    /// <summary>
    /// Forwards agd memory to vxm as agv. vhq is the uncast twin. vxm differs from vxn, the
    /// pre-copy step in amtl and amuw.
    /// </summary>
    internal static unsafe void vfj(NativeCore.agd* self) => vxm((NativeLayout.agv*) self);
    /// <summary>
    /// vfk and vfl forward to vhr and vhp with no address check.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.agd* vfk(NativeCore.agd* self, NativeCore.agd* other)
    {
        vhr((NativeLayout.agv*) self, (NativeLayout.agv*) other);
        return self;
    }
    internal static unsafe NativeCore.agd* vfl(NativeCore.agd* self, NativeCore.agd* other)
    {
        vhp((NativeLayout.agv*) self, (NativeLayout.agv*) other);
        return self;
    }
    /// <summary>
    /// Guarded agd assignment: vxn on self, then vxq with both. It is skipped entirely when self
    /// equals other.
    /// </summary>
    internal static unsafe NativeCore.agd* amtl(NativeCore.agd* self, NativeCore.agd* other)
    {
        if (self != other)
        {
            vxn((NativeLayout.agv*) self);
            vxq((NativeLayout.agv*) self, (NativeLayout.agv*) other);
        }

        return self;
    }
    /// <summary>
    /// Teardown for age via agu. vhn is the uncast twin.
    /// </summary>
    internal static unsafe void vfm(NativeCore.age* self) => DestroyAguBuffer((NativeLayout.agu*) self);
    /// <summary>
    /// age trio forwarding to vho, vhm and amuu.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.age* vfn(NativeCore.age* self, NativeCore.age* other)
    {
        vho((NativeLayout.agu*) self, (NativeLayout.agu*) other);
        return self;
    }
    internal static unsafe NativeCore.age* vfo(NativeCore.age* self, NativeCore.age* other)
    {
        vhm((NativeLayout.agu*) self, (NativeLayout.agu*) other);
        return self;
    }
    internal static unsafe NativeCore.age* amtn(NativeCore.age* self, NativeCore.age* other)
    {
        amuu((NativeLayout.agu*) self, (NativeLayout.agu*) other);
        return self;
    }
    /// <summary>
    /// Teardown for abc via abd. vhk is the uncast twin.
    /// </summary>
    internal static unsafe void vfp(NativeCore.abc* self) => DestroyAbdBuffer((NativeLayout.abd*) self);
    /// <summary>
    /// abc trio forwarding to vhl, vhj and amus.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.abc* vfq(NativeCore.abc* self, NativeCore.abc* other)
    {
        vhl((NativeLayout.abd*) self, (NativeLayout.abd*) other);
        return self;
    }
    internal static unsafe NativeCore.abc* vfr(NativeCore.abc* self, NativeCore.abc* other)
    {
        vhj((NativeLayout.abd*) self, (NativeLayout.abd*) other);
        return self;
    }
    internal static unsafe NativeCore.abc* amtp(NativeCore.abc* self, NativeCore.abc* other)
    {
        amus((NativeLayout.abd*) self, (NativeLayout.abd*) other);
        return self;
    }
    /// <summary>
    /// Teardown for agf via agt. vhh is the uncast twin.
    /// </summary>
    internal static unsafe void vfs(NativeCore.agf* self) => DestroyAgtBuffer((NativeLayout.agt*) self);
    /// <summary>
    /// agf trio forwarding to vhi, vhg and amuq.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.agf* vft(NativeCore.agf* self, NativeCore.agf* other)
    {
        vhi((NativeLayout.agt*) self, (NativeLayout.agt*) other);
        return self;
    }
    internal static unsafe NativeCore.agf* vfu(NativeCore.agf* self, NativeCore.agf* other)
    {
        vhg((NativeLayout.agt*) self, (NativeLayout.agt*) other);
        return self;
    }
    internal static unsafe NativeCore.agf* amtr(NativeCore.agf* self, NativeCore.agf* other)
    {
        amuq((NativeLayout.agt*) self, (NativeLayout.agt*) other);
        return self;
    }
    /// <summary>
    /// Teardown for agg via ags. vhe is the uncast twin.
    /// </summary>
    internal static unsafe void vfv(NativeCore.agg* self) => DestroyAgsBuffer((NativeLayout.ags*) self);
    /// <summary>
    /// agg trio forwarding to vhf, vhd and amuo.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.agg* vfw(NativeCore.agg* self, NativeCore.agg* other)
    {
        vhf((NativeLayout.ags*) self, (NativeLayout.ags*) other);
        return self;
    }
    internal static unsafe NativeCore.agg* vfx(NativeCore.agg* self, NativeCore.agg* other)
    {
        vhd((NativeLayout.ags*) self, (NativeLayout.ags*) other);
        return self;
    }
    internal static unsafe NativeCore.agg* amtt(NativeCore.agg* self, NativeCore.agg* other)
    {
        amuo((NativeLayout.ags*) self, (NativeLayout.ags*) other);
        return self;
    }
    /// <summary>
    /// Teardown for agh via agr. vhb is the uncast twin.
    /// </summary>
    internal static unsafe void vfy(NativeCore.agh* self) => DestroyAgrBuffer((NativeLayout.agr*) self);
    /// <summary>
    /// agh trio forwarding to vhc, vha and amum.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.agh* vfz(NativeCore.agh* self, NativeCore.agh* other)
    {
        vhc((NativeLayout.agr*) self, (NativeLayout.agr*) other);
        return self;
    }
    internal static unsafe NativeCore.agh* vga(NativeCore.agh* self, NativeCore.agh* other)
    {
        vha((NativeLayout.agr*) self, (NativeLayout.agr*) other);
        return self;
    }
    internal static unsafe NativeCore.agh* amtv(NativeCore.agh* self, NativeCore.agh* other)
    {
        amum((NativeLayout.agr*) self, (NativeLayout.agr*) other);
        return self;
    }
    /// <summary>
    /// Views the agi address as both Block42Size16 and ank for xsk. vge (agj) and vgz (agq) make
    /// the same call, so these three types share one teardown.
    /// </summary>
    internal static unsafe void vgb(NativeCore.agi* self) => xsk((NativeLayout.Block42Size16*) self, (NativeLayout.ank*) self);
    /// <summary>
    /// Guarded agi assignment via agq: xbn on self, then zfb. amtx uses xbp instead. For agj the
    /// pairing flips: vgx uses xbp and amuk uses zfb.
    /// </summary>
    internal static unsafe NativeCore.agi* vgd(NativeCore.agi* self, NativeCore.agi* other)
    {
        if (self != other)
        {
            xbn((NativeLayout.agq*) self);
            zfb((NativeLayout.agq*) self, (NativeLayout.agq*) other);
        }

        return self;
    }
    /// <summary>
    /// Same guard and xbn first step as vgd, with xbp as the copy helper.
    /// </summary>
    internal static unsafe NativeCore.agi* amtx(NativeCore.agi* self, NativeCore.agi* other)
    {
        if (self != other)
        {
            xbn((NativeLayout.agq*) self);
            xbp((NativeLayout.agq*) self, (NativeLayout.agq*) other);
        }

        return self;
    }
    internal static unsafe void vge(NativeLayout.agj* self) => xsk((NativeLayout.Block42Size16*) self, (NativeLayout.ank*) self);
    /// <summary>
    /// Teardown for agk via agp. vgv is the uncast twin.
    /// </summary>
    internal static unsafe void vgf(NativeCore.agk* self) => DestroyAgpBuffer((NativeLayout.agp*) self);
    /// <summary>
    /// agk trio forwarding to vgw, vgu and amui.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.agk* vgg(NativeCore.agk* self, NativeCore.agk* other)
    {
        vgw((NativeLayout.agp*) self, (NativeLayout.agp*) other);
        return self;
    }
    internal static unsafe NativeCore.agk* vgh(NativeCore.agk* self, NativeCore.agk* other)
    {
        vgu((NativeLayout.agp*) self, (NativeLayout.agp*) other);
        return self;
    }
    internal static unsafe NativeCore.agk* amtz(NativeCore.agk* self, NativeCore.agk* other)
    {
        amui((NativeLayout.agp*) self, (NativeLayout.agp*) other);
        return self;
    }
    /// <summary>
    /// Teardown for agl via ago. vgs is the uncast twin.
    /// </summary>
    internal static unsafe void vgi(NativeCore.agl* self) => DestroyAgoBuffer((NativeLayout.ago*) self);
    /// <summary>
    /// agl trio forwarding to vgt, vgr and amug.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeCore.agl* vgj(NativeCore.agl* self, NativeCore.agl* other)
    {
        vgt((NativeLayout.ago*) self, (NativeLayout.ago*) other);
        return self;
    }
    internal static unsafe NativeCore.agl* vgk(NativeCore.agl* self, NativeCore.agl* other)
    {
        vgr((NativeLayout.ago*) self, (NativeLayout.ago*) other);
        return self;
    }
    internal static unsafe NativeCore.agl* amub(NativeCore.agl* self, NativeCore.agl* other)
    {
        amug((NativeLayout.ago*) self, (NativeLayout.ago*) other);
        return self;
    }
    /// <summary>
    /// Casts agm to agn and calls vuz. vgp makes the same call on an agn pointer with no cast
    /// needed.
    /// </summary>
    internal static unsafe void vgl(NativeCore.agm* self) => vuz((NativeLayout.agn*) self);
    internal static unsafe void vgp(NativeLayout.agn* self) => vuz(self);
    /// <summary>
    /// Layout-level twins of vgi and vgf that skip the cast because they already hold ago and agp
    /// pointers.
    /// </summary>
    internal static unsafe void vgs(NativeLayout.ago* self) => DestroyAgoBuffer(self);
    internal static unsafe void vgv(NativeLayout.agp* self) => DestroyAgpBuffer(self);
    /// <summary>
    /// agj assignment at the layout level. It has the same two steps as amtx (xbn then xbp), and
    /// equal pointers skip both.
    /// </summary>
    internal static unsafe NativeLayout.agj* vgx(NativeLayout.agj* self, NativeLayout.agj* _Right)
    {
        if (self != _Right)
        {
            xbn((NativeLayout.agq*) self);
            xbp((NativeLayout.agq*) self, (NativeLayout.agq*) _Right);
        }

        return self;
    }
    /// <summary>
    /// Counterpart of vgd for agj: xbn then zfb, under the same address guard.
    /// </summary>
    internal static unsafe NativeLayout.agj* amuk(NativeLayout.agj* self, NativeLayout.agj* _Right)
    {
        if (self != _Right)
        {
            xbn((NativeLayout.agq*) self);
            zfb((NativeLayout.agq*) self, (NativeLayout.agq*) _Right);
        }

        return self;
    }
    /// <summary>
    /// agq teardown with the same Block42Size16/ank two-view call as vgb and vge.
    /// </summary>
    internal static unsafe void vgz(NativeLayout.agq* self) => xsk((NativeLayout.Block42Size16*) self, (NativeLayout.ank*) self);
    /// <summary>
    /// Direct-layout teardown wrappers matching vfy, vfv, vfs, vfp and vfm. Each calls the same
    /// Destroy helper without a cast.
    /// </summary>
    internal static unsafe void vhb(NativeLayout.agr* self) => DestroyAgrBuffer(self);
    internal static unsafe void vhe(NativeLayout.ags* self) => DestroyAgsBuffer(self);
    internal static unsafe void vhh(NativeLayout.agt* self) => DestroyAgtBuffer(self);
    internal static unsafe void vhk(NativeLayout.abd* self) => DestroyAbdBuffer(self);
    internal static unsafe void vhn(NativeLayout.agu* self) => DestroyAguBuffer(self);
    /// <summary>
    /// Direct twin of vfj, calling vxm on an agv pointer.
    /// </summary>
    internal static unsafe void vhq(NativeLayout.agv* self) => vxm(self);
    /// <summary>
    /// Early-return form of the guard used in amtl. When self equals _Right it returns at once.
    /// Otherwise vxn runs on self before vxq reads _Right. Behaviour matches the nested-if
    /// versions.
    /// </summary>
    internal static unsafe NativeLayout.agv* amuw(NativeLayout.agv* self, NativeLayout.agv* _Right)
    {
        if (self == _Right)
            return self;

        vxn(self);
        vxq(self, _Right);
        return self;
    }
    /// <summary>
    /// Direct twin of vfg, calling vxu on an agw pointer.
    /// </summary>
    internal static unsafe void vht(NativeLayout.agw* self) => vxu(self);
    /// <summary>
    /// Same shape as amuw with vxv then vxy, matching amtj's steps for agc.
    /// </summary>
    internal static unsafe NativeLayout.agw* amuy(NativeLayout.agw* self, NativeLayout.agw* _Right)
    {
        if (self == _Right)
            return self;

        vxv(self);
        vxy(self, _Right);
        return self;
    }
    /// <summary>
    /// Direct twin of vfd, calling DestroyAgxBuffer.
    /// </summary>
    internal static unsafe void vhw(NativeLayout.agx* self) => DestroyAgxBuffer(self);
    /// <summary>
    /// Runs only vyq, the step vfb and amtf run on self before copying, on an afz viewed as agy. It
    /// does not use the xvi routine that vez runs for the same afz type.
    /// </summary>
    internal static unsafe void vib(NativeCore.afz* self) => vyq((NativeLayout.agy*) self);
    /// <summary>
    /// aga assignment: vyq on self, then xcy with _Right, both skipped when the addresses match.
    /// </summary>
    internal static unsafe NativeLayout.aga* vig(NativeLayout.aga* self, NativeLayout.aga* _Right)
    {
        if (self != _Right)
        {
            vyq((NativeLayout.agy*) self);
            xcy((NativeLayout.agy*) self, (NativeLayout.agy*) _Right);
        }

        return self;
    }
    /// <summary>
    /// Counterpart of vig using zgr as the copy helper, the same pair vfb uses for afz.
    /// </summary>
    internal static unsafe NativeLayout.aga* amvc(NativeLayout.aga* self, NativeLayout.aga* _Right)
    {
        if (self != _Right)
        {
            vyq((NativeLayout.agy*) self);
            zgr((NativeLayout.agy*) self, (NativeLayout.agy*) _Right);
        }

        return self;
    }
    /// <summary>
    /// agy teardown, identical to vez and vfc.
    /// </summary>
    internal static unsafe void vii(NativeLayout.agy* self) => xvi((NativeLayout.Block38Size16*) self, (NativeLayout.aoe*) self);
    /// <summary>
    /// Reads the first eight bytes of pos and of self as 64-bit integers and returns byte 1 when
    /// they match, 0 otherwise. If both begin with 40 the result is 1; a difference anywhere in
    /// those eight bytes gives 0. Nothing past offset eight is read, and both pointers must address
    /// at least eight readable bytes.
    /// </summary>
    internal static unsafe byte vil(NativeCore.afy* self, NativeCore.afy.POSITION* pos) => *(long*) pos == *(long*) self ? (byte) 1 : (byte) 0;
    /// <summary>
    /// Direct-layout twins of the NativeCore wrappers above (vew, vet, veq, vek, veh and the
    /// afp–aft group). Each takes the layout pointer itself and calls the same helper, so code
    /// holding either pointer type reaches one routine.
    /// </summary>
    internal static unsafe void viu(NativeLayout.agz* self) => DestroyAgzBuffer(self);
    internal static unsafe void vix(NativeLayout.yk* self) => DestroyYkBuffer(self);
    internal static unsafe void vja(NativeLayout.aha* self) => wad(self);
    internal static unsafe void vjd(NativeLayout.ahb* self) => wag(self);
    internal static unsafe void vjg(NativeLayout.ahc* self) => DestroyAhcBuffer(self);
    internal static unsafe void vjj(NativeLayout.ahd* self) => war(self);
    internal static unsafe void vjm(NativeLayout.ahe* self) => wav(self);
    internal static unsafe void vjp(NativeLayout.ahf* self) => waz(self);
    internal static unsafe void vjs(NativeLayout.ahg* self) => wbd(self);
    internal static unsafe void vjv(NativeLayout.ahh* self) => wbh(self);
    /// <summary>
    /// Twins of vdm, vdj, vdg and the afh–afl group, continuing the pattern of one helper per
    /// layout with no cast.
    /// </summary>
    internal static unsafe void vjy(NativeLayout.ahi* self) => DestroyAhiBuffer(self);
    internal static unsafe void vkb(NativeLayout.ahj* self) => DestroyAhjBuffer(self);
    internal static unsafe void vke(NativeLayout.ahk* self) => DestroyAhkBuffer(self);
    internal static unsafe void vkh(NativeLayout.ahl* self) => wcj(self);
    internal static unsafe void vkk(NativeLayout.ahm* self) => wcn(self);
    internal static unsafe void vkn(NativeLayout.ahn* self) => wcr(self);
    internal static unsafe void vkq(NativeLayout.aho* self) => wcv(self);
    internal static unsafe void vkt(NativeLayout.ahp* self) => wcz(self);
    /// <summary>
    /// Direct twin of ven, calling wdd on ahs.
    /// </summary>
    internal static unsafe void vkw(NativeLayout.ahs* self) => wdd(self);
    /// <summary>
    /// Same steps as amsx, wde then wdh, written with an early return. Equal pointers return self
    /// without calling either helper.
    /// </summary>
    internal static unsafe NativeLayout.ahs* amwo(NativeLayout.ahs* self, NativeLayout.ahs* _Right)
    {
        if (self == _Right)
            return self;

        wde(self);
        wdh(self, _Right);
        return self;
    }
    /// <summary>
    /// afg assignment through the ahu layout with xfc, the same pairing amrr uses for aff.
    /// </summary>
    internal static unsafe NativeLayout.afg* vky(NativeLayout.afg* self, NativeLayout.afg* _Right)
    {
        if (self != _Right)
        {
            xfa((NativeLayout.ahu*) self);
            xfc((NativeLayout.ahu*) self, (NativeLayout.ahu*) _Right);
        }

        return self;
    }
    /// <summary>
    /// Counterpart of vky using zis, mirroring vcp.
    /// </summary>
    internal static unsafe NativeLayout.afg* amwq(NativeLayout.afg* self, NativeLayout.afg* _Right)
    {
        if (self != _Right)
        {
            xfa((NativeLayout.ahu*) self);
            zis((NativeLayout.ahu*) self, (NativeLayout.ahu*) _Right);
        }

        return self;
    }
    /// <summary>
    /// ahu teardown via the two-view ycm call shared with vcn and vcq.
    /// </summary>
    internal static unsafe void vla(NativeLayout.ahu* self) => ycm((NativeLayout.Block39Size16*) self, (NativeLayout.aqe*) self);
    /// <summary>
    /// Layout-level teardown wrappers that each pass their pointer straight to one helper. The type
    /// given to each must match what that helper expects, since no cast or check happens here.
    /// </summary>
    internal static unsafe void vlb(NativeLayout.ahx* self) => wdp(self);
    internal static unsafe void vld(NativeLayout.ahy* self) => DestroyAhyBuffer(self);
    internal static unsafe void vlg(NativeLayout.ahz* self) => DestroyAhzBuffer(self);
    internal static unsafe void vlj(NativeLayout.aia* self) => wei(self);
    internal static unsafe void vlm(NativeLayout.aib* self) => wem(self);
    internal static unsafe void vlp(NativeLayout.aic* self) => weq(self);
    internal static unsafe void vls(NativeLayout.aid* self) => DestroyAidBuffer(self);
    internal static unsafe void vlv(NativeLayout.aie* self) => DestroyAieBuffer(self);
    internal static unsafe void vly(NativeLayout.aif* self) => wfk(self);
    internal static unsafe void vmb(NativeLayout.aig* self) => wfo(self);
    internal static unsafe void vmh(NativeLayout.aiv* self) => wft(self);
    internal static unsafe void vmk(NativeLayout.aiw* self) => wfx(self);
    internal static unsafe void vmn(NativeLayout.aix* self) => wgb(self);
    internal static unsafe void vmq(NativeLayout.aiy* self) => wgf(self);
    /// <summary>
    /// Same comparison as vil, for aem and its POSITION type: the first eight bytes of each are
    /// compared as one 64-bit value, yielding 1 or 0.
    /// </summary>
    internal static unsafe byte vmt(NativeCore.aem* self, NativeCore.aem.POSITION* pos) => *(long*) pos == *(long*) self ? (byte) 1 : (byte) 0;
    /// <summary>
    /// Further direct teardown wrappers forwarding each layout pointer unchanged to its Destroy
    /// helper.
    /// </summary>
    internal static unsafe void vmx(NativeLayout.aiz* self) => DestroyAizBuffer(self);
    internal static unsafe void vna(NativeLayout.aja* self) => DestroyAjaBuffer(self);
    internal static unsafe void vnd(NativeLayout.ajb* self) => DestroyAjbBuffer(self);
    internal static unsafe void vng(NativeLayout.ajc* self) => DestroyAjcBuffer(self);
    internal static unsafe void vnj(NativeLayout.ajd* self) => DestroyAjdBuffer(self);
    internal static unsafe void vnn(NativeLayout.aje* self) => DestroyAjeBuffer(self);
    internal static unsafe void vnr(NativeLayout.ajg* self) => DestroyAjgBuffer(self);
    internal static unsafe void vnu(NativeLayout.ajh* self) => DestroyAjhBuffer(self);
    internal static unsafe void vnz(NativeLayout.aji* self) => DestroyAjiBuffer(self);
    /// <summary>
    /// aeb assignment through the ajj layout: xhy on self, then xia with _Right, both skipped for
    /// self-assignment. amyq differs only in using zln.
    /// </summary>
    internal static unsafe NativeLayout.aeb* vob(NativeLayout.aeb* self, NativeLayout.aeb* _Right)
    {
        if (self != _Right)
        {
            xhy((NativeLayout.ajj*) self);
            xia((NativeLayout.ajj*) self, (NativeLayout.ajj*) _Right);
        }

        return self;
    }
    /// <summary>
    /// Same guard and xhy first step as vob, copying with zln.
    /// </summary>
    internal static unsafe NativeLayout.aeb* amyq(NativeLayout.aeb* self, NativeLayout.aeb* _Right)
    {
        if (self != _Right)
        {
            xhy((NativeLayout.ajj*) self);
            zln((NativeLayout.ajj*) self, (NativeLayout.ajj*) _Right);
        }

        return self;
    }
    /// <summary>
    /// ajj teardown passes the address as Block44Size16 and asq to ylx, following the two-view
    /// pattern of vla and vgz.
    /// </summary>
    internal static unsafe void vod(NativeLayout.ajj* self) => ylx((NativeLayout.Block44Size16*) self, (NativeLayout.asq*) self);
    internal static unsafe void vof(NativeLayout.ajk* self) => DestroyAjkBuffer(self);
    internal static unsafe void voi(NativeLayout.ajl* self) => wki(self);
    internal static unsafe void vot(NativeLayout.ajt* self) => wkv(self);
    internal static unsafe void vow(NativeLayout.aju* self) => wkz(self);
    internal static unsafe void voz(NativeLayout.ajv* self) => wld(self);
    internal static unsafe void vpd(NativeLayout.ajy* self) => wll(self);
    internal static unsafe void vpg(NativeLayout.ajz* self) => wlp(self);
    /// <summary>
    /// ads assignment via aka: xjb on self, then xjd. amzh swaps in zmm. vpk is the matching
    /// teardown through yor.
    /// </summary>
    internal static unsafe NativeLayout.ads* vpi(NativeLayout.ads* self, NativeLayout.ads* _Right)
    {
        if (self != _Right)
        {
            xjb((NativeLayout.aka*) self);
            xjd((NativeLayout.aka*) self, (NativeLayout.aka*) _Right);
        }

        return self;
    }
    /// <summary>
    /// Counterpart of vpi copying with zmm after the same xjb step.
    /// </summary>
    internal static unsafe NativeLayout.ads* amzh(NativeLayout.ads* self, NativeLayout.ads* _Right)
    {
        if (self != _Right)
        {
            xjb((NativeLayout.aka*) self);
            zmm((NativeLayout.aka*) self, (NativeLayout.aka*) _Right);
        }

        return self;
    }
    /// <summary>
    /// aka teardown with a Block43Size16/atn two-view call to yor.
    /// </summary>
    internal static unsafe void vpk(NativeLayout.aka* self) => yor((NativeLayout.Block43Size16*) self, (NativeLayout.atn*) self);
    internal static unsafe void vpm(NativeLayout.akb* self) => wly(self);
    /// <summary>
    /// adp assignment via akc: xjk on self, then xjm. amzl uses zmy. Equal pointers skip both.
    /// </summary>
    internal static unsafe NativeLayout.adp* vpo(NativeLayout.adp* self, NativeLayout.adp* _Right)
    {
        if (self != _Right)
        {
            xjk((NativeLayout.akc*) self);
            xjm((NativeLayout.akc*) self, (NativeLayout.akc*) _Right);
        }

        return self;
    }
    /// <summary>
    /// Counterpart of vpo copying with zmy.
    /// </summary>
    internal static unsafe NativeLayout.adp* amzl(NativeLayout.adp* self, NativeLayout.adp* _Right)
    {
        if (self != _Right)
        {
            xjk((NativeLayout.akc*) self);
            zmy((NativeLayout.akc*) self, (NativeLayout.akc*) _Right);
        }

        return self;
    }
    /// <summary>
    /// akc teardown through ypd with Block41Size16 and ats views of one address.
    /// </summary>
    internal static unsafe void vpq(NativeLayout.akc* self) => ypd((NativeLayout.Block41Size16*) self, (NativeLayout.ats*) self);
    internal static unsafe void vps(NativeLayout.akd* self) => wml(self);
    /// <summary>
    /// ado assignment via ake: xjs on self, then xju. amzp uses znh instead.
    /// </summary>
    internal static unsafe NativeLayout.ado* vpu(NativeLayout.ado* self, NativeLayout.ado* _Right)
    {
        if (self != _Right)
        {
            xjs((NativeLayout.ake*) self);
            xju((NativeLayout.ake*) self, (NativeLayout.ake*) _Right);
        }

        return self;
    }
    /// <summary>
    /// Counterpart of vpu copying with znh after xjs.
    /// </summary>
    internal static unsafe NativeLayout.ado* amzp(NativeLayout.ado* self, NativeLayout.ado* _Right)
    {
        if (self != _Right)
        {
            xjs((NativeLayout.ake*) self);
            znh((NativeLayout.ake*) self, (NativeLayout.ake*) _Right);
        }

        return self;
    }
    /// <summary>
    /// ake teardown through ypq with Block49Size16 and aty views.
    /// </summary>
    internal static unsafe void vpw(NativeLayout.ake* self) => ypq((NativeLayout.Block49Size16*) self, (NativeLayout.aty*) self);
    /// <summary>
    /// adn assignment via akf: xjy on self, then xka. amzr uses znp.
    /// </summary>
    internal static unsafe NativeLayout.adn* vpx(NativeLayout.adn* self, NativeLayout.adn* _Right)
    {
        if (self != _Right)
        {
            xjy((NativeLayout.akf*) self);
            xka((NativeLayout.akf*) self, (NativeLayout.akf*) _Right);
        }

        return self;
    }
    /// <summary>
    /// Counterpart of vpx copying with znp.
    /// </summary>
    internal static unsafe NativeLayout.adn* amzr(NativeLayout.adn* self, NativeLayout.adn* _Right)
    {
        if (self != _Right)
        {
            xjy((NativeLayout.akf*) self);
            znp((NativeLayout.akf*) self, (NativeLayout.akf*) _Right);
        }

        return self;
    }
    /// <summary>
    /// akf teardown through ypt with Block40Size16 and aub views.
    /// </summary>
    internal static unsafe void vpz(NativeLayout.akf* self) => ypt((NativeLayout.Block40Size16*) self, (NativeLayout.aub*) self);
    internal static unsafe void vqb(NativeLayout.adi* self) => wmz(self);
    internal static unsafe void vqe(NativeLayout.tu* self) => wnd(self);
    internal static unsafe void vqh(NativeLayout.akk* self) => wnh(self);
    internal static unsafe void vqk(NativeLayout.akl* self) => wnp(self);
    internal static unsafe void vqn(NativeLayout.akm* self) => wnx(self);
    internal static unsafe void vqq(NativeLayout.akn* self) => wob(self);
    internal static unsafe void vqt(NativeLayout.ako* self) => wof(self);
    /// <summary>
    /// aai teardown calls woi, while anah runs woj before copying. These are different helpers, as
    /// with wdd versus wde for ahs.
    /// </summary>
    internal static unsafe void vqw(NativeLayout.aai* self) => woi(self);
    /// <summary>
    /// Early-return assignment for aai: woj on self, then wom with _Right. When both pointers are
    /// equal nothing is called.
    /// </summary>
    internal static unsafe NativeLayout.aai* anah(NativeLayout.aai* self, NativeLayout.aai* _Right)
    {
        if (self == _Right)
            return self;

        woj(self);
        wom(self, _Right);
        return self;
    }
    /// <summary>
    /// aaj teardown calls woq. anaj's pre-copy step is the separate wor.
    /// </summary>
    internal static unsafe void vqz(NativeLayout.aaj* self) => woq(self);
    /// <summary>
    /// Same shape as anah for aaj, using wor then wou.
    /// </summary>
    internal static unsafe NativeLayout.aaj* anaj(NativeLayout.aaj* self, NativeLayout.aaj* _Right)
    {
        if (self == _Right)
            return self;

        wor(self);
        wou(self, _Right);
        return self;
    }
    /// <summary>
    /// Direct teardown wrappers for the tj through alk layouts, each forwarding its pointer
    /// unchanged to a single helper.
    /// </summary>
    internal static unsafe void vrc(NativeLayout.tj* self) => woy(self);
    internal static unsafe void vrf(NativeLayout.akp* self) => wpc(self);
    internal static unsafe void vri(NativeLayout.aak* self) => wpg(self);
    internal static unsafe void vrl(NativeLayout.akq* self) => wpp(self);
    internal static unsafe void vro(NativeLayout.ue* self) => wpt(self);
    internal static unsafe void vrr(NativeLayout.akr* self) => wpx(self);
    internal static unsafe void vrw(NativeLayout.aks* self) => wqd(self);
    internal static unsafe void vsc(NativeLayout.akt* self) => wql(self);
    internal static unsafe void vsh(NativeLayout.aku* self) => wqr(self);
    internal static unsafe void vsn(NativeLayout.tp* self) => wqz(self);
    internal static unsafe void vsq(NativeLayout.aap* self) => wrc(self);
    internal static unsafe void vsv(NativeLayout.alb* self) => wrj(self);
    internal static unsafe void vsy(NativeLayout.alc* self) => wrr(self);
    internal static unsafe void vtb(NativeLayout.mi* self) => wrv(self);
    internal static unsafe void vte(NativeLayout.ald* self) => wrz(self);
    internal static unsafe void vth(NativeLayout.ale* self) => wsd(self);
    internal static unsafe void vtk(NativeLayout.mj* self) => wsk(self);
    internal static unsafe void vto(NativeLayout.alf* self) => wsr(self);
    internal static unsafe void vtr(NativeLayout.alg* self) => wsz(self);
    internal static unsafe void vtu(NativeLayout.alh* self) => wth(self);
    internal static unsafe void vty(NativeLayout.ali* self) => wtm(self);
    internal static unsafe void vub(NativeLayout.alj* self) => wtu(self);
    internal static unsafe void vue(NativeLayout.alk* self) => wty(self);
    internal static unsafe void vuh(NativeLayout.all* self) => wug(self);
    /// <summary>
    /// alm teardown calls wum. ancs runs the separate wun before copying.
    /// </summary>
    internal static unsafe void vul(NativeLayout.alm* self) => wum(self);
    /// <summary>
    /// Early-return assignment for alm: wun on self, then wuq with _Right, skipped entirely for
    /// self-assignment.
    /// </summary>
    internal static unsafe NativeLayout.alm* ancs(NativeLayout.alm* self, NativeLayout.alm* _Right)
    {
        if (self == _Right)
            return self;

        wun(self);
        wuq(self, _Right);
        return self;
    }
    /// <summary>
    /// vp teardown passes its address as both Block46Size16 and vk to zeo.
    /// </summary>
    internal static unsafe void vuo(NativeLayout.vp* self) => zeo((NativeLayout.Block46Size16*) self, (NativeLayout.vk*) self);
    /// <summary>
    /// Treats the first four bytes of the object as an int count and decrements it. If the result
    /// is still positive it returns, so 3 becomes 2 and nothing else happens. A result of zero, or
    /// below zero when the count was already zero or less, leads to wzt and then delete with size
    /// 64.
    /// </summary>
    internal static unsafe void vuu(NativeCore.ajq.SharedObj* self)
    {
        *(int*) self += -1;
        if (*(int*) self > 0)
            return;

        // wzt receives the pointer before delete does. After delete the pointer is not used again
        // in this method.
        wzt(self);
        delete(self, 64ul);
    }
    /// <summary>
    /// Same decrement-and-release sequence as vuu for ajm.SharedObj, calling wzv before delete with
    /// the fixed size 64.
    /// </summary>
    internal static unsafe void vuv(NativeCore.ajm.SharedObj* self)
    {
        *(int*) self += -1;
        if (*(int*) self > 0)
            return;

        wzv(self);
        delete(self, 64ul);
    }
}
