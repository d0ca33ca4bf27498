/*
 * Holds an index, a symmetry, a list of AddinDesigner entries, two more ints and a flag. The
 * constructor sets all three ints to -1 and starts an empty list, and leaves symmetry at its
 * default.
 */
using System.Collections.Generic;

namespace jaldezo
{
    public sealed class Line : DeviceList
    {
        public int reasonLength;
        public MelveRix.Symmetry symmetry;
        public List<AddinDesigner> jw;
        public int nodeInstance;
        public int addressToken;
        public bool jx;

        public Line()
        {
            reasonLength = -1;
            jw = new List<AddinDesigner>();
            nodeInstance = -1;
            addressToken = -1;
            jx = false;
        }

        //Properties
        public int UnregisterIcon => reasonLength;
        public MelveRix.Symmetry PrintPartition => symmetry;
        public IReadOnlyList<AddinDesigner> HideResource => jw;
        public int OrderOptions => nodeInstance;
        public int OrderTextFile => addressToken;
        public bool CloseConfig => jx;

        //Public
        public override string ToString()
        {
            // Builds text such as " (5->S)  [2] 0: a 1: b": the index and symmetry, then the entry
            // count, then each entry after its position. A null list prints [null] instead.
            string evaluator_dependent = string.Format(" ({0}->{1}) ", reasonLength, symmetry);

            // The list is a public field, so it can be set to null after construction, and this
            // branch covers that case.
            if (jw == null)
            {
                evaluator_dependent += " [null]";
            }
            else
            {
                evaluator_dependent += " [" + jw.Count + "]";
                for (int i = 0; i != jw.Count; i += 1)
                {
                    evaluator_dependent += string.Format(" {0}:", i);
                    evaluator_dependent += string.Format(" {0}", jw[i]);
                }
            }

            return evaluator_dependent;
        }
    }
}
