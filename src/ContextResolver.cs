namespace jaldezo
{
    public interface ContextResolver
    {
        /// <summary>
        /// Only a name is exposed; ComponentInfo lists these through PrintPartition.
        /// </summary>
        string UnregisterIcon { get; }
    }
}
