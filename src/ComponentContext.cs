namespace jaldezo
{
    public interface ComponentContext
    {
		/// <summary>
		/// Status maps a float payload to an AssemblyManager.
		/// </summary>
		AssemblyManager Status(float payload);
    }
}
