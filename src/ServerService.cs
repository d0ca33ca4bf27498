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
            reasonLength = new List<EmulatorAttribute>();
            tag = "";
        }

        /// <summary>
        /// Constructor. Copy storage from model.
        /// </summary>
        /// <param name="reasonLength">Data copied from.</param>
        public ServerService(MethodInvoker reasonLength)
        {
            // The list copy is shallow. The EmulatorAttribute objects are shared with the source,
            // so selection changes made here show up there too.
            this.reasonLength = new List<EmulatorAttribute>(reasonLength.UnregisterIcon);
            tag = reasonLength.PrintPartition;
        }

        /// <summary>
        /// Set the storage.
        /// </summary>
        /// <param name="reasonLength">thumbnail list</param>
        public void OrderTextFile(List<EmulatorAttribute> reasonLength)
        {
            // Copying the list means later adds or removes on the caller's list do not change the
            // items here. The items themselves stay shared.
            this.reasonLength = new List<EmulatorAttribute>(reasonLength);
        }

        /// <summary>
        /// Set the storage.
        /// </summary>
        /// <param name="reasonLength">thumbnail list</param>
        public void OrderTextFile(IReadOnlyList<EmulatorAttribute> reasonLength)
        {
            this.reasonLength = new List<EmulatorAttribute>(reasonLength);
        }

        /// <summary>
        /// Toggle selection.
        /// </summary>
        /// <param name="reasonLength">index corresponding to the image view position</param>
        public void OrderTextFile(int reasonLength)
        {
            // Reads the current flag as 0 or 1 and stores the result of comparing it with a
            // constant. An index outside the list throws from the List indexer.
            this.reasonLength[reasonLength].nw = (this.reasonLength[reasonLength].HideResource ? 1 : 0) == MenuItemHelper.UnregisterIcon(33313);
        }

        /// <summary>
        /// Set selection state.
        /// </summary>
        /// <param name="reasonLength">index corresponding to the image view position</param>
        public void CloseConfig(int reasonLength)
        {
            this.reasonLength[reasonLength].nw = MenuItemHelper.UnregisterIcon(33317) != 0;
        }

        /// <summary>
        /// Set selection state.
        /// </summary>
        /// <param name="reasonLength">index corresponding to the image view position</param>
        /// <param name="nodeInstance">The emulator state.</param>
        public void OrderTextFile(int reasonLength, bool nodeInstance)
        {
            this.reasonLength[reasonLength].nw = nodeInstance;
        }

        /// <summary>
        /// Reset the selection state of all items.
        /// </summary>
        public void OrderTextFile()
        {
            // Changes every item's flag in place. Items shared with another list change there as
            // well.
            foreach (EmulatorAttribute thumbnail in reasonLength)
            {
                thumbnail.nw = MenuItemHelper.UnregisterIcon(33321) != 0;
            }
        }

        /// <summary>
        /// Check whether any item is under selected.
        /// </summary>
        public bool HideResource()
        {
            foreach (EmulatorAttribute thumbnail in reasonLength)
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
        public IReadOnlyList<EmulatorAttribute> UnregisterIcon => reasonLength;

        /// <summary>
        /// Get or set the tag.
        /// </summary>
        public string PrintPartition { get => tag; set => tag = value; }

        /// <summary>
        /// Get or set the selection mode flag.
        /// </summary>
        public bool OrderOptions { get => replaceSelection; set => replaceSelection = value; }

        private List<EmulatorAttribute> reasonLength;
        private string tag;
        /// <summary>
        /// Only stored and returned through OrderOptions. No method in this class reads it.
        /// </summary>
        private bool replaceSelection;
    }
}
