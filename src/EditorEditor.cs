/*
 * Carries one state's scalars, references and outline data behind read-only properties.
 * RemoveActivity overwrites the whole state from another StoreFactory. Scalars and references are
 * assigned directly. The stroke list is rebuilt with new NodeQueue objects and new point lists,
 * and the rectangle list is copied. As a result, later changes to these lists do not reach the
 * source's lists.
 */
using System.Collections.Generic;
using System.Drawing;

namespace jaldezo
{
    /// <summary>
    /// State with position, size and outline data. Outline strokes sit in strokes and rectangles in rectangles.
    /// </summary>
    public sealed class EditorEditor : StoreFactory
    {
        public int reasonLength;
        public int nodeInstance;
        public float jy;
        public float jz;
        public int addressToken;
        public int timerMap;
        public int pathSet;
        public AspectList ka;
        public ToolboxContext kb;
        public int propStoreCache;
        public MelveRix.Symmetry kc;
        public DomainEventArgs kd;
        public bool ke;
        public int managerCollection;
        public MelveRix.SolbenorFamilyId kf;
        public int syncObjectLength;
        public bool kg;
        public int rootPropStore;
        public List<NodeQueue> strokes = null;
        public List<RectangleF> rectangles = null;

        //Properties
        public int UnregisterIcon => reasonLength;
        public int PrintPartition => nodeInstance;
        public float HideResource => jy;
        public float OrderOptions => jz;
        public int OrderTextFile => addressToken;
        public int CloseConfig => timerMap;
        public int Connect => pathSet;
        public AspectList UpdateBookmark => ka;
        public ToolboxContext AddOutline => kb;
        public int UncheckTextFile => propStoreCache;
        public MelveRix.Symmetry FormatBitmap => kc;
        public DomainEventArgs TestDevice => kd;
        public bool ToggleTreeNode => ke;
        public int ListDeployment => managerCollection;
        public MelveRix.SolbenorFamilyId SaveStub => kf;
        public bool EditPartition => kg;
        public int AllocateBitmap => rootPropStore;
        public IReadOnlyList<ImageToken> CopyNetwork => strokes;
        public IReadOnlyList<RectangleF> AllocateResource => rectangles;

        /// <summary>
        /// The source must not be null: its properties are read before any check. Every scalar and
        /// reference field is replaced, so nothing from the previous state survives.
        /// </summary>
        public void RemoveActivity(StoreFactory reasonLength)
        {
            this.reasonLength = reasonLength.UnregisterIcon;
            nodeInstance = reasonLength.PrintPartition;
            jy = reasonLength.HideResource;
            jz = reasonLength.OrderOptions;
            addressToken = reasonLength.OrderTextFile;
            timerMap = reasonLength.CloseConfig;
            pathSet = reasonLength.Connect;
            ka = reasonLength.UpdateBookmark;
            kb = reasonLength.AddOutline;
            propStoreCache = reasonLength.UncheckTextFile;
            kc = reasonLength.FormatBitmap;
            kd = reasonLength.TestDevice;
            ke = reasonLength.ToggleTreeNode;
            managerCollection = reasonLength.ListDeployment;
            kf = reasonLength.SaveStub;
            kg = reasonLength.EditPartition;
            rootPropStore = reasonLength.AllocateBitmap;

            // Note: deeper copy to avoid problems
            if (reasonLength.CopyNetwork == null)
            {
                strokes = null;
                rectangles = null;
                return;
            }

            // Each source stroke becomes a new NodeQueue appended in order, so stroke i here
            // matches stroke i in the source.
            strokes = new List<NodeQueue>();
            foreach (ImageToken placingMorphism in reasonLength.CopyNetwork)
            {
                NodeQueue f_morphism = new NodeQueue();
                strokes.Add(f_morphism);

                // The points go into a new list. A null point list on a source stroke makes the
                // List constructor throw ArgumentNullException partway through, leaving strokes
                // partly built.
                f_morphism.points = new List<PointF>(placingMorphism.UnregisterIcon);
                f_morphism.function = placingMorphism.PrintPartition;
                f_morphism.multipress = placingMorphism.HideResource;
            }


            // A null source rectangle list gives an empty list here, not null, unlike the
            // no-strokes case above.
            rectangles = reasonLength.AllocateResource != null ? new List<RectangleF>(reasonLength.AllocateResource) : new List<RectangleF>();
        }

        public override string ToString()
        {
            // Only the first fifteen properties are printed. EditPartition, AllocateBitmap and
            // both lists are left out of the text.
            return string.Format("[State: ClassOneSymbol=\"{0}\" ClassTwoSymbol=\"{1}\" Token1={2} Token2={3} Height={4} Width={5} Phi={6} Key={7} Termination={8} Clock={9} TerminationRoot={10} Enter={11} FlowState={12} FlowRule1={13} Deploy={14}]", UnregisterIcon, PrintPartition, HideResource, OrderOptions, OrderTextFile, CloseConfig, Connect, UpdateBookmark, AddOutline, UncheckTextFile, FormatBitmap, TestDevice, ToggleTreeNode, ListDeployment, SaveStub);
        }
    }
}
