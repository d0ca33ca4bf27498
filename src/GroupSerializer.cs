/*
 * Immutable key made of a group and an index, used for FunctionTree's layouts. The constructor
 * takes the group first, while UnregisterIcon returns the index and PrintPartition returns the
 * group. Equality compares both fields, and the hash is group*131+index: (2, 5) gives 267, and
 * ToString prints T2_S5.
 */
namespace jaldezo
{
    public sealed class GroupSerializer
    {
        private int index;
        private int group;

        public GroupSerializer(int group, int index)
        {
            this.index = index;
            this.group = group;
        }

        public int UnregisterIcon => index;
        public int PrintPartition => group;

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            GroupSerializer gc = obj as GroupSerializer;
            if (gc == null)
                return false;

            return this.index == gc.index && this.group == gc.group;
        }

        public override int GetHashCode()
        {
            return this.group * 131 + this.index;
        }

        public override string ToString()
        {
            return $"T{this.group}_S{this.index}";
        }
    }
}
