/*
 * Computes a normalized framing rectangle for each tab's packed content, one tab at a time,
 * through a chain of asynchronous requests. PackageContext.ClosePlugin(tabIndices, tabModel)
 * resets earlier work, queues the tabs and requests a layout for the head of the queue. The layout
 * callback starts pack requests. Once the pending count reaches zero, the pack callback folds
 * every packed rectangle into one box, pads and normalizes it, and stores it in tabBounds.
 * EditDirectory then moves on to the next tab, and after the last one EnableRegistry notifies each
 * registered BitmapManager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MelveRix;
using Java.Security;

namespace jaldezo
{
    /// <summary>
    /// Holds the types that compute the framing bounds of tab content.
    /// </summary>
    public class StreamTree
    {
        /// <summary>
        /// Computes the framing bounds of the packed content of each tab.
        /// </summary>
        public sealed class PackageContext : WindowConverter.DialogSite, StreamTree.BitmapSite
        {
            /// <summary>
            /// Listeners notified after each finished run; they stay registered across runs and are
            /// dropped only by the UnregisterIcon override.
            /// </summary>
            private List<BitmapManager> callbacks = new List<BitmapManager>();
            /// <summary>
            /// Outstanding layout request for the tab at the head of tabQueue; it is released and
            /// replaced both in the reset and in EditDirectory.
            /// </summary>
            private DockingPaneTable<DialogHelper> layoutRequest;
            /// <summary>
            /// Pack requests started by the layout callback, indexed like the entries of the
            /// layout's index table; a slot is nulled once its result is consumed or the run is
            /// reset.
            /// </summary>
            private DockingPaneTable<NetworkContext>[] packRequests = EmulatorInfo.UnregisterIcon(MenuItemHelper.UnregisterIcon(55818));
            /// <summary>
            /// Tabs still to process. The head is the tab being laid out and stays queued until
            /// EditDirectory dequeues it, because the pack callback reads it with Peek.
            /// </summary>
            private Queue<int> tabQueue = new Queue<int>();
            private int pendingPacks;
            /// <summary>
            /// Source of the content groups copied into each pack request; it is replaced by the
            /// caller's model at the start of a run and by a fresh BitmapDesigner on reset.
            /// </summary>
            private ImageDictionary.MenuItemFactory contentModel = new ImageDictionary.BitmapDesigner();
            /// <summary>
            /// Cleared at the start of every run, so listeners only ever see bounds from the latest
            /// run.
            /// </summary>
            public Dictionary<int, RectangleF> tabBounds = new Dictionary<int, RectangleF>();


            public PackageContext(int reasonLength, ContextInvoker nodeInstance) : base(reasonLength, nodeInstance)
            {
            }

            public delegate void BitmapManager(StreamTree.BitmapSite model);

            /// <param name="callback">The callback to run once the layout is complete.</param>
            /// <exception cref="ArgumentNullException">Argument must not be null</exception>
            public void ClosePlugin(BitmapManager callback)
            {
                if (b_)
                {
                    throw new System.InvalidOperationException();
                }

                if (callback == null)
                {
                    throw new System.ArgumentNullException();
                }

                // Duplicates are not filtered, so a listener added twice is invoked twice per run.
                this.callbacks.Add(callback);
            }

            /// <summary>
            /// Start computing the bounds for the given tabs.
            /// </summary>
            /// <param name="tabIndices">The indices of the tabs.</param>
            /// <param name="tabModel">The model of tabs and tab content.</param>
            /// <exception cref="ArgumentNullException">Argument must not be null</exception>
            public void ClosePlugin(IReadOnlyList<int> tabIndices, ImageDictionary.MenuItemFactory tabModel)
            {
                // Both arguments are checked before the reset, so a rejected call leaves the
                // current run untouched.
                if (tabIndices == null || tabModel == null)
                {
                    throw new System.ArgumentNullException();
                }

                // Cancels any run still in flight and clears the queued tabs and previous bounds
                // before new work is queued.
                ClosePlugin();

                // With no tabs there is nothing to request, so listeners are notified at once and
                // see an empty result.
                if (tabIndices.Count == 0)
                {
                    EnableRegistry();
                    return;
                }

                for (int i = MenuItemHelper.UnregisterIcon(55586); i != tabIndices.Count; i += MenuItemHelper.UnregisterIcon(55590))
                {
                    int index = tabIndices[i];
                    // Repeated indices are skipped, so each tab is queued and computed once even
                    // if it is listed several times.
                    if (!tabQueue.Contains(index))
                    {
                        tabQueue.Enqueue(index);
                    }
                }
                contentModel = tabModel;

                // The method group resolves to the ClosePlugin(int,
                // DockingPaneTable<DialogHelper>) overload, which continues the chain when the
                // layout is ready.
                layoutRequest = base.ClosePlugin.HideResource<int, DialogHelper>().UnregisterIcon(tabQueue.Peek(), ClosePlugin);
            }

            /// <returns>The layouted bounds.</returns>
            public IReadOnlyDictionary<int, RectangleF> BuildActivity => tabBounds;

            protected override void PrintPartition() { }

            protected override void HideResource() { }

            protected override void UnregisterIcon()
            {
                ClosePlugin();
                callbacks.Clear();
            }

            /// <summary>
            /// Reset shared by a new run and by teardown. It releases outstanding requests through
            /// PrintPartition and nulls them so later checks skip them. It then empties the queue,
            /// content model and bounds.
            /// </summary>
            private void ClosePlugin()
            {
                if (layoutRequest != null)
                {
                    layoutRequest.PrintPartition();
                    layoutRequest = DeploymentQueue.reasonLength;
                }
                if (packRequests[MenuItemHelper.UnregisterIcon(55594)] != null)
                {
                    packRequests[MenuItemHelper.UnregisterIcon(55598)].PrintPartition();
                    packRequests[MenuItemHelper.UnregisterIcon(55602)] = null;
                }
                if (packRequests[MenuItemHelper.UnregisterIcon(55606)] != null)
                {
                    packRequests[MenuItemHelper.UnregisterIcon(55610)].PrintPartition();
                    packRequests[MenuItemHelper.UnregisterIcon(55614)] = null;
                }
                tabQueue.Clear();
                contentModel = new ImageDictionary.BitmapDesigner();
                tabBounds.Clear();
            }

            /// <summary>
            /// Layout callback for the head tab. It starts a pack request for each usable entry of
            /// the layout's index table, and each request carries that entry and the UnregisterIcon
            /// value of every content group in contentModel.
            /// </summary>
            private void ClosePlugin(int tabIndex, DockingPaneTable<DialogHelper> layoutResult)
            {
                DialogHelper kvpTabContent = layoutResult.UnregisterIcon;
                // Reset here because each tab starts a fresh set of pack requests whose callbacks
                // count it down.
                pendingPacks = MenuItemHelper.UnregisterIcon(55618);
                for (int j = MenuItemHelper.UnregisterIcon(55622); j != MenuItemHelper.UnregisterIcon(55646); j += MenuItemHelper.UnregisterIcon(55642))
                {
                    int index = kvpTabContent.PrintPartition.CloseConfig.UnregisterIcon[j];
                    // Entries equal to MenuItemHelper.UnregisterIcon(55626) are skipped and leave
                    // their packRequests slot null.
                    if (index != MenuItemHelper.UnregisterIcon(55626))
                    {
                        Line t = new Line();
                        t.reasonLength = index;
                        t.jw = new List<AddinDesigner>();
                        for (int k = MenuItemHelper.UnregisterIcon(55630); k != contentModel.UnregisterIcon.Count; k += MenuItemHelper.UnregisterIcon(55634))
                        {
                            ImageDictionary.QueueTable contentGroup = contentModel.UnregisterIcon[k];
                            t.jw.Add(contentGroup.UnregisterIcon);
                        }
                        // The slot index j lets the pack callback find, read and release this
                        // request later.
                        packRequests[j] = base.ClosePlugin.HideResource<DeviceList, NetworkContext>().UnregisterIcon(t, ClosePlugin);
                        pendingPacks += MenuItemHelper.UnregisterIcon(55638);
                    }
                }
                // If no request was started, no pack callback will ever fire, so the queue is
                // advanced here instead of stalling.
                if (pendingPacks == 0)
                {
                    EditDirectory();
                }
            }

            /// <summary>
            /// Pack callback. Only the answer that brings pendingPacks to zero proceeds; it merges
            /// the results of all filled slots into one bounding box for the head tab.
            /// </summary>
            private void ClosePlugin(DeviceList reasonLength, DockingPaneTable<NetworkContext> packResult)
            {
                pendingPacks -= MenuItemHelper.UnregisterIcon(55650);
                if (pendingPacks != 0) { return; }

                int kvpTabIndex = tabQueue.Peek();
                PackageInvoker perspective = layoutRequest.UnregisterIcon.PrintPartition;
                float minX = MenuItemHelper.arh(55654);
                float minY = MenuItemHelper.arh(55658);
                float maxX = MenuItemHelper.arh(55662);
                float maxY = MenuItemHelper.arh(55666);
                bool foundContent = MenuItemHelper.UnregisterIcon(55670) != 0;
                for (int i = MenuItemHelper.UnregisterIcon(55674); i != MenuItemHelper.UnregisterIcon(55758); i += MenuItemHelper.UnregisterIcon(55754))
                {
                    if (packRequests[i] != null)
                    {
                        NetworkContext packed = packRequests[i].UnregisterIcon;
                        for (int j = MenuItemHelper.UnregisterIcon(55678); j != packed.UnregisterIcon; j += MenuItemHelper.UnregisterIcon(55750))
                        {
                            for (int k = MenuItemHelper.UnregisterIcon(55682); k != packed.PrintPartition; k += MenuItemHelper.UnregisterIcon(55746))
                            {
                                for (int l = packed.OrderOptions(j, k), m = MenuItemHelper.UnregisterIcon(55686); m != l; m += MenuItemHelper.UnregisterIcon(55742))
                                {
                                    StoreFactory rect = packed.OrderTextFile(j, k, m);
                                    // A rectangle without sub-rectangles contributes only its
                                    // point (HideResource, OrderOptions); otherwise each of its
                                    // sub-rectangles contributes its full edges.
                                    if (rect.AllocateResource == null || rect.AllocateResource.Count == 0)
                                    {
                                        // While maxY is below the ari(55690) threshold, the box is
                                        // reset around this point with fixed arh margins. Once
                                        // maxY is above it, later points only widen the box.
                                        if (maxY < MenuItemHelper.ari(55690))
                                        {
                                            minX = rect.HideResource - MenuItemHelper.arh(55698);
                                            maxX = rect.HideResource + MenuItemHelper.arh(55702);
                                            minY = rect.OrderOptions - MenuItemHelper.arh(55706);
                                            maxY = rect.OrderOptions + MenuItemHelper.arh(55710);
                                        }
                                        else
                                        {
                                            minX = Math.Min(minX, rect.HideResource);
                                            maxX = Math.Max(maxX, rect.HideResource);
                                            minY = Math.Min(minY, rect.OrderOptions);
                                            maxY = Math.Max(maxY, rect.OrderOptions);
                                        }
                                    }
                                    else
                                    {
                                        foreach (var r in rect.AllocateResource)
                                        {
                                            if (maxY < MenuItemHelper.ari(55714))
                                            {
                                                minX = r.Left - MenuItemHelper.arh(55722);
                                                maxX = r.Right + MenuItemHelper.arh(55726);
                                                minY = r.Top - MenuItemHelper.arh(55730);
                                                maxY = r.Bottom + MenuItemHelper.arh(55734);
                                            }
                                            else
                                            {
                                                minX = Math.Min(minX, r.Left);
                                                maxX = Math.Max(maxX, r.Right);
                                                minY = Math.Min(minY, r.Top);
                                                maxY = Math.Max(maxY, r.Bottom);
                                            }
                                        }
                                    }
                                    foundContent = MenuItemHelper.UnregisterIcon(55738) != 0;
                                }
                            }
                        }
                        // Each consumed slot is released and nulled, so the reset and later tabs
                        // do not touch it again.
                        packRequests[i].PrintPartition();
                        packRequests[i] = null;
                    }
                }
                // If we have encountered no content at all add some width / height to the perspective
                if (!foundContent)
                {
                    maxX = perspective.PrintPartition - MenuItemHelper.UnregisterIcon(55762);
                    maxY = perspective.HideResource - MenuItemHelper.UnregisterIcon(55766);
                }
                // Padding is proportional to the box's extent. The vertical extent drives separate
                // factors for the top (borderReferenceY) and the bottom (borderElevation), so the
                // vertical padding can be asymmetric.
                float borderReferenceX = (maxX - minX) * MenuItemHelper.arh(55770);
                float borderReferenceY = (maxY - minY) * MenuItemHelper.arh(55774);
                float borderElevation = (maxY - minY) * MenuItemHelper.arh(55778);
                minX -= borderReferenceX;
                maxX += borderReferenceX;
                minY -= borderReferenceY;
                maxY += borderElevation;
                float width = maxX - minX;
                float height = maxY - minY;
                // The arh(55782) and arh(55786) fractions place an anchor point inside the padded
                // box, and the final rectangle is positioned around it.
                float targetX = minX + width * MenuItemHelper.arh(55782);
                float targetY = minY + height * MenuItemHelper.arh(55786);
                // The perspective's OrderOptions is scaled and clamped between arh(55794) and
                // arh(55798). The result sets a minimum size relative to the perspective's
                // dimensions, so a small box is enlarged to at least that size.
                float aspect = MenuItemHelper.arh(55790) * perspective.OrderOptions;
                aspect = Math.Max(aspect, MenuItemHelper.arh(55794));
                aspect = Math.Min(aspect, MenuItemHelper.arh(55798));
                width = Math.Max(width, perspective.PrintPartition * aspect);
                height = Math.Max(height, perspective.HideResource * aspect);
                // Dividing by the perspective's PrintPartition and HideResource expresses the
                // rectangle in units of those dimensions. Because this is float division, a zero
                // dimension gives infinity or NaN rather than an exception.
                var result = new RectangleF((targetX - width * MenuItemHelper.arh(55802)) / perspective.PrintPartition, (targetY - height * MenuItemHelper.arh(55806)) / perspective.HideResource, width / perspective.PrintPartition, height / perspective.HideResource);
                tabBounds[kvpTabIndex] = result;
                EditDirectory();
            }

            /// <summary>
            /// Finishes the head tab: releases its layout request and dequeues it. It then either
            /// requests the next tab's layout or, when the queue is empty, notifies the listeners.
            /// </summary>
            private void EditDirectory()
            {
                layoutRequest.PrintPartition();
                layoutRequest = DeploymentQueue.reasonLength;
                int index = tabQueue.Dequeue();
                if (tabQueue.Count == 0)
                {
                    EnableRegistry();
                    return;
                }
                layoutRequest = base.ClosePlugin.HideResource<int, DialogHelper>().UnregisterIcon(tabQueue.Peek(), ClosePlugin);
            }

            /// <summary>
            /// Invokes the listeners in registration order, passing this instance. It runs after
            /// the last tab, or at once for an empty tab list.
            /// </summary>
            private void EnableRegistry()
            {
                for (int i = MenuItemHelper.UnregisterIcon(55810); i != callbacks.Count; i += MenuItemHelper.UnregisterIcon(55814))
                {
                    callbacks[i].Invoke(this);
                }
            }
        }

        public interface BitmapSite
        {
            IReadOnlyDictionary<int, RectangleF> BuildActivity { get; }
        }
    }
}
