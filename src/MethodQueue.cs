/*
 * ToolbarScope holds a pair of integer values and a group entry built from its base object, and
 * calls registered handlers whenever that entry reports a change or is released. Writing either
 * value through its property goes through ClosePlugin(int, int), which, while the base reports
 * active, calls EnableRegistry before storing the pair and base EditDirectory after.
 * PrintPartition builds the group entry from the current pair, HideResource releases and replaces
 * it, and UnregisterIcon deactivates if needed and drops all handlers. ViewTable is the read-only
 * view of the two values and the entry's settings that handlers receive.
 */
namespace jaldezo
{
    using System;
    using Android.Content;
    using System.Collections.Generic;

    public class MethodQueue
    {
        public MethodQueue()
        {
        }

        public sealed class ToolbarScope : WindowConverter.DialogSite, MethodQueue.ViewTable, WindowConverter.ActivityInvoker
        {
            public ToolbarScope(int id, ContextInvoker context) : base(id, context)
            {
            }

            /// <summary>
            /// Registers a change handler, throwing when b_ is set or the handler is null.
            /// Duplicates are not checked, so a handler added twice stays in the list twice.
            /// </summary>
            public void ClosePlugin(ToolbarScope.PackageConverter handler)
            {
                if (b_) {
                    throw new InvalidOperationException();
                }
                if (handler == null) {
                    throw new ArgumentNullException();
                }
                changeHandlers.Add(handler);
            }

            private int primaryValue = MenuItemHelper.UnregisterIcon(44912);
            public int ReduceSelection
            {
                get
                {
                    return primaryValue;
                }

                // Only a differing value goes on to ClosePlugin, which reapplies the whole pair
                // with the current secondary value kept.
                set
                {
                    if (primaryValue != value) {
                        ClosePlugin(value, secondaryValue);
                    }
                }
            }

            private int secondaryValue;
            public int RebuildPartition
            {
                get
                {
                    return secondaryValue;
                }

                // Same rule as ReduceSelection: an unchanged value does nothing, otherwise the
                // pair is reapplied with the current primary value kept.
                set
                {
                    if (secondaryValue != value) {
                        ClosePlugin(primaryValue, value);
                    }
                }
            }

            private DockingPaneTable<GroupSettings> groupEntry;
            /// <summary>
            /// Reads null until PrintPartition has built the entry; after that it returns the
            /// entry's UnregisterIcon value.
            /// </summary>
            public GroupSettings RemoveMemory
            {
                get
                {
                    if (groupEntry == null) {
                        return null;
                    }
                    return groupEntry.UnregisterIcon;
                }
            }

            private List<MethodQueue.ToolbarScope.PackageConverter> changeHandlers = new List<MethodQueue.ToolbarScope.PackageConverter>();
            protected override void UnregisterIcon()
            {
                if (base.IsActive) {
                    EnableRegistry();
                }
                changeHandlers.Clear();
            }

            protected override void PrintPartition()
            {
                // Passes ClosePlugin(GroupSerializer, ...) as the entry's callback, so changes the
                // entry reports reach the handlers through EditDirectory.
                groupEntry = base.ClosePlugin.HideResource<GroupSerializer, GroupSettings>().UnregisterIcon(new GroupSerializer(primaryValue, secondaryValue), new TextFileList<GroupSerializer, GroupSettings>(ClosePlugin));
            }

            /// <summary>
            /// The old entry is released before PathSerializer.reasonLength replaces it, and
            /// handlers are then notified so they can reread RemoveMemory.
            /// </summary>
            protected override void HideResource()
            {
                groupEntry.PrintPartition();
                groupEntry = PathSerializer.reasonLength;
                EditDirectory();
            }

            /// <summary>
            /// IsActive is read once before EnableRegistry, so whether base EditDirectory is called
            /// afterwards depends on the state before the change; a scope that was inactive stays
            /// inactive.
            /// </summary>
            private void ClosePlugin(int primary, int secondary)
            {
                if (b_) {
                    throw new InvalidOperationException();
                }
                bool active = base.IsActive;
                if (active) {
                    EnableRegistry();
                }
                this.primaryValue = primary;
                this.secondaryValue = secondary;
                if (active) {
                    base.EditDirectory();
                }
            }

            private void ClosePlugin(GroupSerializer key, DockingPaneTable<GroupSettings> entry)
            {
                EditDirectory();
            }

            /// <summary>
            /// Calls handlers with this scope, starting at an index from MenuItemHelper and
            /// stepping by another MenuItemHelper value until the index equals Count.
            /// </summary>
            private void EditDirectory()
            {
                int i = MenuItemHelper.UnregisterIcon(44904);
                while (i != changeHandlers.Count) {
                    changeHandlers[i].Invoke(this);
                    i += MenuItemHelper.UnregisterIcon(44908);
                }
            }
            public delegate void PackageConverter(MethodQueue.ViewTable model);
        }

        public interface ViewTable : WindowConverter.ActivityInvoker
        {
            int ReduceSelection
            {
                get;
            }

            int RebuildPartition
            {
                get;
            }

            GroupSettings RemoveMemory
            {
                get;
            }
        }
    }
}
