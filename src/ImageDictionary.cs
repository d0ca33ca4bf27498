/*
 * Implements layers and layer sets. BitmapConverter holds a style, an options object and a set of
 * member ids; BitmapDesigner keeps an ordered list of layers and answers each combining or
 * filtering call with a new set, copying the list but sharing the layer objects, while only
 * UncheckTextFile refills its own list from XML. AddOutline and UncheckTextFile use the same
 * element and attribute names and must change together. Several operations cast layers to
 * BitmapConverter, so a set holding another QueueTable type throws InvalidCastException there.
 */
namespace jaldezo {
    public partial class ImageDictionary {
        /// <summary>
        /// One layer: its style, its options and its id set ids. HideResource only tests whether
        /// an id is in ids.
        /// </summary>
        public sealed class BitmapConverter : ImageDictionary.QueueTable {
            /// <summary>
            /// Style by which BitmapDesigner.HideResource groups adjacent layers.
            /// </summary>
            public MelveRix.AtlasVisualStyle style;
            /// <summary>
            /// Starts as a new MethodFactory; the merge in BitmapDesigner.HideResource builds
            /// combined options through OrderOptions.
            /// </summary>
            public AddinDesigner options = new MethodFactory();
            /// <summary>
            /// Member ids tested by HideResource and merged, filtered and written by
            /// BitmapDesigner; independent of the option ids held in options.
            /// </summary>
            public System.Collections.Generic.HashSet<int> ids = new System.Collections.Generic.HashSet<int>();
            public AddinDesigner UnregisterIcon {
                get {
                    return options;
                }
            }
            public MelveRix.AtlasVisualStyle PrintPartition {
                get {
                    return style;
                }
            }
            public bool HideResource(int id) {
                return ids.Contains(id);
            }
        }
        /// <summary>
        /// Layer order matters: Equals compares by index, HideResource merges only adjacent layers,
        /// UpdateBookmark reports the last match and OrderTextFile folds matches in order.
        /// </summary>
        public sealed class BitmapDesigner : ImageDictionary.MenuItemFactory {
            /// <summary>
            /// Layer objects in this list may be shared with other sets built from it, since copies
            /// take only the references.
            /// </summary>
            private System.Collections.Generic.List<ImageDictionary.QueueTable> layers = new System.Collections.Generic.List<ImageDictionary.QueueTable>();
            public System.Collections.Generic.IReadOnlyList<ImageDictionary.QueueTable> UnregisterIcon {
                get {
                    return layers;
                }
            }
            /// <summary>
            /// Checks, in order, null, type, count and then each index's style and options,
            /// returning at the first mismatch; member ids are not compared, so sets differing only
            /// in ids take the same path as identical ones.
            /// </summary>
            public override bool Equals(object obj) {
                if (obj == null) {
                    return MenuItemHelper.UnregisterIcon(46720) != 0;
                }
                ImageDictionary.BitmapDesigner other = obj as ImageDictionary.BitmapDesigner;
                if (other == null) {
                    return MenuItemHelper.UnregisterIcon(46724) != 0;
                }
                if (layers.Count != other.layers.Count) {
                    return MenuItemHelper.UnregisterIcon(46728) != 0;
                }
                for (int i = MenuItemHelper.UnregisterIcon(46732); i != layers.Count; i += MenuItemHelper.UnregisterIcon(46744)) {
                    MelveRix.AtlasVisualStyle style = layers[i].PrintPartition;
                    if (!style.Equals((object)other.layers[i].PrintPartition)) {
                        return MenuItemHelper.UnregisterIcon(46736) != 0;
                    }
                    if (!layers[i].UnregisterIcon.Equals((object)other.layers[i].UnregisterIcon)) {
                        return MenuItemHelper.UnregisterIcon(46740) != 0;
                    }
                }
                return MenuItemHelper.UnregisterIcon(46748) != 0;
            }
            /// <summary>
            /// Consistent with Equals, which requires equal counts, but every set of the same
            /// length hashes alike.
            /// </summary>
            public override int GetHashCode() {
                return layers.Count;
            }
            /// <summary>
            /// Starts from the formatted layer count and appends, for each layer, its index,
            /// options and style through RegistryAttribute.UnregisterIcon.
            /// </summary>
            public override string ToString() {
                string text = string.Format(ServerInvoker.UnregisterIcon(1721266), UnregisterIcon.Count);
                for (int i = MenuItemHelper.UnregisterIcon(46752); i != UnregisterIcon.Count; i += MenuItemHelper.UnregisterIcon(46756)) {
                    ImageDictionary.QueueTable layer = UnregisterIcon[i];
                    text = RegistryAttribute.UnregisterIcon(text, string.Format(ServerInvoker.UnregisterIcon(1721301), i));
                    text = RegistryAttribute.UnregisterIcon(text, string.Format(ServerInvoker.UnregisterIcon(1721324), layer.UnregisterIcon));
                    text = RegistryAttribute.UnregisterIcon(text, string.Format(ServerInvoker.UnregisterIcon(1721359), layer.PrintPartition));
                }
                return text;
            }
            /// <summary>
            /// Copy of this list with addedLayer at the end; this set is unchanged.
            /// </summary>
            public ImageDictionary.MenuItemFactory PrintPartition(ImageDictionary.QueueTable addedLayer) {
                ImageDictionary.BitmapDesigner result = new ImageDictionary.BitmapDesigner();
                result.layers.AddRange(layers);
                result.layers.Add(addedLayer);
                return result;
            }
            /// <summary>
            /// Appends otherSet's layers, in its order, after this set's; passing this set itself
            /// doubles the list.
            /// </summary>
            public ImageDictionary.MenuItemFactory PrintPartition(ImageDictionary.MenuItemFactory otherSet) {
                ImageDictionary.BitmapDesigner result = new ImageDictionary.BitmapDesigner();
                result.layers.AddRange(layers);
                for (int i = MenuItemHelper.UnregisterIcon(46760); i != otherSet.UnregisterIcon.Count; i += MenuItemHelper.UnregisterIcon(46764)) {
                    result.layers.Add(otherSet.UnregisterIcon[i]);
                }
                return result;
            }
            /// <summary>
            /// Merges each run of adjacent layers with the same style into one layer whose options
            /// are combined through OrderOptions and whose ids are the union; a run whose combined
            /// options are empty is dropped. Styles A, A, B, A give three layers A, B, A, since
            /// only neighbours merge.
            /// </summary>
            public ImageDictionary.MenuItemFactory HideResource() {
                ImageDictionary.BitmapDesigner result = new ImageDictionary.BitmapDesigner();
                ImageDictionary.BitmapConverter current = null;
                foreach (ImageDictionary.QueueTable entry in layers) {
                    // Direct cast: any layer that is not a BitmapConverter throws
                    // InvalidCastException.
                    ImageDictionary.BitmapConverter layer = (ImageDictionary.BitmapConverter)entry;
                    // A new run starts when the style changes; the finished run is added first if
                    // it has options.
                    if (current == null || layer.PrintPartition != current.PrintPartition) {
                        if (current != null) {
                            if (current.options.UnregisterIcon.Count != 0) {
                                result = (ImageDictionary.BitmapDesigner)result.PrintPartition(current);
                            }
                        }
                        current = new ImageDictionary.BitmapConverter();
                        current.style = layer.PrintPartition;
                    }
                    // Every layer of the run, the first included, is folded into the run's options
                    // and ids.
                    current.options = current.options.OrderOptions(layer.UnregisterIcon);
                    current.ids.UnionWith(layer.ids);
                }
                // Adds the last run, which the loop never adds itself.
                if (current != null) {
                    if (current.options.UnregisterIcon.Count != 0) {
                        result = (ImageDictionary.BitmapDesigner)result.PrintPartition(current);
                    }
                }
                return result;
            }
            /// <summary>
            /// Reports whether any layer has an option whose id is targetId, returning at the first
            /// match.
            /// </summary>
            public bool OrderOptions(int targetId) {
                for (int i = MenuItemHelper.UnregisterIcon(46768); i != UnregisterIcon.Count; i += MenuItemHelper.UnregisterIcon(46784)) {
                    ImageDictionary.QueueTable layer = UnregisterIcon[i];
                    for (int j = MenuItemHelper.UnregisterIcon(46772); j != layer.UnregisterIcon.UnregisterIcon.Count; j += MenuItemHelper.UnregisterIcon(46780)) {
                        foreach (MemoryOptions option in layer.UnregisterIcon.UnregisterIcon) {
                            if (option.UnregisterIcon == targetId) {
                                return MenuItemHelper.UnregisterIcon(46776) != 0;
                            }
                        }
                    }
                }
                return MenuItemHelper.UnregisterIcon(46788) != 0;
            }
            /// <summary>
            /// Folds the symmetry of every option matching lookupId across all layers in order: the
            /// first match sets the result and a later match replaces it, except that two
            /// particular pairs of previous and new value yield a third fixed value. With no match
            /// the initial value is returned.
            /// </summary>
            public MelveRix.Symmetry OrderTextFile(int lookupId) {
                bool found = MenuItemHelper.UnregisterIcon(46792) != 0;
                MelveRix.Symmetry result = (MelveRix.Symmetry)MenuItemHelper.UnregisterIcon(46796);
                for (int i = MenuItemHelper.UnregisterIcon(46800); i != UnregisterIcon.Count; i += MenuItemHelper.UnregisterIcon(46828)) {
                    foreach (MemoryOptions option in UnregisterIcon[i].UnregisterIcon.UnregisterIcon) {
                        if (option.UnregisterIcon == lookupId) {
                            if (!found) {
                                result = option.PrintPartition;
                                found = MenuItemHelper.UnregisterIcon(46804) != 0;
                            } else if ((int)result == MenuItemHelper.UnregisterIcon(46808) && (int)option.PrintPartition == MenuItemHelper.UnregisterIcon(46812) || (int)result == MenuItemHelper.UnregisterIcon(46816) && (int)option.PrintPartition == MenuItemHelper.UnregisterIcon(46820)) {
                                result = (MelveRix.Symmetry)MenuItemHelper.UnregisterIcon(46824);
                            } else {
                                result = option.PrintPartition;
                            }
                        }
                    }
                }
                return result;
            }
            /// <summary>
            /// Whether any layer's member ids contain memberId; the first hit returns.
            /// </summary>
            public bool CloseConfig(int memberId) {
                for (int i = MenuItemHelper.UnregisterIcon(46832); i != UnregisterIcon.Count; i += MenuItemHelper.UnregisterIcon(46840)) {
                    if (UnregisterIcon[i].HideResource(memberId)) {
                        return MenuItemHelper.UnregisterIcon(46836) != 0;
                    }
                }
                return MenuItemHelper.UnregisterIcon(46844) != 0;
            }
            /// <summary>
            /// Builds a set with removedId taken out of every layer's ids and options, keeping
            /// style and family ids. A layer left with no options is dropped even if ids remain:
            /// layers with options {5} and {5, 7} and Connect(5) leave one layer holding option 7.
            /// </summary>
            public ImageDictionary.MenuItemFactory Connect(int removedId) {
                ImageDictionary.MenuItemFactory result = new ImageDictionary.BitmapDesigner();
                for (int i = MenuItemHelper.UnregisterIcon(46848); i != UnregisterIcon.Count; i += MenuItemHelper.UnregisterIcon(46852)) {
                    ImageDictionary.QueueTable layer = UnregisterIcon[i];
                    ImageDictionary.BitmapConverter filtered = new ImageDictionary.BitmapConverter();
                    filtered.style = layer.PrintPartition;
                    // The ids are copied so the Remove does not touch the source layer's set.
                    filtered.ids = new System.Collections.Generic.HashSet<int>(((ImageDictionary.BitmapConverter)layer).ids);
                    filtered.ids.Remove(removedId);
                    MethodFactory options = new MethodFactory();
                    // The family id list is copied, not shared with the source layer.
                    options.familyIds = new System.Collections.Generic.List<MelveRix.SolbenorFamilyId>(layer.UnregisterIcon.PrintPartition);
                    filtered.options = options;
                    foreach (MemoryOptions option in layer.UnregisterIcon.UnregisterIcon) {
                        if (option.UnregisterIcon != removedId) {
                            options.UnregisterIcon.Add(option);
                        }
                    }
                    if (options.UnregisterIcon.Count != 0) {
                        result = result.PrintPartition(filtered);
                    }
                }
                return result;
            }
            /// <summary>
            /// Style of the last layer holding an option with id matchId, since later matches
            /// overwrite; with none, a fixed default style.
            /// </summary>
            public MelveRix.AtlasVisualStyle UpdateBookmark(int matchId) {
                MelveRix.AtlasVisualStyle result = (MelveRix.AtlasVisualStyle)MenuItemHelper.UnregisterIcon(46856);
                for (int i = MenuItemHelper.UnregisterIcon(46860); i != UnregisterIcon.Count; i += MenuItemHelper.UnregisterIcon(46864)) {
                    ImageDictionary.QueueTable layer = UnregisterIcon[i];
                    foreach (MemoryOptions option in layer.UnregisterIcon.UnregisterIcon) {
                        if (option.UnregisterIcon == matchId) {
                            result = layer.PrintPartition;
                        }
                    }
                }
                return result;
            }
            /// <summary>
            /// Appends one layers element under parentElement with a child per layer carrying the
            /// style, an element per member id, and an options element listing each option's id and
            /// symmetry and then the family ids; UncheckTextFile reads this layout back.
            /// </summary>
            public void AddOutline(System.Xml.XmlElement parentElement) {
                System.Xml.XmlElement layersElement = parentElement.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(1721392));
                parentElement.AppendChild(layersElement);
                for (int i = MenuItemHelper.UnregisterIcon(46868); i != layers.Count; i += MenuItemHelper.UnregisterIcon(46880)) {
                    // Layers and options share one element name; the reader tells them apart by
                    // parent, selecting layers under the layers element and options under each
                    // options element.
                    System.Xml.XmlElement layerElement = parentElement.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(1721407));
                    layersElement.AppendChild(layerElement);
                    MelveRix.AtlasVisualStyle style = layers[i].PrintPartition;
                    // Enum values are written by name with ToString and read back with Enum.Parse.
                    layerElement.SetAttribute(ServerInvoker.UnregisterIcon(1721418), style.ToString());
                    foreach (int id in ((ImageDictionary.BitmapConverter)layers[i]).ids) {
                        System.Xml.XmlElement idElement = parentElement.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(1721429));
                        layerElement.AppendChild(idElement);
                        // Member ids and family ids use the same attribute name, each on its own
                        // element type.
                        idElement.SetAttribute(ServerInvoker.UnregisterIcon(37), id.ToString());
                    }
                    AddinDesigner options = layers[i].UnregisterIcon;
                    System.Xml.XmlElement optionsElement = parentElement.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(1721436));
                    layerElement.AppendChild(optionsElement);
                    foreach (MemoryOptions option in options.UnregisterIcon) {
                        System.Xml.XmlElement optionElement = parentElement.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(1721407));
                        optionsElement.AppendChild(optionElement);
                        int optionId = option.UnregisterIcon;
                        optionElement.SetAttribute(ServerInvoker.UnregisterIcon(1721459), optionId.ToString());
                        MelveRix.Symmetry symmetry = option.PrintPartition;
                        optionElement.SetAttribute(ServerInvoker.UnregisterIcon(1721470), symmetry.ToString());
                    }
                    for (int j = MenuItemHelper.UnregisterIcon(46872); j != options.PrintPartition.Count; j += MenuItemHelper.UnregisterIcon(46876)) {
                        System.Xml.XmlElement familyElement = parentElement.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(1721487));
                        optionsElement.AppendChild(familyElement);
                        familyElement.SetAttribute(ServerInvoker.UnregisterIcon(37), options.PrintPartition[j].ToString());
                    }
                }
            }
            /// <summary>
            /// Rebuilds this set from XML written by AddOutline, replacing the list in place. A
            /// missing layers element makes SelectSingleNode return null and the following
            /// SelectNodes call throw NullReferenceException; a bad number or enum name throws from
            /// Convert.ToInt32 or Enum.Parse.
            /// </summary>
            public void UncheckTextFile(System.Xml.XmlNode parentNode) {
                // The list is replaced and each layer added before its contents are read, so an
                // exception part-way leaves a partly read set.
                layers = new System.Collections.Generic.List<ImageDictionary.QueueTable>();
                System.Collections.IEnumerator layerNodes = parentNode.SelectSingleNode(ServerInvoker.UnregisterIcon(1721392)).SelectNodes(ServerInvoker.UnregisterIcon(1721407)).GetEnumerator();
                try {
                    while (layerNodes.MoveNext()) {
                        System.Xml.XmlNode layerNode = ProjectAttribute.UnregisterIcon(layerNodes.Current);
                        System.Xml.XmlElement layerElement = DiskEditor.UnregisterIcon(layerNode);
                        ImageDictionary.BitmapConverter layer = new ImageDictionary.BitmapConverter();
                        layers.Add(layer);
                        layer.style = ControlSet.UnregisterIcon(System.Enum.Parse(System.Type.GetTypeFromHandle(ActivatorEditor.UnregisterIcon()), layerElement.GetAttribute(ServerInvoker.UnregisterIcon(1721418))));
                        layer.ids = new System.Collections.Generic.HashSet<int>();
                        System.Collections.IEnumerator idNodes = layerElement.SelectNodes(ServerInvoker.UnregisterIcon(1721429)).GetEnumerator();
                        try {
                            while (idNodes.MoveNext()) {
                                System.Xml.XmlElement idElement = DiskEditor.UnregisterIcon(ProjectAttribute.UnregisterIcon(idNodes.Current));
                                layer.ids.Add(System.Convert.ToInt32(idElement.GetAttribute(ServerInvoker.UnregisterIcon(37))));
                            }
                        } finally {
                            // Each enumerator is disposed in finally when
                            // FormStream.UnregisterIcon yields a non-null disposable, as foreach
                            // would do.
                            System.IDisposable disposable = FormStream.UnregisterIcon(idNodes);
                            if (disposable != null) {
                                disposable.Dispose();
                            }
                        }
                        // The options element is looked up on the layer node itself.
                        System.Xml.XmlElement optionsElement = DiskEditor.UnregisterIcon(layerNode.SelectSingleNode(ServerInvoker.UnregisterIcon(1721436)));
                        MethodFactory options = new MethodFactory();
                        layer.options = options;
                        System.Collections.IEnumerator optionNodes = optionsElement.SelectNodes(ServerInvoker.UnregisterIcon(1721407)).GetEnumerator();
                        try {
                            while (optionNodes.MoveNext()) {
                                System.Xml.XmlElement optionElement = DiskEditor.UnregisterIcon(ProjectAttribute.UnregisterIcon(optionNodes.Current));
                                FunctionStream option = new FunctionStream();
                                // Each option is added to options.connections before its fields
                                // are set; symmetry and id come from the attributes AddOutline
                                // writes for them.
                                options.connections.Add(option);
                                option.symmetry = FormEventArgs.UnregisterIcon(System.Enum.Parse(System.Type.GetTypeFromHandle(AssemblyLayout.UnregisterIcon()), optionElement.GetAttribute(ServerInvoker.UnregisterIcon(1721470))));
                                option.symbolNumber = System.Convert.ToInt32(optionElement.GetAttribute(ServerInvoker.UnregisterIcon(1721459)));
                            }
                        } finally {
                            System.IDisposable disposable = FormStream.UnregisterIcon(optionNodes);
                            if (disposable != null) {
                                disposable.Dispose();
                            }
                        }
                        System.Collections.IEnumerator familyNodes = optionsElement.SelectNodes(ServerInvoker.UnregisterIcon(1721487)).GetEnumerator();
                        try {
                            while (familyNodes.MoveNext()) {
                                System.Xml.XmlElement familyElement = DiskEditor.UnregisterIcon(ProjectAttribute.UnregisterIcon(familyNodes.Current));
                                MelveRix.SolbenorFamilyId family = DriveType.UnregisterIcon(System.Enum.Parse(System.Type.GetTypeFromHandle(ViewStream.UnregisterIcon()), familyElement.GetAttribute(ServerInvoker.UnregisterIcon(37))));
                                // Family ids are appended in document order.
                                options.familyIds.Add(family);
                            }
                        } finally {
                            System.IDisposable disposable = FormStream.UnregisterIcon(familyNodes);
                            if (disposable != null) {
                                disposable.Dispose();
                            }
                        }
                    }
                } finally {
                    System.IDisposable disposable = FormStream.UnregisterIcon(layerNodes);
                    if (disposable != null) {
                        disposable.Dispose();
                    }
                }
            }
        }
    }
}
