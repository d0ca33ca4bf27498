namespace jaldezo
{
    /// <summary>
    /// FontSize is 0 and SOURCETYPE_NO_INDEX is 10; the trailing comma adds no member.
    /// </summary>
    public enum DeviceQueue {
		FontSize, 
		Colour,
		DecoratorSettings,
		QuarterStrikePeriod,
		QuarterStrikeRepetitions,
		IsUsingDirectories, 
		owner, 
		Version, 
		EngineVersion,
		DeploymentDirective,
		SOURCETYPE_NO_INDEX,
	}
}
