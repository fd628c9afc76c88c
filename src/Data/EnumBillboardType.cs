namespace ZalveTia.Data
{
    /// <summary>
    /// How an emitter's particles turn towards the camera.
    /// </summary>
    public enum EnumBillboardType
    {
        None = 0,
    }
}
