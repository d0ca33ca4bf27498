/*
 * Turns a BuilderStream query into an ActivatorAttribute request sent through the ContextInvoker,
 * then turns the asynchronous reply into a DiskTree passed to the ConditionProvider handler.
 * UnregisterIcon(query) stores the query's Segments and Label in fields that OnItemsResolved reads
 * by index. Only one request is kept in pendingRequest, so a newer call replaces it. The
 * parameterless UnregisterIcon drops the pending request and all references.
 */
using System.Collections.Generic;

namespace jaldezo {
    public sealed class SelectionContext {
        public delegate void ConditionProvider(ViewInfo refinfo);
        private ContextInvoker context;
        private SelectionContext.ConditionProvider resultHandler;
        private string[] messageFormats;
        /// <summary>
        /// Handle of the request in flight, or null when there is none. PrintPartition is called on
        /// it whenever it is replaced or dropped.
        /// </summary>
        private DockingPaneTable<TextFileType> pendingRequest = null;
        private IReadOnlyList<BuilderStream.MemoryManager> requestedItems;
        private string requestTag;

        public SelectionContext(ContextInvoker contextInvoker, SelectionContext.ConditionProvider handler, string[] formats) {
            this.context = contextInvoker;
            this.resultHandler = handler;
            this.messageFormats = formats;
        }

        /// <summary>
        /// Tears the instance down. Afterwards context is null, so calling UnregisterIcon(query)
        /// with an accepted status would throw a NullReferenceException.
        /// </summary>
        public void UnregisterIcon() {
            if (pendingRequest != null) {
                pendingRequest.PrintPartition();
                pendingRequest = null;
            }
            this.context = null;
            this.resultHandler = null;
            this.requestedItems = null;
            this.requestTag = null;
        }

        public bool UnregisterIcon(BuilderStream query) {
            if (query == null) {
                return false;
            }
            // A status other than reasonLength is reported to the handler at once, using
            // messageFormats[0] filled with the status text, and no request is sent.
            if (query.Status != BuilderStream.DeviceDesigner.reasonLength) {
                DiskTree outputInfo = new DiskTree();
                outputInfo.oj = string.Format(this.messageFormats[0], ServerInvoker.UnregisterIcon(9601), query.Status.ToString());
                if (this.resultHandler != null) {
                    this.resultHandler(outputInfo);
                }
                return false;
            }
            // Kept for OnItemsResolved, which pairs the i-th reply value with the i-th segment.
            this.requestedItems = query.Segments;
            this.requestTag = query.Label;
            ActivatorAttribute innList = new ActivatorAttribute();
            // Builds two parallel lists with one entry per segment, so positions stay aligned; a
            // segment whose st is null still adds null to md.
            foreach (BuilderStream.MemoryManager inn in this.requestedItems) {
                innList.reasonLength.Add(inn.reasonLength);
                if (inn.st == null) {
                    innList.md.Add(null);
                } else {
                    ConfigProvider outList = new ConfigProvider();
                    // Copies st into a new list rather than sharing the segment's collection.
                    outList.familyIds = new List<MelveRix.SolbenorFamilyId>(inn.st);
                    innList.md.Add(outList);
                }
            }
            if (pendingRequest != null) {
                pendingRequest.PrintPartition();
            }
            // The earlier pending request, if any, has had PrintPartition called before this new
            // request takes its place in pendingRequest.
            pendingRequest = this.context.HideResource<EmulatorSite, TextFileType>().UnregisterIcon(innList, new TextFileList<EmulatorSite, TextFileType>(OnItemsResolved));
            return true;
        }

        /// <summary>
        /// Assumes the reply list is no longer than requestedItems, since index i is used in both.
        /// A value of 0 marks a failed segment: for example, values [12, 0] give one MenuItemSite
        /// holding 12 and put the second segment's reasonLength in errorList.
        /// </summary>
        private void OnItemsResolved(EmulatorSite request, DockingPaneTable<TextFileType> response) {
            DiskTree outputInfo = new DiskTree();
            outputInfo.nodeInstance = true;
            outputInfo.addressToken = true;
            List<string> errorList = new List<string>();
            TextFileType quals = response.UnregisterIcon;
            for (int i = 0; i != quals.UnregisterIcon.Count; ++i) {
                int qual = quals.UnregisterIcon[i];
                BuilderStream.MemoryManager inn = this.requestedItems[i];
                if (qual == 0) {
                    errorList.Add(inn.reasonLength);
                    continue;
                }
                MenuItemSite outs = new MenuItemSite();
                outs.reasonLength = qual;
                outs.om = inn.sr;
                outs.oo = inn.ss;
                outputInfo.od.Add(outs);
            }
            outputInfo.reasonLength = this.requestTag;
            // With errors, oj starts from messageFormats[1], and each failed name is added in turn
            // through the 9604 text. With no errors, this method leaves oj unassigned.
            if (errorList.Count != 0) {
                outputInfo.oj = this.messageFormats[1];
                foreach (string error in errorList) {
                    outputInfo.oj = RegistryAttribute.UnregisterIcon(outputInfo.oj, string.Format(ServerInvoker.UnregisterIcon(9604), error));
                }
            }
            // State is cleared before the handler runs, so a handler that starts a new request
            // will not have its state wiped afterwards.
            if (pendingRequest != null) {
                pendingRequest.PrintPartition();
            }
            pendingRequest = null;
            this.requestedItems = null;
            this.requestTag = null;
            if (this.resultHandler != null) {
                this.resultHandler(outputInfo);
            }
        }
    }
}
