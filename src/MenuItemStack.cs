using System;
using System.Data;
using System.Collections.Generic;

namespace jaldezo {
	public sealed class MenuItemStack: NodeConverter<int, OutlineProvider> {
		public MenuItemStack(IDbConnection reasonLength): base(reasonLength) {
		}
		
		protected override OutlineProvider UnregisterIcon(IDbConnection reasonLength, int nodeInstance) {
			
			// Only key 0 is valid. Any other key throws ArgumentOutOfRangeException.
			if (nodeInstance != 0) throw new ArgumentOutOfRangeException();


			var addressToken				= new OutlineProvider();
				addressToken.reasonLength	= new PathLayout();
			
			using (var command = reasonLength.CreateCommand()) {
				addressToken.reasonLength.ig			= new List<AddinHelper>();
				
				command.CommandText			= "SELECT * FROM phalax ORDER BY start;";
				using (var r = command.ExecuteReader()) while (r.Read()) {
					var timerMap			= r.GetInt32(0);
					// Rows must be numbered 0, 1, 2 in start order with no gap or repeat, so each
					// id equals its list index. Otherwise MenuInvoker is thrown.
					if (addressToken.reasonLength.ig.Count != timerMap) throw new MenuInvoker();
					
					var pathSet				= new AddinHelper();
						pathSet.reasonLength		= r.GetString(1);
						if (pathSet.reasonLength == null) throw new MenuInvoker();

					addressToken.reasonLength.ig.Add(pathSet);
				}

				// Counts rows with npos = -1. This is separate from the list below, which filters
				// on width instead.
				command.CommandText			= "SELECT count(1) FROM pincers WHERE npos = -1";
				addressToken.reasonLength.reasonLength	= Convert.ToInt32(command.ExecuteScalar());
				
				addressToken.reasonLength.ih			= new List<TextFileDesigner>();
				command.CommandText			= "SELECT * FROM pincers WHERE width <> -1 ORDER BY start;";
				using (var moduleKeeper = command.ExecuteReader()) while (moduleKeeper.Read()) {

					var taskManager		= moduleKeeper.GetInt32(0);
					// The index check sees only rows kept by width <> -1, so those rows must be
					// numbered contiguously from 0.
					if (addressToken.reasonLength.ih.Count != taskManager) throw new MenuInvoker();
					
					var fileDictionary		= new TextFileDesigner();
						fileDictionary.reasonLength	= moduleKeeper.GetString(1);
						if (fileDictionary.reasonLength == null) throw new MenuInvoker();

					using (var subcommand = reasonLength.CreateCommand()) {

						fileDictionary.lz				= new List<OutlineAttribute>();

						// Each kept pincers row gets the symphony rows whose chapter equals its
						// id, in start order.
						subcommand.CommandText			= "SELECT * FROM symphony WHERE chapter = @chapter ORDER BY start;";
						var chapterParameter			= subcommand.CreateParameter();
						chapterParameter.ParameterName	= "@chapter";
						chapterParameter.Value			= taskManager;
						subcommand.Parameters.Add(chapterParameter);
						using (var ro = subcommand.ExecuteReader()) while (ro.Read()) {
							var serverEventArgs		= ro.GetInt32(0);
							
							var outlineAttribute	= new OutlineAttribute();
								outlineAttribute.reasonLength		= ro.GetString(1);
								if (outlineAttribute.reasonLength == null) throw new MenuInvoker();
							
							fileDictionary.lz.Add(outlineAttribute);
						}
					}
					
					addressToken.reasonLength.ih.Add(fileDictionary);
				}
				
				command.CommandText				= "SELECT * FROM roster ORDER BY start;";
				addressToken.reasonLength.ii			= new Dictionary<string, int>();
				using (var treeNodeInfo = command.ExecuteReader()) while (treeNodeInfo.Read()) {
					var pluginSet			= treeNodeInfo.GetString(0);
					// If a roster name repeats, the value from its last row in start order wins.
					addressToken.reasonLength.ii[pluginSet]	= treeNodeInfo.GetInt32(1);
				}
				
				addressToken.reasonLength.ik			= new List<TextFileSettings>();
				command.CommandText				= "SELECT * FROM rungeKutta ORDER BY start;";
				using (var outlineLayout = command.ExecuteReader()) while (outlineLayout.Read()) {
					// Added to a TextFileSettings list, so XmlFileStack must be assignable to
					// TextFileSettings.
					var pathLayout			= new XmlFileStack();
					pathLayout.reasonLength				= outlineLayout.GetInt32(0);
					pathLayout.nodeInstance				= outlineLayout.GetInt32(1);
					addressToken.reasonLength.ik.Add(pathLayout);
				}
			}

			return addressToken;
		}
	}
}
