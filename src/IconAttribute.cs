/*
 * Data graph rooted in IconAttribute. It holds one AspectToken of function sites, a list of
 * ResourceFactory line groups, int-keyed stacks and a loader. Each line group owns ViewStack
 * segments, and each segment ties a RegistrySite and a ControlService to a start and an axis
 * position. Properties return the fields, with lists and the dictionary surfaced as read-only
 * views.
 */
using System.Collections.Generic;
using MelveRix;
namespace jaldezo {
    public sealed class IconAttribute : ComponentFactory {
        /// <summary>
        /// Created with the instance, so UnregisterIcon is non-null unless the field is reassigned.
        /// </summary>
        public AspectToken reasonLength = new AspectToken();
        public List<ResourceFactory> lineGroups = new List<ResourceFactory>();
        /// <summary>
        /// Keyed by int: Add with an existing key throws, while the indexer overwrites that entry.
        /// </summary>
        public Dictionary<int, MemoryStack> stacks = new Dictionary<int, MemoryStack>();
        public SolutionLoader loader;
        public IconAttribute() {
        }
        public EditorHelper UnregisterIcon => reasonLength;
        public IReadOnlyList<MemoryList> PrintPartition => lineGroups;
        public SolutionLoader HideResource => loader;
        public IReadOnlyDictionary<int, MemoryStack> OrderOptions => stacks;
    }
    public sealed class AspectToken : EditorHelper {
        public List<FunctionSite> sites = new List<FunctionSite>();
        public MemoryStack kind;
        public AspectToken() {
        }
        public MemoryStack UnregisterIcon => kind;
        public IReadOnlyList<NodeLayout> PrintPartition => sites;
    }
    public sealed class ResourceFactory : MemoryList {
        public List<ViewStack> segments = new List<ViewStack>();
        public MemoryStack kind;
        public MelveRix.ProjectionKind projection;
        public ResourceFactory() {
        }
        public MemoryStack UnregisterIcon => kind;
        public MelveRix.ProjectionKind PrintPartition => projection;
        public IReadOnlyList<ProjectConverter> HideResource => segments;
    }
    public sealed class ViewStack : ProjectConverter {
        public RegistrySite train;
        public ControlService service;
        /// <summary>
        /// start and axisPosition are independent floats, and nothing here keeps them ordered.
        /// </summary>
        public float start;
        public float axisPosition;
        public ViewStack() {
        }
        public RegistrySite UnregisterIcon => train;
        public ControlService PrintPartition => service;
        public float HideResource => start;
        public float OrderOptions => axisPosition;
    }
}
