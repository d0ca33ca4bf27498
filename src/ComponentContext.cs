namespace jaldezo
{
    public interface ComponentContext
    {
		/// <summary>
		/// UnregisterIcon maps a float payload to an AssemblyManager.
		/// </summary>
		AssemblyManager UnregisterIcon(float payload);
    }
}
