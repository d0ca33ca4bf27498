/*
 * Declares one layer: its options object, its visual style, and a test of whether an id belongs to
 * it.
 */
namespace jaldezo {
    public partial class ImageDictionary {
        public interface QueueTable {
            AddinDesigner UnregisterIcon {
                get;
            }
            MelveRix.AtlasVisualStyle PrintPartition {
                get;
            }
            bool HideResource(int id);
        }
    }
}
