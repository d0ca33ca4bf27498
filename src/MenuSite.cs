/*
 * Keeps a zoomable, pannable view onto a document chosen from a catalog, turns touch gestures into
 * view changes and callbacks, and draws the result on an Android canvas. ReferenceAttribute is the
 * model. It moves between a catalog state and a document state through its base class, shares one
 * Viewport instance with its layers, and calls its registered listeners whenever a layer or a flag
 * changes. DriveFactory is the controller: it registers itself as the MenuSerializer service and
 * resolves taps, flings, long presses and raw down, move and up events into model calls and the
 * callbacks set in ResolveSolution. View feeds two Android gesture detectors, forwards each
 * gesture to the attached control's MenuSerializer, and in OnDraw reads everything from the model
 * through ActivityDesigner. AttachControl accepts a control only if it exposes MenuSerializer and
 * no other control is attached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace jaldezo
{
    /// <summary>
    /// Serves only as an outer scope: the model, the controller, the view and their interfaces are
    /// nested here, and MenuSite declares no members of its own.
    /// </summary>
    public class MenuSite
    {
        /// <summary>
        /// Model behind the drawing: it owns five layers, a timer and one Viewport, and it moves
        /// between CatalogState and DocumentState through its base class. The state overrides near
        /// the end request or release the catalog and document handles. Every property that depends
        /// on the document falls back to a fixed value while no document is held. Changes that
        /// affect the picture reach the view through NotifyListeners, either directly or through
        /// the layers' OnLayerChanged callbacks.
        /// </summary>
        public sealed class ReferenceAttribute : Network.TextFileSet, MenuSite.ActivityDesigner, WindowConverter.ActivityInvoker
        {
            /// <summary>
            /// State identifiers passed to base.ClosePlugin and compared in FindMethod, FindStore
            /// and FreeOutline. Both are read once, at type initialisation, through
            /// MenuItemHelper.UnregisterIcon. Each override tests the catalog value first, so if
            /// the two were ever equal the document branches could not be reached.
            /// </summary>
            static readonly int CatalogState = MenuItemHelper.UnregisterIcon(45244);
            static readonly int DocumentState = MenuItemHelper.UnregisterIcon(45248);
            /// <summary>
            /// Divides ProcessResolver.PrintPartition in the constructor to give maxScale, so the
            /// largest zoom depends on that runtime value rather than on a fixed number.
            /// </summary>
            static readonly float MaxScaleDivisor = MenuItemHelper.arh(45252);

            /// <summary>
            /// Upper bound for viewport.Scale. SetView applies it before the lower bound, and
            /// ClearContext compares the current scale against it.
            /// </summary>
            float maxScale;
            /// <summary>
            /// Catalog position of the wanted document. FreeOutline checks it against the catalog's
            /// count before it requests a document, so a negative or too-large value leaves no
            /// document loaded instead of failing.
            /// </summary>
            int selectedIndex;
            /// <summary>
            /// Requested layer of the document. RebuildLayers uses it only when it names a non-null
            /// entry; otherwise the last non-null layer is shown, so this field can differ from the
            /// layer actually displayed.
            /// </summary>
            int layerIndex;
            /// <summary>
            /// Copied to overlayLayer.IgnoreLayers as the last step of every RebuildLayers call
            /// that has a document.
            /// </summary>
            bool uncheckForm;
            /// <summary>
            /// Passed as the third argument of overlayLayer.ClosePlugin in RebuildLayers. View
            /// compares POI ids against ExtractPlugin to decide which POI gets a red halo and a red
            /// outline.
            /// </summary>
            int highlightedId;
            /// <summary>
            /// Only stored here. A change triggers RebuildLayers, which does not itself read this
            /// field.
            /// </summary>
            int disposeMenu;
            /// <summary>
            /// A single Viewport shared by reference. The background, overlay and recognition
            /// layers receive it in the constructor and again after each SetView that has a
            /// document. Its fields are changed in place, so all of these layers see a change at
            /// once.
            /// </summary>
            MenuSite.ReferenceAttribute.Viewport viewport = new MenuSite.ReferenceAttribute.Viewport();
            /// <summary>
            /// RebuildLayers combines this pair as splitPane.PrintPartition(removeReference) to set
            /// overlayLayer.ConnectContext. The two are always replaced together through
            /// SetFadeSources.
            /// </summary>
            ImageDictionary.MenuItemFactory removeReference;
            ImageDictionary.MenuItemFactory splitPane;
            /// <summary>
            /// The five layers are created once in the constructor, each subscribed to its own
            /// OnLayerChanged overload, and disposed in the UnregisterIcon override.
            /// </summary>
            EditorTable.MenuItemDictionary backgroundLayer;
            ImageDictionary.ReferenceLayout overlayLayer;
            WindowQueue.PcitureEditor recognitionLayer;
            ComponentStack.MenuItemService navigationLayer;
            ImageHelper.ToolbarToken blinkLayer;
            /// <summary>
            /// True while the navigation layer is exposed through CloneTemplate. EditDirectory and
            /// EnableRegistry flip it, and OnTimerTick counts navigationTimeout down only while it
            /// is set.
            /// </summary>
            bool navigationVisible;
            /// <summary>
            /// Reports elapsed amounts to OnTimerTick. It is created in the constructor and
            /// released through PrintPartition on disposal.
            /// </summary>
            NetworkLoader timer;
            /// <summary>
            /// Time left before the navigation layer hides itself. EditDirectory refills it on
            /// every call, so repeated taps keep the layer visible.
            /// </summary>
            int navigationTimeout;
            /// <summary>
            /// Handles for the requested catalog and document. Throughout the model, a non-null
            /// documentHandle.UnregisterIcon is the test for whether a document is available.
            /// </summary>
            DockingPaneTable<ComponentInfo> catalogHandle;
            DockingPaneTable<DialogHelper> documentHandle;
            /// <summary>
            /// Visible part of the document as a fraction of its size on each axis. It is stored so
            /// the same framing survives a resize or a new document: UpdateZoomSize derives it from
            /// the viewport, and ApplyZoomSize turns it back into a scale.
            /// </summary>
            System.Drawing.SizeF zoomSize;
            /// <summary>
            /// Viewport centre as a fraction of the document's width and height. UpdateAnchor and
            /// ApplyAnchor convert between this value and document coordinates.
            /// </summary>
            System.Drawing.PointF anchor;
            ConnectionFactory connection;
            /// <summary>
            /// Square regions at the top left and the top right of the view, recomputed in
            /// ClosePlugin(Size) whenever the view size changes.
            /// </summary>
            System.Drawing.Rectangle rightCorner;
            System.Drawing.Rectangle leftCorner;
            /// <summary>
            /// printProject is a plain flag that the controller reads. closeContext and
            /// publishClient notify the listeners when their value changes.
            /// </summary>
            bool printProject;
            bool closeContext;
            bool publishClient;
            /// <summary>
            /// Marker location, kept in document coordinates so that it stays on the same spot of
            /// the document while the view pans or zooms. CloseDisk converts it back to view pixels
            /// each time it is read.
            /// </summary>
            System.Drawing.PointF markerPosition;
            /// <summary>
            /// Callbacks that NotifyListeners calls in the order they were added; the list is
            /// cleared on disposal.
            /// </summary>
            List<MenuSite.ReferenceAttribute.BookmarkDesigner> listeners = new List<MenuSite.ReferenceAttribute.BookmarkDesigner>();

            /// <summary>
            /// Creates the five layers, hooks each one to OnLayerChanged and sets up the timer; the
            /// last step puts the base state machine into CatalogState.
            /// </summary>
            public ReferenceAttribute(int id, ContextInvoker context, object navigationSource, ComponentStack.DeploymentSite deploymentSite, float backgroundOption, int overlayOption)
                : base(id, context, MenuItemHelper.UnregisterIcon(45212))
            {
                // ProcessResolver.PrintPartition is read only here, so maxScale stays fixed for
                // the object's lifetime.
                this.maxScale = ProcessResolver.PrintPartition / MaxScaleDivisor;

                // The background, overlay and recognition layers receive the shared viewport, so
                // they see view changes without being told separately.
                this.backgroundLayer = new EditorTable.MenuItemDictionary(MenuItemHelper.UnregisterIcon(45216), context, this.viewport, backgroundOption);
                this.backgroundLayer.ClosePlugin(new EditorTable.MenuItemDictionary.BuilderContext(this.OnLayerChanged));

                this.overlayLayer = new ImageDictionary.ReferenceLayout(MenuItemHelper.UnregisterIcon(45220), context, this.viewport, overlayOption);
                this.overlayLayer.ClosePlugin(new ImageDictionary.ReferenceLayout.ReferenceInvoker(this.OnLayerChanged));

                this.recognitionLayer = new WindowQueue.PcitureEditor(MenuItemHelper.UnregisterIcon(45224), context, this.viewport);
                this.recognitionLayer.ClosePlugin(new WindowQueue.PcitureEditor.NetworkList(this.OnLayerChanged));

                // The navigation layer is not given the viewport. It receives navigationSource and
                // deploymentSite here, and its own ViewSize in pixels in ClosePlugin(Size).
                this.navigationLayer = new ComponentStack.MenuItemService(MenuItemHelper.UnregisterIcon(45228), context, navigationSource, deploymentSite, MenuItemHelper.UnregisterIcon(45232));
                this.navigationLayer.ClosePlugin(new ComponentStack.MenuItemService.AssemblyDesigner(this.OnLayerChanged));

                this.blinkLayer = new ImageHelper.ToolbarToken(MenuItemHelper.UnregisterIcon(45236), context);
                this.blinkLayer.ClosePlugin(new ImageHelper.ToolbarToken.MenuItemLoader(this.OnLayerChanged));

                // Each tick passes an elapsed amount to OnTimerTick, which drives the automatic
                // hiding of the navigation layer.
                this.timer = new NetworkLoader(MenuItemHelper.UnregisterIcon(45240), new NetworkLoader.AddinProvider(this.OnTimerTick));
                this.timer.UnregisterIcon();

                base.ClosePlugin(CatalogState);
            }

            /// <summary>
            /// Registers a listener for NotifyListeners. Throws InvalidOperationException once b_
            /// is true and ArgumentNullException on null. The same delegate may be added more than
            /// once and is then called once per registration. There is no way to remove a single
            /// listener: the list is only emptied on disposal.
            /// </summary>
            public void ClosePlugin(MenuSite.ReferenceAttribute.BookmarkDesigner listener)
            {
                if (this.b_)
                {
                    throw new InvalidOperationException();
                }
                if (listener == null)
                {
                    throw new ArgumentNullException();
                }
                this.listeners.Add(listener);
            }

            /// <summary>
            /// A different index goes through SelectIndex, which resets the zoom and the anchor and
            /// reloads the document. Assigning the current value again does nothing.
            /// </summary>
            public int ReduceSelection
            {
                get { return this.selectedIndex; }
                set
                {
                    if (value != this.selectedIndex)
                    {
                        this.SelectIndex(value);
                    }
                }
            }

            /// <summary>
            /// A changed value goes through SetLayer, which rebuilds the layers; an equal value is
            /// ignored.
            /// </summary>
            public int RebuildPartition
            {
                get { return this.layerIndex; }
                set
                {
                    if (value != this.layerIndex)
                    {
                        this.SetLayer(value);
                    }
                }
            }

            /// <summary>
            /// A change rebuilds the layers so that overlayLayer.IgnoreLayers picks up the new
            /// value.
            /// </summary>
            public bool UncheckForm
            {
                get { return this.uncheckForm; }
                set
                {
                    if (value != this.uncheckForm)
                    {
                        this.SetUncheckForm(value);
                    }
                }
            }

            /// <summary>
            /// Unlike the setters above, this one writes the field directly and has no b_ check
            /// before it rebuilds.
            /// </summary>
            public int ExtractPlugin
            {
                get { return this.highlightedId; }
                set
                {
                    if (value != this.highlightedId)
                    {
                        this.highlightedId = value;
                        this.RebuildLayers();
                    }
                }
            }

            /// <summary>
            /// Same pattern as ExtractPlugin: the value is stored, and the layers are rebuilt only
            /// when it changes.
            /// </summary>
            public int DisposeMenu
            {
                get { return this.disposeMenu; }
                set
                {
                    if (value != this.disposeMenu)
                    {
                        this.disposeMenu = value;
                        this.RebuildLayers();
                    }
                }
            }

            /// <summary>
            /// Every assignment goes through SetConnection, including an equal one. So null always
            /// throws, and each valid assignment rebuilds the layers.
            /// </summary>
            public ConnectionFactory SaveStub
            {
                set { this.SetConnection(value); }
                get { return this.connection; }
            }

            /// <summary>
            /// The comparison is by reference, so an equal but distinct instance still counts as a
            /// change. A change replaces the pair through SetFadeSources and keeps the current
            /// SplitPane.
            /// </summary>
            public ImageDictionary.MenuItemFactory RemoveReference
            {
                get { return this.removeReference; }
                set
                {
                    if (!object.ReferenceEquals(value, this.removeReference))
                    {
                        this.SetFadeSources(value, this.splitPane);
                    }
                }
            }

            /// <summary>
            /// Mirror of RemoveReference: a change replaces the pair and keeps the current
            /// RemoveReference.
            /// </summary>
            public ImageDictionary.MenuItemFactory SplitPane
            {
                get { return this.splitPane; }
                set
                {
                    if (!object.ReferenceEquals(value, this.splitPane))
                    {
                        this.SetFadeSources(this.removeReference, value);
                    }
                }
            }

            /// <summary>
            /// Current zoom factor: a length in document units times this value gives view pixels.
            /// </summary>
            public float OrderSymbol
            {
                get { return this.viewport.Scale; }
            }

            /// <summary>
            /// Setting the centre runs it through SetView, which may also clamp the scale, so
            /// zoomSize is recomputed afterwards.
            /// </summary>
            public System.Drawing.PointF JoinControl
            {
                get { return this.viewport.Center; }
                set
                {
                    this.SetView(value, this.viewport.Scale);
                    this.UpdateZoomSize();
                }
            }

            /// <summary>
            /// Returns the document's value when a document is loaded, and a fixed value from
            /// MenuItemHelper.UnregisterIcon otherwise. View passes the result straight to
            /// Canvas.DrawColor.
            /// </summary>
            public int ChangeAction
            {
                get
                {
                    if (this.documentHandle != null && this.documentHandle.UnregisterIcon != null)
                    {
                        return this.documentHandle.UnregisterIcon.PrintPartition.OrderTextFile.UnregisterIcon;
                    }
                    return MenuItemHelper.UnregisterIcon(44916);
                }
            }

            /// <summary>
            /// The setter clamps each axis to a fixed range before it stores the size and applies
            /// it, so callers may pass any value. For example, a width below the lower bound is
            /// raised to that bound and then drives ApplyZoomSize.
            /// </summary>
            public System.Drawing.SizeF SortEmulator
            {
                get { return this.zoomSize; }
                set
                {
                    value.Width = Math.Max(value.Width, MenuItemHelper.arh(44920));
                    value.Width = Math.Min(value.Width, MenuItemHelper.arh(44924));
                    value.Height = Math.Max(value.Height, MenuItemHelper.arh(44928));
                    value.Height = Math.Min(value.Height, MenuItemHelper.arh(44932));
                    this.zoomSize = value;
                    this.ApplyZoomSize();
                }
            }

            /// <summary>
            /// Clamps each coordinate of the relative centre to a fixed range, stores it, and moves
            /// the view through ApplyAnchor. ApplyAnchor returns early while
            /// backgroundLayer.ClosePlugin is null.
            /// </summary>
            public System.Drawing.PointF DisposeTextFile
            {
                get { return this.anchor; }
                set
                {
                    value.X = Math.Max(value.X, MenuItemHelper.arh(44936));
                    value.X = Math.Min(value.X, MenuItemHelper.arh(44940));
                    value.Y = Math.Max(value.Y, MenuItemHelper.arh(44944));
                    value.Y = Math.Min(value.Y, MenuItemHelper.arh(44948));
                    this.anchor = value;
                    this.ApplyAnchor();
                }
            }

            /// <summary>
            /// Each layer is exposed under its interface type, so the view reads it through that
            /// interface instead of the concrete layer class.
            /// </summary>
            public EditorTable.EmulatorDesigner DisconnectNetwork
            {
                get { return this.backgroundLayer; }
            }

            public ImageDictionary.PageHelper GenerateAssembly
            {
                get { return this.overlayLayer; }
            }

            public WindowQueue.ConnectionList HideMethod
            {
                get { return this.recognitionLayer; }
            }

            /// <summary>
            /// Null while the navigation layer is hidden. The controller treats a non-null result
            /// as its "on line" test, and the view draws navigation buttons only when the result is
            /// non-null.
            /// </summary>
            public ComponentStack.DiskProvider CloneTemplate
            {
                get
                {
                    if (!this.navigationVisible)
                    {
                        return null;
                    }
                    return this.navigationLayer;
                }
            }

            public ImageHelper.ToolboxLayout ExitStore
            {
                get { return this.blinkLayer; }
            }

            /// <summary>
            /// Takes the new view size in pixels and gives it to both the navigation layer and the
            /// shared viewport. It then derives the two corner squares and reapplies zoomSize, so
            /// the same fraction of the document stays visible after a resize. Throws
            /// InvalidOperationException once b_ is true.
            /// </summary>
            public void ClosePlugin(System.Drawing.Size size)
            {
                if (this.b_)
                {
                    throw new InvalidOperationException();
                }
                this.navigationLayer.ViewSize = new System.Drawing.Size(size.Width, size.Height);
                this.viewport.ViewSize = new System.Drawing.SizeF(size.Width, (float)size.Height);
                // Side length of each corner square: the smaller of two values from
                // ProjectInfo.UnregisterIcon, one computed from the width and one from the height,
                // so the squares fit on both axes.
                int cornerSize = Math.Min(
                    ProjectInfo.UnregisterIcon(MenuItemHelper.arh(44952), MenuItemHelper.arh(44956), MenuItemHelper.UnregisterIcon(44960), (int)this.viewport.ViewSize.Width),
                    ProjectInfo.UnregisterIcon(MenuItemHelper.arh(44964), MenuItemHelper.arh(44968), MenuItemHelper.UnregisterIcon(44972), (int)this.viewport.ViewSize.Height)
                );
                this.leftCorner = new System.Drawing.Rectangle(MenuItemHelper.UnregisterIcon(44976), MenuItemHelper.UnregisterIcon(44980), cornerSize, cornerSize);
                // Placed flush with the right edge. Example: a view 1080 wide with cornerSize 150
                // puts the square at x = 930.
                this.rightCorner = new System.Drawing.Rectangle((int)this.viewport.ViewSize.Width - cornerSize, MenuItemHelper.UnregisterIcon(44984), cornerSize, cornerSize);
                this.ApplyZoomSize();
            }

            public bool TestCommand
            {
                // True while the scale is above the minimum scale times a fixed factor, that is,
                // while there is room to zoom further out.
                get { return this.OrderSymbol > this.GetMinScale() * MenuItemHelper.arh(44988); }
            }

            public bool ClearContext
            {
                // True while the scale is below maxScale times a fixed factor.
                get { return this.OrderSymbol < this.maxScale * MenuItemHelper.arh(44992); }
            }

            /// <summary>
            /// Returns an empty string when no document is loaded; View draws this value as the
            /// title.
            /// </summary>
            public string SearchOutline
            {
                get
                {
                    if (this.documentHandle == null || this.documentHandle.UnregisterIcon == null)
                    {
                        return "";
                    }
                    return this.documentHandle.UnregisterIcon.UnregisterIcon;
                }
            }

            /// <summary>
            /// Each of the three Symmetry properties falls back to its own fixed value when no
            /// document is loaded. View reads DeletePartition and FindPciture to choose the sign
            /// drawables.
            /// </summary>
            public MelveRix.Symmetry BatchBuildPage
            {
                get
                {
                    if (this.documentHandle == null || this.documentHandle.UnregisterIcon == null)
                    {
                        return (MelveRix.Symmetry)MenuItemHelper.UnregisterIcon(44996);
                    }
                    return this.documentHandle.UnregisterIcon.HideResource;
                }
            }

            public MelveRix.Symmetry DeletePartition
            {
                get
                {
                    if (this.documentHandle == null || this.documentHandle.UnregisterIcon == null)
                    {
                        return (MelveRix.Symmetry)MenuItemHelper.UnregisterIcon(45000);
                    }
                    return this.documentHandle.UnregisterIcon.OrderTextFile;
                }
            }

            public MelveRix.Symmetry FindPciture
            {
                get
                {
                    if (this.documentHandle == null || this.documentHandle.UnregisterIcon == null)
                    {
                        return (MelveRix.Symmetry)MenuItemHelper.UnregisterIcon(45004);
                    }
                    return this.documentHandle.UnregisterIcon.CloseConfig;
                }
            }

            /// <summary>
            /// Document size in document units. With no document, StreamDictionary.UnregisterIcon
            /// fills the default size passed to it by reference.
            /// </summary>
            public System.Drawing.Size TestStub
            {
                get
                {
                    System.Drawing.Size size = default;
                    if (this.documentHandle == null || this.documentHandle.UnregisterIcon == null)
                    {
                        StreamDictionary.UnregisterIcon(ref size);
                        return size;
                    }
                    return new System.Drawing.Size(this.documentHandle.UnregisterIcon.PrintPartition.PrintPartition, this.documentHandle.UnregisterIcon.PrintPartition.HideResource);
                }
            }

            /// <summary>
            /// Pans by a delta in view pixels. The viewport converts the delta to document units by
            /// dividing by the scale; the result is combined with the centre through
            /// MenuItemManager.UnregisterIcon and clamped in SetView. UpdateAnchor then records the
            /// new relative centre. Example: at scale 2, a 40-pixel delta becomes 20 document
            /// units. Does nothing while backgroundLayer.ClosePlugin is null.
            /// </summary>
            public void ClosePlugin(int dx, int dy)
            {
                if (this.backgroundLayer.ClosePlugin == null)
                {
                    return;
                }
                this.SetView(
                    MenuItemManager.UnregisterIcon(this.viewport.Center, this.viewport.CloseConfig(new System.Drawing.SizeF((float)dx, (float)dy))),
                    this.viewport.Scale
                );
                this.UpdateAnchor();
            }

            /// <summary>
            /// Zooms about the current centre by multiplying the scale, and SetView clamps the
            /// product. Example: scale 1.5 with factor 1.1 requests 1.65. zoomSize is refreshed so
            /// that a later resize keeps this zoom.
            /// </summary>
            public void ClosePlugin(float scaleFactor)
            {
                if (this.backgroundLayer.ClosePlugin == null)
                {
                    return;
                }
                this.SetView(this.viewport.Center, this.viewport.Scale * scaleFactor);
                this.UpdateZoomSize();
            }

            /// <summary>
            /// Hit-tests the overlay at a point in view pixels and returns what it finds there, or
            /// null.
            /// </summary>
            public TemplateManager ash(int rawX, int rawY)
            {
                if (this.overlayLayer == null)
                {
                    return null;
                }
                return this.overlayLayer.ClosePlugin(rawX, rawY);
            }

            /// <summary>
            /// Returns the UnregisterIcon of the navigation command at a point in view pixels, or
            /// null when no command is there.
            /// </summary>
            public ConditionLoader asi(int rawX, int rawY)
            {
                if (this.navigationLayer == null)
                {
                    return null;
                }
                ComponentStack.Command command = this.navigationLayer.ClosePlugin(rawX, rawY);
                if (command == null)
                {
                    return null;
                }
                return command.UnregisterIcon;
            }

            /// <summary>
            /// Same lookup as asi, but it finds the command by fling direction instead of by
            /// position.
            /// </summary>
            public ConditionLoader ClosePlugin(XmlFileConverter mode)
            {
                if (this.navigationLayer == null)
                {
                    return null;
                }
                ComponentStack.Command command = this.navigationLayer.ClosePlugin(mode);
                if (command == null)
                {
                    return null;
                }
                return command.UnregisterIcon;
            }

            /// <summary>
            /// Returns the OrderTextFile flag of the navigation command at a point in view pixels,
            /// or false when no command is there.
            /// </summary>
            public bool asj(int rawX, int rawY)
            {
                if (this.navigationLayer == null)
                {
                    return false;
                }
                ComponentStack.Command command = this.navigationLayer.ClosePlugin(rawX, rawY);
                if (command == null)
                {
                    return false;
                }
                return command.OrderTextFile;
            }

            /// <summary>
            /// Plain flag with no notification. The controller reads it to decide whether taps may
            /// hit lines and trackpoints, and whether a tap on nothing shows the navigation layer.
            /// </summary>
            public bool PrintProject
            {
                get { return this.printProject; }
                set { this.printProject = value; }
            }

            /// <summary>
            /// Listeners are notified only on an actual change. The view draws the watermark while
            /// this flag is true.
            /// </summary>
            public bool CloseContext
            {
                get { return this.closeContext; }
                set
                {
                    if (value != this.closeContext)
                    {
                        this.closeContext = value;
                        this.NotifyListeners();
                    }
                }
            }

            /// <summary>
            /// Read-only here; ClosePlugin(bool) is the only way to change it.
            /// </summary>
            public bool PublishClient
            {
                get { return this.publishClient; }
            }

            /// <summary>
            /// Recomputed from the stored document position on every read, so it follows the
            /// current pan and zoom.
            /// </summary>
            public System.Drawing.PointF CloseDisk
            {
                get { return this.viewport.OrderTextFile(this.markerPosition); }
            }

            /// <summary>
            /// Converts a point in view pixels to document coordinates and stores it as the marker.
            /// No listener is notified here.
            /// </summary>
            public void ClosePlugin(System.Drawing.PointF screenPoint)
            {
                this.markerPosition = this.viewport.CloseConfig(screenPoint);
            }

            /// <summary>
            /// Shows or hides the marker, and notifies listeners only when the value changes.
            /// </summary>
            public void ClosePlugin(bool visible)
            {
                if (visible != this.publishClient)
                {
                    this.publishClient = visible;
                    this.NotifyListeners();
                }
            }

            /// <summary>
            /// Returns the overlay items within radius pixels of a point in view pixels. It returns
            /// null only when overlayLayer is null.
            /// </summary>
            public IReadOnlyList<StoreFactory> ClosePlugin(int rawX, int rawY, int radius)
            {
                if (this.overlayLayer == null)
                {
                    return null;
                }
                return this.overlayLayer.ClosePlugin(rawX, rawY, radius);
            }

            /// <summary>
            /// Shows the navigation layer. The timeout is refilled on every call, but listeners are
            /// notified only of the change from hidden to visible.
            /// </summary>
            public void EditDirectory()
            {
                this.navigationTimeout = MenuItemHelper.UnregisterIcon(45016);
                if (!this.navigationVisible)
                {
                    this.navigationVisible = true;
                    this.NotifyListeners();
                }
            }

            /// <summary>
            /// Hides the navigation layer and resets the timeout; does nothing when the layer is
            /// already hidden.
            /// </summary>
            public void EnableRegistry()
            {
                if (this.navigationVisible)
                {
                    this.navigationTimeout = MenuItemHelper.UnregisterIcon(45024);
                    this.navigationVisible = false;
                    this.NotifyListeners();
                }
            }

            /// <summary>
            /// Starts a blink over a link. It takes the centre of the link's OrderOptions
            /// rectangle, converts it from document coordinates to view pixels, and passes a square
            /// of side size centred there to the blink layer, together with the current layerIndex.
            /// </summary>
            public void ClosePlugin(TemplateManager link)
            {
                // Side length of the blink square, proportional to ProcessResolver.UnregisterIcon.
                int size = ProcessResolver.UnregisterIcon * MenuItemHelper.UnregisterIcon(45032);
                System.Drawing.PointF center = GroupContext.UnregisterIcon(new System.Drawing.Point(
                    link.OrderOptions.Left + link.OrderOptions.Width / MenuItemHelper.UnregisterIcon(45036),
                    link.OrderOptions.Top + link.OrderOptions.Height / MenuItemHelper.UnregisterIcon(45040)
                ));
                // OrderTextFile converts document coordinates to view pixels.
                center = this.viewport.OrderTextFile(center);
                System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(
                    (int)(center.X - size / MenuItemHelper.UnregisterIcon(45044)),
                    (int)(center.Y - size / MenuItemHelper.UnregisterIcon(45048)),
                    size,
                    size
                );
                this.blinkLayer.ClosePlugin(link.UnregisterIcon[MenuItemHelper.UnregisterIcon(45052)], this.layerIndex, bounds, MenuItemHelper.UnregisterIcon(45056));
            }

            /// <summary>
            /// Forwards directly to the recognition layer.
            /// </summary>
            public void ClosePlugin(Partition partition, ComponentFactory factory, string text)
            {
                this.recognitionLayer.ClosePlugin(partition, factory, text);
            }

            /// <summary>
            /// Enables or disables the recognition hit tests below. While BatchBuildDrive is false,
            /// ask, EditDirectory(int, int) and EnableRegistry(int, int) return null.
            /// </summary>
            public void EditDirectory(bool enabled)
            {
                this.recognitionLayer.BatchBuildDrive = enabled;
            }

            /// <summary>
            /// Hit test the controller uses on a long press to start roaming.
            /// </summary>
            public Partition ask(int rawX, int rawY)
            {
                if (this.recognitionLayer.BatchBuildDrive)
                {
                    return this.recognitionLayer.art(rawX, rawY);
                }
                return null;
            }

            /// <summary>
            /// Hit test for a touch down; the controller starts roaming when the result is
            /// non-null.
            /// </summary>
            public Partition EditDirectory(int rawX, int rawY)
            {
                if (this.recognitionLayer.BatchBuildDrive)
                {
                    return this.recognitionLayer.EditDirectory(rawX, rawY);
                }
                return null;
            }

            /// <summary>
            /// Hit test for touch moves while roaming.
            /// </summary>
            public Partition EnableRegistry(int rawX, int rawY)
            {
                if (this.recognitionLayer.BatchBuildDrive)
                {
                    return this.recognitionLayer.EnableRegistry(rawX, rawY);
                }
                return null;
            }

            /// <summary>
            /// Ends the recognition interaction; the coordinates are not used.
            /// </summary>
            public void ReduceAspect(int rawX, int rawY)
            {
                this.recognitionLayer.EditDirectory();
            }

            /// <summary>
            /// Tears down in order: the base first, then each layer, then the timer, and last the
            /// listener list, so NotifyListeners has nobody to call afterwards.
            /// </summary>
            protected override void UnregisterIcon()
            {
                base.UnregisterIcon();
                ((WindowConverter.DialogSite)this.backgroundLayer).Dispose();
                ((WindowConverter.DialogSite)this.overlayLayer).Dispose();
                this.recognitionLayer.Dispose();
                ((WindowConverter.DialogSite)this.navigationLayer).Dispose();
                ((WindowConverter.DialogSite)this.blinkLayer).Dispose();
                this.timer.PrintPartition();
                this.listeners.Clear();
            }

            /// <summary>
            /// Starts the blink layer and moves the base state to DocumentState.
            /// </summary>
            protected override void PrintPartition()
            {
                this.blinkLayer.EditDirectory();
                base.ClosePlugin(DocumentState);
            }

            /// <summary>
            /// Stops the blink layer and moves the base state back to CatalogState.
            /// </summary>
            protected override void HideResource()
            {
                this.blinkLayer.EnableRegistry();
                base.ClosePlugin(CatalogState);
            }

            /// <summary>
            /// Releases the handle that belongs to the given state. The catalog branch returns
            /// early; the document branch does nothing when no document handle is held.
            /// </summary>
            protected override void FindMethod(int state)
            {
                if (state == CatalogState)
                {
                    this.catalogHandle.PrintPartition();
                    this.catalogHandle = null;
                    return;
                }
                if (state == DocumentState && this.documentHandle != null)
                {
                    this.documentHandle.PrintPartition();
                    this.documentHandle = null;
                }
            }

            /// <summary>
            /// Same release as FindMethod, but after dropping the document it rebuilds the layers
            /// so they clear their document data.
            /// </summary>
            protected override void FindStore(int state)
            {
                if (state == CatalogState)
                {
                    this.catalogHandle.PrintPartition();
                    this.catalogHandle = null;
                    return;
                }
                if (state == DocumentState && this.documentHandle != null)
                {
                    this.documentHandle.PrintPartition();
                    this.documentHandle = null;
                    this.RebuildLayers();
                }
            }

            /// <summary>
            /// Requests the data that the given state needs through the DialogSite service, passing
            /// OnCatalogLoaded or OnDocumentLoaded as the callback.
            /// </summary>
            protected override void FreeOutline(int state)
            {
                if (state == CatalogState)
                {
                    this.catalogHandle = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<int, ComponentInfo>().UnregisterIcon(
                        MenuItemHelper.UnregisterIcon(45060),
                        new TextFileList<int, ComponentInfo>(this.OnCatalogLoaded)
                    );
                    return;
                }
                if (state == DocumentState)
                {
                    // A document is requested only for an index inside the catalog. Otherwise
                    // base.EditDirectory() is called and no request is made. Example: with 3
                    // catalog entries, index 3 or -1 takes this path.
                    if (this.selectedIndex < 0 || this.selectedIndex >= this.catalogHandle.UnregisterIcon.UnregisterIcon)
                    {
                        base.EditDirectory();
                        return;
                    }
                    this.documentHandle = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<int, DialogHelper>().UnregisterIcon(
                        this.selectedIndex,
                        new TextFileList<int, DialogHelper>(this.OnDocumentLoaded)
                    );
                }
            }

            /// <summary>
            /// Switches to another document. Zoom and anchor are reset while the old document is
            /// still loaded, and the state drops to CatalogState. Only then is the index stored,
            /// because FreeOutline reads selectedIndex when DocumentState is entered again.
            /// </summary>
            private void SelectIndex(int index)
            {
                if (this.b_)
                {
                    throw new InvalidOperationException();
                }
                this.ResetZoom();
                this.ResetAnchor();
                base.ClosePlugin(CatalogState);
                this.selectedIndex = index;
                // The document is requested only when
                // ((WindowConverter.DialogSite)this).IsActive is true. Otherwise the object
                // stays in CatalogState.
                base.ClosePlugin(((WindowConverter.DialogSite)this).IsActive ? DocumentState : CatalogState);
            }

            /// <summary>
            /// Throws InvalidOperationException once b_ is true; otherwise stores the index and
            /// rebuilds the layers.
            /// </summary>
            private void SetLayer(int index)
            {
                if (this.b_)
                {
                    throw new InvalidOperationException();
                }
                this.layerIndex = index;
                this.RebuildLayers();
            }

            /// <summary>
            /// Throws InvalidOperationException once b_ is true; otherwise stores the flag and
            /// rebuilds the layers.
            /// </summary>
            private void SetUncheckForm(bool value)
            {
                if (this.b_)
                {
                    throw new InvalidOperationException();
                }
                this.uncheckForm = value;
                this.RebuildLayers();
            }

            /// <summary>
            /// Stores both sources together and rebuilds the layers. Both must be non-null, and the
            /// call throws once b_ is true.
            /// </summary>
            private void SetFadeSources(ImageDictionary.MenuItemFactory fadeOut, ImageDictionary.MenuItemFactory fadeIn)
            {
                if (this.b_)
                {
                    throw new InvalidOperationException();
                }
                if (fadeOut == null || fadeIn == null)
                {
                    throw new ArgumentNullException();
                }
                this.removeReference = fadeOut;
                this.splitPane = fadeIn;
                this.RebuildLayers();
            }

            /// <summary>
            /// Rejects null, and throws once b_ is true. RebuildLayers hands a valid connection to
            /// the overlay.
            /// </summary>
            private void SetConnection(ConnectionFactory value)
            {
                if (this.b_)
                {
                    throw new InvalidOperationException();
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.connection = value;
                this.RebuildLayers();
            }

            /// <summary>
            /// Neither argument is read; the call only signals the base through base.ClosePlugin().
            /// </summary>
            private void OnCatalogLoaded(int key, DockingPaneTable<ComponentInfo> handle)
            {
                base.ClosePlugin();
            }

            /// <summary>
            /// Order matters here. The layers are rebuilt for the new document first. Then the
            /// stored relative zoom and centre are turned back into a scale and a centre. A final
            /// SetView with the current values clamps them and hands the viewport to the layers,
            /// and only then is the base signalled.
            /// </summary>
            private void OnDocumentLoaded(int key, DockingPaneTable<DialogHelper> handle)
            {
                this.RebuildLayers();
                this.ApplyZoomSize();
                this.ApplyAnchor();
                this.SetView(this.viewport.Center, this.viewport.Scale);
                base.ClosePlugin();
            }

            /// <summary>
            /// The five overloads only forward to NotifyListeners; there is one overload per layer
            /// callback type.
            /// </summary>
            private void OnLayerChanged(EditorTable.EmulatorDesigner layer)
            {
                this.NotifyListeners();
            }

            private void OnLayerChanged(ImageDictionary.PageHelper layer)
            {
                this.NotifyListeners();
            }

            private void OnLayerChanged(WindowQueue.ConnectionList layer)
            {
                this.NotifyListeners();
            }

            private void OnLayerChanged(ComponentStack.DiskProvider layer)
            {
                this.NotifyListeners();
            }

            private void OnLayerChanged(ImageHelper.ToolboxLayout layer)
            {
                this.NotifyListeners();
            }

            /// <summary>
            /// Counts down only while the navigation layer is visible, and hides it once the
            /// remaining time reaches the threshold. Example: starting at 3000 with ticks of 1000
            /// leaves 2000, 1000 and 0 after three ticks; the layer hides on the first tick whose
            /// result is at or below the threshold.
            /// </summary>
            private void OnTimerTick(int elapsed)
            {
                if (this.navigationVisible)
                {
                    this.navigationTimeout -= elapsed;
                    if (this.navigationTimeout <= MenuItemHelper.UnregisterIcon(45068))
                    {
                        this.EnableRegistry();
                    }
                }
            }

            /// <summary>
            /// Pushes the current document, the layer choice and the settings into every layer.
            /// With no document, each layer is reset to empty or fixed values and the navigation
            /// layer loses its data.
            /// </summary>
            private void RebuildLayers()
            {
                if (this.documentHandle == null || this.documentHandle.UnregisterIcon == null)
                {
                    this.backgroundLayer.Grid = null;
                    this.overlayLayer.ClosePlugin(MenuItemHelper.UnregisterIcon(45072), (MelveRix.Symmetry)MenuItemHelper.UnregisterIcon(45076), MenuItemHelper.UnregisterIcon(45080));
                    this.recognitionLayer.ClosePlugin(MenuItemHelper.UnregisterIcon(45084), MenuItemHelper.UnregisterIcon(45088));
                    this.navigationLayer.ConnectActivity = null;
                    return;
                }

                // layers may hold null entries. The chosen entry decides the background grid and
                // also the index passed to the other layers.
                DriveManager layers = this.documentHandle.UnregisterIcon.PrintPartition.OrderTextFile;
                TextFileInfo layer;
                if (this.layerIndex < 0 || this.layerIndex >= layers.PrintPartition.Count)
                {
                    layer = null;
                }
                else
                {
                    layer = layers.PrintPartition[this.layerIndex];
                }

                int index = this.layerIndex;
                // Fallback when layerIndex is out of range or names a null entry: the scan starts
                // at the last entry, walks down, and takes the first non-null one. Example:
                // entries [A, null, C] with layerIndex 1 or 5 pick C at index 2. If every entry is
                // null, the loop ends with index -1 and layer null.
                if (layer == null)
                {
                    index = layers.PrintPartition.Count - 1;
                    TextFileInfo candidate;
                    for (; index != -1; index -= 1)
                    {
                        candidate = layers.PrintPartition[index];
                        if (candidate != null)
                        {
                            layer = candidate;
                            break;
                        }
                    }
                }

                this.backgroundLayer.Grid = layer;
                ToolboxSerializer layerIds = this.documentHandle.UnregisterIcon.PrintPartition.CloseConfig;
                // The layer id is read from the same position as the chosen layer. With no layer,
                // a fixed value is used instead, so index -1 is never used here.
                int layerId = layer != null ? layerIds.UnregisterIcon[index] : MenuItemHelper.UnregisterIcon(45108);
                this.overlayLayer.ClosePlugin(layerId, this.documentHandle.UnregisterIcon.HideResource, this.highlightedId);
                // splitPane must be non-null at this point.
                this.overlayLayer.ConnectContext = this.splitPane.PrintPartition(this.removeReference);
                this.overlayLayer.SaveStub = this.connection;
                // The recognition and navigation layers both receive the resolved index, so they
                // follow the layer actually shown rather than layerIndex.
                this.recognitionLayer.ClosePlugin(this.selectedIndex, index);
                this.navigationLayer.ConnectActivity = this.documentHandle.UnregisterIcon.OrderOptions;
                this.navigationLayer.RebuildPartition = index;
                this.overlayLayer.IgnoreLayers = this.uncheckForm;
            }

            /// <summary>
            /// Once a document is available, this is the only place that writes viewport.Center and
            /// viewport.Scale. It clamps the scale to the range from minScale to maxScale, shifts
            /// the centre so the visible rectangle stays inside the document, and hands the shared
            /// viewport to the layers.
            /// </summary>
            private void SetView(System.Drawing.PointF center, float scale)
            {
                if (this.backgroundLayer.ClosePlugin == null)
                {
                    this.viewport.Center = center;
                    return;
                }

                float minScale = this.GetMinScale();
                // Max is applied after Min, so minScale wins when it is larger than maxScale.
                // Example: maxScale 4 and minScale 5 give 5.
                scale = Math.Min(scale, this.maxScale);
                scale = Math.Max(scale, minScale);

                System.Drawing.RectangleF world = new System.Drawing.RectangleF(
                    MenuItemHelper.arh(45112),
                    MenuItemHelper.arh(45116),
                    this.documentHandle.UnregisterIcon.PrintPartition.PrintPartition,
                    (float)this.documentHandle.UnregisterIcon.PrintPartition.HideResource
                );
                System.Drawing.RectangleF screen = new System.Drawing.RectangleF(
                    MenuItemHelper.arh(45120),
                    MenuItemHelper.arh(45124),
                    this.viewport.ViewSize.Width,
                    this.viewport.ViewSize.Height
                );

                // A temporary viewport holding the candidate centre and scale. It shows which
                // document rectangle would be visible without changing the real viewport.
                MenuSite.ReferenceAttribute.Viewport probe = new MenuSite.ReferenceAttribute.Viewport();
                probe.ViewSize = this.viewport.ViewSize;
                probe.Center = center;
                probe.Scale = scale;
                probe.MinScale = minScale;
                System.Drawing.RectangleF visible = probe.CloseConfig(screen);

                // Horizontal axis: if the visible span is wider than the document, the centre is
                // set to a fixed fraction of the document width. Otherwise an edge that runs past
                // the document is pulled back inside. Example: if visible.Right exceeds
                // world.Right by 25, center.X moves 25 units left.
                if (visible.Width > world.Width)
                {
                    center.X = world.Width * MenuItemHelper.arh(45128);
                }
                else if (visible.Left < MenuItemHelper.arh(45132))
                {
                    center.X = center.X + -visible.Left;
                }
                else if (visible.Right > world.Right)
                {
                    center.X = center.X - (visible.Right - world.Right);
                }

                // The vertical axis follows the same rules.
                if (visible.Height > world.Height)
                {
                    center.Y = world.Height * MenuItemHelper.arh(45136);
                }
                else if (visible.Top < MenuItemHelper.arh(45140))
                {
                    center.Y = center.Y + -visible.Top;
                }
                else if (visible.Bottom > world.Bottom)
                {
                    center.Y = center.Y - (visible.Bottom - world.Bottom);
                }

                this.viewport.Center = center;
                this.viewport.Scale = scale;
                this.viewport.MinScale = minScale;
                // The same instance is assigned again so that each layer registers the change of
                // view.
                this.backgroundLayer.View = this.viewport;
                this.overlayLayer.View = this.viewport;
                this.recognitionLayer.Selection = this.viewport;
            }

            /// <summary>
            /// Smallest allowed scale: the scale at which the whole document fits the view on its
            /// tighter axis, but never below a fixed floor. Example: a 1080 by 1920 view and a 4000
            /// by 3000 document give min(0.27, 0.64) = 0.27. While backgroundLayer.ClosePlugin is
            /// null, a fixed value is returned.
            /// </summary>
            private float GetMinScale()
            {
                if (this.backgroundLayer.ClosePlugin == null)
                {
                    return MenuItemHelper.arh(45144);
                }
                return Math.Max(
                    Math.Min(
                        this.viewport.ViewSize.Width / this.documentHandle.UnregisterIcon.PrintPartition.PrintPartition,
                        this.viewport.ViewSize.Height / this.documentHandle.UnregisterIcon.PrintPartition.HideResource
                    ),
                    MenuItemHelper.arh(45148)
                );
            }

            /// <summary>
            /// Records how much of the document is visible on each axis: the view size in document
            /// units divided by the document size. Example: a view 1080 pixels wide at scale 0.54
            /// covers 2000 units, which is 0.5 of a 4000-unit document.
            /// </summary>
            private void UpdateZoomSize()
            {
                if (this.documentHandle == null || this.documentHandle.UnregisterIcon == null)
                {
                    return;
                }
                this.zoomSize = this.viewport.CloseConfig(this.viewport.ViewSize);
                this.zoomSize.Width = this.zoomSize.Width / this.documentHandle.UnregisterIcon.PrintPartition.PrintPartition;
                this.zoomSize.Height = this.zoomSize.Height / this.documentHandle.UnregisterIcon.PrintPartition.HideResource;
            }

            /// <summary>
            /// Inverse of UpdateZoomSize. It picks the scale that shows zoomSize of the document
            /// and takes the smaller of the two axis scales, so the requested fraction fits on both
            /// axes. Example: 1080 / (4000 * 0.5) = 0.54.
            /// </summary>
            private void ApplyZoomSize()
            {
                if (this.backgroundLayer.ClosePlugin == null)
                {
                    return;
                }
                float scaleX = this.viewport.ViewSize.Width / (this.documentHandle.UnregisterIcon.PrintPartition.PrintPartition * this.zoomSize.Width);
                float scaleY = this.viewport.ViewSize.Height / (this.documentHandle.UnregisterIcon.PrintPartition.HideResource * this.zoomSize.Height);
                this.SetView(this.viewport.Center, Math.Min(scaleX, scaleY));
            }

            /// <summary>
            /// Restores the default framing from fixed values and applies it at once.
            /// </summary>
            private void ResetZoom()
            {
                this.zoomSize = new System.Drawing.SizeF(MenuItemHelper.arh(45152), MenuItemHelper.arh(45156));
                this.ApplyZoomSize();
            }

            /// <summary>
            /// Stores the centre relative to the document size. Example: a centre x of 1000 in a
            /// document 4000 units wide gives 0.25.
            /// </summary>
            private void UpdateAnchor()
            {
                if (this.documentHandle == null || this.documentHandle.UnregisterIcon == null)
                {
                    return;
                }
                this.anchor.X = this.viewport.Center.X / this.documentHandle.UnregisterIcon.PrintPartition.PrintPartition;
                this.anchor.Y = this.viewport.Center.Y / this.documentHandle.UnregisterIcon.PrintPartition.HideResource;
            }

            /// <summary>
            /// Inverse of UpdateAnchor: it scales the relative centre back to document units and
            /// moves there at the current scale.
            /// </summary>
            private void ApplyAnchor()
            {
                if (this.backgroundLayer.ClosePlugin == null)
                {
                    return;
                }
                float x = this.documentHandle.UnregisterIcon.PrintPartition.PrintPartition * this.anchor.X;
                float y = this.documentHandle.UnregisterIcon.PrintPartition.HideResource * this.anchor.Y;
                this.SetView(new System.Drawing.PointF(x, y), this.viewport.Scale);
            }

            /// <summary>
            /// Restores the default relative centre from fixed values and applies it at once.
            /// </summary>
            private void ResetAnchor()
            {
                this.anchor = new System.Drawing.PointF(MenuItemHelper.arh(45160), MenuItemHelper.arh(45164));
                this.ApplyAnchor();
            }

            /// <summary>
            /// Count is read on every pass of the loop, so a listener added during the loop is also
            /// called in that same pass.
            /// </summary>
            private void NotifyListeners()
            {
                for (int i = 0; i != this.listeners.Count; ++i)
                {
                    this.listeners[i](this);
                }
            }

            /// <summary>
            /// Converts between document coordinates and view pixels. The OrderTextFile overloads
            /// go from document to view: they take the offset from the centre, multiply it by Scale
            /// and place it at a fixed fraction of the view. The CloseConfig overloads go from view
            /// to document and divide by Scale. The size overloads skip the offset and only scale.
            /// </summary>
            private class Viewport : MenuSite.SelectionInfo
            {
                /// <summary>
                /// Public fields, so SetView and ClosePlugin(Size) can set them directly; the
                /// interface exposes them read-only.
                /// </summary>
                public System.Drawing.SizeF ViewSize;
                public System.Drawing.PointF Center;
                public float Scale = MenuItemHelper.arh(57206);
                public float MinScale = MenuItemHelper.arh(57210);

                public System.Drawing.SizeF UnregisterIcon
                {
                    get { return this.ViewSize; }
                }

                public System.Drawing.PointF PrintPartition
                {
                    get { return this.Center; }
                }

                public float HideResource
                {
                    get { return this.Scale; }
                }

                public float OrderOptions
                {
                    get { return this.MinScale; }
                }

                /// <summary>
                /// Example: with Center (100, 50) and Scale 2, the document point (110, 50) lands
                /// 20 pixels to the right of the view's reference point.
                /// </summary>
                public System.Drawing.PointF OrderTextFile(System.Drawing.PointF ptSrv)
                {
                    return new System.Drawing.PointF(
                        this.ViewSize.Width * MenuItemHelper.arh(57190) + (ptSrv.X - this.Center.X) * this.Scale,
                        this.ViewSize.Height * MenuItemHelper.arh(57194) + (ptSrv.Y - this.Center.Y) * this.Scale
                    );
                }

                public System.Drawing.SizeF OrderTextFile(System.Drawing.SizeF sizeSrv)
                {
                    return new System.Drawing.SizeF(sizeSrv.Width * this.Scale, sizeSrv.Height * this.Scale);
                }

                public System.Drawing.RectangleF OrderTextFile(System.Drawing.RectangleF rectSrv)
                {
                    return new System.Drawing.RectangleF(this.OrderTextFile(rectSrv.Location), this.OrderTextFile(rectSrv.Size));
                }

                /// <summary>
                /// Example: with Scale 2, a view point 40 pixels to the right of the reference
                /// point maps to Center.X + 20.
                /// </summary>
                public System.Drawing.PointF CloseConfig(System.Drawing.PointF ptScn)
                {
                    return new System.Drawing.PointF(
                        this.Center.X + (ptScn.X - this.ViewSize.Width * MenuItemHelper.arh(57198)) / this.Scale,
                        this.Center.Y + (ptScn.Y - this.ViewSize.Height * MenuItemHelper.arh(57202)) / this.Scale
                    );
                }

                /// <summary>
                /// Used by pans and by SetView's temporary viewport to express view extents in
                /// document units.
                /// </summary>
                public System.Drawing.SizeF CloseConfig(System.Drawing.SizeF sizeScn)
                {
                    return new System.Drawing.SizeF(sizeScn.Width / this.Scale, sizeScn.Height / this.Scale);
                }

                public System.Drawing.RectangleF CloseConfig(System.Drawing.RectangleF rectScn)
                {
                    return new System.Drawing.RectangleF(this.CloseConfig(rectScn.Location), this.CloseConfig(rectScn.Size));
                }
            }

            /// <summary>
            /// Listener signature: the listener receives the model only through its read-only
            /// ActivityDesigner interface.
            /// </summary>
            public delegate void BookmarkDesigner(MenuSite.ActivityDesigner model);
        }

        /// <summary>
        /// Read-only surface of the model that View draws from. ReferenceAttribute implements it
        /// and passes itself to listeners as this type.
        /// </summary>
        public interface ActivityDesigner : WindowConverter.ActivityInvoker
        {
            int RebuildPartition { get; }

            bool UncheckForm { get; }

            int ExtractPlugin { get; }

            int DisposeMenu { get; }

            int ReduceSelection { get; }

            ImageDictionary.MenuItemFactory RemoveReference { get; }

            ImageDictionary.MenuItemFactory SplitPane { get; }

            System.Drawing.SizeF SortEmulator { get; }

            System.Drawing.PointF DisposeTextFile { get; }

            float OrderSymbol { get; }

            System.Drawing.PointF JoinControl { get; }

            /// <summary>
            /// Background rendering color ARGB format.  Zero means fully transparent black.
            /// </summary>
            int ChangeAction { get; }

            EditorTable.EmulatorDesigner DisconnectNetwork { get; }

            ImageDictionary.PageHelper GenerateAssembly { get; }

            WindowQueue.ConnectionList HideMethod { get; }

            /// <summary>
            /// ReferenceAttribute returns null here while the navigation layer is hidden.
            /// </summary>
            ComponentStack.DiskProvider CloneTemplate { get; }

            ImageHelper.ToolboxLayout ExitStore { get; }

            bool TestCommand { get; }

            bool ClearContext { get; }

            string SearchOutline { get; }

            MelveRix.Symmetry BatchBuildPage { get; }

            MelveRix.Symmetry DeletePartition { get; }

            MelveRix.Symmetry FindPciture { get; }

            System.Drawing.Size TestStub { get; }

            bool PrintProject { get; }

            bool CloseContext { get; }

            ConnectionFactory SaveStub { get; }

            /// <summary>
            /// Marker position in view pixels, recomputed from document coordinates on each read.
            /// </summary>
            System.Drawing.PointF CloseDisk { get; }

            /// <summary>
            /// While true, the view draws a cross at CloseDisk.
            /// </summary>
            bool PublishClient { get; }
        }

        /// <summary>
        /// Input contract between View and its controller: View obtains it with
        /// CopyNetwork&lt;MenuSerializer&gt;() and calls it from its Android callbacks.
        /// AllocateResource follows size changes, and UnregisterIcon and PrintPartition follow the
        /// view being shown and hidden. The remaining methods correspond to taps, scrolls, scaling,
        /// flings, long presses, and raw down, move and up events.
        /// </summary>
        public interface MenuSerializer
        {
            void AllocateResource(int rawW, int rawH);
            void UnregisterIcon();
            void PrintPartition();

            /// <summary>
            /// Confirmed single tap, double tap and scroll delta, in that order, all in view
            /// pixels.
            /// </summary>
            void PublishTextFile(int rawX, int rawY);
            void CloseCondition(int rawX, int rawY);
            void RemoveActivity(int rawX, int rawY);

            /// <summary>
            /// Scale factor of one scale event, relative to the previous event.
            /// </summary>
            void DetachDialog(float scaleFactor);

            /// <summary>
            /// Start of a scale gesture, with its focus point and spans.
            /// </summary>
            void SelectServer(float rawX, float rawY, float spanX, float spanY, float span);

            /// <summary>
            /// Fling start point and velocities. SelectReference is the long press, and the last
            /// three methods are the raw down, move and up events with both view and screen
            /// coordinates.
            /// </summary>
            void RebuildOptions(int rawX, int rawY, int vx, int vy);
            void SelectReference();
            void DeployXmlFile(int rawX, int rawY, int rawXg, int rawYg);
            void ListMenu(int rawX, int rawY, int rawXg, int rawYg);
            void FormatReference(int rawX, int rawY, int rawXg, int rawYg);
        }

        /// <summary>
        /// Read-only view of the viewport handed to the layers: size, centre, scale and minimum
        /// scale, plus conversions between document coordinates and view pixels.
        /// </summary>
        public interface SelectionInfo
        {
            System.Drawing.SizeF UnregisterIcon { get; }

            System.Drawing.PointF PrintPartition { get; }

            float HideResource { get; }

            float OrderOptions { get; }

            System.Drawing.PointF OrderTextFile(System.Drawing.PointF ptSrv);

            System.Drawing.SizeF OrderTextFile(System.Drawing.SizeF sizeSrv);

            System.Drawing.RectangleF OrderTextFile(System.Drawing.RectangleF rectSrv);

            System.Drawing.PointF CloseConfig(System.Drawing.PointF ptScn);

            System.Drawing.SizeF CloseConfig(System.Drawing.SizeF sizeScn);

            System.Drawing.RectangleF CloseConfig(System.Drawing.RectangleF rectScn);
        }


        /// <summary>
        /// Controller between View and ReferenceAttribute. It keeps only a few gesture flags of its
        /// own and forwards pans and zooms straight to the model. Taps are resolved by asking the
        /// model's hit tests in a fixed priority and then calling the matching callback set in
        /// ResolveSolution. Any callback may be null, and the gestures that need a null callback do
        /// nothing.
        /// </summary>
        public sealed class DriveFactory : WindowConverter.LineService<MenuSite.ReferenceAttribute, WindowConverter.QueueType>, MenuSite.MenuSerializer
        {
            /// <summary>
            /// Callback signatures. Most receive the model through ActivityDesigner together with
            /// the item that was hit; OutlineStream returns whether a drag actually started.
            /// </summary>
            public delegate void AddinOptions(MenuSite.ActivityDesigner model);
            public delegate void ClientTree(MenuSite.ActivityDesigner model, StoreFactory pt);
            public delegate void ComponentLayout(MenuSite.ActivityDesigner model, IReadOnlyList<StoreFactory> pt);
            public delegate void ConditionLayout(MenuSite.ActivityDesigner model, Partition pap);
            public delegate void DockingPaneProvider(MenuSite.ActivityDesigner model, TemplateManager link);
            public delegate void DriveStream();
            public delegate bool OutlineStream(MenuSite.ActivityDesigner model);
            public delegate void ReferenceSet(MenuSite.ActivityDesigner model, int rawX, int rawY);
            public delegate void TemplateConverter(MenuSite.ActivityDesigner model, ConditionLoader link);
            public delegate void ToolbarType();

            /// <summary>
            /// ListDeployment multiplies this by the smaller of ProcessResolver.UnregisterIcon and
            /// ProcessResolver.PrintPartition to give flingThreshold.
            /// </summary>
            static readonly int FlingThresholdFactor = MenuItemHelper.UnregisterIcon(45316);
            /// <summary>
            /// A fling counts for one axis only when its speed on that axis exceeds this multiple
            /// of the speed on the other axis.
            /// </summary>
            static int flingAxisRatio = MenuItemHelper.UnregisterIcon(45320);

            /// <summary>
            /// Callbacks set by ResolveSolution; each gesture handler checks its own callback
            /// before using it.
            /// </summary>
            MenuSite.DriveFactory.AddinOptions? onDoubleTapNothing = null;
            MenuSite.DriveFactory.DockingPaneProvider? onTapLink = null;
            MenuSite.DriveFactory.DockingPaneProvider? onDoubleTapLink = null;
            MenuSite.DriveFactory.TemplateConverter? onTapLine = null;
            MenuSite.DriveFactory.TemplateConverter? onDoubleTapLine = null;
            MenuSite.DriveFactory.ComponentLayout? onTapPois = null;
            MenuSite.DriveFactory.OutlineStream? onDragStart = null;
            MenuSite.DriveFactory.ReferenceSet? onDragMove = null;
            MenuSite.DriveFactory.ReferenceSet? onDragEnd = null;
            MenuSite.DriveFactory.AddinOptions? onTapNothing = null;
            MenuSite.DriveFactory.DriveStream? onTapTrackPoint = null;
            MenuSite.DriveFactory.ConditionLayout? onRoam = null;
            MenuSite.DriveFactory.ToolbarType? onRoamStart = null;

            /// <summary>
            /// Drag and roam modes for the current touch sequence; the code sets either flag only
            /// while the other is false, and down, move and up events are routed by them.
            /// </summary>
            bool dragging = false;
            bool roaming = false;
            /// <summary>
            /// Time the last roam ended, read from NetworkLoader.arr(); PublishTextFile compares
            /// taps against it.
            /// </summary>
            long roamEndTime = 0;
            /// <summary>
            /// Stays 0 until ListDeployment runs, so until then any non-zero fling speed passes the
            /// first test.
            /// </summary>
            int flingThreshold = 0;
            /// <summary>
            /// Position of the last touch down. The long-press handler hit-tests here because View
            /// calls SelectReference without a position.
            /// </summary>
            int downX = 0;
            int downY = 0;

            public DriveFactory(MenuSite.ReferenceAttribute model, WindowConverter.QueueType view)
                : base(model, view)
            {
            }

            /// <summary>
            /// Replaces every callback in one call; passing null for one of them disables the
            /// gestures that need it.
            /// </summary>
            public void ResolveSolution(
                MenuSite.DriveFactory.AddinOptions? doubleTapNothing,
                MenuSite.DriveFactory.DockingPaneProvider? tapLink,
                MenuSite.DriveFactory.DockingPaneProvider? doubleTapLink,
                MenuSite.DriveFactory.TemplateConverter? tapLine,
                MenuSite.DriveFactory.TemplateConverter? doubleTapLine,
                MenuSite.DriveFactory.ComponentLayout? tapPois,
                MenuSite.DriveFactory.OutlineStream? dragStart,
                MenuSite.DriveFactory.ReferenceSet? dragMove,
                MenuSite.DriveFactory.ReferenceSet? dragEnd,
                MenuSite.DriveFactory.AddinOptions? tapNothing,
                MenuSite.DriveFactory.DriveStream? tapTrackPoint,
                MenuSite.DriveFactory.ConditionLayout? roam,
                MenuSite.DriveFactory.ToolbarType? roamStart
            )
            {
                this.onDoubleTapNothing = doubleTapNothing;
                this.onTapLink = tapLink;
                this.onDoubleTapLink = doubleTapLink;
                this.onTapLine = tapLine;
                this.onDoubleTapLine = doubleTapLine;
                this.onTapPois = tapPois;
                this.onDragStart = dragStart;
                this.onDragMove = dragMove;
                this.onDragEnd = dragEnd;
                this.onTapNothing = tapNothing;
                this.onTapTrackPoint = tapTrackPoint;
                this.onRoam = roam;
                this.onRoamStart = roamStart;
            }

            /// <summary>
            /// Forwards the view size in pixels to the model.
            /// </summary>
            public void AllocateResource(int rawW, int rawH)
            {
                base.ResolveSolution.ClosePlugin(new Size(rawW, rawH));
            }

            /// <summary>
            /// Activates the model through its DialogSite interface when the view becomes visible.
            /// </summary>
            public void UnregisterIcon()
            {
                ((WindowConverter.DialogSite)base.ResolveSolution).EditDirectory();
            }

            /// <summary>
            /// Deactivates the model and leaves roam mode, so a hidden view does not keep roaming.
            /// </summary>
            public void PrintPartition()
            {
                ((WindowConverter.DialogSite)base.ResolveSolution).EnableRegistry();
                this.roaming = false;
            }

            /// <summary>
            /// Resolves a single tap. The marker moves to the tap first, then hits are checked in
            /// priority order: line, trackpoint, POIs, link, nothing. Lines and trackpoints count
            /// only while PrintProject is set and the navigation layer is visible.
            /// </summary>
            public void PublishTextFile(int rawX, int rawY)
            {
                base.ResolveSolution.ClosePlugin(GroupContext.UnregisterIcon(new Point(rawX, rawY)));

                IReadOnlyList<StoreFactory>? new_poi = null;
                if (this.onTapPois != null)
                {
                    // The POI search radius is a tenth of ProcessResolver.UnregisterIcon; for
                    // example, 1080 gives 108 pixels. new_poi stays null when onTapPois is unset,
                    // which is why the later branches can call onTapPois without checking it
                    // again.
                    new_poi = base.ResolveSolution.ClosePlugin(
                       rawX,
                       rawY,
                       (int)(ProcessResolver.UnregisterIcon * 0.1f)
                   );
                }

                // While roaming, or if the last roam ended less than 500 ms ago,
                // only report tapped POIs.
                if (this.roaming || NetworkLoader.arr() - this.roamEndTime < 500)
                {
                    if (new_poi != null)
                    {
                        if (new_poi.Count != 0)
                        {
                            this.onTapPois(base.ResolveSolution, new_poi);
                        }
                    }
                    return;
                }

                // CloneTemplate is non-null only while the navigation layer is visible.
                bool onLine = (base.ResolveSolution.CloneTemplate != null);

                // First check for a line
                ConditionLoader? new_pap = null;
                bool new_map = false;

                if (base.ResolveSolution.PrintProject && onLine)
                {
                    if (this.onTapLine != null)
                    {
                        new_pap = base.ResolveSolution.asi(rawX, rawY);
                    }

                    if (this.onTapTrackPoint != null)
                    {
                        new_map = base.ResolveSolution.asj(rawX, rawY);
                    }
                }


                // A hit on a line or a trackpoint also calls EditDirectory, which refills the
                // navigation timeout so the layer stays up after the tap.
                if (new_pap != null)
                {
                    // Tapped on line.
                    base.ResolveSolution.EditDirectory();
                    this.onTapLine(base.ResolveSolution, new_pap);
                }
                else if (new_map)
                {
                    // Tapped on trackpoint.
                    base.ResolveSolution.EditDirectory();
                    this.onTapTrackPoint();
                }
                else if (new_poi != null && new_poi.Count != 0)
                {
                    this.onTapPois(base.ResolveSolution, new_poi);
                }
                else
                {
                    // Not on a line; try a link
                    if (this.onTapLink != null)
                    {
                        // A link hit ends the handling here, so onTapNothing is not called.
                        TemplateManager? new_link = base.ResolveSolution.ash(rawX, rawY);
                        if (new_link != null)
                        {
                            this.onTapLink(base.ResolveSolution, new_link);
                            return;
                        }
                    }

                    // Tapped on nothing.
                    if (base.ResolveSolution.PrintProject)
                    {
                        // A tap on nothing shows the navigation layer when PrintProject is set,
                        // and is then reported to onTapNothing.
                        base.ResolveSolution.EditDirectory();
                    }

                    if (this.onTapNothing != null)
                    {
                        this.onTapNothing(base.ResolveSolution);
                    }
                }
            }

            /// <summary>
            /// Resolves a double tap: a line (only while the navigation layer is visible), then a
            /// link, then nothing. Unlike a single tap, PrintProject is not consulted and the
            /// navigation timeout is not refilled.
            /// </summary>
            public void CloseCondition(int rawX, int rawY)
            {
                if (base.ResolveSolution.CloneTemplate != null)
                {
                    if (this.onDoubleTapLine != null)
                    {
                        ConditionLoader? new_pap = base.ResolveSolution.asi(rawX, rawY);
                        if (new_pap != null)
                        {
                            this.onDoubleTapLine(base.ResolveSolution, new_pap);
                            return;
                        }
                    }
                }

                if (this.onDoubleTapLink != null)
                {
                    TemplateManager? new_link = base.ResolveSolution.ash(rawX, rawY);
                    if (new_link != null)
                    {
                        this.onDoubleTapLink(base.ResolveSolution, new_link);
                        return;
                    }
                }

                if (this.onDoubleTapNothing != null)
                {
                    this.onDoubleTapNothing(base.ResolveSolution);
                }
            }

            /// <summary>
            /// Scroll deltas pan the model, except while roaming, when ListMenu uses the same
            /// finger movement to move the roam point instead.
            /// </summary>
            public void RemoveActivity(int rawX, int rawY)
            {
                if (!this.roaming)
                {
                    base.ResolveSolution.ClosePlugin(rawX, rawY);
                }
            }

            /// <summary>
            /// Zoom is applied in every mode, roaming included.
            /// </summary>
            public void DetachDialog(float scaleFactor)
            {
                base.ResolveSolution.ClosePlugin(scaleFactor);
            }

            /// <summary>
            /// The start of a scale gesture has no effect.
            /// </summary>
            public void SelectServer(float rawX, float rawY, float spanX, float spanY, float span)
            {
                return;
            }

            /// <summary>
            /// Turns a fling into a direction and reports the navigation command for that direction
            /// through onTapLine. Example: vx = -3000 and vy = 500 with a threshold of 1000 give
            /// Left when 3000 exceeds 500 times flingAxisRatio; vy fails the threshold, so Left
            /// stands. The vertical test runs second, so it would override a horizontal result.
            /// </summary>
            public void RebuildOptions(int rawX, int rawY, int vx, int vy)
            {
                if (this.onTapLine == null)
                {
                    return;
                }

                XmlFileConverter mode = XmlFileConverter.None;
                if (Math.Abs(vx) > this.flingThreshold)
                {
                    if (Math.Abs(vx) > Math.Abs(vy) * DriveFactory.flingAxisRatio)
                    {
                        mode = (vx < 0 ? XmlFileConverter.Left : XmlFileConverter.Right);
                    }
                }
                if (Math.Abs(vy) > this.flingThreshold)
                {
                    if (Math.Abs(vy) > Math.Abs(vx) * DriveFactory.flingAxisRatio)
                    {
                        mode = (vy < 0 ? XmlFileConverter.Up : XmlFileConverter.Down);
                    }
                }

                // No lookup is made when neither axis qualified.
                ConditionLoader? pap = (mode == XmlFileConverter.None ? null : base.ResolveSolution.ClosePlugin(mode));
                if (pap != null)
                {
                    this.onTapLine(base.ResolveSolution, pap);
                }
            }

            /// <summary>
            /// Long press. It first tries to start roaming on a recognition item at the last
            /// touch-down point. If nothing is there and neither mode is active, it asks
            /// onDragStart whether to begin a drag.
            /// </summary>
            public void SelectReference()
            {
                if (!this.dragging)
                {
                    if (this.onRoam != null)
                    {
                        Partition? new_pap = base.ResolveSolution.ask(this.downX, this.downY);
                        if (new_pap != null && this.onRoam != null)
                        {
                            this.roaming = true;

                            this.onRoam(base.ResolveSolution, new_pap);
                            if (this.onRoamStart != null)
                            {
                                this.onRoamStart();
                            }
                            return;
                        }
                    }
                }

                if (!this.roaming && !this.dragging && this.onDragStart != null)
                {
                    this.dragging = this.onDragStart(base.ResolveSolution);
                    return;
                }
            }

            /// <summary>
            /// Touch down. The position is always stored for a later long press; then roaming
            /// starts at once if a recognition item is under the finger and no drag is running.
            /// </summary>
            public void DeployXmlFile(int rawX, int rawY, int rawXg, int rawYg)
            {
                this.downX = rawX;
                this.downY = rawY;

                if (this.dragging || this.onRoam == null)
                {
                    return;
                }

                Partition? pap = base.ResolveSolution.EditDirectory(rawX, rawY);
                if (pap != null)
                {
                    this.roaming = true;
                    this.onRoam(base.ResolveSolution, pap);
                }
            }

            /// <summary>
            /// Touch move. A drag reports screen coordinates, while roaming hit-tests with view
            /// coordinates and reports each item it finds.
            /// </summary>
            public void ListMenu(int rawX, int rawY, int rawXg, int rawYg)
            {
                if (this.dragging)
                {
                    if (this.onDragMove != null)
                    {
                        this.onDragMove(base.ResolveSolution, rawXg, rawYg);
                    }
                }
                else if (this.roaming && this.onRoam != null)
                {
                    // In roam mode drags set the view offset
                    Partition? pap = base.ResolveSolution.EnableRegistry(rawX, rawY);
                    if (pap != null)
                    {
                        this.onRoam(base.ResolveSolution, pap);
                    }
                }
            }

            /// <summary>
            /// Touch up ends whichever mode is active. Ending a roam records the time, so that taps
            /// arriving shortly after it only report POIs.
            /// </summary>
            public void FormatReference(int rawX, int rawY, int rawXg, int rawYg)
            {
                if (this.dragging)
                {
                    if (this.onDragEnd != null)
                    {
                        this.onDragEnd(base.ResolveSolution, rawXg, rawYg);
                    }
                    this.dragging = false;
                }
                if (this.roaming)
                {
                    this.roaming = false;
                    this.roamEndTime = NetworkLoader.arr();
                    base.ResolveSolution.ReduceAspect(rawX, rawY);
                }
            }

            /// <summary>
            /// The smaller of the two ProcessResolver values sets the threshold; for 1080 and 1920
            /// it is 1080 times FlingThresholdFactor.
            /// </summary>
            protected override void ListDeployment()
            {
                this.flingThreshold = DriveFactory.FlingThresholdFactor
                  * Math.Min(ProcessResolver.UnregisterIcon, ProcessResolver.PrintPartition);
            }

            /// <summary>
            /// Registers this controller as the MenuSerializer service; View.AttachControl rejects
            /// a control whose CopyNetwork&lt;MenuSerializer&gt;() returns null.
            /// </summary>
            protected override void SaveStub()
            {
                base.AddService<MenuSite.MenuSerializer>(this);
            }

            /// <summary>
            /// Clears only onDoubleTapNothing, onTapLink and onTapLine; the other callbacks keep
            /// their values.
            /// </summary>
            protected override void EditPartition()
            {
                this.onDoubleTapNothing = null;
                this.onTapLink = null;
                this.onTapLine = null;
            }
        }

        /// <summary>
        /// Represents the interface for drawing this model.  Shouldn't make any modifications to the model but may recentre
        /// to model upon resizing.
        /// </summary>
        public sealed class View : Android.Widget.LinearLayout, WindowConverter.QueueType, Android.Views.GestureDetector.IOnGestureListener, Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable, Android.Views.GestureDetector.IOnDoubleTapListener, Android.Views.ScaleGestureDetector.IOnScaleGestureListener
        {
            /// <summary>
            /// Paints configured once in the constructor and kept for the view's lifetime; OnDraw
            /// also creates many of its own paints for each frame.
            /// </summary>
            Android.Graphics.Paint bitmapPaint = new Android.Graphics.Paint();
            Android.Graphics.Paint blackStrokePaint = new Android.Graphics.Paint();
            Android.Graphics.Paint blackStrokePaint2 = new Android.Graphics.Paint();
            Android.Graphics.Paint grayStrokePaint = new Android.Graphics.Paint();
            Android.Graphics.Paint whiteStrokePaint = new Android.Graphics.Paint();

            Android.Graphics.Paint blackFillPaint = new Android.Graphics.Paint();
            Android.Graphics.Paint whiteFillPaint = new Android.Graphics.Paint();
            Android.Graphics.Paint whiteSemitransFillPaint = new Android.Graphics.Paint();
            Android.Graphics.Paint redFillPaint = new Android.Graphics.Paint();
            Android.Graphics.Paint blueFillPaint = new Android.Graphics.Paint();
            Android.Graphics.Paint greenFillPaint = new Android.Graphics.Paint();
            Android.Graphics.Paint yellowFillPaint = new Android.Graphics.Paint();
            Android.Graphics.Paint magentaFillPaint = new Android.Graphics.Paint();
            Android.Graphics.Paint navigationBitmapPaint = new Android.Graphics.Paint();
            Android.Graphics.Paint blinkIconPaint = new Android.Graphics.Paint();
            Android.Graphics.Paint projectionScalePaint = new Android.Graphics.Paint();
            Android.Graphics.Paint debugStampPaint = new Android.Graphics.Paint();
            Android.Graphics.Paint textPaint = new Android.Graphics.Paint();
            /// <summary>
            /// Upper bound for the title text size; 0 means no limit.
            /// </summary>
            int titleTextLimit = 0;

            /// <summary>
            /// Only child of this layout. OnContentsChanged shows it while the overlay reports
            /// TestDirectory, and OnLayout centres it.
            /// </summary>
            Android.Widget.ProgressBar? progressBar = null;

            /// <summary>
            /// Drawables are preloaded for each ControlSize. OnDraw indexes these tables with the
            /// size chosen for each frame, so every size must be present.
            /// </summary>
            System.Collections.Generic.Dictionary<MenuSite.View.ControlSize, Android.Graphics.Drawables.Drawable> buttonDrawables =
               new System.Collections.Generic.Dictionary<MenuSite.View.ControlSize, Android.Graphics.Drawables.Drawable>();

            /// <summary>
            /// For each size there is one drawable per NavigationIcon, except Count.
            /// </summary>
            System.Collections.Generic.Dictionary<MenuSite.View.ControlSize, System.Collections.Generic.Dictionary<MenuSite.View.NavigationIcon, Android.Graphics.Drawables.Drawable>> navigationDrawables =
               new System.Collections.Generic.Dictionary<MenuSite.View.ControlSize, System.Collections.Generic.Dictionary<MenuSite.View.NavigationIcon, Android.Graphics.Drawables.Drawable>>();

            System.Collections.Generic.Dictionary<MenuSite.View.ControlSize, Android.Graphics.Drawables.Drawable> leftSignDrawables =
               new System.Collections.Generic.Dictionary<MenuSite.View.ControlSize, Android.Graphics.Drawables.Drawable>();

            System.Collections.Generic.Dictionary<MenuSite.View.ControlSize, Android.Graphics.Drawables.Drawable> rightSignDrawables =
               new System.Collections.Generic.Dictionary<MenuSite.View.ControlSize, Android.Graphics.Drawables.Drawable>();

            /// <summary>
            /// Drawn at the top-right corner while the model's CloseContext is true.
            /// </summary>
            Android.Graphics.Drawables.Drawable watermark;

            /// <summary>
            /// Both are optional. Every input callback checks control, and OnDraw draws only the
            /// border while model is null.
            /// </summary>
            MenuSite.ActivityDesigner? model = null;
            WindowConverter.NetworkSet? control = null;
            PackageScope typefaces;

            /// <summary>
            /// Both detectors receive every event passed to OnTouchEvent.
            /// </summary>
            Android.Views.GestureDetector gestureDetector;
            Android.Views.ScaleGestureDetector scaleGestureDetector;

            /// <summary>
            /// Sets up the paints, the gesture detectors, the preloaded drawables and the progress
            /// bar. Because the view implements IOnDoubleTapListener, the GestureDetector built
            /// from it also reports double taps and confirmed single taps to it.
            /// </summary>
            public View(Android.Content.Context ctx, PackageScope typefaces) : base(ctx)
            {
                this.Orientation = Android.Widget.Orientation.Vertical;

                this.typefaces = typefaces;
                this.bitmapPaint.AntiAlias = true;
                this.bitmapPaint.FilterBitmap = true;

                this.gestureDetector = new Android.Views.GestureDetector(this);
                this.scaleGestureDetector = new Android.Views.ScaleGestureDetector(ctx, this);

                this.blackStrokePaint.SetStyle(Android.Graphics.Paint.Style.Stroke);
                this.blackStrokePaint.Color = Android.Graphics.Color.Black;
                this.blackStrokePaint.AntiAlias = true;

                this.blackStrokePaint2.SetStyle(Android.Graphics.Paint.Style.Stroke);
                this.blackStrokePaint2.Color = Android.Graphics.Color.Black;
                this.blackStrokePaint2.AntiAlias = true;
                this.blackStrokePaint2.StrokeWidth = MenuItemHelper.arh(46260);

                this.grayStrokePaint.SetStyle(Android.Graphics.Paint.Style.Stroke);
                this.grayStrokePaint.Color = new Android.Graphics.Color(64, 64, 64);
                this.grayStrokePaint.AntiAlias = true;

                this.whiteStrokePaint.SetStyle(Android.Graphics.Paint.Style.Stroke);
                this.whiteStrokePaint.Color = Android.Graphics.Color.White;
                this.whiteStrokePaint.AntiAlias = true;

                this.blackFillPaint.SetStyle(Android.Graphics.Paint.Style.Fill);
                this.blackFillPaint.Color = Android.Graphics.Color.Black;
                this.blackFillPaint.AntiAlias = true;

                this.whiteFillPaint.SetStyle(Android.Graphics.Paint.Style.Fill);
                this.whiteFillPaint.Color = Android.Graphics.Color.White;
                this.whiteFillPaint.AntiAlias = true;

                this.whiteSemitransFillPaint.SetStyle(Android.Graphics.Paint.Style.Fill);
                this.whiteSemitransFillPaint.Color = Android.Graphics.Color.White;
                this.whiteSemitransFillPaint.AntiAlias = true;
                // 255 * 0.77 = 196.35, which is truncated to an alpha of 196.
                this.whiteSemitransFillPaint.Alpha = (int)((double)byte.MaxValue * 0.77);

                this.redFillPaint.SetStyle(Android.Graphics.Paint.Style.Fill);
                this.redFillPaint.Color = Android.Graphics.Color.Red;
                this.redFillPaint.AntiAlias = true;

                this.blueFillPaint.SetStyle(Android.Graphics.Paint.Style.Fill);
                this.blueFillPaint.Color = Android.Graphics.Color.Blue;
                this.blueFillPaint.AntiAlias = true;

                this.greenFillPaint.SetStyle(Android.Graphics.Paint.Style.Fill);
                this.greenFillPaint.Color = Android.Graphics.Color.Green;
                this.greenFillPaint.AntiAlias = true;

                this.yellowFillPaint.SetStyle(Android.Graphics.Paint.Style.Fill);
                this.yellowFillPaint.Color = Android.Graphics.Color.Yellow;
                this.yellowFillPaint.AntiAlias = true;

                this.magentaFillPaint.SetStyle(Android.Graphics.Paint.Style.Fill);
                this.magentaFillPaint.Color = Android.Graphics.Color.Magenta;
                this.magentaFillPaint.AntiAlias = true;

                this.textPaint.AntiAlias = true;
                this.textPaint.Color = Android.Graphics.Color.Black;
                this.textPaint.SetTypeface(this.typefaces.UnregisterIcon);

                this.projectionScalePaint.SetStyle(Android.Graphics.Paint.Style.Stroke);
                this.projectionScalePaint.StrokeWidth = MenuItemHelper.arh(46324);
                this.projectionScalePaint.Color = Android.Graphics.Color.DarkBlue;

                this.debugStampPaint.AntiAlias = true;
                this.debugStampPaint.Color = Android.Graphics.Color.Black;
                // The text size is 7.5 percent of ProcessResolver.UnregisterIcon; for example,
                // 1080 gives 81.
                this.debugStampPaint.TextSize = ProcessResolver.UnregisterIcon * 0.075f;

                this.SetBackgroundColor(Android.Graphics.Color.White);

                // Three sizes of button background; OnDraw picks one by each button's size class.
                this.buttonDrawables[MenuSite.View.ControlSize.Size_100] = ctx.Resources.GetDrawable(Resource.Drawable.btn_map_normal);
                this.buttonDrawables[MenuSite.View.ControlSize.Size_66] = ctx.Resources.GetDrawable(Resource.Drawable.btn_map_small_normal);
                this.buttonDrawables[MenuSite.View.ControlSize.Size_44] = ctx.Resources.GetDrawable(Resource.Drawable.btn_map_verysmall_normal);

                this.navigationDrawables[MenuSite.View.ControlSize.Size_100] = new System.Collections.Generic.Dictionary<MenuSite.View.NavigationIcon, Android.Graphics.Drawables.Drawable>();
                this.navigationDrawables[MenuSite.View.ControlSize.Size_100][MenuSite.View.NavigationIcon.Left] = ctx.Resources.GetDrawable(Resource.Drawable.ic_bearing_left);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_100][MenuSite.View.NavigationIcon.Right] = ctx.Resources.GetDrawable(Resource.Drawable.ic_bearing_right);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_100][MenuSite.View.NavigationIcon.Up] = ctx.Resources.GetDrawable(Resource.Drawable.ic_bearing_up);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_100][MenuSite.View.NavigationIcon.Down] = ctx.Resources.GetDrawable(Resource.Drawable.ic_bearing_down);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_100][MenuSite.View.NavigationIcon.Cw] = ctx.Resources.GetDrawable(Resource.Drawable.ic_bearing_cw);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_100][MenuSite.View.NavigationIcon.Ccw] = ctx.Resources.GetDrawable(Resource.Drawable.ic_bearing_ccw);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_100][MenuSite.View.NavigationIcon.SwitchLayer] = ctx.Resources.GetDrawable(Resource.Drawable.ic_bearing_switchlayer);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_100][MenuSite.View.NavigationIcon.Flip] = ctx.Resources.GetDrawable(Resource.Drawable.ic_bearing_flip);

                this.navigationDrawables[MenuSite.View.ControlSize.Size_66] = new System.Collections.Generic.Dictionary<MenuSite.View.NavigationIcon, Android.Graphics.Drawables.Drawable>();
                this.navigationDrawables[MenuSite.View.ControlSize.Size_66][MenuSite.View.NavigationIcon.Left] = ctx.Resources.GetDrawable(Resource.Drawable.ic_small_bearing_left);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_66][MenuSite.View.NavigationIcon.Right] = ctx.Resources.GetDrawable(Resource.Drawable.ic_small_bearing_right);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_66][MenuSite.View.NavigationIcon.Up] = ctx.Resources.GetDrawable(Resource.Drawable.ic_small_bearing_up);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_66][MenuSite.View.NavigationIcon.Down] = ctx.Resources.GetDrawable(Resource.Drawable.ic_small_bearing_down);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_66][MenuSite.View.NavigationIcon.Cw] = ctx.Resources.GetDrawable(Resource.Drawable.ic_small_bearing_cw);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_66][MenuSite.View.NavigationIcon.Ccw] = ctx.Resources.GetDrawable(Resource.Drawable.ic_small_bearing_ccw);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_66][MenuSite.View.NavigationIcon.SwitchLayer] = ctx.Resources.GetDrawable(Resource.Drawable.ic_small_bearing_switchlayer);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_66][MenuSite.View.NavigationIcon.Flip] = ctx.Resources.GetDrawable(Resource.Drawable.ic_small_bearing_flip);

                this.navigationDrawables[MenuSite.View.ControlSize.Size_44] = new System.Collections.Generic.Dictionary<MenuSite.View.NavigationIcon, Android.Graphics.Drawables.Drawable>();
                this.navigationDrawables[MenuSite.View.ControlSize.Size_44][MenuSite.View.NavigationIcon.Left] = ctx.Resources.GetDrawable(Resource.Drawable.ic_verysmall_bearing_left);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_44][MenuSite.View.NavigationIcon.Right] = ctx.Resources.GetDrawable(Resource.Drawable.ic_verysmall_bearing_right);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_44][MenuSite.View.NavigationIcon.Up] = ctx.Resources.GetDrawable(Resource.Drawable.ic_verysmall_bearing_up);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_44][MenuSite.View.NavigationIcon.Down] = ctx.Resources.GetDrawable(Resource.Drawable.ic_verysmall_bearing_down);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_44][MenuSite.View.NavigationIcon.Cw] = ctx.Resources.GetDrawable(Resource.Drawable.ic_verysmall_bearing_cw);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_44][MenuSite.View.NavigationIcon.Ccw] = ctx.Resources.GetDrawable(Resource.Drawable.ic_verysmall_bearing_ccw);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_44][MenuSite.View.NavigationIcon.SwitchLayer] = ctx.Resources.GetDrawable(Resource.Drawable.ic_verysmall_bearing_switchlayer);
                this.navigationDrawables[MenuSite.View.ControlSize.Size_44][MenuSite.View.NavigationIcon.Flip] = ctx.Resources.GetDrawable(Resource.Drawable.ic_verysmall_bearing_flip);

                // Left and right sign drawables; OnDraw chooses one size for each frame from the
                // width available.
                this.leftSignDrawables[MenuSite.View.ControlSize.Size_100] = ctx.Resources.GetDrawable(Resource.Drawable.btn_minus_normal);
                this.leftSignDrawables[MenuSite.View.ControlSize.Size_66] = ctx.Resources.GetDrawable(Resource.Drawable.btn_minus_small_normal);
                this.leftSignDrawables[MenuSite.View.ControlSize.Size_44] = ctx.Resources.GetDrawable(Resource.Drawable.btn_minus_verysmall_normal);

                this.rightSignDrawables[MenuSite.View.ControlSize.Size_100] = ctx.Resources.GetDrawable(Resource.Drawable.btn_plus_normal);
                this.rightSignDrawables[MenuSite.View.ControlSize.Size_66] = ctx.Resources.GetDrawable(Resource.Drawable.btn_plus_small_normal);
                this.rightSignDrawables[MenuSite.View.ControlSize.Size_44] = ctx.Resources.GetDrawable(Resource.Drawable.btn_plus_verysmall_normal);

                this.watermark = ctx.Resources.GetDrawable(Resource.Drawable.osmdroid);

                // Wrap-content size. OnLayout places the bar at its intrinsic size in the centre,
                // instead of leaving it to the linear layout.
                this.progressBar = new Android.Widget.ProgressBar(ctx);
                this.progressBar.LayoutParameters =
                   new Android.Widget.LinearLayout.LayoutParams(
                       Android.Views.ViewGroup.LayoutParams.WrapContent, Android.Views.ViewGroup.LayoutParams.WrapContent
                   );

                this.AddView(this.progressBar);
            }

            /// <summary>
            /// Write-only. OnDraw caps the title text size with this value when it is non-zero.
            /// </summary>
            public int TitleTextLimit
            {
                set
                {
                    this.titleTextLimit = value;
                }
            }

            /// <summary>
            /// Connects a controller. Throws on null, throws WindowConverter.DriveEventArgs when
            /// the control does not provide MenuSerializer, and throws InvalidOperationException if
            /// a control is already attached, so DetachControl must come first. The current size is
            /// pushed at once. Activation is sent only if the view is already shown; otherwise
            /// OnVisibilityChanged sends it later.
            /// </summary>
            public void AttachControl(WindowConverter.NetworkSet control)
            {
                if (control == null)
                {
                    throw new ArgumentNullException();
                }

                if (control.CopyNetwork<MenuSite.MenuSerializer>() == null)
                {
                    throw new WindowConverter.DriveEventArgs();
                }

                if (this.control != null)
                {
                    throw new InvalidOperationException();
                }

                this.control = control;

                this.control.CopyNetwork<MenuSite.MenuSerializer>().AllocateResource(this.Width, this.Height);
                if (this.IsShown)
                {
                    this.control.CopyNetwork<MenuSite.MenuSerializer>().UnregisterIcon();
                }
            }

            /// <summary>
            /// Only forgets the control. Nothing is sent to it, so it stays in whatever state it
            /// was in.
            /// </summary>
            public void DetachControl()
            {
                this.control = null;
            }

            /// <summary>
            /// Unlike AttachControl, replacing an existing model is allowed; the view redraws at
            /// once.
            /// </summary>
            public void AttachModel(MenuSite.ActivityDesigner model)
            {
                if (model == null)
                {
                    throw new ArgumentNullException();
                }
                this.model = model;
                this.Invalidate();
            }

            /// <summary>
            /// No redraw is requested, so the old picture stays until the next invalidation.
            /// </summary>
            public void DetachModel()
            {
                this.model = null;
            }

            /// <summary>
            /// The returned value is not used: OnTouchEvent discards the detectors' results and
            /// always returns true.
            /// </summary>
            public bool OnDown(Android.Views.MotionEvent e)
            {
                return true;
            }

            /// <summary>
            /// Passes the start point of the fling and both velocities, each truncated to int.
            /// </summary>
            public bool OnFling(
                Android.Views.MotionEvent e1,
                Android.Views.MotionEvent e2,
                float vx,
                float vy
            )
            {
                if (this.control != null)
                {
                    this.control.CopyNetwork<MenuSite.MenuSerializer>().RebuildOptions((int)e1.GetX(), (int)e1.GetY(), (int)vx, (int)vy);
                }
                return true;
            }

            /// <summary>
            /// The long press carries no position to the controller; the controller uses the point
            /// stored at the last touch down.
            /// </summary>
            public void OnLongPress(Android.Views.MotionEvent e)
            {
                if (this.control != null)
                {
                    this.control.CopyNetwork<MenuSite.MenuSerializer>().SelectReference();
                }
            }

            /// <summary>
            /// dx and dy are the distance scrolled since the previous call, truncated to int, so
            /// any movement under one pixel per call is dropped.
            /// </summary>
            public bool OnScroll(
                Android.Views.MotionEvent e1,
                Android.Views.MotionEvent e2,
                float dx,
                float dy
            )
            {
                if (this.control != null)
                {
                    this.control.CopyNetwork<MenuSite.MenuSerializer>().RemoveActivity((int)dx, (int)dy);
                }
                return true;
            }

            public void OnShowPress(Android.Views.MotionEvent e)
            {
            }

            public bool OnSingleTapUp(Android.Views.MotionEvent e)
            {
                return true;
            }

            /// <summary>
            /// Double taps are reported here; the single-tap handler fires only for taps not
            /// followed by a second tap.
            /// </summary>
            public bool OnDoubleTap(Android.Views.MotionEvent e)
            {
                if (this.control != null)
                {
                    this.control.CopyNetwork<MenuSite.MenuSerializer>().CloseCondition((int)e.GetX(), (int)e.GetY());
                }
                return true;
            }

            public bool OnDoubleTapEvent(Android.Views.MotionEvent e)
            {
                return true;
            }

            /// <summary>
            /// Fires only once the double-tap timeout has passed without a second tap, so a double
            /// tap never produces two single-tap reports.
            /// </summary>
            public bool OnSingleTapConfirmed(Android.Views.MotionEvent e)
            {
                if (this.control != null)
                {
                    this.control.CopyNetwork<MenuSite.MenuSerializer>().PublishTextFile((int)e.GetX(), (int)e.GetY());
                }
                return true;
            }

            /// <summary>
            /// ScaleFactor is relative to the previous scale event, so the model multiplies its
            /// scale by each factor in turn. Example: two events of 1.05 give 1.1025.
            /// </summary>
            public bool OnScale(Android.Views.ScaleGestureDetector detector)
            {
                if (this.control != null)
                {
                    this.control.CopyNetwork<MenuSite.MenuSerializer>().DetachDialog(detector.ScaleFactor);
                }
                return true;
            }

            /// <summary>
            /// Returning true lets the detector go on to report OnScale for this gesture.
            /// </summary>
            public bool OnScaleBegin(Android.Views.ScaleGestureDetector detector)
            {
                if (this.control != null)
                {
                    this.control.CopyNetwork<MenuSite.MenuSerializer>().SelectServer(
                        detector.FocusX,
                        detector.FocusY,
                        detector.CurrentSpanX,
                        detector.CurrentSpanY,
                        detector.CurrentSpan
                    );
                }
                return true;
            }

            public void OnScaleEnd(Android.Views.ScaleGestureDetector detector)
            {
            }

            /// <summary>
            /// Raw down, move and up events go to the controller first; then both detectors see the
            /// same event. The method always returns true, so this view keeps receiving the rest of
            /// each touch sequence.
            /// </summary>
            public override bool OnTouchEvent(Android.Views.MotionEvent e)
            {
                if (this.control != null)
                {
                    // handling simple events here because there seems to be a problem with OnTouchEvent
                    // not being called for ACTION_UP
                    if (e.Action == Android.Views.MotionEventActions.Down)
                    {
                        this.control.CopyNetwork<MenuSite.MenuSerializer>().DeployXmlFile((int)e.GetX(), (int)e.GetY(), (int)e.RawX, (int)e.RawY);
                    }
                    else if (e.Action == Android.Views.MotionEventActions.Move)
                    {
                        this.control.CopyNetwork<MenuSite.MenuSerializer>().ListMenu((int)e.GetX(), (int)e.GetY(), (int)e.RawX, (int)e.RawY);
                    }
                    else if (e.Action == Android.Views.MotionEventActions.Up)
                    {
                        this.control.CopyNetwork<MenuSite.MenuSerializer>().FormatReference((int)e.GetX(), (int)e.GetY(), (int)e.RawX, (int)e.RawY);
                    }
                }

                bool retvalScale = this.scaleGestureDetector.OnTouchEvent(e);
                bool retvalDrag = this.gestureDetector.OnTouchEvent(e);

                return true;
            }

            /// <summary>
            /// Matches the BookmarkDesigner listener signature, so it can be registered on the
            /// model directly.
            /// </summary>
            public void OnContentsChanged(MenuSite.ActivityDesigner model)
            {
                this.progressBar.Visibility = (model.GenerateAssembly.TestDirectory ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible);
                this.Invalidate();
            }

            /// <summary>
            /// Centres the progress bar at its intrinsic size; the base layout is not run. Example:
            /// a view 1080 wide and a drawable 96 wide put the bar at left 492.
            /// </summary>
            protected override void OnLayout(bool changed, int l, int t, int r, int b)
            {
                int width = this.progressBar.IndeterminateDrawable.IntrinsicWidth;
                int height = this.progressBar.IndeterminateDrawable.IntrinsicHeight;

                int left = (r - l - width) / 2;
                int top = (b - t - height) / 2;

                this.progressBar.Layout(left, top, left + width, top + height);
            }

            /// <summary>
            /// Keeps the controller, and through it the model's viewport, in step with the new
            /// size.
            /// </summary>
            protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
            {
                base.OnSizeChanged(w, h, oldw, oldh);

                if (this.control != null)
                {
                    this.control.CopyNetwork<MenuSite.MenuSerializer>().AllocateResource(this.Width, this.Height);
                }
            }

            /// <summary>
            /// IsShown takes every ancestor into account, so activation and deactivation follow the
            /// real on-screen state, not only this view's own visibility.
            /// </summary>
            protected override void OnVisibilityChanged(Android.Views.View changedView, Android.Views.ViewStates visibility)
            {
                base.OnVisibilityChanged(changedView, visibility);

                if (this.control != null)
                {
                    if (this.IsShown)
                    {
                        this.control.CopyNetwork<MenuSite.MenuSerializer>().UnregisterIcon();
                    }
                    else
                    {
                        this.control.CopyNetwork<MenuSite.MenuSerializer>().PrintPartition();
                    }
                }
            }

            /// <summary>
            /// The enum values match the percentages named in OnDraw's button-size comments.
            /// </summary>
            enum ControlSize
            {
                Size_100 = 100,
                Size_66 = 66,
                Size_44 = 44,
            }

            /// <summary>
            /// Count is not a real icon and has no drawable.
            /// </summary>
            enum NavigationIcon
            {
                Left,
                Right,
                Up,
                Down,
                Cw,
                Ccw,
                SwitchLayer,
                Flip,
                Count,
            }

            /// <summary>
            /// Draws in a fixed order, each step on top of the previous ones: background colour,
            /// background bitmaps, projection lines and texts, filled POI shapes and their
            /// outlines, the marker cross, segments with labels, POI icons with labels, watermark,
            /// signs, title, navigation buttons, blinks, recognition triangles and compass. The
            /// border comes last and is drawn even when no model is attached.
            /// </summary>
            protected override void OnDraw(Android.Graphics.Canvas canvas)
            {
                base.OnDraw(canvas);

                if (this.model != null)
                {
                    canvas.DrawColor(new Android.Graphics.Color(
                        this.model.ChangeAction
                    ));

                    // Background bitmaps
                    for (int i = 0; i != this.model.DisconnectNetwork.ExtractDomain.Count; ++i)
                    {
                        var domain = this.model.DisconnectNetwork.ExtractDomain[i];
                        if (domain.HideResource.UnregisterIcon != null)
                        {
                            canvas.DrawBitmap(
                                domain.HideResource.UnregisterIcon,
                                new Android.Graphics.Rect(domain.PrintPartition.Left, domain.PrintPartition.Top, domain.PrintPartition.Right, domain.PrintPartition.Bottom),
                                new Android.Graphics.Rect(domain.UnregisterIcon.Left, domain.UnregisterIcon.Top, domain.UnregisterIcon.Right, domain.UnregisterIcon.Bottom),
                                this.bitmapPaint
                            );
                        }
                    }

                    //------------------------------------------------------------
                    // Draw projection geometry
                    //
                    for (int pi = 0; pi != this.model.GenerateAssembly.CleanPackage.Count; ++pi)
                    {
                        // A new paint is made for each item, because the stroke width comes from
                        // the item.
                        DeviceCollection? proj = this.model.GenerateAssembly.CleanPackage[pi];

                        Android.Graphics.Paint? projectionScalePaint = new Android.Graphics.Paint();
                        projectionScalePaint.StrokeWidth = proj.UnregisterIcon;
                        projectionScalePaint.SetStyle(Android.Graphics.Paint.Style.Stroke);
                        projectionScalePaint.Color = Android.Graphics.Color.Rgb(64, 128, 255);
                        projectionScalePaint.AntiAlias = true;

                        // Curved items: after a MoveTo to the first point, points are consumed
                        // three at a time as cubic segments. The loop stops only when it reaches
                        // Count exactly, so Count must be a multiple of three.
                        if (proj.OrderOptions)
                        {
                            Android.Graphics.Path path = new Android.Graphics.Path();
                            path.MoveTo(proj.HideResource[0].X, proj.HideResource[0].Y);

                            for (int pti = 0; pti != proj.HideResource.Count; pti += 3)
                            {
                                path.CubicTo(
                                    proj.HideResource[pti].X, proj.HideResource[pti].Y,
                                    proj.HideResource[pti + 1].X, proj.HideResource[pti + 1].Y,
                                    proj.HideResource[pti + 2].X, proj.HideResource[pti + 2].Y
                                );
                            }

                            canvas.DrawPath(path, projectionScalePaint);
                        }
                        else
                        {
                            // Straight items are pairs of separate segments: point 2k is joined to
                            // point 2k+1.
                            for (int pti = 0; pti < proj.HideResource.Count; pti += 2)
                            {
                                canvas.DrawLine(
                                    proj.HideResource[pti].X,
                                    proj.HideResource[pti].Y,
                                    proj.HideResource[pti + 1].X,
                                    proj.HideResource[pti + 1].Y,
                                    projectionScalePaint
                                );
                            }
                        }
                    }

                    // A local paint that hides the textPaint field for the rest of this block; the
                    // compass text near the end uses this local paint too.
                    var textPaint = new Android.Graphics.Paint();
                    textPaint.SetTypeface(this.typefaces.UnregisterIcon);
                    textPaint.Color = Android.Graphics.Color.Rgb(0, 64, 128);
                    textPaint.AntiAlias = true;
                    textPaint.SubpixelText = true;

                    for (int i = 0; i != this.model.GenerateAssembly.CopyOptions.Count; ++i)
                    {
                        var npt = this.model.GenerateAssembly.CopyOptions[i];

                        textPaint.TextSize = npt.OrderTextFile;
                        float size = npt.UnregisterIcon;
                        if (npt.CloseConfig == true)
                        {
                            // Current point is at end and text must be _right_ justified
                            textPaint.TextAlign = Android.Graphics.Paint.Align.Right;
                        }
                        else
                        {
                            textPaint.TextAlign = Android.Graphics.Paint.Align.Left;
                        }

                        // Save and Restore keep each item's translation and rotation from carrying
                        // over to the next item.
                        int saveState = canvas.Save();

                        canvas.Translate(size, npt.PrintPartition);
                        // The rotation is in degrees around the translated origin, so the text
                        // runs along the item's angle.
                        canvas.Rotate(npt.HideResource);
                        canvas.DrawText(
                           npt.OrderOptions,
                           0,
                           0,
                           textPaint
                        );

                        canvas.Restore();
                    }

                    //------------------------------------------------------------
                    // Draw traffic signal and portable POI
                    //

                    // Compute scale for icons
                    float rescaleNormal = this.model.GenerateAssembly.RemoveBitmap;
                    float rescaleWide = this.model.GenerateAssembly.HideWindow;

                    Android.Graphics.Path path2 = new Android.Graphics.Path();

                    Android.Graphics.Paint poiPaint = new Android.Graphics.Paint();
                    poiPaint.AntiAlias = true;
                    poiPaint.SetStyle(Android.Graphics.Paint.Style.Fill);

                    // Fill pass for POIs with shapes. A highlighted POI is filled red, POIs of the
                    // two listed SaveStub families take their prototype colour made fully opaque,
                    // and every other POI is skipped in this pass.
                    for (int i = 0; i != this.model.GenerateAssembly.DisposeXmlFile.Count; ++i)
                    {
                        var pt = this.model.GenerateAssembly.DisposeXmlFile[i];
                        if (pt.CopyNetwork != null)
                        {
                            NodeSettings proto = pt.TestDevice.UnregisterIcon;
                            Android.Graphics.Color outlineColor;
                            if (pt.UncheckTextFile == this.model.ExtractPlugin)
                            {
                                // Red outline in roam mode.
                                outlineColor = Android.Graphics.Color.Red;
                            }
                            else if (pt.SaveStub == MelveRix.SolbenorFamilyId.PrintBuild || pt.SaveStub == MelveRix.SolbenorFamilyId.HideBuild)
                            {
                                outlineColor = XmlFileScope.UnregisterIcon(proto.UnregisterIcon);
                                outlineColor.A = 255;
                            }
                            else
                            {
                                continue;
                            }

                            foreach (var shp in pt.CopyNetwork)
                            {
                                path2.Reset();
                                // Each path starts at the first point. Curved shapes then take
                                // cubic segments three points at a time, and straight ones draw
                                // lines through every point, the first of which is a zero-length
                                // line back to the start.
                                path2.MoveTo(shp.UnregisterIcon[0].X, shp.UnregisterIcon[0].Y);

                                if (shp.PrintPartition)
                                {
                                    for (int pti = 0; pti != shp.UnregisterIcon.Count; pti += 3)
                                    {
                                        path2.CubicTo(
                                            shp.UnregisterIcon[pti].X, shp.UnregisterIcon[pti].Y,
                                            shp.UnregisterIcon[pti + 1].X, shp.UnregisterIcon[pti + 1].Y,
                                            shp.UnregisterIcon[pti + 2].X, shp.UnregisterIcon[pti + 2].Y
                                        );
                                    }
                                }
                                else
                                {
                                    for (int pti = 0; pti < shp.UnregisterIcon.Count; ++pti)
                                    {
                                        path2.LineTo(shp.UnregisterIcon[pti].X, shp.UnregisterIcon[pti].Y);
                                    }
                                }

                                // Closed shapes join the last point back to the first.
                                if (shp.HideResource)
                                {
                                    path2.Close();
                                }

                                // Simple color goes inline.
                                poiPaint.Color = outlineColor;
                                canvas.DrawPath(path2, poiPaint);
                            }
                        }
                    }

                    // Stroke pass over the same shapes, reusing the paint now set to stroke.
                    poiPaint.SetStyle(Android.Graphics.Paint.Style.Stroke);

                    for (int i = 0; i != this.model.GenerateAssembly.DisposeXmlFile.Count; ++i)
                    {
                        var pt = this.model.GenerateAssembly.DisposeXmlFile[i];
                        if (pt.CopyNetwork != null)
                        {
                            NodeSettings proto = pt.TestDevice.UnregisterIcon;
                            var pos = this.model.GenerateAssembly.ConnectContext.UnregisterIcon[pt.OrderTextFile].PrintPartition;
                            // The wide scale is used for the PrintBuild and HideBuild positions,
                            // the normal scale otherwise.
                            float scale = ((pos == MelveRix.AtlasVisualStyle.PrintBuild || pos == MelveRix.AtlasVisualStyle.HideBuild) ? rescaleWide : rescaleNormal);

                            foreach (var shp in pt.CopyNetwork)
                            {
                                path2.Reset();
                                path2.MoveTo(shp.UnregisterIcon[0].X, shp.UnregisterIcon[0].Y);

                                if (shp.PrintPartition)
                                {
                                    for (int pti = 0; pti != shp.UnregisterIcon.Count; pti += 3)
                                    {
                                        path2.CubicTo(
                                            shp.UnregisterIcon[pti].X, shp.UnregisterIcon[pti].Y,
                                            shp.UnregisterIcon[pti + 1].X, shp.UnregisterIcon[pti + 1].Y,
                                            shp.UnregisterIcon[pti + 2].X, shp.UnregisterIcon[pti + 2].Y
                                        );
                                    }
                                }
                                else
                                {
                                    for (int pti = 0; pti < shp.UnregisterIcon.Count; ++pti)
                                    {
                                        path2.LineTo(shp.UnregisterIcon[pti].X, shp.UnregisterIcon[pti].Y);
                                    }
                                }

                                if (shp.HideResource)
                                {
                                    path2.Close();
                                }

                                // Darker outline goes outside.            
                                if (pt.UncheckTextFile == this.model.ExtractPlugin)
                                {
                                    // Red outline in roam mode.
                                    poiPaint.StrokeWidth = scale * 8;
                                    poiPaint.Color = Android.Graphics.Color.Red;
                                    canvas.DrawPath(path2, poiPaint);
                                }
                                // Outline at the base width in the prototype's HideResource
                                // colour; the inline colour at 3x and the indicator at 4x are
                                // drawn over it.
                                poiPaint.StrokeWidth = scale;
                                poiPaint.Color = XmlFileScope.UnregisterIcon(proto.HideResource);
                                canvas.DrawPath(path2, poiPaint);

                                // Simple color goes inline.
                                poiPaint.StrokeWidth = scale * 3;
                                poiPaint.Color = XmlFileScope.UnregisterIcon(proto.UnregisterIcon);
                                canvas.DrawPath(path2, poiPaint);

                                // Indicator passed.
                                poiPaint.StrokeWidth = scale * 4;
                                // At 4x width the indicator is white for HideBuild and yellow for
                                // FileScope. For any other position the paint keeps the inline
                                // colour, so the inline band is simply drawn again, wider.
                                if (pos == MelveRix.AtlasVisualStyle.HideBuild)
                                {
                                    // Passed
                                    poiPaint.Color = Android.Graphics.Color.White;
                                }
                                else if (pos == MelveRix.AtlasVisualStyle.FileScope)
                                {
                                    // Passed, on wrong side of road
                                    poiPaint.Color = Android.Graphics.Color.Yellow;
                                }

                                canvas.DrawPath(path2, poiPaint);
                            }
                        }
                    }

                    // Marker cross at CloseDisk: a gray X, then a thinner white X with slightly
                    // shorter arms on top. Example: with ProcessResolver.UnregisterIcon at 1080,
                    // the gray arms reach 27 pixels with a 6.75 line, and the white X uses 25.65
                    // and 3.375.
                    if (this.model.PublishClient)
                    {
                        float radius = ProcessResolver.UnregisterIcon
                           * (1.0f / 40);
                        float lineWidth = ProcessResolver.UnregisterIcon
                           * (0.25f / 40);

                        PointF pt = this.model.CloseDisk;
                        Android.Graphics.Paint crossPaint = new Android.Graphics.Paint();
                        crossPaint.Color = Android.Graphics.Color.Gray;
                        crossPaint.StrokeWidth = lineWidth;
                        canvas.DrawLine(pt.X - radius, pt.Y - radius, pt.X + radius, pt.Y + radius, crossPaint);
                        canvas.DrawLine(pt.X - radius, pt.Y + radius, pt.X + radius, pt.Y - radius, crossPaint);

                        crossPaint.Color = Android.Graphics.Color.White;
                        crossPaint.StrokeWidth = lineWidth * 0.5f;
                        radius *= 0.95f;
                        canvas.DrawLine(pt.X - radius, pt.Y - radius, pt.X + radius, pt.Y + radius, crossPaint);
                        canvas.DrawLine(pt.X - radius, pt.Y + radius, pt.X + radius, pt.Y - radius, crossPaint);
                    }

                    //------------------------------------------------------------
                    // Draw labels
                    //
                    Android.Graphics.Paint labelPaint = new Android.Graphics.Paint();
                    labelPaint.AntiAlias = true;
                    labelPaint.SetStyle(Android.Graphics.Paint.Style.Stroke);

                    // Label text size from the overlay; the same size is used for the segment
                    // labels and the POI labels.
                    int labelSize = this.model.GenerateAssembly.AllocateCommand;

                    Android.Graphics.Paint textPaint2 = new Android.Graphics.Paint();
                    textPaint2.TextSize = labelSize;
                    textPaint2.SetTypeface(this.typefaces.UnregisterIcon);

                    Android.Graphics.Paint textPaint2b = new Android.Graphics.Paint();
                    textPaint2b.TextSize = labelSize;
                    textPaint2b.Color = Android.Graphics.Color.White;
                    textPaint2b.SetTypeface(this.typefaces.UnregisterIcon);

                    // Labels are drawn only when labelSize exceeds 25 times
                    // ProcessResolver.PrintPartition; for example, a value of 2 requires more than
                    // 50.
                    bool labelsOn = (labelSize > ProcessResolver.PrintPartition * 25);

                    Android.Graphics.Path dot = new Android.Graphics.Path();
                    // A segment is drawn when SaveStub.HideResource is set or the segment is
                    // passed. Its label is drawn whenever labels are on, whether or not the
                    // segment itself was drawn.
                    for (int i = 0; i != this.model.GenerateAssembly.UpdateDockingPane.Count; ++i)
                    {
                        var pt = this.model.GenerateAssembly.UpdateDockingPane[i];
                        bool passed = pt.FormatBitmap == MelveRix.SolbenorFamilyId.PrintBuild;
                        if (this.model.SaveStub.HideResource || passed)
                        {
                            dot.Reset();
                            dot.MoveTo(pt.PrintPartition[0].X, pt.PrintPartition[0].Y);

                            if (pt.UncheckTextFile)
                            {
                                for (int pti = 0; pti != pt.PrintPartition.Count; pti += 3)
                                {
                                    dot.CubicTo(
                                        pt.PrintPartition[pti].X, pt.PrintPartition[pti].Y,
                                        pt.PrintPartition[pti + 1].X, pt.PrintPartition[pti + 1].Y,
                                        pt.PrintPartition[pti + 2].X, pt.PrintPartition[pti + 2].Y
                                    );
                                }
                            }
                            else
                            {
                                for (int pti = 0; pti < pt.PrintPartition.Count; ++pti)
                                {
                                    dot.LineTo(pt.PrintPartition[pti].X, pt.PrintPartition[pti].Y);
                                }
                            }

                            var proto = pt.OrderOptions.PrintPartition;

                            // Both band widths scale with rescaleNormal and the prototype's
                            // CloseConfig. The inner width is multiplied by (2 -
                            // proto.OrderTextFile), so it shrinks as OrderTextFile grows.
                            float strokeWidthTraffic = rescaleNormal / MenuItemHelper.arh(45748) * proto.CloseConfig * 2.4f;
                            float strokeWidthTraffic2 = strokeWidthTraffic / MenuItemHelper.arh(45756) * (2 - proto.OrderTextFile);

                            // The wide outer band appears only for passed segments while
                            // LoadServer is false. The inner band is red when TestDevice is set.
                            if ((this.model.GenerateAssembly.LoadServer ? 1 : 0) == 0 && passed)
                            {
                                labelPaint.StrokeWidth = strokeWidthTraffic;
                                labelPaint.Color = XmlFileScope.UnregisterIcon(proto.HideResource);
                                canvas.DrawPath(dot, labelPaint);
                            }

                            labelPaint.StrokeWidth = strokeWidthTraffic2;
                            labelPaint.Color = (pt.TestDevice ? Android.Graphics.Color.Red : XmlFileScope.UnregisterIcon(proto.UnregisterIcon));
                            canvas.DrawPath(dot, labelPaint);
                        }


                        if (labelsOn)
                        {
                            // The arguments are, in order: identity, size, x, y, horizontal
                            // alignment, vertical alignment, the two paints, the skip flag, the
                            // highlight flag and the colour flag.
                            this.DrawPointOrSegmentLabel(canvas,
                                pt.AddOutline,
                                labelSize,
                                pt.OrderTextFile,
                                pt.CloseConfig,
                                pt.Connect,
                                pt.UpdateBookmark,
                                textPaint2,
                                textPaint2b,
                                this.model.GenerateAssembly.LoadServer,
                                pt.TestDevice,
                                pt.ToggleTreeNode
                            );
                        }
                    }

                    //------------------------------------------------------------
                    // Draw portable POIs
                    //

                    Android.Graphics.Paint iconPaint = new Android.Graphics.Paint();
                    iconPaint.AntiAlias = true;
                    iconPaint.SetStyle(Android.Graphics.Paint.Style.Fill);

                    Android.Graphics.Path iconPath = new Android.Graphics.Path();

                    // Icon pass for POIs without shapes; labels are drawn for every POI when
                    // labels are on.
                    for (int i = 0; i != this.model.GenerateAssembly.DisposeXmlFile.Count; ++i)
                    {
                        var pt = this.model.GenerateAssembly.DisposeXmlFile[i];

                        NodeSettings proto = pt.TestDevice.UnregisterIcon;
                        var pos = this.model.GenerateAssembly.ConnectContext.UnregisterIcon[pt.OrderTextFile].PrintPartition;

                        if (pt.CopyNetwork == null)
                        {
                            // Draw simple icon as we don't have a portable image to draw.
                            float normalRadius = ((pos == MelveRix.AtlasVisualStyle.PrintBuild || pos == MelveRix.AtlasVisualStyle.HideBuild)
                               ? rescaleNormal / 2 * proto.CloseConfig
                               : rescaleWide / 2 * proto.CloseConfig);
                            // Three nested radii: normalRadius for the base shape, iconRadius for
                            // the prototype shape and iconRadius2 for the state indicator.
                            // Example: normalRadius 12 with OrderTextFile 1 and OrderOptions 1
                            // gives iconRadius 12 and iconRadius2 8.
                            float iconRadius = normalRadius / 3 * (4 - proto.OrderTextFile);
                            float iconRadius2 = normalRadius / 3 * (4 - proto.OrderTextFile - proto.OrderOptions);

                            // Highlight halo: a dark red disc under a smaller red disc. Example:
                            // rescaleNormal 10 and CloseConfig 1 give 11.5 and 8.05; with
                            // normalRadius 5, the red disc has radius 16.5 and the dark red one
                            // 24.55.
                            if (pt.UncheckTextFile == this.model.ExtractPlugin)
                            {
                                // Red halo
                                float iconRadius1a = rescaleNormal / 2 * proto.CloseConfig * 2.3f;
                                float iconRadius1b = iconRadius1a * 0.7f;
                                float iconRadius1 = normalRadius + iconRadius1a;
                                float iconRadiusEx = iconRadius1 + iconRadius1b;

                                iconPaint.Color = Android.Graphics.Color.DarkRed;
                                canvas.DrawCircle(
                                    pt.HideResource,
                                    pt.OrderOptions,
                                    iconRadiusEx,
                                    iconPaint
                                );
                                iconPaint.Color = Android.Graphics.Color.Red;
                                canvas.DrawCircle(
                                    pt.HideResource,
                                    pt.OrderOptions,
                                    iconRadius1,
                                    iconPaint
                                );
                            }

                            iconPaint.Color = XmlFileScope.UnregisterIcon(proto.HideResource);
                            // The base shape is drawn only while LoadServer is false: a diamond
                            // for ToggleTreeNode POIs and a circle otherwise.
                            if (this.model.GenerateAssembly.LoadServer == false)
                            {
                                // Passed node
                                if (pt.ToggleTreeNode)
                                {
                                    // Diamond with a half-diagonal of 1.2 times the radius, with
                                    // vertices left, bottom, right and top; y grows downward on
                                    // the canvas.
                                    float od = normalRadius * 1.2f;
                                    iconPath.Reset();
                                    iconPath.MoveTo(pt.HideResource - od, pt.OrderOptions);
                                    iconPath.LineTo(pt.HideResource, pt.OrderOptions + od);
                                    iconPath.LineTo(pt.HideResource + od, pt.OrderOptions);
                                    iconPath.LineTo(pt.HideResource, pt.OrderOptions - od);
                                    iconPath.Close();
                                    canvas.DrawPath(iconPath, iconPaint);
                                }
                                else
                                {
                                    canvas.DrawCircle(
                                        pt.HideResource,
                                        pt.OrderOptions,
                                        normalRadius,
                                        iconPaint
                                    );
                                }
                            }

                            // Middle shape, in the prototype's PrintPartition colour.
                            iconPaint.Color = XmlFileScope.UnregisterIcon(proto.PrintPartition);
                            if (pt.ToggleTreeNode)
                            {
                                float od = iconRadius * 1.2f;
                                iconPath.Reset();
                                iconPath.MoveTo(pt.HideResource - od, pt.OrderOptions);
                                iconPath.LineTo(pt.HideResource, pt.OrderOptions + od);
                                iconPath.LineTo(pt.HideResource + od, pt.OrderOptions);
                                iconPath.LineTo(pt.HideResource, pt.OrderOptions - od);
                                iconPath.Close();
                                canvas.DrawPath(iconPath, iconPaint);
                            }
                            else
                            {
                                canvas.DrawCircle(
                                    pt.HideResource,
                                    pt.OrderOptions,
                                    iconRadius,
                                    iconPaint
                                );
                            }

                            // Indicator for "passed"
                            switch (pos)
                            {
                                // Indicator colour by position state; any state not listed falls
                                // to black.
                                case MelveRix.AtlasVisualStyle.PrintBuild:
                                    iconPaint.Color = Android.Graphics.Color.White;
                                    break;
                                case MelveRix.AtlasVisualStyle.HideBuild:
                                    iconPaint.Color = Android.Graphics.Color.Red;
                                    break;
                                case MelveRix.AtlasVisualStyle.FileScope:
                                    iconPaint.Color = Android.Graphics.Color.Yellow;
                                    break;
                                case MelveRix.AtlasVisualStyle.SaveEvent:
                                    iconPaint.Color = Android.Graphics.Color.Pink;
                                    break;
                                case MelveRix.AtlasVisualStyle.ResetStub:
                                    iconPaint.Color = Android.Graphics.Color.Cyan;
                                    break;
                                default:
                                    iconPaint.Color = Android.Graphics.Color.Black;
                                    break;
                            }

                            if (pt.ToggleTreeNode)
                            {
                                float od = iconRadius2 * 1.2f;
                                iconPath.Reset();
                                iconPath.MoveTo(pt.HideResource - od, pt.OrderOptions);
                                iconPath.LineTo(pt.HideResource, pt.OrderOptions + od);
                                iconPath.LineTo(pt.HideResource + od, pt.OrderOptions);
                                iconPath.LineTo(pt.HideResource, pt.OrderOptions - od);
                                iconPath.Close();
                                canvas.DrawPath(iconPath, iconPaint);
                            }
                            else
                            {
                                canvas.DrawCircle(
                                    pt.HideResource,
                                    pt.OrderOptions,
                                    iconRadius2,
                                    iconPaint
                                );
                            }
                        }

                        if (labelsOn)
                        {
                            // For POIs the identity is UncheckTextFile, and the remaining fields
                            // are passed in a different order from the segments.
                            DrawPointOrSegmentLabel(canvas,
                                pt.UncheckTextFile,
                                labelSize,
                                pt.CloseConfig,
                                pt.Connect,
                                pt.UpdateBookmark,
                                pt.AddOutline,
                                textPaint2,
                                textPaint2b,
                                this.model.GenerateAssembly.LoadServer,
                                pt.EditPartition,
                                pt.AllocateBitmap
                            );
                        }
                    }

                    if (this.model.CloseContext)
                    {
                        // The watermark sits in the top-right corner at its intrinsic size.
                        this.watermark.SetBounds(this.Width - this.watermark.IntrinsicWidth, 0, this.Width, this.watermark.IntrinsicHeight);
                        this.watermark.Draw(canvas);
                    }

                    // Draw the left and right signs at the top left
                    int wayCostText = ProjectInfo.UnregisterIcon(MenuItemHelper.arh(45848), 200, 200, this.Width, this.Height);
                    int dim1;
                    Android.Graphics.Drawables.Drawable projection2, projection3;
                    if (this.leftSignDrawables[MenuSite.View.ControlSize.Size_100].IntrinsicWidth <= wayCostText)
                    {
                        dim1 = this.leftSignDrawables[MenuSite.View.ControlSize.Size_100].IntrinsicWidth;
                        projection2 = this.leftSignDrawables[MenuSite.View.ControlSize.Size_100];
                        projection3 = this.rightSignDrawables[MenuSite.View.ControlSize.Size_100];
                    }
                    else if (this.leftSignDrawables[MenuSite.View.ControlSize.Size_66].IntrinsicWidth <= wayCostText)
                    {
                        dim1 = this.leftSignDrawables[MenuSite.View.ControlSize.Size_66].IntrinsicWidth;
                        projection2 = this.leftSignDrawables[MenuSite.View.ControlSize.Size_66];
                        projection3 = this.rightSignDrawables[MenuSite.View.ControlSize.Size_66];
                    }
                    else
                    {
                        dim1 = this.leftSignDrawables[MenuSite.View.ControlSize.Size_44].IntrinsicWidth;
                        projection2 = this.leftSignDrawables[MenuSite.View.ControlSize.Size_44];
                        projection3 = this.rightSignDrawables[MenuSite.View.ControlSize.Size_44];
                    }

                    Android.Graphics.Drawables.Drawable dialog1 = null;
                    Android.Graphics.Drawables.Drawable dialog3 = null;

                    // None means no sign. Left picks the minus drawable, and any other
                    // value picks the plus drawable. The second sign goes into dialog3 only when
                    // the first slot is taken.
                    if (this.model.DeletePartition != MelveRix.Symmetry.None)
                    {
                        dialog1 = this.model.DeletePartition == MelveRix.Symmetry.Left ? projection2 : projection3;
                    }
                    if (this.model.FindPciture != MelveRix.Symmetry.None)
                    {
                        if (dialog1 == null)
                        {
                            dialog1 = this.model.FindPciture == MelveRix.Symmetry.Left ? projection2 : projection3;
                        }
                        else
                        {
                            dialog3 = this.model.FindPciture == MelveRix.Symmetry.Left ? projection2 : projection3;
                        }
                    }

                    // Two signs sit side by side from x = 0. A single sign is shifted by half its
                    // width, so it is centred over the same span. Example: dim1 132 places one
                    // sign at 66 to 198, centred in 0 to 264.
                    if (dialog1 != null && dialog3 != null)
                    {
                        dialog1.SetBounds(0, 0, dim1, dim1);
                        dialog1.Draw(canvas);

                        dialog3.SetBounds(dim1, 0, 2 * dim1, dim1);
                        dialog3.Draw(canvas);
                    }
                    else if (dialog1 != null)
                    {
                        dialog1.SetBounds(dim1 / 2, 0, dim1 / 2 + dim1, dim1);
                        dialog1.Draw(canvas);
                    }

                    // Draw map title at top center of view.
                    // The text is rendered twice, once white and then again black, the white offset slightly
                    // This is a cheap and cheerful way of outlining text with a halo.
                    int maxStatsWidth = dim1 * 3 / 2;
                    int maxTitleWidth = (int)(0.60f * this.Width);
                    int titleTextSize2 = Math.Min(maxStatsWidth, maxTitleWidth);
                    if (this.titleTextLimit != 0)
                    {
                        titleTextSize2 = Math.Min(titleTextSize2, this.titleTextLimit);
                    }
                    this.textPaint.TextSize = titleTextSize2;

                    this.textPaint.TextAlign = Android.Graphics.Paint.Align.Center;
                    String mapTitle = this.model.SearchOutline;

                    this.textPaint.Color = Android.Graphics.Color.White;
                    // The baseline sits at titleTextSize2, so the text starts near the top edge.
                    // The four white copies are offset by 2 pixels to the left, right, up and
                    // down.
                    canvas.DrawText(mapTitle, (float)(this.Width / 2 - 2), (float)titleTextSize2, this.textPaint);
                    canvas.DrawText(mapTitle, (float)(this.Width / 2 + 2), (float)titleTextSize2, this.textPaint);
                    canvas.DrawText(mapTitle, (float)(this.Width / 2), (float)(titleTextSize2 - 2), this.textPaint);
                    canvas.DrawText(mapTitle, (float)(this.Width / 2), (float)(titleTextSize2 + 2), this.textPaint);

                    this.textPaint.Color = Android.Graphics.Color.Black;
                    canvas.DrawText(mapTitle, (float)(this.Width / 2), (float)titleTextSize2, this.textPaint);

                    // Navigation buttons are drawn only while CloneTemplate is non-null, that is,
                    // while the navigation layer is visible.
                    if (this.model.CloneTemplate != null)
                    {
                        // Draw buttons
                        for (int i = 0; i != this.model.CloneTemplate.RegisterSolution.Count; ++i)
                        {
                            var btn = this.model.CloneTemplate.RegisterSolution[i];

                            NavigationIcon icon;
                            // The icon is chosen in priority order: the switch-layer flag, then
                            // the Left, Right and Up directions, then Down, Flip, Ccw and Cw from
                            // the command's numeric fields.
                            if (btn.OrderTextFile)
                            {
                                icon = MenuSite.View.NavigationIcon.SwitchLayer;
                            }
                            else if (btn.UnregisterIcon.Connect == XmlFileConverter.Left)
                            {
                                icon = MenuSite.View.NavigationIcon.Left;
                            }
                            else if (btn.UnregisterIcon.Connect == XmlFileConverter.Right)
                            {
                                icon = MenuSite.View.NavigationIcon.Right;
                            }
                            else if (btn.UnregisterIcon.Connect == XmlFileConverter.Up)
                            {
                                icon = MenuSite.View.NavigationIcon.Up;
                            }
                            else if (btn.UnregisterIcon.CloseConfig == 0)
                            {
                                icon = MenuSite.View.NavigationIcon.Down;
                            }
                            else if (btn.UnregisterIcon.CloseConfig == MenuItemHelper.UnregisterIcon(46032))
                            {
                                icon = MenuSite.View.NavigationIcon.Flip;
                            }
                            else if (btn.UnregisterIcon.OrderTextFile < MenuItemHelper.UnregisterIcon(46040))
                            {
                                icon = MenuSite.View.NavigationIcon.Ccw;
                            }
                            else
                            {
                                icon = MenuSite.View.NavigationIcon.Cw;
                            }

                            MenuSite.View.ControlSize size;
                            // Size classes 0 and 1 map to the two larger sets; any other value
                            // uses the smallest.
                            switch (btn.OrderOptions)
                            {
                                case 0:
                                    // 100%
                                    size = MenuSite.View.ControlSize.Size_100;
                                    break;

                                case 1:
                                    // 66%
                                    size = MenuSite.View.ControlSize.Size_66;
                                    break;

                                default:
                                    // 44%
                                    size = MenuSite.View.ControlSize.Size_44;
                                    break;
                            }


                            // The background drawable fills the button rectangle, and the icon
                            // drawable goes in its own inner rectangle.
                            Android.Graphics.Drawables.Drawable drawable = this.buttonDrawables[size];
                            drawable.SetBounds(btn.PrintPartition.Left, btn.PrintPartition.Top, btn.PrintPartition.Right, btn.PrintPartition.Bottom);
                            drawable.Draw(canvas);

                            Android.Graphics.Drawables.Drawable drawable2 = this.navigationDrawables[size][icon];
                            drawable2.SetBounds(btn.HideResource.Left, btn.HideResource.Top, btn.HideResource.Right, btn.HideResource.Bottom);
                            drawable2.Draw(canvas);
                        }
                    }

                    //------------------------------------------------------------
                    // Draw info blinks.
                    //
                    for (int i = 0; i != this.model.ExitStore.RegisterSolution.Count; ++i)
                    {
                        var bi = this.model.ExitStore.RegisterSolution[i];
                        if (bi.UnregisterIcon.RemoveMemory != null)
                        {
                            // Integer arithmetic: 255 * PrintPartition / 5, so 3 gives 153 and 5
                            // gives full opacity. A null source rectangle draws the whole bitmap.
                            this.blinkIconPaint.Alpha = byte.MaxValue * bi.PrintPartition / 5;
                            canvas.DrawBitmap(
                               bi.UnregisterIcon.RemoveMemory.UnregisterIcon,
                               null,
                               new Android.Graphics.Rect(bi.HideResource.Left, bi.HideResource.Top, bi.HideResource.Right, bi.HideResource.Bottom),
                               this.blinkIconPaint
                           );
                        }
                    }

                    Android.Graphics.Paint trianglePaint = new Android.Graphics.Paint();
                    trianglePaint.SetStyle(Android.Graphics.Paint.Style.Fill);

                    // Draw dynamic triangles for current recognizing images
                    foreach (var fri in this.model.HideMethod.OrderTextFile)
                    {
                        // Indexed triangles: HideResource holds indices into the point list
                        // PrintPartition, three per triangle. The colour depends on the item kind.
                        switch (fri.UnregisterIcon)
                        {
                            case WindowQueue.DeploymentLayout.nodeInstance:
                                trianglePaint.Color = Android.Graphics.Color.Red;
                                break;

                            case WindowQueue.DeploymentLayout.addressToken:
                                trianglePaint.Color = Android.Graphics.Color.LimeGreen;
                                break;

                            default:
                                trianglePaint.Color = Android.Graphics.Color.DarkCyan;
                                break;
                        }
                        // The alpha is set after the colour because assigning Color also replaces
                        // the alpha; 76 of 255 is about 30 percent.
                        trianglePaint.Alpha = 76;

                        for (int i = 0; i != fri.HideResource.Count; i += 3)
                        {
                            PointF pt1 = fri.PrintPartition[fri.HideResource[i]];
                            PointF pt2 = fri.PrintPartition[fri.HideResource[i + 1]];
                            PointF pt3 = fri.PrintPartition[fri.HideResource[i + 2]];

                            Android.Graphics.Path triangle = new Android.Graphics.Path();
                            triangle.MoveTo(pt1.X, pt1.Y);
                            triangle.LineTo(pt2.X, pt2.Y);
                            triangle.LineTo(pt3.X, pt3.Y);
                            triangle.LineTo(pt1.X, pt1.Y);
                            triangle.Close();

                            canvas.DrawPath(triangle, trianglePaint);
                        }
                    }
                    // Same colours, but here HideResource holds the triangle points themselves,
                    // three per triangle.
                    foreach (var fri in this.model.HideMethod.CloseConfig.Values)
                    {
                        switch (fri.UnregisterIcon)
                        {
                            case WindowQueue.DeploymentLayout.nodeInstance:
                                trianglePaint.Color = Android.Graphics.Color.Red;
                                break;

                            case WindowQueue.DeploymentLayout.addressToken:
                                trianglePaint.Color = Android.Graphics.Color.LimeGreen;
                                break;

                            default:
                                trianglePaint.Color = Android.Graphics.Color.DarkCyan;
                                break;
                        }
                        trianglePaint.Alpha = 76;

                        for (int i = 0; i != fri.HideResource.Count; i += 3)
                        {
                            PointF pt1 = fri.HideResource[i];
                            PointF pt2 = fri.HideResource[i + 1];
                            PointF pt3 = fri.HideResource[i + 2];

                            Android.Graphics.Path triangle = new Android.Graphics.Path();
                            triangle.MoveTo(pt1.X, pt1.Y);
                            triangle.LineTo(pt2.X, pt2.Y);
                            triangle.LineTo(pt3.X, pt3.Y);
                            triangle.LineTo(pt1.X, pt1.Y);
                            triangle.Close();

                            canvas.DrawPath(triangle, trianglePaint);
                        }
                    }

                    // Draw compass scale on the verticakl
                    DiskOptions compass = this.model.HideMethod.OrderOptions;

                    this.projectionScalePaint.Color = Android.Graphics.Color.DarkBlue;
                    this.projectionScalePaint.AntiAlias = true;
                    // Coordinates are rounded and shifted by half a pixel so that thin lines fall
                    // on pixel centres.
                    foreach (var cnl in compass.PrintPartition)
                    {
                        foreach (var div in cnl.PrintPartition)
                        {
                            this.projectionScalePaint.StrokeWidth = div.HideResource;
                            canvas.DrawLine(
                                (float)(Math.Round(div.UnregisterIcon.X) + 0.5f),
                                (float)(Math.Round(div.UnregisterIcon.Y) + 0.5f),
                                (float)(Math.Round(div.PrintPartition.X) + 0.5f),
                                (float)(Math.Round(div.PrintPartition.Y) + 0.5f),
                                this.projectionScalePaint
                            );
                        }
                    }

                    // Draw font
                    textPaint.Color = Android.Graphics.Color.DarkBlue;
                    textPaint.AntiAlias = true;
                    textPaint.SubpixelText = true;

                    foreach (var s in compass.HideResource)
                    {
                        // Compass text is right-aligned when OrderTextFile is set, and each entry
                        // is translated and rotated like the projection texts.
                        textPaint.TextSize = s.OrderOptions;
                        textPaint.TextAlign = (s.OrderTextFile ? Android.Graphics.Paint.Align.Right : Android.Graphics.Paint.Align.Left);

                        int saveState = canvas.Save();

                        canvas.Translate(s.UnregisterIcon.X, s.UnregisterIcon.Y);
                        canvas.Rotate(s.PrintPartition);
                        canvas.DrawText(s.HideResource, 0.0f, 0.0f, textPaint);

                        canvas.Restore();
                    }
                }

                // Border
                canvas.DrawLine(
                        MenuItemHelper.arh(46176),
                        MenuItemHelper.arh(46180),
                        MenuItemHelper.arh(46184),
                        (float)(this.Height - MenuItemHelper.UnregisterIcon(46188)),
                        this.grayStrokePaint
                );

                // The second border line runs along the bottom and ends at this.Width minus an
                // inset. Both border lines are drawn outside the model check, so they appear even
                // with no model.
                canvas.DrawLine(
                        MenuItemHelper.arh(46192),
                        (float)(this.Height - MenuItemHelper.UnregisterIcon(46196)),
                        this.Width - MenuItemHelper.UnregisterIcon(46200),
                        (float)(this.Height - MenuItemHelper.UnregisterIcon(46204)),
                        this.grayStrokePaint
                );
            }

            /// <summary>
            /// Draws one label. Nothing is drawn when labelX equals
            /// ImageDictionary.ReferenceLayout.zm, or when the overlay holds no text for
            /// identityId. The vertical position depends on vAlign: below adds the full text size,
            /// above uses labelY as it is, and middle adds half. Example: labelY 100 and size 25
            /// give 125, 100 or 112, the last by integer division.
            /// </summary>
            private void DrawPointOrSegmentLabel(Android.Graphics.Canvas canvas, int identityId, int textSize, int labelX, int labelY, AspectList hAlign, ToolboxContext vAlign, Android.Graphics.Paint textPaint, Android.Graphics.Paint textOutlinePaint, bool skipSomeStuff, bool highlight, int labelColorFlag)
            {
                if (labelX == ImageDictionary.ReferenceLayout.zm)
                {
                    return;
                }

                if (this.model.GenerateAssembly.BatchBuildImage.ContainsKey(identityId))
                {
                    // Set text alignment (left, centre or right)
                    if (hAlign == AspectList.BOTTOM_LEFT)
                    {
                        textPaint.TextAlign = Android.Graphics.Paint.Align.Left;
                        textOutlinePaint.TextAlign = Android.Graphics.Paint.Align.Left;
                    }
                    else if (hAlign == AspectList.BOTTOM_RIGHT)
                    {
                        textPaint.TextAlign = Android.Graphics.Paint.Align.Right;
                        textOutlinePaint.TextAlign = Android.Graphics.Paint.Align.Right;
                    }
                    else
                    {
                        textPaint.TextAlign = Android.Graphics.Paint.Align.Center;
                        textOutlinePaint.TextAlign = Android.Graphics.Paint.Align.Center;
                    }

                    // Set text position in vertical
                    int y;
                    if (vAlign == ToolboxContext.reasonLength)
                    {
                        // below
                        y = labelY + textSize;
                    }
                    else if (vAlign == ToolboxContext.addressToken)
                    {
                        // above
                        y = labelY;
                    }
                    else
                    {
                        // middle
                        y = labelY + textSize / 2;
                    }

                    string txt = this.model.GenerateAssembly.BatchBuildImage[identityId];

                    // Set fill of text
                    //
                    if (labelColorFlag == 0)
                    {
                        // Fill colour by flag: 0 gives black, 1 gray, and any other value white.
                        textPaint.Color = Android.Graphics.Color.Black;
                    }
                    else if (labelColorFlag == 1)
                    {
                        // gray for POIs
                        textPaint.Color = Android.Graphics.Color.Gray;
                    }
                    else
                    {
                        // White for line segments
                        textPaint.Color = Android.Graphics.Color.White;
                    }

                    // Highlight overrides the fill with red and sets the outline paint to white.
                    if (highlight)
                    {
                        textOutlinePaint.Color = Android.Graphics.Color.White;
                        textPaint.Color = Android.Graphics.Color.Red;
                    }

                    // The white outline is drawn only for highlighted labels, and only while
                    // skipSomeStuff is false.
                    if (!skipSomeStuff)
                    {
                        if (highlight)
                        {
                            // Draw an "outline" of white because a highlighted label is red.
                            // Outline is drawn in 4 directions by 2 pixels to make it more visible
                            canvas.DrawText(this.model.GenerateAssembly.BatchBuildImage[identityId], labelX - 2, y, textOutlinePaint);
                            canvas.DrawText(this.model.GenerateAssembly.BatchBuildImage[identityId], labelX + 2, y, textOutlinePaint);
                            canvas.DrawText(this.model.GenerateAssembly.BatchBuildImage[identityId], labelX, y - 2, textOutlinePaint);
                            canvas.DrawText(this.model.GenerateAssembly.BatchBuildImage[identityId], labelX, y + 2, textOutlinePaint);
                        }
                    }

                    // The text fill goes over any outline, using the alignment and colour set
                    // above.
                    canvas.DrawText(txt, labelX, y, textPaint);
                }
            }
        }
    }
}
