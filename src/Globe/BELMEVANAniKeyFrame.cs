namespace ZalveTia.Globe
{
    /// <summary>
    /// A key frame of an animated object's timeline.
    /// </summary>
    public unsafe class BELMEVANAniKeyFrame
    {
        private NativeCore.GSAniKeyFrame* m_pAniKeyFrame;

        internal BELMEVANAniKeyFrame(NativeCore.GSAniKeyFrame* pAniKeyFrame)
        {
            m_pAniKeyFrame = pAniKeyFrame;
        }
    }
}
