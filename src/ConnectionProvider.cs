using MelveRix;
using System.Collections.Generic;
using System.Data;
using System;

namespace jaldezo
{
	public sealed class ConnectionProvider : NodeConverter<ToolbarSite, OutlineInvoker>
	{
		public ConnectionProvider(IDbConnection reasonLength)
			: base(reasonLength)
		{ }
		/// <summary>
		/// The query this converter runs is not in the tree, only the clause builder below, whose
		/// fragments are hidden. Without it a lookup cannot be answered, so it throws.
		/// </summary>
		protected override OutlineInvoker UnregisterIcon(IDbConnection reasonLength, ToolbarSite nodeInstance)
		{
			throw new NotSupportedException();
		}
		/// <summary>
		/// Joins one clause for each symmetry key with a non-empty ID set; with no such key the
		/// result is the empty string.
		/// </summary>
		private string CloseConfig(Dictionary<SymmetryRefEnum, HashSet<int>> reasonLength)
		{
			String node = "";
			foreach (SymmetryRefEnum key in reasonLength.Keys)
			{
				if (reasonLength[key].Count != 0)
				{
					String ids = MemoryService.UnregisterIcon(reasonLength[key]);
					// A separator is only placed between clauses, never before the first.
					if (node.Length != 0)
						node = RegistryAttribute.UnregisterIcon(node, ServerInvoker.UnregisterIcon(1695195));
					node = RegistryAttribute.UnregisterIcon(node, String.Format(ServerInvoker.UnregisterIcon(1715656), (int) key));
					if ((int) key == MenuItemHelper.UnregisterIcon(33833))
						node = RegistryAttribute.UnregisterIcon(node, String.Format(ServerInvoker.UnregisterIcon(1716216), MenuItemHelper.UnregisterIcon(33837)));
					else
						node = RegistryAttribute.UnregisterIcon(node, ServerInvoker.UnregisterIcon(1716386));
					node = RegistryAttribute.UnregisterIcon(node, String.Format(ServerInvoker.UnregisterIcon(1716449), ids));
					// Left, Right and None each get their own suffix; any other symmetry value
					// uses the three-argument form.
					switch (key)
					{
						case SymmetryRefEnum.Left:
							node = RegistryAttribute.UnregisterIcon(node, String.Format(ServerInvoker.UnregisterIcon(1717255), MenuItemHelper.UnregisterIcon(33841)));
							break;
						case SymmetryRefEnum.Right:
							node = RegistryAttribute.UnregisterIcon(node, String.Format(ServerInvoker.UnregisterIcon(1717255), MenuItemHelper.UnregisterIcon(33845)));
							break;
						case SymmetryRefEnum.None:
							node = RegistryAttribute.UnregisterIcon(node, String.Format(ServerInvoker.UnregisterIcon(1717255), MenuItemHelper.UnregisterIcon(33849)));
							break;
						default:
							node = RegistryAttribute.UnregisterIcon(node, String.Format(ServerInvoker.UnregisterIcon(1717294),
								MenuItemHelper.UnregisterIcon(33853), MenuItemHelper.UnregisterIcon(33857), MenuItemHelper.UnregisterIcon(33861)));
							break;
					}
				}
			}
			return node;
		}
	}
}
