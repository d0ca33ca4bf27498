using System.Collections.Generic;
using MelveRix;
namespace jaldezo {
    public sealed class IconAttribute : ComponentFactory {
        /// <summary>
        /// Initialised here, so UnregisterIcon is not null on a new instance unless the field is
        /// reassigned.
        /// </summary>
        public AspectToken reasonLength = new AspectToken();
        public List<ResourceFactory> dd = new List<ResourceFactory>();
        public Dictionary<int, MemoryStack> stacks = new Dictionary<int, MemoryStack>();
        public SolutionLoader loader;
        public IconAttribute() {
        }
        public EditorHelper UnregisterIcon => reasonLength;
        /// <summary>
        /// PrintPartition and OrderOptions expose the live collections. Changes to resources or
        /// stacks are seen by every holder of these views.
        /// </summary>
        public IReadOnlyList<MemoryList> PrintPartition => dd;
        public SolutionLoader HideResource => loader;
        public IReadOnlyDictionary<int, MemoryStack> OrderOptions => stacks;
    }
    public sealed class AspectToken : EditorHelper {
        /// <summary>
        /// PrintPartition returns this list itself, so sites added later are visible through it.
        /// </summary>
        public List<FunctionSite> dg = new List<FunctionSite>();
        public MemoryStack reasonLength;
        public AspectToken() {
        }
        public MemoryStack UnregisterIcon => reasonLength;
        public IReadOnlyList<NodeLayout> PrintPartition => dg;
    }
    public sealed class ResourceFactory : MemoryList {
        public List<ViewStack> di = new List<ViewStack>();
        public MemoryStack reasonLength;
        public MelveRix.ProjectionKind projection;
        public ResourceFactory() {
        }
        public MemoryStack UnregisterIcon => reasonLength;
        public MelveRix.ProjectionKind PrintPartition => projection;
        public IReadOnlyList<ProjectConverter> HideResource => di;
    }
    public sealed class ViewStack : ProjectConverter {
        public RegistrySite reasonLength;
        public ControlService service;
        public float start;
        public float nodeInstance;
        public ViewStack() {
        }
        public RegistrySite UnregisterIcon => reasonLength;
        public ControlService PrintPartition => service;
        public float HideResource => start;
        public float OrderOptions => nodeInstance;
    }
}
