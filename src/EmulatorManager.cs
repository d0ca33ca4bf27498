namespace jaldezo
{
    /// <summary>
    /// Load and save of the user's favourites, notes and locations, as ProcessAttribute offers them
    /// beside its DialogSite base.
    /// </summary>
    internal interface EmulatorManager : WindowConverter.ActivityInvoker
    {
        void ClosePlugin(ProcessAttribute.PathAttribute reasonLength, ProcessAttribute.ProjectType nodeInstance);

        bool arm();

        bool ClosePlugin(DomainLayout reasonLength, DomainStream nodeInstance, ControlProvider addressToken, ContextProvider timerMap);
    }
}
