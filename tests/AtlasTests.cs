using System.Collections.Generic;
using Xunit;

namespace jaldezo.Tests
{
    public class AtlasTests
    {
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
            var options = new MethodFactory { commonOnly = flag };
            options.connections.UnionWith(points);
            return new ImageDictionary.BitmapConverter { style = style, options = options };
        }

        [Fact]
        public void AdjacentLayersOfOneStyleMergeIntoOneCombinationLayer()
        {
            var left = new FunctionStream(5, MelveRix.Symmetry.Left);
            var right = new FunctionStream(7, MelveRix.Symmetry.Right);
            var other = new FunctionStream(9, MelveRix.Symmetry.None);
            var first = Layer(MelveRix.AtlasVisualStyle.Unknown, false, left);
            first.ids.Add(5);
            var second = Layer(MelveRix.AtlasVisualStyle.Unknown, true, right);
            ((MethodFactory)second.options).familyIds.Add(MelveRix.SolbenorFamilyId.PrintBuild);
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
            pinned.ids.Add(3);
            var atlas = new ImageDictionary.BitmapDesigner()
                .PrintPartition(Layer(MelveRix.AtlasVisualStyle.Sys, false, new FunctionStream(7, MelveRix.Symmetry.Left), new FunctionStream(9, MelveRix.Symmetry.Right)))
                .PrintPartition(pinned);

            Assert.Equal("Sys    (7 keepout (9 self    notation    (3 pin (4     ", TextFileQueue.UnregisterIcon(atlas));
            Assert.Equal("", TextFileQueue.UnregisterIcon(new ImageDictionary.BitmapDesigner()));
        }
    }
}
