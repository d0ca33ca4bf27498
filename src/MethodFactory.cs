/*
 * Holds a set of MemoryOptions transitions, a list of family ids and a flag. OrderTextFile scans
 * the set for a symbol and symmetry, and OrderOptions merges two designers into a new one. Equals
 * compares transitions and families as unordered collections, while GetHashCode sums the entry
 * hashes. The set relies on its entries' Equals and GetHashCode, so value-compared entries such as
 * FunctionStream collapse when they are duplicates.
 */
using System;
using System.Collections.Generic;

namespace jaldezo
{
    public sealed class MethodFactory : AddinDesigner
    {
        public bool commonOnly = false;
        public HashSet<MemoryOptions> connections = new HashSet<MemoryOptions>();
        public List<MelveRix.SolbenorFamilyId> familyIds = new List<MelveRix.SolbenorFamilyId>();

        //Properties
        public ISet<MemoryOptions> UnregisterIcon => connections;
        public IReadOnlyList<MelveRix.SolbenorFamilyId> PrintPartition => familyIds;
        public bool HideResource => commonOnly;

        //Public
        public bool OrderTextFile(int codePlanetype, MelveRix.Symmetry symmetry)
        {
            // Scans the whole set rather than using a hash lookup. Any entry whose two properties
            // match counts, whatever its own Equals does, and an empty set returns false.
            foreach (MemoryOptions connection in UnregisterIcon)
            {
                if (connection.UnregisterIcon == codePlanetype && connection.PrintPartition == symmetry)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A new set holding the transitions and families of both; the flag is kept when either has
        /// it. An empty set merges to a copy of the other.
        /// </summary>
        public AddinDesigner OrderOptions(AddinDesigner currentOptions)
        {
            MethodFactory merged = new MethodFactory();
            merged.connections.UnionWith(connections);
            merged.connections.UnionWith(currentOptions.UnregisterIcon);
            merged.familyIds.AddRange(familyIds);
            // Families from the argument are added only when absent, and each check is a linear
            // Contains. Repeats already in this object's list are copied as they are by AddRange.
            foreach (MelveRix.SolbenorFamilyId feature in currentOptions.PrintPartition)
            {
                if (!merged.familyIds.Contains(feature))
                {
                    merged.familyIds.Add(feature);
                }
            }
            merged.commonOnly = commonOnly || currentOptions.HideResource;
            return merged;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            MethodFactory other = obj as MethodFactory;
            if (other == null)
            {
                return false;
            }

            // The two loops test containment both ways, so family lists are compared as sets:
            // order and repeat counts are ignored. For example, [a, a, b] equals [b, a].
            foreach (MelveRix.SolbenorFamilyId feature in other.familyIds)
            {
                if (!familyIds.Contains(feature))
                {
                    return false;
                }
            }

            foreach (MelveRix.SolbenorFamilyId feature in familyIds)
            {
                if (!other.familyIds.Contains(feature))
                {
                    return false;
                }
            }

            // SetEquals uses this set's comparer, so transitions match through their own Equals.
            if (!connections.SetEquals(other.connections))
            {
                return false;
            }

            if (commonOnly != other.commonOnly)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Only the transition set feeds the hash; familyIds and commonOnly are left out. That stays consistent
        /// with Equals because equal objects have equal sets. Summing makes the result independent
        /// of iteration order.
        /// </summary>
        public override int GetHashCode()
        {
            // For example, two entries hashing to 10 and 20 give 2 + 10 + 20 = 32. The sum wraps
            // on overflow in an unchecked context.
            int hash = connections.Count;
            foreach (MemoryOptions entry in connections)
            {
                hash += entry.GetHashCode();
            }

            return hash;
        }

        public override string ToString()
        {
            // Prints a count line, then one " - item" line per transition. Family ids and the flag
            // are not shown.
            string text = "";

            if (connections == null)
            {
                text += "-";
            }
            else
            {
                text += string.Format("{0} connections", connections.Count);
                foreach (MemoryOptions item in connections)
                {
                    text += "\n";
                    text += string.Format(" - {0}", item);
                }
            }

            return text;
        }
    }
}
