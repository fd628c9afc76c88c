namespace ZalveTia.Data
{
    /// <summary>
    /// Handler that BELMEVANUtility.AfterLayerSaveDelegate holds, for after a layer is saved.
    /// </summary>
    public delegate void AfterLayerSaveDelegate();
}
