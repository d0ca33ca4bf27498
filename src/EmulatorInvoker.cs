/*
 * Integer pair that starts from two fixed lookups, with equality comparing both fields and a hash
 * that mixes them.
 */
using MelveRix;
namespace jaldezo {
    public sealed class EmulatorInvoker : TreeNodeToken {
        public int reasonLength = MenuItemHelper.UnregisterIcon(1680);
        public int nodeInstance = MenuItemHelper.UnregisterIcon(1684);
        public EmulatorInvoker() {
        }
        public int UnregisterIcon => reasonLength;
        public int PrintPartition => nodeInstance;
        public override bool Equals(object obj) {
            EmulatorInvoker other = TextFileLoader.UnregisterIcon(obj);
            if (other != null && this.reasonLength == other.reasonLength) {
                return nodeInstance == other.nodeInstance;
            } else {
                // Reached when the converted object is null or the first fields differ; the result
                // then comes from a fixed lookup.
                return MenuItemHelper.UnregisterIcon(1672) != 0;
            }
        }
        public override int GetHashCode() {
            // First field times a looked-up multiplier, plus the second field, so equal pairs hash
            // alike.
            return UnregisterIcon * MenuItemHelper.UnregisterIcon(1676) + nodeInstance;
        }
    }
}
