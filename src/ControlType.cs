/*
 * Defines a graph of linked records held in public, mutable fields, each also exposed through a
 * getter typed as the interface the record implements. ControlType is the container, with one list
 * per record class, a string-keyed map of ControlService values and an int-to-int-list map. The
 * records point at each other: a CommandToken refers to a MemorySerializer, a ProcessDesigner to
 * two CommandTokens, an ActivityService to an AspectStack and a MemorySerializer, and a
 * DeviceAttribute to an ActivityService and two MemorySerializers. Nothing here fills or checks
 * these links, so the code that builds the graph must set them before getters that follow them are
 * read.
 */
using System.Collections.Generic;

namespace jaldezo
{
    /// <summary>
    /// Each getter returns the field's own list or dictionary, not a snapshot, so items added to a
    /// field later show up through its getter.
    /// </summary>
    public sealed class ControlType : SolutionLoader
	{
		public List<MemorySerializer> reasonLength = new List<MemorySerializer>();
		/// <summary>
		/// Declared with ControlService values because IReadOnlyDictionary is not covariant, so a
		/// dictionary of a subclass could not be returned through PrintPartition.
		/// </summary>
		public Dictionary<string, ControlService> bt = new Dictionary<string, ControlService>();
		public List<CommandToken> bu = new List<CommandToken>();
		public List<ProcessDesigner> bv = new List<ProcessDesigner>();
		public List<AspectStack> bw = new List<AspectStack>();
		public List<ActivityService> bx = new List<ActivityService>();
		public List<DeviceAttribute> bz = new List<DeviceAttribute>();
		public List<ToolboxFactory> ca = new List<ToolboxFactory>();
		public Dictionary<int, IReadOnlyList<int>> cb = new Dictionary<int, IReadOnlyList<int>>();
		public List<MemoryStack> cc = new List<MemoryStack>();
		/// <summary>
		/// A list of MemorySerializer can be returned as IReadOnlyList&lt;ControlService&gt;
		/// because that interface is covariant and MemorySerializer derives from ControlService;
		/// the other list getters rely on the same rule.
		/// </summary>
		public IReadOnlyList<ControlService> UnregisterIcon
		{
			get
			{
				return reasonLength;
			}
		}
		public IReadOnlyDictionary<string, ControlService> PrintPartition
		{
			get
			{
				return bt;
			}
		}
		public IReadOnlyList<DriveLayout> HideResource
		{
			get
			{
				return bu;
			}
		}
		public IReadOnlyList<AddinFactory> OrderOptions
		{
			get
			{
				return bv;
			}
		}
		public IReadOnlyList<Database> OrderTextFile
		{
			get
			{
				return bw;
			}
		}
		public IReadOnlyList<ComponentSettings> CloseConfig
		{
			get
			{
				return bx;
			}
		}
		public IReadOnlyList<RegistrySite> Connect
		{
			get
			{
				return bz;
			}
		}
		public IReadOnlyList<PackageDictionary> UpdateBookmark
		{
			get
			{
				return ca;
			}
		}
		public IReadOnlyDictionary<int, IReadOnlyList<int>> AddOutline
		{
			get
			{
				return cb;
			}
		}
		public IReadOnlyList<MemoryStack> UncheckTextFile
		{
			get
			{
				return cc;
			}
		}
	}

	/// <summary>
	/// Each record class starts reasonLength at its own number, 1 here and up to 6 in
	/// DeviceAttribute, and returns it from UnregisterIcon; the field is public, so the number can
	/// be changed after construction.
	/// </summary>
	public sealed class MemorySerializer : ControlService
	{
		public int reasonLength = 1;
		public List<CommandToken> ce = new List<CommandToken>();
		public List<ProcessDesigner> cf = new List<ProcessDesigner>();
		public string cd;
		public int UnregisterIcon
		{
			get
			{
				return reasonLength;
			}
		}

		public string PrintPartition
		{
			get
			{
				return cd;
			}
		}

		public IReadOnlyList<DriveLayout> HideResource
		{
			get
			{
				return ce;
			}
		}

		public IReadOnlyList<AddinFactory> OrderOptions
		{
			get
			{
				return cf;
			}
		}
	}
	/// <summary>
	/// Refers back to a MemorySerializer through cg, which PrintPartition returns typed as
	/// ControlService.
	/// </summary>
	public sealed class CommandToken : DriveLayout
	{
		public int reasonLength = 2;
		public MemorySerializer cg;
		public float ch;
		public int UnregisterIcon
		{
			get
			{
				return reasonLength;
			}
		}

		public ControlService PrintPartition
		{
			get
			{
				return cg;
			}
		}

		public float HideResource
		{
			get
			{
				return ch;
			}
		}
	}

	/// <summary>
	/// PrintPartition follows ci to its cg, so reading it while ci is null throws a
	/// NullReferenceException; HideResource and OrderOptions return ci and nodeInstance as they
	/// are.
	/// </summary>
	public sealed class ProcessDesigner : AddinFactory
	{
		public int reasonLength = 3;
		public CommandToken ci;
		public CommandToken nodeInstance;
		public int UnregisterIcon
		{
			get
			{
				return reasonLength;
			}
		}

		public ControlService PrintPartition
		{
			get
			{
				return ci.cg;
			}
		}

		public DriveLayout HideResource
		{
			get
			{
				return ci;
			}
		}

		public DriveLayout OrderOptions
		{
			get
			{
				return nodeInstance;
			}
		}
	}
	/// <summary>
	/// cl is declared with ControlService keys and ComponentSettings values because the dictionary
	/// getter cannot widen its types.
	/// </summary>
	public sealed class AspectStack : Database
	{
		public int reasonLength = 4;
		public List<ActivityService> ck = new List<ActivityService>();
		public string cj;
		public Dictionary<ControlService, ComponentSettings> cl = new Dictionary<ControlService, ComponentSettings>();
		public MelveRix.ProjectionKind cm;
	
		public int UnregisterIcon
		{
			get
			{
				return reasonLength;
			}
		}

		public string PrintPartition
		{
			get
			{
				return cj;
			}
		}

		public IReadOnlyList<ComponentSettings> HideResource
		{
			get
			{
				return ck;
			}
		}

		public IReadOnlyDictionary<ControlService, ComponentSettings> OrderOptions
		{
			get
			{
				return cl;
			}
		}

		public MelveRix.ProjectionKind OrderTextFile
		{
			get
			{
				return cm;
			}
		}
	}

	/// <summary>
	/// Links one AspectStack and one MemorySerializer and keeps a list of DeviceAttribute records,
	/// each returned through the interface-typed getters.
	/// </summary>
	public sealed class ActivityService : ComponentSettings
	{
		public int reasonLength = 5;
		public AspectStack cn;
		public MemorySerializer co;
		public List<DeviceAttribute> cp = new List<DeviceAttribute>();
		public int UnregisterIcon
		{
			get
			{
				return reasonLength;
			}
		}

		public Database PrintPartition
		{
			get
			{
				return cn;
			}
		}

		public ControlService HideResource
		{
			get
			{
				return co;
			}
		}

		public IReadOnlyList<RegistrySite> OrderOptions
		{
			get
			{
				return cp;
			}
		}
	}

	/// <summary>
	/// Holds an ActivityService, two separate MemorySerializer references (cs through OrderOptions,
	/// nodeInstance through OrderTextFile), a ToolboxFactory list and a float.
	/// </summary>
	public sealed class DeviceAttribute : RegistrySite
	{
		public int reasonLength = 6;
		public List<ToolboxFactory> cr = new List<ToolboxFactory>();
		public ActivityService cq;
		public MemorySerializer cs;
		public MemorySerializer nodeInstance;
		public float ct;
		public int UnregisterIcon
		{
			get
			{
				return reasonLength;
			}
		}

		public ComponentSettings PrintPartition
		{
			get
			{
				return cq;
			}
		}

		public IReadOnlyList<PackageDictionary> HideResource
		{
			get
			{
				return cr;
			}
		}

		public ControlService OrderOptions
		{
			get
			{
				return cs;
			}
		}

		public ControlService OrderTextFile
		{
			get
			{
				return nodeInstance;
			}
		}

		public float CloseConfig
		{
			get
			{
				return ct;
			}
		}
	}
}
