using System.Collections.Generic;
using jaldezo;

namespace MelveRix
{
	/// <summary>
	/// The groups each content module holds. A group that no allowed module holds is shown as the
	/// AbsentPageId page, named after one module that holds it. Which groups a module holds is not
	/// in the source, so no module holds one here: Contains refuses every pair, and
	/// GetOneOfGroupModules gives "".
	/// </summary>
	public static class GroupModules1
	{
		public const int AbsentPageId = 0;

		static readonly Dictionary<PluginFactory, int[]> groups = new Dictionary<PluginFactory, int[]>();

		public static bool Contains(PluginFactory module, int groupId)
		{
			int[] ids;
			return groups.TryGetValue(module, out ids) && System.Array.IndexOf(ids, groupId) >= 0;
		}

		public static string GetOneOfGroupModules(int groupId)
		{
			foreach (KeyValuePair<PluginFactory, int[]> module in groups)
			{
				if (System.Array.IndexOf(module.Value, groupId) >= 0)
				{
					return module.Key.ToString();
				}
			}
			return "";
		}
	}
}
