using System;
using System.Collections.Generic;

namespace jaldezo
{
    /// <summary>
    /// Set of transitions plus a list of ids and a flag. Equality compares all three, but list
    /// order does not matter.
    /// </summary>
    public sealed class MethodFactory : AddinDesigner
    {
        public bool ic = false;
        public HashSet<MemoryOptions> reasonLength = new HashSet<MemoryOptions>();
        public List<MelveRix.SolbenorFamilyId> ib = new List<MelveRix.SolbenorFamilyId>();

        //Properties
        public ISet<MemoryOptions> UnregisterIcon => reasonLength;
        public IReadOnlyList<MelveRix.SolbenorFamilyId> PrintPartition => ib;
        public bool HideResource => ic;

        //Public
        public bool OrderTextFile(int reasonLength, MelveRix.Symmetry nodeInstance)
        {
            // Linear scan over the set. A match needs both the symbol number and the Symmetry
            // value to agree.
            foreach (MemoryOptions transitionLinkDesigner in UnregisterIcon)
            {
                if (transitionLinkDesigner.UnregisterIcon == reasonLength && transitionLinkDesigner.PrintPartition == nodeInstance)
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
            merged.reasonLength.UnionWith(reasonLength);
            merged.reasonLength.UnionWith(currentOptions.UnregisterIcon);
            merged.ib.AddRange(ib);
            foreach (MelveRix.SolbenorFamilyId feature in currentOptions.PrintPartition)
            {
                if (!merged.ib.Contains(feature))
                {
                    merged.ib.Add(feature);
                }
            }
            merged.ic = ic || currentOptions.HideResource;
            return merged;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            MethodFactory nodeConnect = obj as MethodFactory;
            if (nodeConnect == null)
            {
                return false;
            }

            // Both directions are checked so that each list holds every element of the other.
            // Order and duplicate counts are ignored, so [a, a, b] equals [a, b].
            foreach (MelveRix.SolbenorFamilyId feature in nodeConnect.ib)
            {
                if (!ib.Contains(feature))
                {
                    return false;
                }
            }

            foreach (MelveRix.SolbenorFamilyId feature in ib)
            {
                if (!nodeConnect.ib.Contains(feature))
                {
                    return false;
                }
            }

            // SetEquals ignores order, so sets built in different orders still compare equal.
            if (!reasonLength.SetEquals(nodeConnect.reasonLength))
            {
                return false;
            }

            if (ic != nodeConnect.ic)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Only the transition set feeds the hash; ib and ic are left out. That stays consistent
        /// with Equals because equal objects have equal sets. Summing makes the result independent
        /// of iteration order.
        /// </summary>
        public override int GetHashCode()
        {
            int transitionLink = reasonLength.Count;
            foreach (MemoryOptions transitionLinkDesigner in reasonLength)
            {
                transitionLink += transitionLinkDesigner.GetHashCode();
            }

            return transitionLink;
        }

        public override string ToString()
        {
            string assembliesDataPath = "";

            // Prints "-" if the public set field has been assigned null.
            if (reasonLength == null)
            {
                assembliesDataPath += "-";
            }
            else
            {
                assembliesDataPath += string.Format("{0} connections", reasonLength.Count);
                foreach (MemoryOptions transitionLinkDesigner in reasonLength)
                {
                    assembliesDataPath += "\n";
                    assembliesDataPath += string.Format(" - {0}", transitionLinkDesigner);
                }
            }

            return assembliesDataPath;
        }
    }
}
