using jaldezo;

namespace MelveRix
{
	/// <summary>
	/// The groups each content module holds. A group that no allowed module holds is shown as the
	/// AbsentPageId page. Which groups a module holds is not in the source, so no module holds one.
	/// </summary>
	public static class GroupModules1
	{
		public const int AbsentPageId = 0;

		public static bool Contains(PluginFactory module, int groupId)
		{
			return false;
		}

		public static string GetOneOfGroupModules(int groupId)
		{
			return "";
		}
	}
}
