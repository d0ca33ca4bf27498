/*
 * Greedily chooses ids for the shape entries of an AspectInfo. Entries are indexed by key and side
 * into sets of DomainType pairs, and each key's sets are first pruned against each other in five
 * fixed side pairings. Each round scores every distinct id pair across all sets, with bonuses for
 * ids found in the manuLevels, rootPartitions or symTypes inputs. It records the best pair's ids
 * and clears each set holding a match, and keys whose sets are all empty leave the index. The
 * result lists ids in the order chosen, without repeats.
 */
using System;

namespace jaldezo
{
	public sealed class TextFileManager
	{
		/// <summary>
		/// Bonus amounts are looked up once, when the type initializes, and shared by every scoring
		/// pass.
		/// </summary>
		private static readonly int manuLevelBonus = MenuItemHelper.UnregisterIcon(33681),
			symTypeBonus = MenuItemHelper.UnregisterIcon(33685),
			perSetBonus = MenuItemHelper.UnregisterIcon(33689),
			rootPartitionBonus = MenuItemHelper.UnregisterIcon(33693);

		public System.Collections.Generic.IReadOnlyList<int> UnregisterIcon(AspectInfo aspectInfo,
			System.Collections.Generic.IEnumerable<int> manuLevels, System.Collections.Generic.IEnumerable<int> symTypes,
			System.Collections.Generic.IEnumerable<int> rootPartitions)
		{
			System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<MelveRix.SymmetryRefEnum, System.Collections.Generic.HashSet<DomainType>>>
				shapeIndex = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<MelveRix.SymmetryRefEnum, System.Collections.Generic.HashSet<DomainType>>>();
			System.Collections.Generic.HashSet<int> manuLevelSets = new System.Collections.Generic.HashSet<int>(manuLevels);
			System.Collections.Generic.HashSet<int> symTypeSets = new System.Collections.Generic.HashSet<int>(symTypes);
			System.Collections.Generic.HashSet<int> rootPartitionSets = new System.Collections.Generic.HashSet<int>(rootPartitions);
			System.Collections.Generic.List<int> collectShapeNodeInstanceIds = new System.Collections.Generic.List<int>();
			foreach (MethodSerializer info in aspectInfo.UnregisterIcon)
			{
				if (!shapeIndex.ContainsKey(info.UnregisterIcon))
				{
					shapeIndex[info.UnregisterIcon] =
						new System.Collections.Generic.Dictionary<MelveRix.SymmetryRefEnum, System.Collections.Generic.HashSet<DomainType>>();
					// Every defined side gets a set up front, so the five pruning lookups below
					// find one whatever sides the entries used.
					foreach (MelveRix.SymmetryRefEnum value in System.Enum.GetValues(typeof (MelveRix.SymmetryRefEnum)))
						shapeIndex[info.UnregisterIcon][value] = new System.Collections.Generic.HashSet<DomainType>();
				}
				shapeIndex[info.UnregisterIcon][info.PrintPartition].UnionWith(info.HideResource);
			}
			foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<MelveRix.SymmetryRefEnum,
				System.Collections.Generic.HashSet<DomainType>>> kvp in shapeIndex)
			{
				var dict = kvp.Value;
				// Prunes the first set of each pairing against the second; the pairings run in
				// this order, so later ones see earlier removals.
				UnregisterIcon(dict[(MelveRix.SymmetryRefEnum) MenuItemHelper.UnregisterIcon(33577)], dict[(MelveRix.SymmetryRefEnum) MenuItemHelper.UnregisterIcon(33581)]);
				UnregisterIcon(dict[(MelveRix.SymmetryRefEnum) MenuItemHelper.UnregisterIcon(33585)], dict[(MelveRix.SymmetryRefEnum) MenuItemHelper.UnregisterIcon(33589)]);
				UnregisterIcon(dict[(MelveRix.SymmetryRefEnum) MenuItemHelper.UnregisterIcon(33593)], dict[(MelveRix.SymmetryRefEnum) MenuItemHelper.UnregisterIcon(33597)]);
				UnregisterIcon(dict[(MelveRix.SymmetryRefEnum) MenuItemHelper.UnregisterIcon(33601)], dict[(MelveRix.SymmetryRefEnum) MenuItemHelper.UnregisterIcon(33605)]);
				UnregisterIcon(dict[(MelveRix.SymmetryRefEnum) MenuItemHelper.UnregisterIcon(33609)], dict[(MelveRix.SymmetryRefEnum) MenuItemHelper.UnregisterIcon(33613)]);
			}
			while (shapeIndex.Count != 0)
			{
				var scores = new System.Collections.Generic.Dictionary<SolutionDesigner, int>();
				foreach (var kvp in shapeIndex)
				{
					var symAToPartitions = kvp.Value;
					foreach (var partKvp in symAToPartitions)
					{
						var partitions = partKvp.Value;
						var bestBoth = new System.Collections.Generic.Dictionary<SolutionDesigner, int>();
						foreach (var partition in partitions)
						{
							// Pairs are normalized by SolutionDesigner, so (3, 8) and (8, 3)
							// collapse into one key; bestBoth keeps the highest HideResource seen
							// for that key in this set, starting from a looked-up value.
							var k = new SolutionDesigner(partition.UnregisterIcon, partition.PrintPartition);
							if (!bestBoth.ContainsKey(k))
								bestBoth[k] = MenuItemHelper.UnregisterIcon(33617);
							bestBoth[k] = Math.Max(bestBoth[k], partition.HideResource);
						}
						foreach (var kb in bestBoth)
						{
							SolutionDesigner betterKey = kb.Key;
							int bestScore = kb.Value;
							if (!scores.ContainsKey(betterKey))
							{
								// The id-based part of a score is computed once per round, when
								// the pair is first seen.
								scores[betterKey] = MenuItemHelper.UnregisterIcon(33621);

								// Only the first matching list counts for each id, checked in the
								// order manuLevels, rootPartitions, symTypes.
								if (manuLevelSets.Contains(betterKey.UnregisterIcon))
									scores[betterKey] += TextFileManager.manuLevelBonus;
								else if (rootPartitionSets.Contains(betterKey.UnregisterIcon))
									scores[betterKey] += TextFileManager.rootPartitionBonus;
								else if (symTypeSets.Contains(betterKey.UnregisterIcon))
									scores[betterKey] += TextFileManager.symTypeBonus;

								if (betterKey.PrintPartition != MenuItemHelper.UnregisterIcon(33625))
								{
									if (manuLevelSets.Contains(betterKey.PrintPartition))
										scores[betterKey] += TextFileManager.manuLevelBonus;
									else if (rootPartitionSets.Contains(betterKey.PrintPartition))
										scores[betterKey] += TextFileManager.rootPartitionBonus;
									else if (symTypeSets.Contains(betterKey.PrintPartition))
										scores[betterKey] += TextFileManager.symTypeBonus;
									// The divisor applies to the base and both id bonuses
									// together, before any per-set additions.
									scores[betterKey] /= MenuItemHelper.UnregisterIcon(33629);
								}
							}
							// Every set holding the pair adds perSetBonus plus the pair's best
							// HideResource there, so widely shared pairs win. A pair found in
							// three sets with best values 5, 2 and 4 gains three perSetBonus plus
							// 11.
							scores[betterKey] += TextFileManager.perSetBonus + bestScore;
						}
					}
				}
				SolutionDesigner bestSolution = null;
				foreach (var kvp in scores)
					if (bestSolution == null || kvp.Value > scores[bestSolution])
						bestSolution = kvp.Key;
				// Ids enter the result once, in the order chosen; the lower id is skipped when it
				// equals a looked-up value.
				if (!collectShapeNodeInstanceIds.Contains(bestSolution.UnregisterIcon))
					collectShapeNodeInstanceIds.Add(bestSolution.UnregisterIcon);
				if (bestSolution.PrintPartition != MenuItemHelper.UnregisterIcon(33633))
					if (!collectShapeNodeInstanceIds.Contains(bestSolution.PrintPartition))
						collectShapeNodeInstanceIds.Add(bestSolution.PrintPartition);
				System.Collections.Generic.HashSet<int> groundingDevices = new System.Collections.Generic.HashSet<int>();
				foreach (var kvp in shapeIndex)
				{
					int sym = kvp.Key;
					var partitions = kvp.Value;
					foreach (var partKvp in partitions)
					{
						var symSet = partKvp.Value;
						// A set is cleared as soon as one member matches the chosen pair; on an
						// empty set the flag keeps its looked-up start.
						bool metaCondition = MenuItemHelper.UnregisterIcon(33637) != 0;
						foreach (var partition in symSet)
						{
							var candidateSolution = new SolutionDesigner(partition.UnregisterIcon, partition.PrintPartition);

							// When the chosen pair's lower id is not one looked-up value and the
							// candidate's lower id equals another, the candidate matches if its
							// higher id equals the chosen lower id, or takes a looked-up flag when
							// the higher ids agree; otherwise exact pair equality decides.
							if (bestSolution.PrintPartition == MenuItemHelper.UnregisterIcon(33641))
								metaCondition = bestSolution.Equals(candidateSolution);
							else if (candidateSolution.PrintPartition == MenuItemHelper.UnregisterIcon(33645))
								metaCondition = bestSolution.UnregisterIcon == candidateSolution.UnregisterIcon
									? MenuItemHelper.UnregisterIcon(33649) != 0
									: bestSolution.PrintPartition == candidateSolution.UnregisterIcon;
							else
								metaCondition = bestSolution.Equals(candidateSolution);

							if (metaCondition)
								break;
						}
						if (!metaCondition) continue;
						symSet.Clear();
					}
					// Keys whose side sets are all empty are collected here and removed after the
					// loop, because removing from shapeIndex while enumerating it would throw.
					bool allEmpty = MenuItemHelper.UnregisterIcon(33653) != 0;
					foreach (var symSet in partitions.Values)
					{
						if (symSet.Count > 0)
						{
							allEmpty = MenuItemHelper.UnregisterIcon(33657) != 0;
							break;
						}
					}
					if (allEmpty) groundingDevices.Add(sym);
				}
				foreach (int g in groundingDevices) shapeIndex.Remove(g);
			}
			return collectShapeNodeInstanceIds;
		}
		/// <summary>
		/// Removes from prunedSet entries that share an id with a reference entry. A match is the
		/// reference's first id, or else its second id, in either position of the other entry. Each
		/// check is skipped when that id equals a looked-up value.
		/// </summary>
		private void UnregisterIcon(System.Collections.Generic.HashSet<DomainType> prunedSet,
			System.Collections.Generic.HashSet<DomainType> referenceSet)
		{
			foreach (DomainType mainPartition in referenceSet)
			{
				bool removed = MenuItemHelper.UnregisterIcon(33661) != 0;
				while (removed)
				{
					removed = MenuItemHelper.UnregisterIcon(33665) != 0;
					// Each removal breaks out of the foreach, since changing a HashSet during
					// enumeration throws; the while loop then rescans as the looked-up flag
					// decides.
					foreach (DomainType otherPartition in prunedSet)
					{
						bool sharesMain = mainPartition.UnregisterIcon != MenuItemHelper.UnregisterIcon(33669) &&
						                  (otherPartition.UnregisterIcon == mainPartition.UnregisterIcon ||
						                   otherPartition.PrintPartition == mainPartition.UnregisterIcon);
						if (!sharesMain)
							if (mainPartition.PrintPartition == MenuItemHelper.UnregisterIcon(33673) || otherPartition.UnregisterIcon !=
							    mainPartition.PrintPartition &&
							    otherPartition.PrintPartition != mainPartition.PrintPartition)
								continue;
						bool removedX = prunedSet.Remove(otherPartition);
						removed = MenuItemHelper.UnregisterIcon(33677) != 0;
						break;
					}
				}
			}
		}
		/// <summary>
		/// Unordered id pair: the constructor raises each id to a looked-up floor, replaces a
		/// duplicate second id with a looked-up value, and stores the larger as UnregisterIcon and
		/// the smaller as PrintPartition.
		/// </summary>
		private sealed class SolutionDesigner
		{
			private int higherId = MenuItemHelper.UnregisterIcon(56022),
				lowerId = MenuItemHelper.UnregisterIcon(56026);

			public SolutionDesigner()
			{}
			public SolutionDesigner(int firstId, int secondId)
			{
				this.higherId = MenuItemHelper.UnregisterIcon(56030);
				this.lowerId = MenuItemHelper.UnregisterIcon(56034);
				firstId = Math.Max(firstId, MenuItemHelper.UnregisterIcon(56038));
				secondId = Math.Max(secondId, MenuItemHelper.UnregisterIcon(56042));
				if (firstId == secondId)
					secondId = MenuItemHelper.UnregisterIcon(56046);
				if (firstId > secondId)
				{
					this.higherId = firstId;
					this.lowerId = secondId;
				}
				else
				{
					this.higherId = secondId;
					this.lowerId = firstId;
				}
			}
			public int UnregisterIcon
			{
				get { return higherId; }
			}
			public int PrintPartition
			{
				get { return lowerId; }
			}
			public override string ToString()
			{
				return String.Format(ServerInvoker.UnregisterIcon(1730145), higherId, lowerId);
			}
			public override bool Equals(object obj)
			{
				if (obj == null)
					return MenuItemHelper.UnregisterIcon(56006) != 0;
				SolutionDesigner x = obj as SolutionDesigner;
				if (x == null)
					return MenuItemHelper.UnregisterIcon(56010) != 0;
				// Pairs with the same higher and lower ids compare equal and share a hash code,
				// which lets them act as one dictionary key.
				if (higherId == x.higherId)
					return lowerId == x.lowerId;
				return MenuItemHelper.UnregisterIcon(56014) != 0;
			}
			public override int GetHashCode()
			{
				return higherId + lowerId * MenuItemHelper.UnregisterIcon(56018);
			}
		}
	}
}
