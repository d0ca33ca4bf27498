using System.Collections.Generic;
using System.Drawing;
using Xunit;

namespace jaldezo.Tests
{
    public class AtlasTests
    {
        // The Atlas state the history records: a name and the shown projections, with the order
        // the map reports for them. Everything else the history reads is empty.
        private sealed class Atlas : SymbolOptions.Plugin, PathOptions.MenuTable, TreeNodeProvider.DatabaseDictionary, PathOptions.WindowSettings, OptionsContext.RegistryTable
        {
            public string Name = "";
            public List<PathOptions.WindowContext> Shown = new List<PathOptions.WindowContext>();
            public List<int> Order = new List<int>();

            public PathOptions.MenuTable BuildProject => this;
            public ProjectList.OptionsOptions BuildStream => null;
            public OptionsContext.RegistryTable GenerateIcon => this;
            public OptionsContext.RegistryTable LoadActivity => this;
            public OptionsContext.RegistryTable ReduceForm => this;
            public ImageDictionary.MenuItemFactory SplitPane => null;
            public WindowDictionary.ReferenceContext ResolveSolution => null;
            public MenuOptions.DomainService ChangeQueue => null;
            SymbolOptions.ModelMode SymbolOptions.Plugin.NavigateQueue => SymbolOptions.ModelMode.Map;
            public bool RegisterDockingPane => false;
            public string PublishDrive => Name;
            public bool SearchMemory => false;
            public bool FindRegistry => false;
            public bool AllocateCondition => false;

            PathOptions.TemplateProvider PathOptions.MenuTable.NavigateQueue => default;
            public MenuSite.ActivityDesigner DisposeAssembly => null;
            public TreeNodeProvider.DatabaseDictionary UncheckAddin => this;
            public ProcessInvoker.XmlFileProvider RegisterGroup => null;
            public PaneConverter.ResourceDictionary ClearAssembly => null;
            public IReadOnlyList<PathOptions.WindowContext> ProcessToolbar => Shown;
            public PathOptions.WindowSettings ExitDrive() => this;
            public bool ToggleComponent => false;
            public bool UpdateContext => false;
            public bool UncheckForm => false;
            public bool FormatNetwork => false;
            public bool ReplaceServer => false;
            public bool AttachAspect => false;

            public DriveContext.PcitureProvider QuoteLine => null;
            public IReadOnlyList<MenuSite.ActivityDesigner> PrintDomain => null;
            public MemoryTree.BookmarkStream ChangeProcess => null;
            public bool BatchBuildDatabase => false;
            public ConnectionFactory SaveStub => null;
            public int ExtractPlugin => 0;
            public int DisposeMenu => 0;

            public IReadOnlyList<int> UnregisterIcon => Order;
            public int PrintPartition => 0;

            public bool BatchBuildDrive => false;
            public bool FreeSolution => false;
            public IReadOnlyList<OptionsContext.DriveSet> RegisterSolution => null;
            public OptionsContext.BookmarkType InsertPackage => null;
            public int ProcessDeployment => 0;
            public bool SelectAddin => false;
            public bool ClearComponent => false;
            public bool JoinStore => false;
            public int ResolveClient => 0;
        }

        private sealed class Projection : PathOptions.WindowContext, TreeNodeProvider.SymbolHelper
        {
            public TreeNodeProvider.SymbolHelper UnregisterIcon => this;
            public ProcessInvoker.DirectoryAttribute PrintPartition => null;
            int TreeNodeProvider.SymbolHelper.UnregisterIcon => 0;
            ImageDictionary.MenuItemFactory TreeNodeProvider.SymbolHelper.PrintPartition => null;
            public ImageDictionary.MenuItemFactory HideResource => null;
            public SizeF OrderOptions => new SizeF(1, 1);
            public PointF OrderTextFile => new PointF(0, 0);
            public MenuSite.ActivityDesigner CloseConfig => null;
        }

        private static void Show(ProjectList.StubManager history, Atlas atlas, string name, int projections)
        {
            atlas.Name = name;
            atlas.Shown.Clear();
            atlas.Order.Clear();
            for (int i = 0; i != projections; i++)
            {
                atlas.Shown.Add(new Projection());
                atlas.Order.Insert(0, i);
            }
            history.asx(atlas);
        }

        [Fact]
        public void MapHistoryStepsBackAndForthAndANewViewDropsTheRedoBranch()
        {
            var history = new ProjectList.StubManager(1, new ServerType());
            var atlas = new Atlas();
            Assert.False(history.ClosePlugin());
            Show(history, atlas, "a", 2);
            Show(history, atlas, "b", 0);
            Show(history, atlas, "c", 1);

            Assert.True(history.ClosePlugin());
            Assert.True(history.ClosePlugin());
            Assert.False(history.ClosePlugin());
            // Each projection takes its position in the map's order list, here [1, 0].
            Assert.Equal("a", history.InsertPackage.Connect);
            Assert.Equal(1, history.InsertPackage.PrintPartition[0].OrderOptions);
            Assert.Equal(0, history.InsertPackage.PrintPartition[1].OrderOptions);
            Assert.False(history.DetachPartition);
            Assert.True(history.HideConfig);

            // Pruning empty views keeps "c" as the next step; a new view then drops it.
            Assert.True(history.ClosePlugin(true));
            Assert.False(history.ClosePlugin(true));
            Assert.True(history.EditDirectory());
            Assert.Equal("c", history.InsertPackage.Connect);
            Assert.True(history.ClosePlugin());
            Show(history, atlas, "d", 1);
            Assert.False(history.HideConfig);
            Assert.False(history.EditDirectory());
            Assert.True(history.ClosePlugin());
            Assert.Equal("a", history.InsertPackage.Connect);
        }

        [Fact]
        public void WithoutAParsedLinkNoLookupStartsAndNothingIsShown()
        {
            ViewInfo shown = null;
            var links = new SelectionContext(new ServerType(), info => shown = info, new string[0]);
            Assert.False(links.UnregisterIcon((BuilderStream)null));
            Assert.Null(shown);
        }

        private static ImageDictionary.BitmapConverter Layer(MelveRix.AtlasVisualStyle style, bool flag, params MemoryOptions[] points)
        {
            var options = new MethodFactory { ic = flag };
            options.reasonLength.UnionWith(points);
            return new ImageDictionary.BitmapConverter { zk = style, reasonLength = options };
        }

        [Fact]
        public void AdjacentLayersOfOneStyleMergeIntoOneCombinationLayer()
        {
            var left = new FunctionStream(5, MelveRix.Symmetry.Left);
            var right = new FunctionStream(7, MelveRix.Symmetry.Right);
            var other = new FunctionStream(9, MelveRix.Symmetry.None);
            var first = Layer(MelveRix.AtlasVisualStyle.Unknown, false, left);
            first.zl.Add(5);
            var second = Layer(MelveRix.AtlasVisualStyle.Unknown, true, right);
            ((MethodFactory)second.reasonLength).ib.Add(MelveRix.SolbenorFamilyId.PrintBuild);
            var atlas = new ImageDictionary.BitmapDesigner()
                .PrintPartition(first).PrintPartition(second)
                .PrintPartition(Layer(MelveRix.AtlasVisualStyle.Sys, false))
                .PrintPartition(Layer(MelveRix.AtlasVisualStyle.Unknown, false, other));

            IReadOnlyList<ImageDictionary.QueueTable> layers = ((ImageDictionary.BitmapDesigner)atlas).HideResource().UnregisterIcon;

            // The empty Sys run is dropped, but it still keeps the last Unknown layer apart.
            Assert.Equal(2, layers.Count);
            Assert.Equal(new MemoryOptions[] { left, right }, layers[0].UnregisterIcon.UnregisterIcon);
            Assert.Equal(new[] { MelveRix.SolbenorFamilyId.PrintBuild }, layers[0].UnregisterIcon.PrintPartition);
            Assert.True(layers[0].UnregisterIcon.HideResource);
            Assert.True(layers[0].HideResource(5));
            Assert.Equal(new MemoryOptions[] { other }, layers[1].UnregisterIcon.UnregisterIcon);
            Assert.False(layers[1].UnregisterIcon.HideResource);
        }

        [Fact]
        public void SharedCombinationTextListsEachLayerWithItsPointsAndSides()
        {
            var pinned = Layer(MelveRix.AtlasVisualStyle.notation, false, new FunctionStream(3, MelveRix.Symmetry.None), new FunctionStream(4, MelveRix.Symmetry.None));
            pinned.zl.Add(3);
            var atlas = new ImageDictionary.BitmapDesigner()
                .PrintPartition(Layer(MelveRix.AtlasVisualStyle.Sys, false, new FunctionStream(7, MelveRix.Symmetry.Left), new FunctionStream(9, MelveRix.Symmetry.Right)))
                .PrintPartition(pinned);

            Assert.Equal("Sys    (7 keepout (9 self    notation    (3 pin (4     ", TextFileQueue.UnregisterIcon(atlas));
            Assert.Equal("", TextFileQueue.UnregisterIcon(new ImageDictionary.BitmapDesigner()));
        }
    }
}
