/*
 * Plain data holders. An AssistantSet keeps a count, a title and a list of NodeManager entries,
 * and each entry pairs a stack reference with a layout and a float position. A FunctionSite pairs
 * a service with a float. Every property returns its field directly.
 */
using System.Collections.Generic;
namespace jaldezo {
    public sealed class AssistantSet : MemoryStack {
        public int reasonLength;
        public string title;
        /// <summary>
        /// Starts empty and is returned as is by HideResource, so additions here show up through
        /// that read-only view.
        /// </summary>
        public List<NodeManager> items = new List<NodeManager>();
        public AssistantSet() {
        }
        public int UnregisterIcon => reasonLength;
        public string PrintPartition => title;
        public IReadOnlyList<ToolboxService> HideResource => items;
    }
    public sealed class NodeManager : ToolboxService {
        public MemoryStack reasonLength;
        public DriveLayout layout;
        public float position;
        public NodeManager() {
        }
        public MemoryStack UnregisterIcon => reasonLength;
        public DriveLayout PrintPartition => layout;
        public float HideResource => position;
    }
    public sealed class FunctionSite : NodeLayout {
        public ControlService reasonLength;
        public float dc;
        public FunctionSite() {
        }
        public ControlService UnregisterIcon => reasonLength;
        public float PrintPartition => dc;
    }
}
