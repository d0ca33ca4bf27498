/*
 * IconSettings keeps an enabled flag and a position, and owns a ToolbarScope created in its
 * constructor, subscribing to it so each scope notification is relayed to IconSettings' own
 * handlers through ReduceAspect. Setting the position, EditDirectory and EnableRegistry also
 * notify those handlers. EditDirectory and EnableRegistry set the flag from MenuItemHelper values
 * and forward to the scope, and PrintPartition starts the scope only while the flag is set.
 * ResourceDictionary is the read-only view passed to handlers.
 */
namespace jaldezo
{
    using System;
    using System.Drawing;
    using Android.Content;
    using System.Collections.Generic;

    public class PaneConverter
    {
        public PaneConverter()
        {
        }

        public sealed class IconSettings : WindowConverter.DialogSite, PaneConverter.ResourceDictionary
        {
            private bool enabled;
            private Point position;
            private MethodQueue.ToolbarScope scope;
            private List<PaneConverter.IconSettings.DomainContext> changeHandlers = new List<PaneConverter.IconSettings.DomainContext>();

            /// <summary>
            /// The scope shares this object's context but takes its id from MenuItemHelper, not
            /// from id; the subscription links scope changes to this object's handlers.
            /// </summary>
            public IconSettings(int id, ContextInvoker context) : base(id, context)
            {
                scope = new MethodQueue.ToolbarScope(MenuItemHelper.UnregisterIcon(44900), context);
                scope.ClosePlugin(new MethodQueue.ToolbarScope.PackageConverter(ClosePlugin));
            }

            /// <summary>
            /// Rejects registration when b_ is set or the handler is null; duplicate handlers are
            /// kept and called once per add.
            /// </summary>
            public void ClosePlugin(PaneConverter.IconSettings.DomainContext handler)
            {
                if (b_) {
                    throw new InvalidOperationException();
                }
                if (handler == null) {
                    throw new ArgumentNullException();
                }
                changeHandlers.Add(handler);
            }

            public bool UnregisterComponent
            {
                get
                {
                    return enabled;
                }
            }

            public Point BuildMenu
            {
                get
                {
                    return position;
                }

                // No equality check here, so every assignment notifies handlers, even with an
                // unchanged point.
                set
                {
                    position = value;
                    ReduceAspect();
                }
            }

            public MethodQueue.ViewTable RemoveMemory
            {
                get
                {
                    return scope;
                }
            }

            /// <summary>
            /// Assigns the values one at a time, so when both differ the scope reapplies twice,
            /// first with the new primary and the old secondary.
            /// </summary>
            public void ClosePlugin(int primary, int secondary)
            {
                scope.ReduceSelection = primary;
                scope.RebuildPartition = secondary;
            }

            public void EditDirectory()
            {
                // The flag is true exactly when the MenuItemHelper value is nonzero.
                enabled = MenuItemHelper.UnregisterIcon(44884) != 0;
                // scope.EditDirectory runs only while this object is active, but handlers are
                // notified either way.
                if (base.IsActive) {
                    scope.EditDirectory();
                }
                ReduceAspect();
            }

            public void EnableRegistry()
            {
                enabled = MenuItemHelper.UnregisterIcon(44888) != 0;
                scope.EnableRegistry();
                ReduceAspect();
            }

            /// <summary>
            /// The scope is created by and belongs to this object, so it is disposed here and the
            /// reference cleared along with the handlers.
            /// </summary>
            protected override void UnregisterIcon()
            {
                scope.Dispose();
                scope = null;
                changeHandlers.Clear();
            }

            /// <summary>
            /// The scope is not started while the flag is false.
            /// </summary>
            protected override void PrintPartition()
            {
                if (enabled) {
                    scope.EditDirectory();
                }
            }

            protected override void HideResource()
            {
                scope.EnableRegistry();
            }

            /// <summary>
            /// Handler for the scope's notifications: the source is ignored and this object's
            /// handlers receive this object instead.
            /// </summary>
            private void ClosePlugin(MethodQueue.ViewTable source)
            {
                ReduceAspect();
            }

            /// <summary>
            /// Walks the handler list from a MenuItemHelper start index, stepping by another
            /// MenuItemHelper value until the index equals Count.
            /// </summary>
            private void ReduceAspect()
            {
                int i = MenuItemHelper.UnregisterIcon(44892);
                while (i != changeHandlers.Count) {
                    changeHandlers[i].Invoke(this);
                    i += MenuItemHelper.UnregisterIcon(44896);
                }
            }
            public delegate void DomainContext(PaneConverter.ResourceDictionary model);
        }

        public interface ResourceDictionary
        {
            bool UnregisterComponent
            {
                get;
            }

            Point BuildMenu
            {
                get;
            }

            MethodQueue.ViewTable RemoveMemory
            {
                get;
            }
        }
    }
}
