/*
 * Reads one OutlineProvider from a database connection into a PathLayout. It collects the phalax
 * names in start order, the number of pincers with npos -1, and the pincers with their symphony
 * rows. It also collects a roster name-to-int map and the rungeKutta int pairs. One command is
 * reused for the top-level queries, and each reader is disposed before the command's text changes.
 * A separate subcommand runs once per pincer. Any row whose leading id doesn't match the list's
 * current size, or whose text is null, ends the load with MenuInvoker.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace jaldezo {
	public sealed class MenuItemStack: NodeConverter<int, OutlineProvider> {
		public MenuItemStack(IDbConnection dbConnection): base(dbConnection) {
		}
		
		protected override OutlineProvider UnregisterIcon(IDbConnection reasonLength, int key) {
			
			// Only key 0 is served; any other key throws ArgumentOutOfRangeException before the
			// database is touched.
			if (key != 0) throw new ArgumentOutOfRangeException();


			var provider				= new OutlineProvider();
				provider.reasonLength	= new PathLayout();
			
			using (var command = reasonLength.CreateCommand()) {
				provider.reasonLength.ig			= new List<AddinHelper>();
				
				command.CommandText			= "SELECT * FROM phalax ORDER BY start;";
				using (var r = command.ExecuteReader()) while (r.Read()) {
					var phalaxId			= r.GetInt32(0);
					// Ids must run 0, 1, 2 in start order, so each id equals its list position.
					// With two entries already added, the next row's id must be 2.
					if (provider.reasonLength.ig.Count != phalaxId) throw new MenuInvoker();
					
					var phalaxEntry				= new AddinHelper();
						phalaxEntry.reasonLength		= r.GetString(1);
						if (phalaxEntry.reasonLength == null) throw new MenuInvoker();

					provider.reasonLength.ig.Add(phalaxEntry);
				}

				command.CommandText			= "SELECT count(1) FROM pincers WHERE npos = -1";
				// ExecuteScalar returns the count as an object, so Convert.ToInt32 turns it into
				// an int.
				provider.reasonLength.reasonLength	= Convert.ToInt32(command.ExecuteScalar());
				
				provider.reasonLength.ih			= new List<TextFileDesigner>();
				command.CommandText			= "SELECT * FROM pincers WHERE width <> -1 ORDER BY start;";
				using (var pincersReader = command.ExecuteReader()) while (pincersReader.Read()) {

					var pincerId		= pincersReader.GetInt32(0);
					// The same sequencing rule as for phalax applies here, and this id also
					// selects the pincer's symphony rows through @chapter.
					if (provider.reasonLength.ih.Count != pincerId) throw new MenuInvoker();
					
					var pincerEntry		= new TextFileDesigner();
						pincerEntry.reasonLength	= pincersReader.GetString(1);
						if (pincerEntry.reasonLength == null) throw new MenuInvoker();

					using (var subcommand = reasonLength.CreateCommand()) {

						pincerEntry.lz				= new List<OutlineAttribute>();

						subcommand.CommandText			= "SELECT * FROM symphony WHERE chapter = @chapter ORDER BY start;";
						var chapterParameter			= subcommand.CreateParameter();
						chapterParameter.ParameterName	= "@chapter";
						chapterParameter.Value			= pincerId;
						subcommand.Parameters.Add(chapterParameter);
						using (var ro = subcommand.ExecuteReader()) while (ro.Read()) {
							var symphonyId		= ro.GetInt32(0);
							
							var outlineAttribute	= new OutlineAttribute();
								outlineAttribute.reasonLength		= ro.GetString(1);
								if (outlineAttribute.reasonLength == null) throw new MenuInvoker();
							
							pincerEntry.lz.Add(outlineAttribute);
						}
					}
					
					provider.reasonLength.ih.Add(pincerEntry);
				}
				
				command.CommandText				= "SELECT * FROM roster ORDER BY start;";
				provider.reasonLength.ii			= new Dictionary<string, int>();
				using (var rosterReader = command.ExecuteReader()) while (rosterReader.Read()) {
					var rosterName			= rosterReader.GetString(0);
					// A repeated roster name overwrites its earlier value, so the last row in
					// start order wins.
					provider.reasonLength.ii[rosterName]	= rosterReader.GetInt32(1);
				}
				
				provider.reasonLength.ik			= new List<TextFileSettings>();
				command.CommandText				= "SELECT * FROM rungeKutta ORDER BY start;";
				using (var rungeKuttaReader = command.ExecuteReader()) while (rungeKuttaReader.Read()) {
					var rungeKuttaEntry			= new XmlFileStack();
					rungeKuttaEntry.reasonLength				= rungeKuttaReader.GetInt32(0);
					rungeKuttaEntry.nodeInstance				= rungeKuttaReader.GetInt32(1);
					provider.reasonLength.ik.Add(rungeKuttaEntry);
				}
			}

			return provider;
		}
	}
}
