namespace jaldezo {
    public partial class ImageDictionary {
        /// <summary>
        /// Ordered set of map layers. Combining and filtering return new sets. BitmapDesigner
        /// defines the merge, equality and XML rules.
        /// </summary>
        public interface MenuItemFactory {
            System.Collections.Generic.IReadOnlyList<ImageDictionary.QueueTable> UnregisterIcon {
                get;
            }
            ImageDictionary.MenuItemFactory PrintPartition(ImageDictionary.QueueTable reasonLength);
            ImageDictionary.MenuItemFactory PrintPartition(ImageDictionary.MenuItemFactory reasonLength);
            ImageDictionary.MenuItemFactory HideResource();
            bool OrderOptions(int reasonLength);
            MelveRix.Symmetry OrderTextFile(int reasonLength);
            bool CloseConfig(int reasonLength);
            ImageDictionary.MenuItemFactory Connect(int reasonLength);
            MelveRix.AtlasVisualStyle UpdateBookmark(int reasonLength);
            void AddOutline(System.Xml.XmlElement reasonLength);
        }
    }
}
