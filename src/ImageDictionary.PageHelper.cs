/*
 * Declares what ReferenceLayout exposes to its listeners: the placed items, point paths, label
 * text by id, two symbol sizes, an integer extent, the visible areas, markers and lines, the
 * current layer set, and two flags. The lists ReferenceLayout returns are its own working lists,
 * cleared and refilled on every rebuild, so readers should copy anything they keep past a
 * notification.
 */
namespace jaldezo {
    public partial class ImageDictionary {
        public interface PageHelper : WindowConverter.ActivityInvoker {
            System.Collections.Generic.IReadOnlyList<StoreFactory> DisposeXmlFile {
                get;
            }
            ImageDictionary.MenuItemFactory ConnectContext {
                get;
            }
            System.Collections.Generic.IReadOnlyList<System.Collections.Generic.IReadOnlyList<System.Drawing.Point>> ClearAction {
                get;
            }
            System.Collections.Generic.IDictionary<int, string> BatchBuildImage {
                get;
            }
            float RemoveBitmap {
                get;
            }
            float HideWindow {
                get;
            }
            int AllocateCommand {
                get;
            }
            System.Collections.Generic.IReadOnlyList<DeviceCollection> CleanPackage {
                get;
            }
            System.Collections.Generic.IReadOnlyList<MenuItemOptions> CopyOptions {
                get;
            }
            System.Collections.Generic.IReadOnlyList<SelectionHelper> UpdateDockingPane {
                get;
            }
            bool LoadServer {
                get;
            }
            bool TestDirectory {
                get;
            }

        }
    }
}
