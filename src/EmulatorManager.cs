namespace jaldezo
{
    /// <summary>
    /// Named by ProcessAttribute beside its DialogSite base; nothing calls it through this type.
    /// </summary>
    internal interface EmulatorManager
    {
    }
}
