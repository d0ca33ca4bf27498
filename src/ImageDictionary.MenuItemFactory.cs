/*
 * Declares an ordered, read-only list of QueueTable layers with operations that return new sets
 * (append a layer or another set, merge, drop an id), lookups by option or member id, and output
 * under an XML element; BitmapDesigner implements it.
 */
namespace jaldezo {
    public partial class ImageDictionary {
        public interface MenuItemFactory {
            System.Collections.Generic.IReadOnlyList<ImageDictionary.QueueTable> UnregisterIcon {
                get;
            }
            ImageDictionary.MenuItemFactory PrintPartition(ImageDictionary.QueueTable addedLayer);
            ImageDictionary.MenuItemFactory PrintPartition(ImageDictionary.MenuItemFactory otherSet);
            ImageDictionary.MenuItemFactory HideResource();
            bool OrderOptions(int targetId);
            MelveRix.Symmetry OrderTextFile(int lookupId);
            bool CloseConfig(int memberId);
            ImageDictionary.MenuItemFactory Connect(int removedId);
            MelveRix.AtlasVisualStyle UpdateBookmark(int matchId);
            void AddOutline(System.Xml.XmlElement parentElement);
        }
    }
}
