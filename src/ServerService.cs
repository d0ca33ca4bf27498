using System.Collections.Generic;
using MelveRix;
using Java.Security;

namespace jaldezo
{
    /// <summary>
    /// A model which describes the emulator’s data structure.
    /// </summary>
    /// <remarks>
    /// Meanwhile, it also supports multiple-emulators selection
    /// and single-emulator selection.
    /// </remarks>
    public sealed class ServerService : MethodInvoker
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ServerService()
        {
            thumbnails = new List<EmulatorAttribute>();
            tag = "";
        }

        /// <summary>
        /// Constructor. Copy storage from model.
        /// </summary>
        /// <param name="model">Data copied from.</param>
        public ServerService(MethodInvoker model)
        {
            // The list copy is shallow. The EmulatorAttribute objects are shared with the source,
            // so selection changes made here show up there too.
            this.thumbnails = new List<EmulatorAttribute>(model.UnregisterIcon);
            tag = model.PrintPartition;
        }

        /// <summary>
        /// Set the storage.
        /// </summary>
        /// <param name="thumbnailList">thumbnail list</param>
        public void OrderTextFile(List<EmulatorAttribute> thumbnailList)
        {
            // Copying the list means later adds or removes on the caller's list do not change the
            // items here. The items themselves stay shared.
            this.thumbnails = new List<EmulatorAttribute>(thumbnailList);
        }

        /// <summary>
        /// Set the storage.
        /// </summary>
        /// <param name="thumbnailSource">thumbnail list</param>
        public void OrderTextFile(IReadOnlyList<EmulatorAttribute> thumbnailSource)
        {
            this.thumbnails = new List<EmulatorAttribute>(thumbnailSource);
        }

        /// <summary>
        /// Toggle selection.
        /// </summary>
        /// <param name="index">index corresponding to the image view position</param>
        public void OrderTextFile(int index)
        {
            // Reads the current flag as 0 or 1 and stores the result of comparing it with a
            // constant. An index outside the list throws from the List indexer.
            this.thumbnails[index].nw = (this.thumbnails[index].HideResource ? 1 : 0) == MenuItemHelper.UnregisterIcon(33313);
        }

        /// <summary>
        /// Set selection state.
        /// </summary>
        /// <param name="viewIndex">index corresponding to the image view position</param>
        public void CloseConfig(int viewIndex)
        {
            this.thumbnails[viewIndex].nw = MenuItemHelper.UnregisterIcon(33317) != 0;
        }

        /// <summary>
        /// Set selection state.
        /// </summary>
        /// <param name="position">index corresponding to the image view position</param>
        /// <param name="selected">The emulator state.</param>
        public void OrderTextFile(int position, bool selected)
        {
            this.thumbnails[position].nw = selected;
        }

        /// <summary>
        /// Reset the selection state of all items.
        /// </summary>
        public void OrderTextFile()
        {
            // Changes every item's flag in place. Items shared with another list change there as
            // well.
            foreach (EmulatorAttribute thumbnail in thumbnails)
            {
                thumbnail.nw = MenuItemHelper.UnregisterIcon(33321) != 0;
            }
        }

        /// <summary>
        /// Check whether any item is under selected.
        /// </summary>
        public bool HideResource()
        {
            foreach (EmulatorAttribute thumbnail in thumbnails)
            {
                // Returns as soon as one selected item is found. An empty list, or a list with
                // nothing selected, falls through to the final value.
                if (thumbnail.nw) return MenuItemHelper.UnregisterIcon(33325) != 0;
            }

            return MenuItemHelper.UnregisterIcon(33329) != 0;
        }

        /// <summary>
        /// Get the thumbnail list.
        /// </summary>
        /// <value>thumbnail list</value>
        public IReadOnlyList<EmulatorAttribute> UnregisterIcon => thumbnails;

        /// <summary>
        /// Get or set the tag.
        /// </summary>
        public string PrintPartition { get => tag; set => tag = value; }

        /// <summary>
        /// Get or set the selection mode flag.
        /// </summary>
        public bool OrderOptions { get => replaceSelection; set => replaceSelection = value; }

        private List<EmulatorAttribute> thumbnails;
        private string tag;
        /// <summary>
        /// Only stored and returned through OrderOptions. No method in this class reads it.
        /// </summary>
        private bool replaceSelection;
    }
}
