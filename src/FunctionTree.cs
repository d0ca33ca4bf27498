using System;
using System.Collections.Generic;

namespace jaldezo
{
    public sealed class FunctionTree : XmlFileEventArgs<GroupSerializer, GroupSettings, DirectoryConverter>
    {
        private StreamOptions source;

        /// <summary>
        /// Works out a layout for every (group, item) pair once, at construction.
        /// </summary>
        public FunctionTree(ActivityManager manager, ProjectCollection projects, ProjectTree tree, StreamOptions streams) : base(manager)
        {
            this.layouts = new Dictionary<GroupSerializer, LineCollection>();
            this.source = streams;

            TreeNodeSerializer<ComponentInfo> componentNode = projects.PrintPartition(0);
            int groupCount = componentNode.HideResource.UnregisterIcon;
            int itemCount = componentNode.HideResource.PrintPartition.Count;
            // The component node is released once its counts are read.
            componentNode.OrderOptions();

            for (int group = 0; group != groupCount; group++)
            {
                TreeNodeSerializer<DialogHelper> groupNode = tree.PrintPartition(group);
                for (int item = 0; item != itemCount; item++)
                {
                    PackageInvoker package = groupNode.HideResource.PrintPartition;
                    int index = item;
                    // An empty slot falls back to the last present entry, scanning down and
                    // stopping at 0.
                    if (package.OrderTextFile.PrintPartition[index] == null)
                    {
                        index = package.OrderTextFile.PrintPartition.Count - 1;
                        while (index != 0 && package.OrderTextFile.PrintPartition[index] == null)
                        {
                            index -= 1;
                        }
                    }

                    LineCollection line = new LineCollection();

                    // Index 0 leaves the layout at its defaults: key 6 and zero geometry.
                    if (index != 0)
                    {
                        TextFileInfo textFile = package.OrderTextFile.PrintPartition[index];
                        ToolbarStack stack = textFile.PrintPartition[textFile.PrintPartition.Count - 1];

                        line.reasonLength = stack.HideResource(0, 0);
                        // Each level halves the size. The shift is masked to 0..7 for width and
                        // 0..15 for height. E.g. 1024 with 3 levels gives 256.
                        line.timerMap = package.PrintPartition >> ((textFile.PrintPartition.Count - 1) & 7);
                        line.pathSet = package.HideResource >> ((textFile.PrintPartition.Count - 1) & 15);
                        // A mirrored stack measures the x offset from the right edge.
                        line.nodeInstance = stack.OrderTextFile ? textFile.UnregisterIcon - line.timerMap : 0;
                        line.addressToken = 0;

                        // Fits the tile into a square of side reasonLength with the aspect kept.
                        // E.g. 256x128 gives 10x5, offset (0, 2).
                        float scale = Math.Min((float)FunctionTree.reasonLength / (float)line.timerMap, (float)FunctionTree.reasonLength / (float)line.pathSet);
                        line.syncObjectLength = (int)(line.timerMap * scale);
                        line.rootPropStore = (int)(line.pathSet * scale);
                        line.propStoreCache = (FunctionTree.reasonLength - line.syncObjectLength) / 2;
                        line.managerCollection = (FunctionTree.reasonLength - line.rootPropStore) / 2;
                    }

                    // Add throws on a duplicate key, but each (group, item) comes up once.
                    layouts.Add(new GroupSerializer(group, item), line);
                }

                // The group node is released only after all its items are laid out.
                groupNode.OrderOptions();
            }
        }

        private Dictionary<GroupSerializer, LineCollection> layouts;
        private static readonly int reasonLength = 10;

        protected override DialogDesigner<GroupSerializer, GroupSettings, DirectoryConverter> UnregisterIcon(GroupSerializer n)
        {
            // Unknown keys have no layout and fall back to MenuAttribute.reasonLength.
            LineCollection line = layouts.ContainsKey(n) ? layouts[n] : null;
            TreeNodeSerializer<MenuItemProvider> node = line != null ? this.source.PrintPartition(line.reasonLength) : MenuAttribute.reasonLength;
            MenuItemProvider provider = node != null ? node.HideResource : StubDesigner.reasonLength;
            DirectoryConverter converter;
            if (provider != null)
            {
                converter = XmlFileFactory.UnregisterIcon(provider, line.nodeInstance, line.addressToken, line.timerMap, line.pathSet, line.propStoreCache, line.managerCollection, line.syncObjectLength, line.rootPropStore, FunctionTree.reasonLength);
            }
            else
            {
                // No provider means all-zero geometry.
                converter = XmlFileFactory.UnregisterIcon(provider, 0, 0, 0, 0, 0, 0, 0, 0, FunctionTree.reasonLength);
            }
            // The node is released only after the converter has been built from it.
            if (node != null)
            {
                node.OrderOptions();
            }
            return new DiskHelper(n, this, converter);
        }
        private class LineCollection
        {
            /// <summary>
            /// Default key used to look up source when no entry was found.
            /// </summary>
            public int reasonLength = 6;
            public int nodeInstance;
            public int addressToken;
            public int timerMap;
            public int pathSet;
            public int propStoreCache;
            public int managerCollection;
            public int syncObjectLength;
            public int rootPropStore;
        }
    }
}
