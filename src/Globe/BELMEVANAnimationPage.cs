namespace ZalveTia.Globe
{
    /// <summary>
    /// An animation page of the scene.
    /// </summary>
    public unsafe class BELMEVANAnimationPage
    {
        private NativeCore.GSAnimationPage* m_pAnimationPage;

        internal BELMEVANAnimationPage(NativeCore.GSAnimationPage* pAnimationPage, byte bDisposable)
        {
            m_pAnimationPage = pAnimationPage;
        }
    }
}
