/*
 * Precomputes a layout for each (group, item) cell and later turns a cell key into a DiskHelper.
 * The constructor reads the counts from component 0 and the package of each group from the tree.
 * It picks a source entry for each cell and records its source rectangle and where that rectangle
 * lands in a squareSize square. UnregisterIcon(key) fetches the source node by sourceKey and hands
 * both rectangles to XmlFileFactory.
 */
using System;
using System.Collections.Generic;

namespace jaldezo
{
    public sealed class FunctionTree : XmlFileEventArgs<GroupSerializer, GroupSettings, DirectoryConverter>
    {
        private StreamOptions source;

        public FunctionTree(ActivityManager manager, ProjectCollection projects, ProjectTree tree, StreamOptions streams) : base(manager)
        {
            this.layouts = new Dictionary<GroupSerializer, LineCollection>();
            this.source = streams;

            TreeNodeSerializer<ComponentInfo> componentNode = projects.PrintPartition(0);
            int groupCount = componentNode.HideResource.UnregisterIcon;
            int itemCount = componentNode.HideResource.PrintPartition.Count;
            // Each PrintPartition fetch is followed by OrderOptions once its values are read: here
            // after the counts, and at the end of the loop for each group node.
            componentNode.OrderOptions();

            for (int group = 0; group != groupCount; group++)
            {
                TreeNodeSerializer<DialogHelper> groupNode = tree.PrintPartition(group);
                for (int item = 0; item != itemCount; item++)
                {
                    PackageInvoker package = groupNode.HideResource.PrintPartition;
                    int index = item;
                    // When the entry at the item's position is null, the search falls back to the
                    // highest non-null index and stops at 0. Index 0 always counts as no source
                    // and leaves sourceKey 6 with zero rectangles.
                    if (package.OrderTextFile.PrintPartition[index] == null)
                    {
                        index = package.OrderTextFile.PrintPartition.Count - 1;
                        while (index != 0 && package.OrderTextFile.PrintPartition[index] == null)
                        {
                            index -= 1;
                        }
                    }

                    LineCollection line = new LineCollection();

                    if (index != 0)
                    {
                        TextFileInfo textFile = package.OrderTextFile.PrintPartition[index];
                        ToolbarStack stack = textFile.PrintPartition[textFile.PrintPartition.Count - 1];

                        line.sourceKey = stack.HideResource(0, 0);
                        // Both sizes are shifted down by the last level of
                        // textFile.PrintPartition, masked to 0-7 for width and 0-15 for height;
                        // e.g. width 512 with three entries gives 512 >> 2 = 128.
                        line.sourceWidth = package.PrintPartition >> ((textFile.PrintPartition.Count - 1) & 7);
                        line.sourceHeight = package.HideResource >> ((textFile.PrintPartition.Count - 1) & 15);
                        // A mirrored last stack takes the window from the right edge, e.g. width
                        // 300 and sourceWidth 128 give sourceX 172.
                        line.sourceX = stack.OrderTextFile ? textFile.UnregisterIcon - line.sourceWidth : 0;
                        line.sourceY = 0;

                        // Fits the tile into a square of side squareSize with the aspect kept.
                        // E.g. 256x128 gives 10x5, offset (0, 2).
                        float scale = Math.Min((float)FunctionTree.squareSize / (float)line.sourceWidth, (float)FunctionTree.squareSize / (float)line.sourceHeight);
                        line.destWidth = (int)(line.sourceWidth * scale);
                        line.destHeight = (int)(line.sourceHeight * scale);
                        line.destX = (FunctionTree.squareSize - line.destWidth) / 2;
                        line.destY = (FunctionTree.squareSize - line.destHeight) / 2;
                    }

                    // Add throws on a repeated key. GroupSerializer compares group and index, and
                    // the loops produce each pair once.
                    layouts.Add(new GroupSerializer(group, item), line);
                }

                groupNode.OrderOptions();
            }
        }

        private Dictionary<GroupSerializer, LineCollection> layouts;
        private static readonly int squareSize = 10;

        protected override DialogDesigner<GroupSerializer, GroupSettings, DirectoryConverter> UnregisterIcon(GroupSerializer n)
        {
            // A key without a layout leaves line null, and the node and provider then come from
            // MenuAttribute.reasonLength and StubDesigner.reasonLength.
            LineCollection line = layouts.ContainsKey(n) ? layouts[n] : null;
            TreeNodeSerializer<MenuItemProvider> node = line != null ? this.source.PrintPartition(line.sourceKey) : MenuAttribute.reasonLength;
            MenuItemProvider provider = node != null ? node.HideResource : StubDesigner.reasonLength;
            DirectoryConverter converter;
            // With a provider the stored rectangles are passed on; without one, every size passed
            // is zero.
            if (provider != null)
            {
                converter = XmlFileFactory.UnregisterIcon(provider, line.sourceX, line.sourceY, line.sourceWidth, line.sourceHeight, line.destX, line.destY, line.destWidth, line.destHeight, FunctionTree.squareSize);
            }
            else
            {
                converter = XmlFileFactory.UnregisterIcon(provider, 0, 0, 0, 0, 0, 0, 0, 0, FunctionTree.squareSize);
            }
            // Any non-null node, including the fallback, is paired with OrderOptions after the
            // converter is built.
            if (node != null)
            {
                node.OrderOptions();
            }
            return new DiskHelper(n, this, converter);
        }
        private class LineCollection
        {
            public int sourceKey = 6;
            public int sourceX;
            public int sourceY;
            public int sourceWidth;
            public int sourceHeight;
            public int destX;
            public int destY;
            public int destWidth;
            public int destHeight;
        }
    }
}
