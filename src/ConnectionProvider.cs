/*
 * Turns a ToolbarSite into an OutlineInvoker whose DatabaseOptions carry one atlas layer per
 * listed point, plus the map symbols stored for those points. UnregisterIcon first walks the
 * site's points, collecting their ids by side and building the layers. It then runs one
 * PointSymbols query per side on the connection it receives and groups the rows into IconManager
 * entries. CloseConfig separately joins looked-up text pieces into one string for a side-to-ids
 * map.
 */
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
		/// The requested points of the view, by side. For each side, the map symbols of its points
		/// come from the table PointSymbols (point_id, first_symbol, second_symbol, rank): one
		/// IconManager row per point that has any, with a BuilderProvider per table row. Each point
		/// also becomes an atlas layer of its style; a point on the Value side is marked in it.
		/// </summary>
		protected override OutlineInvoker UnregisterIcon(IDbConnection reasonLength, ToolbarSite nodeInstance)
		{
			OutlineInvoker result = new OutlineInvoker();
			result.reasonLength = new DatabaseOptions();
			// Ids are kept per side in a HashSet, so a point listed twice is queried once, though
			// it still gets a layer for each listing.
			Dictionary<SymmetryRefEnum, HashSet<int>> sides = new Dictionary<SymmetryRefEnum, HashSet<int>>();
			foreach (DriveTable site in nodeInstance.PrintPartition.OrderTextFile)
			{
				if (!sides.ContainsKey(site.PrintPartition))
					sides[site.PrintPartition] = new HashSet<int>();
				sides[site.PrintPartition].Add(site.UnregisterIcon);
				ImageDictionary.BitmapConverter layer = new ImageDictionary.BitmapConverter();
				layer.style = site.HideResource;
				MethodFactory options = new MethodFactory();
				options.connections.Add(new FunctionStream(site.UnregisterIcon, DiskTree.ToSymmetry(site.PrintPartition)));
				layer.options = options;
				if (site.PrintPartition == SymmetryRefEnum.Value)
					layer.ids.Add(site.UnregisterIcon);
				// ou is replaced by the value PrintPartition returns, so layers accumulate in the
				// order the points are listed.
				result.reasonLength.ou = result.reasonLength.ou.PrintPartition(layer);
			}
			using (IDbCommand command = reasonLength.CreateCommand())
			{
				foreach (KeyValuePair<SymmetryRefEnum, HashSet<int>> side in sides)
				{
					// One command serves every side, so the previous side's parameters are cleared
					// and the numbering restarts at @p0.
					command.Parameters.Clear();
					List<string> names = new List<string>();
					foreach (int id in side.Value)
					{
						IDbDataParameter parameter = command.CreateParameter();
						// Names come from names.Count, giving @p0, @p1 and so on, unique within
						// the IN list; ids travel as parameter values, never as SQL text.
						parameter.ParameterName = "@p" + names.Count;
						parameter.Value = id;
						command.Parameters.Add(parameter);
						names.Add(parameter.ParameterName);
					}
					// A side only appears in sides after an id was added to it, so the IN list
					// always has at least one name.
					command.CommandText = "SELECT point_id, first_symbol, second_symbol, rank FROM PointSymbols WHERE point_id IN ("
						+ string.Join(", ", names) + ") ORDER BY point_id, rowid;";
					using (IDataReader reader = command.ExecuteReader())
					{
						IconManager row = null;
						while (reader.Read())
						{
							// Relies on the ORDER BY, which makes the rows of one point arrive
							// together, so a new IconManager starts whenever point_id changes.
							// Rows for points 4, 4, 7 give two entries, the first with two
							// BuilderProviders; points without rows get none.
							if (row == null || row.reasonLength != reader.GetInt32(0))
							{
								row = new IconManager();
								row.reasonLength = reader.GetInt32(0);
								row.oq = side.Key;
								result.reasonLength.reasonLength.Add(row);
							}
							BuilderProvider symbols = new BuilderProvider();
							symbols.reasonLength = reader.GetInt32(1);
							symbols.nodeInstance = reader.GetInt32(2);
							symbols.addressToken = reader.GetInt32(3);
							row.os.Add(symbols);
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// For each side with a non-empty id set, appends a separator if text already exists, then:
		/// a piece formatted with the side's integer value; one of two pieces, chosen by comparing
		/// that value with a looked-up number; the ids joined by MemoryService; and a closing piece
		/// picked by the switch.
		/// </summary>
		private string CloseConfig(Dictionary<SymmetryRefEnum, HashSet<int>> pointsBySide)
		{
			String node = "";
			foreach (SymmetryRefEnum key in pointsBySide.Keys)
			{
				if (pointsBySide[key].Count != 0)
				{
					String ids = MemoryService.UnregisterIcon(pointsBySide[key]);
					if (node.Length != 0)
						node = RegistryAttribute.UnregisterIcon(node, ServerInvoker.UnregisterIcon(1695195));
					node = RegistryAttribute.UnregisterIcon(node, String.Format(ServerInvoker.UnregisterIcon(1715656), (int) key));
					if ((int) key == MenuItemHelper.UnregisterIcon(33833))
						node = RegistryAttribute.UnregisterIcon(node, String.Format(ServerInvoker.UnregisterIcon(1716216), MenuItemHelper.UnregisterIcon(33837)));
					else
						node = RegistryAttribute.UnregisterIcon(node, ServerInvoker.UnregisterIcon(1716386));
					node = RegistryAttribute.UnregisterIcon(node, String.Format(ServerInvoker.UnregisterIcon(1716449), ids));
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
