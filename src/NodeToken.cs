/*
 * Compiles a DeviceList design into an Outline by running a fixed series of SQL queries over one
 * command and filling the outline's RegistryType with panels, banks, icons, variables, motions and
 * buttons. The screen-family rows read first decide which panels and banks stay in place and which
 * are moved out to 1000000, so those queries must run before the panel and bank queries. Mirrored
 * designs, whose ids sit at or above QueueProvider.mirrorOffset, flip x coordinates against the
 * grid width and pass symmetries through AspectStream.UnregisterIcon. Panels are sorted per grid
 * cell by PanelComparer. Panels or banks whose family is not in allowedFamilies are left out and
 * listed in missingFamilies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace jaldezo
{
	/// <summary>
	/// Описывает процедуру компиляции дерева дизайнера из базы данных.
	/// </summary>
	public sealed class NodeToken : NodeConverter<DeviceList, Outline>
	{
		private ToolbarService toolbarService;
		/// <summary>
		/// Families whose panels and banks are kept; a panel or bank row with any other family is
		/// skipped and its family is added to missingFamilies.
		/// </summary>
		private HashSet<MelveRix.SolbenorFamilyId> allowedFamilies;
		/// <summary>
		/// One comparer is shared by every per-cell sort. Because it keeps HighlightedIdentity as
		/// state, that value is set to design.OrderTextFile right before each Sort call.
		/// </summary>
		private PanelComparer panelComparer = new PanelComparer();
		
		
		/// <summary>
		/// Создаёт экземпляр класса.
		/// </summary>
		/// <param name="connection">Соединение с базой данных (открывать не нужно).</param>
		public NodeToken(IDbConnection connection, ToolbarService toolbarService, HashSet<MelveRix.SolbenorFamilyId> allowedFamilies) : base(connection)
		{
			this.toolbarService = toolbarService;
			// The set reference itself is stored, so changes the caller makes to it later change
			// which families are kept.
			this.allowedFamilies = allowedFamilies;
		}
		

		/// <summary>
		/// Выполняет компиляцию.
		/// </summary>
		protected override Outline UnregisterIcon(IDbConnection connection, DeviceList design)
		{
			string sql;
			// Ids at or above QueueProvider.mirrorOffset denote the mirrored variant of a design,
			// and subtracting the offset gives the stored design id. Example: with an offset N, id
			// N + 5 is mirrored design 5, while id 5 is design 5 unmirrored.
			bool mirrored = design.UnregisterIcon >= QueueProvider.mirrorOffset;
			int designId = mirrored ? design.UnregisterIcon - QueueProvider.mirrorOffset : design.UnregisterIcon;
			Outline outline = new Outline();
			outline.reasonLength = new RegistryType();
			outline.reasonLength.mirrored = mirrored;
			
			// One command serves every query below by swapping CommandText. Each reader is closed
			// by its using block before the next query runs, and the finally block disposes the
			// command even when a query or a lookup throws.
			IDbCommand command = connection.CreateCommand();
			try
			{
				int firstCell = 0;

				command.CommandText = string.Format("select max(panel_id) as `max_panel_id` from `sgrn_panels` where (`design_id` = {0})", designId);

				using (IDataReader reader = command.ExecuteReader())
				{
					reader.Read();
					// The columns of the first row are taken by position: 0 and 1 give the grid
					// size that sets cellCount, 2 gives the number of the first cell, and 3 and 4
					// give the cell size and column count that make up width.
					outline.reasonLength.storedColumnCount = reader.GetInt32(0);
					outline.reasonLength.rowCount = reader.GetInt32(1);
					firstCell = reader.GetInt32(2);
					outline.reasonLength.cellSize = reader.GetInt32(3);
					outline.reasonLength.columnCount = reader.GetInt32(4);
					outline.reasonLength.pathSet = reader.GetInt32(5);
					outline.reasonLength.propStoreCache = reader.GetInt32(6);
				}

				// Width used for mirroring. For example, with 8 columns of 128 the width is 1024,
				// so an x of 100 becomes 1024 - 100 = 924.
				int width = outline.reasonLength.columnCount * outline.reasonLength.cellSize;

				// Collects the screen family of each screen the devices ask for. Each device adds
				// one parenthesised group followed by " or ".
				sql = "select distinct `screen_id`, `family_id` from `sgrn_screens` where (`screen_family` = 1) and (";

				foreach (AddinDesigner device in design.HideResource)
				{
					string familyFilter = "";
					bool first = true;
					foreach (MemoryOptions option in device.UnregisterIcon)
					{
						if (first)
						{
							first = false;
						}
						else
						{
							familyFilter += " or ";
						}
			
						// Each option adds one screen id test, joined with " or ", for example
						// ((`screen_id` = 4) or (`screen_id` = 9)).
						familyFilter += string.Format("(`screen_id` = {0})", option.UnregisterIcon);
					}
					
					sql += "(";
					sql += "(" + familyFilter + ")";
					sql += " and (" + familyFilter + ")";
					
					// Devices with HideResource set only match rows with black_out 0.
					if (device.HideResource)
					{
						sql += " and (`black_out` = 0)";
					}
					
					sql += ") or ";
				}
				
				// Closes the chain left open by the trailing " or ". With no devices the condition
				// becomes ((1 = 0)) and matches no rows.
				sql += "(1 = 0))";

				command.CommandText = sql;
				
				// Maps screen id to family id; if a screen id comes back twice, the later row's
				// family wins.
				Dictionary<int, int> screenFamilies = new Dictionary<int, int>();

				using (IDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						int screenId = reader.GetInt32(0);
						int familyId = reader.GetInt32(1);
						screenFamilies[screenId] = familyId;
					}
				}

				// Reads the screens of those same families that have screen_family 0. Here column
				// 0 is read as the family id and column 1 as the screen id.
				command.CommandText = string.Format("select * from `sgrn_screens` where (`screen_family` = {0}) and (`family_id` in ({1}))",
					0, MemoryService.UnregisterIcon<int>(new HashSet<int>(screenFamilies.Values)));

				HashSet<int> blackOutFamilies = new HashSet<int>();
				Dictionary<int, int> familyByScreen = new Dictionary<int, int>();
				Dictionary<int, HashSet<int>> screensByFamily = new Dictionary<int, HashSet<int>>();

				using (IDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						int familyId = reader.GetInt32(0);
						int screenId = reader.GetInt32(1);
						blackOutFamilies.Add(familyId);
						// Dictionary.Add throws if a screen id appears in two rows, unlike the
						// indexer used for screenFamilies.
						familyByScreen.Add(screenId, familyId);

						if (!screensByFamily.ContainsKey(familyId))
						{
							screensByFamily[familyId] = new HashSet<int>();
						}

						screensByFamily[familyId].Add(screenId);
					}
				}
				
				// An extra device that BuildBankQuery places after the design's own devices. It
				// lists every SolbenorFamilyId and holds one connection per wanted family and
				// symmetry.
				MethodFactory extraDevice = new MethodFactory();
				
				foreach (MelveRix.SolbenorFamilyId family in Enum.GetValues(typeof(MelveRix.SolbenorFamilyId)))
				{
					extraDevice.familyIds.Add(family);
				}
					
				foreach (AddinDesigner device in design.HideResource)
				{
					foreach (MemoryOptions option in device.UnregisterIcon)
					{
						if (screenFamilies.ContainsKey(option.UnregisterIcon))
						{
							// A connection is added only when OrderTextFile returns false for this
							// family and symmetry, so a pair repeated by several options is not
							// added again.
							if (!extraDevice.OrderTextFile(screenFamilies[option.UnregisterIcon], option.PrintPartition))
							{
								extraDevice.connections.Add(new FunctionStream()
								{
									symbolNumber = screenFamilies[option.UnregisterIcon],
									symmetry = option.PrintPartition
								});
							}
						}
					}
				}
				
				// Each family found by the screen_family 0 query also gets a BLACK_OUT connection.
				foreach (int familyId in blackOutFamilies)
				{
					extraDevice.connections.Add(new FunctionStream()
					{
						symbolNumber = familyId,
						symmetry = MelveRix.Symmetry.BLACK_OUT
					});
				}

				// Reads the members of the requested families that have screen_family 1. These
				// rows rebuild screenFamilies, so from here on it maps screen ids to these
				// families.
				sql = string.Format("select * from `sgrn_screens` where (`screen_family` = {0}) and (`family_id` in ({1}))",
					1, MemoryService.UnregisterIcon<int>(new HashSet<int>(screenFamilies.Values)));

				command.CommandText = sql;

				Dictionary<int, HashSet<int>> familyMembers = new Dictionary<int,HashSet<int>>();
				Dictionary<int, bool> familyReversible = new Dictionary<int,bool>();
				Dictionary<int, HashSet<int>> horzMembers = new Dictionary<int,HashSet<int>>();
				Dictionary<int, HashSet<int>> vertMembers = new Dictionary<int,HashSet<int>>();
				
				screenFamilies.Clear();

				// Per-family sets are created whenever the family id differs from the previous
				// row's. Column 3 is read only on that row, to mark the family as reversible.
				int lastFamily = 0;

				using (IDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						int familyId = reader.GetInt32(0);
						int screenId = reader.GetInt32(1);
						
						if (familyId != lastFamily)
						{
							bool reversible = reader.GetInt32(3) != 0;

							familyMembers[familyId] = new HashSet<int>();
							familyReversible[familyId] = reversible;
							horzMembers[familyId] = new HashSet<int>();
							vertMembers[familyId] = new HashSet<int>();

							lastFamily = familyId;
						}

						familyMembers[familyId].Add(screenId);
						screenFamilies[screenId] = familyId;
					}
				}

				// Only the first design.OrderOptions devices are checked, capped by the device
				// count. For example, OrderOptions 2 with 5 devices checks devices 0 and 1.
				for (int deviceIndex = 0; deviceIndex != design.OrderOptions && deviceIndex != design.HideResource.Count; deviceIndex++)
				{
					foreach (MemoryOptions option in design.HideResource[deviceIndex].UnregisterIcon)
					{
						int screenId = option.UnregisterIcon;
						
						if (screenFamilies.ContainsKey(screenId))
						{
							int familyId = screenFamilies[screenId];

							// In a reversible family, symmetry 0 counts the screen for both
							// directions, HORZ_REVERSED only for horizontal and VERT_REVERSED only
							// for vertical. In a non-reversible family only symmetry 0 counts, and
							// only for horizontal.
							if (familyReversible[familyId])
							{
								if (option.PrintPartition == 0 || option.PrintPartition == MelveRix.Symmetry.HORZ_REVERSED)
								{
									horzMembers[familyId].Add(screenId);
								}
								
								if (option.PrintPartition == 0 || option.PrintPartition == MelveRix.Symmetry.VERT_REVERSED)
								{
									vertMembers[familyId].Add(screenId);
								}
							}
							else
							{
								if (option.PrintPartition == 0)
								{
									horzMembers[familyId].Add(screenId);
								}
							}
						}
					}
				}

				HashSet<int> fullHorzFamilies = new HashSet<int>();

				foreach (KeyValuePair<int, HashSet<int>> pair in horzMembers)
				{
					int familyId = pair.Key;
					
					// A family is full when every one of its screens was asked for. For example,
					// members {10, 11} with both in horzMembers gives 2 == 2.
					if (pair.Value.Count == familyMembers[familyId].Count)
					{
						fullHorzFamilies.Add(familyId);
					}
				}
				
				HashSet<int> fullVertFamilies = new HashSet<int>();
				
				foreach (KeyValuePair<int, HashSet<int>> pair in vertMembers)
				{
					int familyId = pair.Key;
					
					if (pair.Value.Count == familyMembers[familyId].Count)
					{
						fullVertFamilies.Add(familyId);
					}
				}

				// Every family starts out unused in both sets. Placing a panel of the family
				// removes it from the set for that panel's direction, and the bank pass reads what
				// is left.
				HashSet<int> unusedNormalFamilies = new HashSet<int>(familyMembers.Keys);
				HashSet<int> unusedReversedFamilies = new HashSet<int>(familyMembers.Keys);

				// One slot per cell. Example: 3 by 4 gives 12 cells. cellCounts counts the panels in each
				// cell, and cellStarts holds the index of each cell's first panel in panels.
				int cellCount = outline.reasonLength.storedColumnCount * outline.reasonLength.rowCount;

				outline.reasonLength.cellCounts = new int[cellCount];
				outline.reasonLength.cellStarts = new int[cellCount];

				List<EditorEditor> panels = new List<EditorEditor>();
				List<int> panelOrders = new List<int>();

				command.CommandText = this.BuildPanelQuery(design, firstCell, cellCount, mirrored);

				HashSet<MelveRix.SolbenorFamilyId> missingFamilies = new HashSet<MelveRix.SolbenorFamilyId>();
				// Set when a kept panel shows the design's OrderTextFile screen. The visibility
				// checks for text-bound variables and motions use it below.
				bool highlightedFound;

				highlightedFound = false;

				// Holds the panels flagged in column 20, keyed by panel id. The controls and
				// control regions queries below add strokes and rectangles to them.
				Dictionary<int, EditorEditor> controlPanels = new Dictionary<int, EditorEditor>();

				using (IDataReader reader = command.ExecuteReader())
				{
					int cell = firstCell;
					int cellIndex = 0;
					// The value -1 makes the first row always start a new panel. panelIndex
					// numbers the kept panels in read order so each one's panelOrders entry can be
					// found after sorting.
					int lastPanelId = -1;
					int panelIndex = 0;

					while (reader.Read())
					{
						// Column 8 holds the panel symmetry; mirrored designs pass it through
						// AspectStream.UnregisterIcon.
						MelveRix.Symmetry symmetry = (MelveRix.Symmetry)reader.GetInt32(8);

						symmetry = mirrored ? AspectStream.UnregisterIcon(symmetry) : symmetry;
	
						int deviceId = reader.GetInt32(3);

						// When mirrored, the device id is shifted by the same offset as the design
						// id if column 11 is null; otherwise column 11 supplies it.
						deviceId = mirrored ? reader.IsDBNull(11) ? deviceId + QueueProvider.mirrorOffset : reader.GetInt32(11) : deviceId;
						
						float left = reader.GetFloat(4);
						left = mirrored ? width - left : left;

						float top = reader.GetFloat(5);
						int panelCell = reader.GetInt32(0);
						int positionX = reader.GetInt32(6);
						positionX = mirrored ? width - positionX : positionX;

						int positionY = reader.GetInt32(7);
						int panelId = reader.GetInt32(2);
						
						// Only the first row of a run with the same panel id builds a panel; later
						// rows with that id are passed over.
						if (lastPanelId != panelId)
						{
							MelveRix.SolbenorFamilyId family = (MelveRix.SolbenorFamilyId)reader.GetInt32(9);

							if (!this.allowedFamilies.Contains(family))
							{
								missingFamilies.Add(family);
								// lastPanelId is not updated here, so further rows of a skipped
								// panel come back into this branch and are skipped too. A skipped
								// panel never advances the cell bookkeeping.
								continue;
							}
							
							EditorEditor panel = new EditorEditor()
							{
								reasonLength = panelIndex++,
								jy = left,
								jz = top,
								nodeInstance = deviceId,
								addressToken = reader.GetInt32(10),
								timerMap = positionX,
								pathSet = positionY,
								propStoreCache = reader.GetInt32(12),
								kc = symmetry,
								ke = reader.GetInt32(14) != 0,
								managerCollection = reader.IsDBNull(15) ? 0 : reader.GetInt32(15),
								kf = family,
								syncObjectLength = panelId,
								ka = (AspectList)reader.GetInt32(17),
								kb = (ToolboxContext)reader.GetInt32(18),
								rootPropStore = reader.GetInt32(19),
								strokes = reader.GetInt32(20) == 1 ? new List<NodeQueue>() : null
							};

							// Only flagged panels get a rectangles list and are registered to
							// receive strokes and regions.
							if (panel.strokes != null)
							{
								panel.rectangles = new List<RectangleF>();
								controlPanels[panel.syncObjectLength] = panel;
							}
							
							if (panel.propStoreCache == design.OrderTextFile)
							{
								highlightedFound = true;
							}
							
							if (mirrored)
							{
								// Mirroring swaps the BOTTOM_LEFT and BOTTOM_RIGHT values of ka;
								// other values stay as they are.
								if (panel.ka == AspectList.BOTTOM_LEFT)
								{
									panel.ka = AspectList.BOTTOM_RIGHT;
								}
								else if (panel.ka == AspectList.BOTTOM_RIGHT)
								{
									panel.ka = AspectList.BOTTOM_LEFT;
								}
							}

							if (screenFamilies.ContainsKey(panel.propStoreCache))
							{
								int familyId = screenFamilies[panel.propStoreCache];

								HashSet<int> members;

								// A NORMAL or 0 symmetry checks the horizontal sets, and any other
								// symmetry checks the vertical ones. If the family is full in that
								// direction, members is null, and the panel is moved out to
								// 1000000 in the same way as a panel whose screen was not asked
								// for.
								if ((panel.kc == MelveRix.Symmetry.NORMAL || panel.kc == 0) ? fullHorzFamilies.Contains(familyId) : fullVertFamilies.Contains(familyId))
								{
									members = null;
								}
								else
								{
									members = (panel.kc == MelveRix.Symmetry.NORMAL || panel.kc == 0) ? (horzMembers.ContainsKey(familyId) ? horzMembers[familyId] : null) : (vertMembers.ContainsKey(familyId) ? vertMembers[familyId] : null);
								}

								// For example, take family 7 with members {10, 11} where only 10
								// was asked for, with symmetry 0. A NORMAL panel on screen 10
								// keeps its position and marks family 7 as used for normal, while
								// one on screen 11 goes to 1000000.
								if (members == null || !members.Contains(panel.propStoreCache))
								{
									panel.timerMap = 1000000;
									panel.pathSet = 1000000;
								}
								else
								{ 
									if (panel.kc == MelveRix.Symmetry.NORMAL || panel.kc == 0)
									{
										unusedNormalFamilies.Remove(familyId);
									}
									else
									{
										unusedReversedFamilies.Remove(familyId);
									}
								}
							}
							
							if (panel.propStoreCache == design.OrderTextFile)
							{
								panel.kg = true;
							}

							panels.Add(panel);

							// Column 21 is stored in read order, parallel to panelIndex, not in
							// the later sorted order.
							int panelOrder = reader.GetInt32(21);

							panelOrders.Add(panelOrder);

							lastPanelId = panelId;

							// When the first panel of a new cell arrives, the previous cell's
							// panels are sorted. The range runs from that cell's start index up
							// to, but not including, the panel just added, which belongs to the
							// new cell. Example: cellStarts[0] = 0 and the new panel lands at index 3, so
							// indices 0..2 are sorted.
							if (panelCell != cell)
							{
								this.panelComparer.HighlightedIdentity = design.OrderTextFile;
								panels.Sort(outline.reasonLength.cellStarts[cellIndex], panels.Count - outline.reasonLength.cellStarts[cellIndex] - 1, this.panelComparer);
							}

							// Skipped cells get the same start index as the new panel, so an empty
							// cell has a count of 0 in cellCounts and shares its start with the next cell.
							while (cell != panelCell)
							{
								cell += 1;
								cellIndex += 1;

								outline.reasonLength.cellStarts[cellIndex] = panels.Count - 1;
							}
							
							// After the loop above, cellIndex is the panel's own cell, so this
							// counts the kept panel there.
							outline.reasonLength.cellCounts[cellIndex]++;
						}
					}	

					// Sorts the last cell, this time up to the end of the list because no later
					// panel follows. For example, a start of 5 with 8 panels sorts indices 5 to 7.
					// Nothing is sorted when no panel was kept.
					if (panels.Count != 0)
					{
						this.panelComparer.HighlightedIdentity = design.OrderTextFile;
						panels.Sort(outline.reasonLength.cellStarts[cellIndex], panels.Count - outline.reasonLength.cellStarts[cellIndex], this.panelComparer);
					}
				}

				string panelIds = "";

				// Builds a comma-separated list of flagged panel ids, such as "12, 15".
				for (int i = 0; i != panels.Count; i++)
				{
					if (panels[i].strokes != null)
					{
						if (panelIds.Length != 0)
						{
							panelIds += ", ";
						}

						panelIds += panels[i].syncObjectLength.ToString();
					}					
				}
				
				// With no flagged panels the list becomes NULL, so `in (NULL)` matches no rows and
				// the two queries below read nothing.
				if (panelIds.Length == 0)
				{
					panelIds = "NULL";
				}

				// Rows come ordered by control and then by sequence_1, so consecutive rows with
				// one control id become the points of one stroke, in sequence order.
				command.CommandText = "select `panel_id`, `control_id`, `function`, `multipress`, `request_id`, `x_coord`, `y_coord` from `sgrn_controls` where `panel_id` in (" + panelIds + ") order by `control_id`, `sequence_1`";

				using (IDataReader reader = command.ExecuteReader())
				{
					NodeQueue control = null;
					int lastControlId = -1;

					while (reader.Read())
					{
						int panelId = reader.GetInt32(0);
						int controlId = reader.GetInt32(1);
						bool function = reader.GetInt32(2) != 0;
						bool multipress = reader.GetInt32(3) != 0;
						float pointX = reader.GetFloat(5);

						if (mirrored)
						{
							pointX = width - pointX;
						}

						float pointY = reader.GetFloat(6);

						if (lastControlId != controlId)
						{
							control = new NodeQueue()
							{
								function = function,
								multipress = multipress,
								points = new List<PointF>()
							};

							// The stroke is attached to the flagged panel with this row's panel
							// id; later rows of the same control only add points.
							controlPanels[panelId].strokes.Add(control);
							lastControlId = controlId;
						}

						control.points.Add(new PointF(pointX, pointY));
					}
				}

				command.CommandText = "select `panel_id`, `control_id`, `x_coord`, `y_coord`, `width`, `height` from `sgrn_control_regions` where `panel_id` in (" + panelIds + ") order by `control_id`";

				using (IDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						int panelId = reader.GetInt32(0);
						float regionX = reader.GetFloat(2);
						float regionY = reader.GetFloat(3);
						float regionWidth = reader.GetFloat(4);
						float regionHeight = reader.GetFloat(5);

						if (mirrored)
						{
							// The rectangle's left edge is flipped, not just its x. For example,
							// width 1024 with x 100 and region width 50 gives 874, so the right
							// edge lands at 924.
							regionX = width - regionX - regionWidth;
						}

						RectangleF region = new RectangleF(regionX, regionY, regionWidth, regionHeight);
						controlPanels[panelId].rectangles.Add(region);						
					}
				}
				
				outline.reasonLength.panels = new EditorEditor[panels.Count];
				outline.ln = new int[panels.Count];

				for (int i = 0; i != panels.Count; i++)
				{
					outline.reasonLength.panels[i] = panels[i];
					// panelOrders is in read order, so each sorted panel finds its entry through
					// the index stored in reasonLength. A panel read third (index 2) and sorted to
					// slot 0 gets panelOrders[2].
					outline.ln[i] = panelOrders[panels[i].reasonLength];
				}
				
				// The bank query covers the design's devices plus extraDevice.
				command.CommandText = this.BuildBankQuery(design, mirrored, extraDevice);

				outline.reasonLength.banks = new List<Toolbox>();
				List<int> bankOrders = new List<int>();

				using (IDataReader reader = command.ExecuteReader())
				{
					int lastBankId = -1;
					// Holds the row ids already taken; a repeated row id is ignored. Rows of a
					// disallowed family are not recorded, so they are rechecked and skipped each
					// time they appear.
					HashSet<int> seenRows = new HashSet<int>();

					while (reader.Read())
					{
						int rowId = reader.GetInt32(0);

						if (seenRows.Contains(rowId))
						{
							continue;
						}

						MelveRix.SolbenorFamilyId family = (MelveRix.SolbenorFamilyId)reader.GetInt32(12);

						if (!this.allowedFamilies.Contains(family))
						{
							missingFamilies.Add(family);
							continue;
						}

						seenRows.Add(rowId);

						MelveRix.Symmetry symmetry = (MelveRix.Symmetry)reader.GetInt32(1);
	
						symmetry = mirrored ? AspectStream.UnregisterIcon(symmetry) : symmetry;
						
						int bankId = reader.GetInt32(4);
						float pointX = reader.GetFloat(5);

						pointX = mirrored ? width - pointX : pointX;

						float pointY = reader.GetFloat(6);
						int bankType = reader.GetInt32(7);
						int bankOrder = reader.GetInt32(16);
						Toolbox bank;

						// Consecutive rows with one bank id form one bank: the first row creates
						// it, and the rest add their points to the last bank in the list.
						if (bankId != lastBankId)
						{
							lastBankId = bankId;

							bank = new Toolbox()
							{
								jf = bankType,
								reasonLength = new List<PointF>(),
								timerMap = reader.GetInt32(8),
								nodeInstance = reader.GetInt32(9),
								addressToken = reader.GetInt32(11),
								jh = (AspectList)reader.GetInt32(13),
								ji = (ToolboxContext)reader.GetInt32(14),
								jj = reader.GetInt32(15) != 0,
								jk = family,
								pathSet = bankId,
								propStoreCache = reader.GetInt32(17)
							};

							// Column 9 is flipped like the other x values.
							bank.nodeInstance = mirrored ? width - bank.nodeInstance : bank.nodeInstance;

							if (mirrored)
							{
								if (bank.jh == AspectList.BOTTOM_LEFT)
								{
									bank.jh = AspectList.BOTTOM_RIGHT;
								}
								else if (bank.jh == AspectList.BOTTOM_RIGHT)
								{
									bank.jh = AspectList.BOTTOM_LEFT;
								}
							}

							// Since && binds tighter than ||, a bank goes to 1000000 with
							// addressToken 0 in two cases. The first is when its symmetry is
							// NORMAL or 0 and timerMap is no longer in unusedNormalFamilies. The
							// second is when its symmetry is BLACK_OUT and timerMap is no longer
							// in unusedReversedFamilies.
							if ((symmetry == MelveRix.Symmetry.NORMAL || symmetry == 0) && !unusedNormalFamilies.Contains(bank.timerMap) || symmetry == MelveRix.Symmetry.BLACK_OUT && (unusedReversedFamilies.Contains(bank.timerMap) == false))
							{
								bank.nodeInstance = 1000000;
								bank.addressToken = 0;
							}

							outline.reasonLength.banks.Add(bank);

							bankOrders.Add(bankOrder);

							// jl is set only when the highlighted screen has a family in
							// screenFamilies.
							if (screenFamilies.ContainsKey(design.OrderTextFile))
							{
								int highlightedFamily = screenFamilies[design.OrderTextFile];

								if (highlightedFamily == bank.AddOutline)
								{
									bank.jl = true;
								}
								else
								{
									// Otherwise the highlighted family id is used as a key into
									// familyByScreen. The bank is marked when its timerMap is one
									// of the screens listed for the value found there.
									if (familyByScreen.ContainsKey(highlightedFamily))
									{
										int blackOutFamily = familyByScreen[highlightedFamily];

										foreach (int screenId in screensByFamily[blackOutFamily])
										{
											if (screenId == bank.timerMap)
											{
												bank.jl = true;

												break;
											}
										}
									}
								}
							}
						}
						else
						{
							// A continuation row adds its point to the last bank in the list.
							bank = outline.reasonLength.banks[outline.reasonLength.banks.Count - 1];
						}

						bank.reasonLength.Add(new PointF(pointX, pointY));
					}
				}

				// Bank orders stay in read order, matching the banks, which are not sorted.
				outline.nodeInstance = new int[bankOrders.Count];

				for (int i = 0; i != bankOrders.Count; i++)
				{
					outline.nodeInstance[i] = bankOrders[i];
				}
				
				outline.reasonLength.icons = new List<ActivityStream>();
				Dictionary<int, int> iconIndexById = new Dictionary<int, int>();
				List<int> iconIds = new List<int>();
	
				// Icons are selected by a panel_id equal to the stored design id. Column 0 is the
				// row id that mode rows refer to, and column 6 is the id used for the coordinates
				// query.
				command.CommandText = string.Format("select * from `sgrn_icons` where (`panel_id` = {0})", designId);

				using (IDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						// Maps an icon row id to its position in icons, so mode rows can find their
						// icon.
						iconIndexById[reader.GetInt32(0)] = outline.reasonLength.icons.Count;

						ActivityStream icon = new ActivityStream()
						{
							mg = new List<Point>(),
							mh = new Rectangle(reader.GetInt32(1), reader.GetInt32(2), reader.GetInt32(3), reader.GetInt32(4))
						};

						outline.reasonLength.icons.Add(icon);
						iconIds.Add(reader.GetInt32(6));
					}
				}

				command.CommandText = string.Format("select * from `sgrn_icon_modes` where (`panel_id` = {0})", designId);

				using (IDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						int iconRowId = reader.GetInt32(0);
						int mode = reader.GetInt32(1);
						int modeValue = reader.GetInt32(2);

						ActivityStream icon = outline.reasonLength.icons[iconIndexById[iconRowId]];

						// A mode already on the icon is ignored, so the first value read for each
						// mode is kept.
						if (!icon.reasonLength.Contains(mode))
						{
							icon.reasonLength.Add(mode);
							icon.nodeInstance.Add(modeValue);
						}
					}
				}

				// One coordinates query runs per icon. The float columns are cast to int, which
				// truncates toward zero, so 12.7 becomes 12.
				for (int i = 0; i != outline.reasonLength.icons.Count; i++)
				{
					ActivityStream icon = outline.reasonLength.icons[i];
					int iconId = iconIds[i];

					command.CommandText = string.Format("select * from `sgrn_icon_coords` where (`icon_id` = {0})", iconId);

					using (IDataReader reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							icon.mg.Add(new Point((int)reader.GetFloat(8), (int)reader.GetFloat(9)));
						}
					}
				}


				command.CommandText = string.Format("select * from `sgrn_vars` where (`panel_id` = {0})", designId);

				HashSet<int> textIds = new HashSet<int>();

				outline.reasonLength.variables = new List<IconHelper>();
				
				int lastVarId = -1;

				using (IDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						// Consecutive rows with one variable id form one variable: its other
						// fields come from the first row, and every row adds a point.
						int varId = reader.GetInt32(0);

						if (lastVarId != varId)
						{
							IconHelper variable;

							outline.reasonLength.variables.Add(variable = new IconHelper()
							{
								variableId = varId,
								reasonLength = reader.GetFloat(1),
								jc = reader.GetInt32(2),
								points = new List<PointF>(),
								je = reader.GetInt32(4) != 0
							});

							// A null text id becomes -1, which the visibility check below always
							// treats as visible; other ids join textIds.
							if (reader.IsDBNull(5))
							{
								variable.textId = -1;
							}
							else
							{
								variable.textId = reader.GetInt32(5);

								textIds.Add(variable.textId);
							}

							lastVarId = varId;
						}

						IconHelper current = outline.reasonLength.variables[outline.reasonLength.variables.Count - 1];

						// Mirrored designs take x from column 9 and flip it; others take column 8
						// as it is.
						PointF point = new PointF(mirrored ? width - reader.GetFloat(9) : reader.GetFloat(8), reader.GetFloat(10));

						current.points.Add(point);
					}
				}

				command.CommandText = string.Format("select * from `sgrn_motions` where (`panel_id` = {0})", designId);

				outline.reasonLength.motions = new List<ConnectionInfo>();

				using (IDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						// Mirrored designs read x from column 11 and flip it, and they also negate
						// column 13.
						ConnectionInfo motion = new ConnectionInfo()
						{
							reasonLength = mirrored ? width - reader.GetFloat(11) : reader.GetFloat(10),
							nodeInstance = reader.GetFloat(12),
							timerMap = mirrored ? -reader.GetFloat(13) : reader.GetFloat(13),
							jq = reader.GetString(14),
							pathSet = reader.GetFloat(15),
							jr = mirrored,
							ju = reader.GetInt32(18)
						};

						// Follows the same -1 rule as variables: a motion with no text is always
						// shown.
						if (reader.IsDBNull(17))
						{
							motion.jt = -1;
						}
						else
						{
							motion.jt = reader.GetInt32(17);

							textIds.Add(motion.jt);
						}
						
						outline.reasonLength.motions.Add(motion);
					}
				}

				string textIdList = MemoryService.UnregisterIcon<int>(textIds);

				// Only text rows with shown = 1 are read, mapping each text id to the screens it
				// appears on.
				command.CommandText = string.Format("select * from `sgrn_static_text` where (`shown` = {0}) and (`text_id` in ({1}))", 1, textIdList);

				Dictionary<int, HashSet<int>> textScreens = new Dictionary<int, HashSet<int>>();

				using (IDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						int textId = reader.GetInt32(0);
						int screenId = reader.GetInt32(1);

						if (!textScreens.ContainsKey(textId))
						{
							textScreens[textId] = new HashSet<int>();
						}

						textScreens[textId].Add(screenId);
					}
				}

				HashSet<int> visibleVars = new HashSet<int>();

				foreach (IconHelper variable in outline.reasonLength.AddOutline)
				{
					// Because && binds tighter than ||, a variable is visible in three cases: it
					// has no text, its text has no shown row, or its text appears on the design's
					// OrderTextFile screen and a panel for that screen was kept.
					if (variable.textId == -1 || !textScreens.ContainsKey(variable.textId) || textScreens[variable.textId].Contains(design.OrderTextFile) && highlightedFound)
					{
						visibleVars.Add(variable.variableId);
					}
				}

				// Each pass removes the first hidden variable and rescans from the start, which
				// keeps the indices valid after RemoveAt. The loop ends after a pass removes
				// nothing.
				bool removed = true;

				while (removed)
				{
					removed = false;

					for (int i = 0; i != outline.reasonLength.variables.Count; i++)
					{
						IconHelper variable = outline.reasonLength.variables[i];

						if (!visibleVars.Contains(variable.variableId))
						{
							outline.reasonLength.variables.RemoveAt(i);
							removed = true;
							break;
						}
					}
				}

				HashSet<int> visibleMotions = new HashSet<int>();

				foreach (ConnectionInfo motion in outline.reasonLength.FormatBitmap)
				{
					if (motion.jt == -1 || !textScreens.ContainsKey(motion.jt) || textScreens[motion.jt].Contains(design.OrderTextFile) && highlightedFound)
					{
						// Motions are kept by their ju value (column 18), so all motions sharing
						// that value are kept or dropped together.
						visibleMotions.Add(motion.ju);
					}
				}

				removed = true;

				// Uses the same rescan-after-each-removal loop as for variables.
				while (removed)
				{
					removed = false;

					for (int i = 0; i != outline.reasonLength.FormatBitmap.Count; i++)
					{
						ConnectionInfo motion = outline.reasonLength.motions[i];

						if (!visibleMotions.Contains(motion.ju))
						{
							outline.reasonLength.motions.RemoveAt(i);
							removed = true;
							break;
						}
					}
				}

				// Lookups for the buttons query. Add throws if two kept panels, or two banks,
				// share an id.
				Dictionary<int, StoreFactory> panelsById = new Dictionary<int, StoreFactory>();

				foreach (EditorEditor panel in outline.reasonLength.panels)
				{
					panelsById.Add(panel.syncObjectLength, panel);
				}

				Dictionary<int, SelectionHelper> banksById = new Dictionary<int, SelectionHelper>();

				foreach (Toolbox bank in outline.reasonLength.banks)
				{
					banksById.Add(bank.pathSet, bank);
				}

				command.CommandText = string.Format("select * from `sgrn_buttons` where (`panel_id` in ({0})) and (`bank_id` in ({1})) order by `sequence_1` asc",
					MemoryService.UnregisterIcon<int>(panelsById.Keys), MemoryService.UnregisterIcon<int>(banksById.Keys));

				outline.reasonLength.buttons = new List<BookmarkHelper>();

				using (IDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						StoreFactory sourcePanel = null;

						// Source panels and banks use the indexer, which throws
						// KeyNotFoundException for an id not in the maps. Targets are checked
						// first and stay null when unknown.
						if (!reader.IsDBNull(1))
						{
							sourcePanel = panelsById[reader.GetInt32(1)];
						}

						SelectionHelper sourceBank = null;

						if (!reader.IsDBNull(2))
						{
							sourceBank = banksById[reader.GetInt32(2)];
						}

						StoreFactory targetPanel = null;

						if (!reader.IsDBNull(4))
						{
							if (panelsById.ContainsKey(reader.GetInt32(4)))
							{
								targetPanel = panelsById[reader.GetInt32(4)];
							}
						}

						SelectionHelper targetBank = null;

						if (!reader.IsDBNull(5))
						{
							if (banksById.ContainsKey(reader.GetInt32(5)))
							{
								targetBank = banksById[reader.GetInt32(5)];
							}
						}

						// A button is dropped in three cases: any referenced panel reports a
						// negative CloseConfig, any referenced bank reports a negative
						// OrderTextFile, or neither target resolves.
						if (sourcePanel != null && sourcePanel.CloseConfig < 0)
						{
							continue;
						}

						if (sourceBank != null && sourceBank.OrderTextFile < 0)
						{
							continue;
						}

						if (targetPanel == null && targetBank == null)
						{
							continue;
						}

						if (targetPanel != null && targetPanel.CloseConfig < 0)
						{
							continue;
						}

						if (targetBank != null && targetBank.OrderTextFile < 0)
						{
							continue;
						}

						BookmarkHelper button = new BookmarkHelper()
						{
							reasonLength = sourcePanel,
							jm = sourceBank,
							jo = reader.GetInt32(3),
							nodeInstance = targetPanel,
							jn = targetBank,
							jp = reader.GetInt32(6)
						};

						outline.reasonLength.buttons.Add(button);
					}
				}

				// Copied from a HashSet, so the order of families in the list is not fixed.
				outline.reasonLength.missingFamilies = new List<MelveRix.SolbenorFamilyId>(missingFamilies);
			}
			finally
			{
				command.Dispose();
			}

			return outline;
		}
		
		/// <summary>
		/// Builds one condition group per device, joined with " or ", and keys each group by the
		/// device's index as device_type_id. The resolution and allow_editor tests are appended
		/// once, after the last group. A design with no devices gets a fixed statement instead.
		/// </summary>
		private string BuildPanelQuery(DeviceList design, int firstCell, int cellCount, bool mirrored)
		{
			string query = "";

			if (design.HideResource.Count == 0)
			{
				return "select `device`.`request_id` as `reserved_1` from `device`, `category_device` where `device`.`request_id` =`category_device`.`request_id` and `category_device`.`cat_id`";
			}
			int deviceIndex;
			
			deviceIndex = 0;

			while (deviceIndex != design.HideResource.Count)
			{
				AddinDesigner device = design.HideResource[deviceIndex];
				List<int> families = new List<int>();

				foreach (MelveRix.SolbenorFamilyId family in device.PrintPartition)
				{
					families.Add((int)family);
				}

				if (deviceIndex != 0)
				{
					query += " or ";
				}

				string head = query;
				string format = "(`device_type_id` = {0}) and (`family` between {1} and {2}) and (`id_number` in ({3})) and (`size_id` = {4}) and (`orientation` = {5})";
				object[] args = new object[6];

				args[0] = deviceIndex;
				args[1] = firstCell;
				// BETWEEN includes both ends, so firstCell 0 with 12 cells gives between 0 and 12.
				args[2] = firstCell + cellCount;
				args[3] = MemoryService.UnregisterIcon<int>(families);
				args[4] = 31;

				args[5] = (int)design.PrintPartition;
				query = head + string.Format(format, args);
				
				// A device with no screen options only matches rows with black_out 0.
				if (device.UnregisterIcon.Count == 0)
				{
					query += " and (`black_out` = 0)";
				}
				else
				{
					List<int> normalScreens = new List<int>();
					List<int> horzScreens = new List<int>();
					List<int> vertScreens = new List<int>();
					
					foreach (MemoryOptions option in device.UnregisterIcon)
					{
						// Symmetry is taken after mirroring, so a mirrored design selects the
						// flipped variant. Anything other than HORZ_REVERSED or VERT_REVERSED,
						// including 0, goes to the normal list.
						MelveRix.Symmetry symmetry = mirrored ? AspectStream.UnregisterIcon(option.PrintPartition) : option.PrintPartition;
	
						if (symmetry == MelveRix.Symmetry.HORZ_REVERSED)
						{
							horzScreens.Add(option.UnregisterIcon);
						}
						else if (symmetry == MelveRix.Symmetry.VERT_REVERSED)
						{
							vertScreens.Add(option.UnregisterIcon);
						}
						else
						{
							normalScreens.Add(option.UnregisterIcon);
						}					
					}
					
					string horzList = MemoryService.UnregisterIcon<int>(horzScreens);
					string vertList = MemoryService.UnregisterIcon<int>(vertScreens);
					string normalList = MemoryService.UnregisterIcon<int>(normalScreens);
					string screenHead = query;
					// In SQL, and binds tighter than or, so the three parts are alternatives. They
					// are normal screens with black_out 0, horizontal ones with black_out 1 and
					// upper_left_horz 1, and vertical ones with black_out 1 and upper_left_vert 1.
					string screenFormat = "(`family_1` in ({0})) and (`black_out` = 0) or (`family_1` in ({2})) and (`black_out` = {1}) and (`upper_left_horz` = 1) or (`family_1` in ({4})) and (`black_out` = {3}) and (`upper_left_vert` = 1)";
					object[] screenArgs = new object[5];

					screenArgs[0] = normalList;
					screenArgs[1] = 1;
					screenArgs[2] = horzList;
					screenArgs[3] = 1;
					screenArgs[4] = vertList;
					query = screenHead + string.Format(screenFormat, screenArgs);
				}
				
				query += " and (`shown` = 1)";
				
				// Devices with HideResource set also require selectable = 1.
				if (device.HideResource)
				{
					query += " and (`selectable` = 1)";
				}

				query += ")";

				deviceIndex++;
			}

			query += " and (`resolution` = 1024) and (`allow_editor` = 1)";
			
			return query;
		}
		
		/// <summary>
		/// Has the same shape as BuildPanelQuery, but runs over the design's devices plus
		/// extraDevice. It also matches family to the stored design id exactly instead of to a cell
		/// range.
		/// </summary>
		private string BuildBankQuery(DeviceList design, bool mirrored, AddinDesigner extraDevice)
		{
			string query = "";

			if (design.HideResource.Count == 0)
			{
				return "select `device`.`request_id` as `reserved_1` from `device`, `category_device` where `device`.`request_id` =`category_device`.`request_id` and `category_device`.`cat_id`";
			}
			
			int designId = mirrored ? design.UnregisterIcon - QueueProvider.mirrorOffset : design.UnregisterIcon;
			// The device list is copied, so appending extraDevice leaves design.HideResource
			// unchanged. With two design devices, the extra one gets device_type_id 2.
			List<AddinDesigner> devices = new List<AddinDesigner>(design.HideResource);

			devices.Add(extraDevice);
			
			int deviceIndex;
			
			deviceIndex = 0;

			while (deviceIndex != devices.Count)
			{
				AddinDesigner device = devices[deviceIndex];
				List<int> families = new List<int>();

				foreach (MelveRix.SolbenorFamilyId family in device.PrintPartition)
				{
					families.Add((int)family);
				}

				if (deviceIndex != 0)
				{
					query += " or ";
				}

				string head = query;
				string format = "(`device_type_id` = {0}) and (`family` = {1}) and (`id_number` in ({2})) and (`size_id` = {3}) and (`orientation` = {4})";
				object[] args = new object[5];

				args[0] = deviceIndex;
				args[1] = designId;
				args[2] = MemoryService.UnregisterIcon<int>(families);
				args[3] = 31;
				args[4] = (int)design.PrintPartition;
				query = head + string.Format(format, args);
				
				if (device.UnregisterIcon.Count == 0)
				{
					query += " and (`black_out` = 0)";
				}
				else
				{
					List<int> normalScreens = new List<int>();
					List<int> horzScreens = new List<int>();
					List<int> vertScreens = new List<int>();
					
					foreach (MemoryOptions option in device.UnregisterIcon)
					{
						MelveRix.Symmetry symmetry = mirrored ? AspectStream.UnregisterIcon(option.PrintPartition) : option.PrintPartition;
	
						if (symmetry == MelveRix.Symmetry.HORZ_REVERSED)
						{
							horzScreens.Add(option.UnregisterIcon);
						}
						else if (symmetry == MelveRix.Symmetry.VERT_REVERSED)
						{
							vertScreens.Add(option.UnregisterIcon);
						}
						else
						{
							normalScreens.Add(option.UnregisterIcon);
						}					
					}
					
					string horzList = MemoryService.UnregisterIcon<int>(horzScreens);
					string vertList = MemoryService.UnregisterIcon<int>(vertScreens);
					string normalList = MemoryService.UnregisterIcon<int>(normalScreens);
					string screenHead = query;
					string screenFormat = "(`family_1` in ({0})) and (`black_out` = 0) or (`family_1` in ({2})) and (`black_out` = {1}) and (`upper_left_horz` = 1) or (`family_1` in ({4})) and (`black_out` = {3}) and (`upper_left_vert` = 1)";
					object[] screenArgs = new object[5];

					screenArgs[0] = normalList;
					screenArgs[1] = 1;
					screenArgs[2] = horzList;
					screenArgs[3] = 1;
					screenArgs[4] = vertList;
					query = screenHead + string.Format(screenFormat, screenArgs);
				}
				
				query += " and (`shown` = 1)";
				
				if (device.HideResource)
				{
					query += " and (`selectable` = 1)";
				}

				query += ")";

				deviceIndex++;
			}

			query += " and (`resolution` = 1024) and (`allow_editor` = 1)";
			
			return query;
		}
		
		
		/// <summary>
		/// Puts panels whose UncheckTextFile equals HighlightedIdentity first, then orders by
		/// ascending OrderTextFile, then by ascending SaveStub. It returns 0 only when all three
		/// tie, and List.Sort is not stable, so tied panels may end up in any order. For example,
		/// with identity 5, a panel with UncheckTextFile 5 and OrderTextFile 3 sorts before one
		/// with 9 and 1.
		/// </summary>
		private class PanelComparer : IComparer<StoreFactory>
		{
			private int highlightedIdentity;
			
			public int HighlightedIdentity
			{
				get
				{
					return this.highlightedIdentity;
				}
				set
				{
					this.highlightedIdentity = value;
				}
			}
			
			
			public int Compare(StoreFactory first, StoreFactory second)
			{
				if (first.UncheckTextFile == this.HighlightedIdentity && second.UncheckTextFile != this.HighlightedIdentity)
				{
					return -1;
				}
				
				if (first.UncheckTextFile != this.HighlightedIdentity && second.UncheckTextFile == this.HighlightedIdentity)
				{
					return 1;
				}
				
				if (first.OrderTextFile < second.OrderTextFile)
				{
					return -1;
				}
				
				if (first.OrderTextFile > second.OrderTextFile)
				{
					return 1;
				}
				
				if (first.SaveStub < second.SaveStub)
				{
					return -1;
				}
				
				if (first.SaveStub > second.SaveStub)
				{
					return 1;
				}

                return 0;
			}
		}
	}
}
