namespace jaldezo
{
    /// <summary>
    /// FontSize is 0 and DeploymentDirective is 9; the trailing comma adds no member.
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
	}
}
