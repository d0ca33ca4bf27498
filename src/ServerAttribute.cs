/*
 * Builds a text description of a set of layers. It first collects the distinct numeric ids of all
 * layer items and requests strings for them through the ContextInvoker, storing a header string in
 * output in the meantime. When OnBitsResolved fires, it adds one entry per requested id, with a
 * tag based on how that id appears across the layers. It then hands output to the MenuToken
 * handler and resets its state. The layers and output fields are shared between the call that
 * starts a request and its callback, so a new request replaces both.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace jaldezo {
    public class ServerAttribute {
        public delegate void MenuToken(string output);

        private ContextInvoker context;
        /// <summary>
        /// Starts empty and is reset to empty after each delivered result.
        /// </summary>
        private string output = "";
        private DockingPaneTable<BitmapResolver> pendingRequest;
        private MenuToken outputHandler;
        private string urlFormat;
        private ImageDictionary.MenuItemFactory layers;

        public ServerAttribute(ContextInvoker contextInvoker, MenuToken handler, string format) {
            if (contextInvoker == null) {
                throw new ArgumentNullException();
            }
            this.context = contextInvoker;
            this.outputHandler = handler;
            this.urlFormat = format;
        }

        /// <summary>
        /// All three arguments are required. Any earlier pending request gets PrintPartition before
        /// the new one is started.
        /// </summary>
        public void UnregisterIcon(ImageDictionary.MenuItemFactory newLayers, string name, StubStream addressToken) {
            if (newLayers == null || name == null || addressToken == null) {
                throw new ArgumentNullException();
            }
            if (this.pendingRequest != null) {
                this.pendingRequest.PrintPartition();
            }
            // The HashSet removes ids repeated across items or layers, so each id is requested
            // once. For example, items 3, 5, 3 yield the ids 3 and 5, in the set's enumeration
            // order.
            HashSet<int> fileNetSet = new HashSet<int>();
            foreach (ImageDictionary.QueueTable pcbLayer in newLayers.UnregisterIcon) {
                foreach (MemoryOptions pcbItem in pcbLayer.UnregisterIcon.UnregisterIcon) {
                    bool flg = fileNetSet.Add(pcbItem.UnregisterIcon);
                }
            }
            BookmarkInvoker fileNetList = new BookmarkInvoker();
            fileNetList.reasonLength = new List<int>(fileNetSet);
            ReferenceStack inn = new ReferenceStack();
            inn.reasonLength = fileNetList;
            // The same StubStream is set in all three of these request fields.
            inn.nk = addressToken;
            inn.nodeInstance = addressToken;
            inn.addressToken = addressToken;
            this.layers = newLayers;
            this.pendingRequest = this.context.HideResource<PathQueue, BitmapResolver>().UnregisterIcon(inn, new TextFileList<PathQueue, BitmapResolver>(OnBitsResolved));
            // The layer summary from TextFileQueue is placed as the value after "boundarytop" in
            // the array below. Output is then replaced by the result of WindowScope.UnregisterIcon
            // over that array.
            this.output = TextFileQueue.UnregisterIcon(newLayers);
            // The name is URL-encoded as UTF-8 before being placed after "boundaryleft", and
            // urlFormat is filled with ToolboxTree.addressToken.
            this.output = WindowScope.UnregisterIcon(new string[]{ "boundarytop", this.output, "boundaryleft", System.Web.HttpUtility.UrlEncode(name, Encoding.GetEncoding("utf-8")), "resolution", "mm", "unit", "mm", "user_unit", "mm", "margin", 1000.ToString(), "", 1000.ToString(), "", string.Format(this.urlFormat, ToolboxTree.addressToken), "" });
        }

        /// <summary>
        /// After this, context is null, so the three-argument UnregisterIcon would throw a
        /// NullReferenceException at its context call.
        /// </summary>
        public void UnregisterIcon() {
            this.layers = null;
            this.outputHandler = null;
            if (this.pendingRequest != null) {
                this.pendingRequest.PrintPartition();
                this.pendingRequest = null;
            }
            this.context = null;
        }

        /// <summary>
        /// The request's id list and the response's string list are read at the same index, so the
        /// response needs at least as many entries as there are ids. Every entry after the first is
        /// preceded by a separating space.
        /// </summary>
        private void OnBitsResolved(PathQueue request, DockingPaneTable<BitmapResolver> response) {
            TextFileType lineqs = request.UnregisterIcon;
            BitmapResolver lineBitRes = response.UnregisterIcon;
            bool flg = true;
            for (int i = 0; i != lineqs.UnregisterIcon.Count; ++i) {
                if (!flg) {
                    this.output = RegistryAttribute.UnregisterIcon(this.output, " ");
                } else {
                    flg = false;
                }
                int lineq = lineqs.UnregisterIcon[i];
                string lineBit = lineBitRes.UnregisterIcon[i].UnregisterIcon;
                MelveRix.Symmetry visitType = MelveRix.Symmetry.noneFind;
                bool isAllVisited = false;
                // For each id, every item with that id across all layers is examined until
                // isAllVisited is set. isAllVisited is set when a layer's HideResource accepts the
                // id, or when both a Left and a Right item are found, in either order. Otherwise
                // visitType keeps the last side seen.
                foreach (ImageDictionary.QueueTable pcbLayer in this.layers.UnregisterIcon) {
                    foreach (MemoryOptions pcbItem in pcbLayer.UnregisterIcon.UnregisterIcon) {
                        if (pcbItem.UnregisterIcon != lineq || isAllVisited) {
                            continue;
                        }
                        if (pcbLayer.HideResource(lineq)) {
                            isAllVisited = true;
                            continue;
                        }
                        if (pcbItem.PrintPartition == MelveRix.Symmetry.Left) {
                            if (visitType == MelveRix.Symmetry.keepoutVisited) {
                                isAllVisited = true;
                                continue;
                            }
                            visitType = MelveRix.Symmetry.pcbVisited;
                        } else if (pcbItem.PrintPartition == MelveRix.Symmetry.Right) {
                            if (visitType == MelveRix.Symmetry.pcbVisited) {
                                isAllVisited = true;
                                continue;
                            }
                            visitType = MelveRix.Symmetry.keepoutVisited;
                        }
                    }
                }
                // An isAllVisited id is tagged "pin", an id with only Right items "keepout", and
                // one with only Left items "self"; with no matching Left or Right item, no tag is
                // added. For example, Left then Right for id 4 gives its string followed by "pin".
                this.output = RegistryAttribute.UnregisterIcon(this.output, lineBit);
                if (isAllVisited) {
                    this.output = RegistryAttribute.UnregisterIcon(this.output, "pin");
                    continue;
                }
                if (visitType == MelveRix.Symmetry.keepoutVisited) {
                    this.output = RegistryAttribute.UnregisterIcon(this.output, "keepout");
                    continue;
                }
                if (visitType == MelveRix.Symmetry.pcbVisited) {
                    this.output = RegistryAttribute.UnregisterIcon(this.output, "self");
                    continue;
                }
            }

            this.pendingRequest.PrintPartition();
            this.pendingRequest = null;
            if (this.outputHandler != null) {
                this.outputHandler(this.output);
            }
            // Reset only after the handler has received output, so each result starts from empty.
            this.output = "";
            this.layers = null;
        }
    }
}
