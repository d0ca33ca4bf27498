/*
 * Maintains a drawing model over diagram data obtained from the base class and exposes it through
 * DomainService as a selected kind, a range and shared draw data. The range setter, reached
 * directly or from name and index lookups, resets the draw data, resolves and clamps the range
 * against the kind's ordered entries, and builds edge sites by interpolation. It then groups every
 * train segment passing those sites into sorted line groups keyed by ClientCollection, and each of
 * its returns is preceded by a call to the registered handlers. The selection round-trips through
 * XML attributes, and teardown releases everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace jaldezo
{
    public class MenuOptions
    {
        /// <summary>
        /// 描画モデル用インターフェース
        /// </summary>
        public interface DomainService
        {
            /// <summary>
            /// In TemplateResolver, UpdateBookmark gives the diagram data, AddOutline the selected
            /// kind index (-1 when none), and UncheckTextFile and FormatBitmap the lower and upper
            /// bounds of the drawn range.
            /// </summary>
            SolutionLoader UpdateBookmark { get; }
            int AddOutline { get; }
            float UncheckTextFile { get; }
            float FormatBitmap { get; }
            ComponentFactory TestDevice { get; }
            ControlService ToggleTreeNode(int index);
            HashSet<int> ListDeployment();
        }

        /// <summary>
        /// 線色グループのキー
        /// </summary>
        private sealed class ClientCollection
        {
            /// <summary>
            /// The three members are compared by reference in Equals, so two keys match only when
            /// they hold the very same instances, not equal copies.
            /// </summary>
            public MemoryStack kind;
            public ControlService sk;
            public ControlService nodeInstance;

            public override int GetHashCode()
            {
                // Each non-null member contributes its UnregisterIcon value and a null one a
                // constant from MenuItemHelper; the first two terms are scaled by further
                // constants before summing. Keys that are Equals share the same references and so
                // the same hash.
                return (this.kind != null ? this.kind.UnregisterIcon : MenuItemHelper.UnregisterIcon(38543)) * MenuItemHelper.UnregisterIcon(38547)
                    + (this.sk != null ? this.sk.UnregisterIcon : MenuItemHelper.UnregisterIcon(38551)) * MenuItemHelper.UnregisterIcon(38555)
                    + (this.nodeInstance != null ? this.nodeInstance.UnregisterIcon : MenuItemHelper.UnregisterIcon(38559));
            }

            public override bool Equals(object obj)
            {
                // Returns false for null and whenever FileContext.UnregisterIcon(this.GetType(),
                // obj.GetType()) is true; only past this check is obj cast.
                if (obj == null || FileContext.UnregisterIcon(this.GetType(), obj.GetType()))
                {
                    return false;
                }

                ClientCollection other = obj as ClientCollection;
                return ReferenceEquals(this.kind, other.kind)
                    && ReferenceEquals(this.sk, other.sk)
                    && ReferenceEquals(this.nodeInstance, other.nodeInstance);
            }
        }

        /// <summary>
        /// 描画モデルクラス
        /// </summary>
        public sealed class TemplateResolver : WindowConverter.DialogSite, MenuOptions.DomainService
        {
            // ダイヤデータ
            DockingPaneTable<SolutionLoader>? diagram;

            // 全列車から列車番号でひいた列車種別
            Dictionary<int, MemoryStack> kindByNumber;

            // 描画列車種別インデックス
            int kindIndex;

            // 描画時刻範囲
            float topTime;
            float bottomTime;

            // 種別・時刻表指定
            string? kindName;

            // 読み込んだ時刻範囲
            float loadedTopTime;
            float loadedBottomTime;

            // 一括描画データ
            IconAttribute drawData;

            // 再描画処理
            System.Collections.Generic.List<FileTable> redrawHandlers;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TemplateResolver(int id, ContextInvoker context) : base(id, context)
            {
                // The collections are created before diagram is obtained below, so a ClosePlugin
                // overload reached through the TextFileList during that call would already find
                // them.
                this.kindByNumber = new Dictionary<int, MemoryStack>();
                // -1 means no selection; ListDeployment and the XML save both skip their work for
                // it.
                this.kindIndex = -1;
                this.drawData = new IconAttribute();
                this.redrawHandlers = new List<FileTable>();

                // Registered under key 0 with a TextFileList built around one of this class's
                // ClosePlugin overloads; every reader null-checks it because teardown sets it back
                // to null.
                this.diagram = base.ClosePlugin
                    .HideResource<int, SolutionLoader>()
                    .UnregisterIcon(0, new TextFileList<int, SolutionLoader>(this.ClosePlugin));
            }

            /// <summary>線が見切れないように補正する</summary>
            private static float ClipMargin = MenuItemHelper.arh(38771);

            /// <summary>
            /// 再描画処理登録
            /// </summary>
            /// <param name="func">処理</param>
            public void ClosePlugin(MenuOptions.TemplateResolver.FileTable func)
            {
                // Registration is refused with InvalidOperationException while b_ is set, and a
                // null handler with ArgumentNullException. Handlers are not deduplicated:
                // registering one twice makes EnableRegistry call it twice, in registration order.
                if (this.b_)
                {
                    throw new InvalidOperationException();
                }
                if (func == null)
                {
                    throw new ArgumentNullException();
                }

                this.redrawHandlers.Add(func);
            }

            /// <summary>
            /// ダイヤデータ
            /// </summary>
            public SolutionLoader? UpdateBookmark
            {
                get
                {
                    // Null before a diagram exists and after teardown, which sets diagram to null.
                    if (this.diagram == null)
                    {
                        return null;
                    }

                    return this.diagram.UnregisterIcon;
                }
            }

            /// <summary>
            /// 描画列車種別インデックス
            /// </summary>
            public int AddOutline
            {
                get
                {
                    return this.kindIndex;
                }
            }

            /// <summary>
            /// 描画時刻下限
            /// </summary>
            public float UncheckTextFile
            {
                get
                {
                    // Set by the range setter after clamping to the selected kind's first and last
                    // entry, and reset to 0 when the range is cleared.
                    return this.topTime;
                }
            }

            /// <summary>
            /// 描画時刻上限
            /// </summary>
            public float FormatBitmap
            {
                get
                {
                    return this.bottomTime;
                }
            }

            /// <summary>
            /// 一括描画データ
            /// </summary>
            public ComponentFactory TestDevice
            {
                get
                {
                    // The same IconAttribute instance on every call; the range setter clears and
                    // refills it in place, so callers holding it see each rebuild.
                    return this.drawData;
                }
            }

            /// <summary>
            /// 指定種別の列車種別インデックスを検索
            /// </summary>
            /// <param name="kind">種別名</param>
            /// <returns>列車種別インデックス</returns>
            public int ClosePlugin(string kind)
            {
                // Returns -1 for no data or a null name; ClosePlugin(string, float, string?,
                // float) relies on this, since -1 fails the index checks in EditDirectory and
                // nothing is drawn.
                if (this.diagram == null || this.diagram.UnregisterIcon == null || kind == null)
                {
                    return -1;
                }

                foreach (ControlService n in this.diagram.UnregisterIcon.UnregisterIcon)
                {
                    // The first ControlService whose PrintPartition matches under
                    // ControlLayout.UnregisterIcon wins; later duplicates are never reached.
                    if (ControlLayout.UnregisterIcon(n.PrintPartition, kind))
                    {
                        return n.UnregisterIcon;
                    }
                }

                return -1;
            }

            /// <summary>
            /// 指定のインデックスの列車種別を取得
            /// </summary>
            /// <param name="kindIndex">インデックス</param>
            /// <returns>列車種別</returns>
            public ControlService? ToggleTreeNode(int kindIndex)
            {
                if (this.diagram == null || this.diagram.UnregisterIcon == null)
                {
                    return null;
                }

                SolutionLoader d = this.diagram.UnregisterIcon;
                // Indexes d.UnregisterIcon, the list ClosePlugin(string) searches; out-of-range
                // indices, including -1, give null.
                if (kindIndex >= 0 && kindIndex < d.UnregisterIcon.Count)
                {
                    return d.UnregisterIcon[kindIndex];
                }

                return null;
            }

            /// <summary>
            /// 現在描画している列車で使われている種別クラスを取得
            /// </summary>
            /// <returns>種別クラスリスト</returns>
            public HashSet<int> ListDeployment()
            {
                // An empty set is returned when there is no data or the selected index is outside
                // d.UncheckTextFile, e.g. -1 after the range was cleared.
                HashSet<int> result = new HashSet<int>();

                if (this.diagram == null || this.diagram.UnregisterIcon == null)
                {
                    return result;
                }

                SolutionLoader d = this.diagram.UnregisterIcon;
                if (this.kindIndex < 0 || this.kindIndex >= d.UncheckTextFile.Count)
                {
                    return result;
                }

                MemoryStack kind = d.UncheckTextFile[this.kindIndex];
                // First pass: each entry whose value lies in the closed range [UncheckTextFile,
                // FormatBitmap] adds the number of its PrintPartition.PrintPartition.
                foreach (ToolboxService st in kind.HideResource)
                {
                    if (st.HideResource >= this.UncheckTextFile && st.HideResource <= this.FormatBitmap)
                    {
                        result.Add(st.PrintPartition.PrintPartition.UnregisterIcon);
                    }
                }

                // Second pass catches neighbouring entries on the same
                // PrintPartition.PrintPartition instance that together span the whole range.
                // Example: range 3 to 4 with entries at 2 and 5 on one instance adds its number
                // although the first pass skipped both.
                for (int i = 0; i < kind.HideResource.Count - 1; i++)
                {
                    ToolboxService s = kind.HideResource[i];
                    ToolboxService s2 = kind.HideResource[i + 1];
                    if (ReferenceEquals(s.PrintPartition.PrintPartition, s2.PrintPartition.PrintPartition))
                    {
                        if (s.HideResource <= this.UncheckTextFile && s2.HideResource >= this.FormatBitmap)
                        {
                            result.Add(s.PrintPartition.PrintPartition.UnregisterIcon);
                        }
                    }
                }

                return result;
            }

            /// <summary>
            /// 種別及び時刻指定による範囲描画
            /// </summary>
            /// <param name="topKind">種別</param>
            /// <param name="topTime">開始範囲</param>
            /// <param name="bottomKind">種別</param>
            /// <param name="bottomTime">終了範囲</param>
            public void ClosePlugin(string topKind, float topTime, string? bottomKind, float bottomTime)
            {
                // A null or unknown bottomKind becomes -1 and EditDirectory then returns without
                // drawing or calling the handlers.
                this.EditDirectory(this.ClosePlugin(topKind), topTime, this.ClosePlugin(bottomKind), bottomTime);
            }

            /// <summary>
            /// 種別指定及び時刻指定による範囲描画
            /// </summary>
            /// <param name="topKind">種別</param>
            /// <param name="topTime">開始範囲</param>
            /// <param name="bottomKind">種別</param>
            /// <param name="bottomTime">終了範囲</param>
            public void EditDirectory(int topKind, float topTime, int bottomKind, float bottomTime)
            {
                if (this.diagram == null || this.diagram.UnregisterIcon == null)
                {
                    return;
                }

                SolutionLoader d = this.diagram.UnregisterIcon;
                // Both indices are checked against d.UnregisterIcon; an invalid one returns
                // without touching the draw data or notifying handlers.
                if (topKind < 0 || topKind >= d.UnregisterIcon.Count)
                {
                    return;
                }
                if (bottomKind < 0 || bottomKind >= d.UnregisterIcon.Count)
                {
                    return;
                }

                ControlService topInfo = d.UnregisterIcon[topKind];
                ControlService bottomInfo = d.UnregisterIcon[bottomKind];

                TextFileContext tsc = new TextFileContext();
                MemoryStack currentThread = null;
                float topDistance = 0f;
                float bottomDistance = 0f;
                // Picks the first kind in d.UncheckTextFile for which tsc resolves both the top
                // and the bottom pair, tsc.Value after each success being that pair's position. A
                // kind resolving only the top overwrites topDistance, but the loop moves on.
                foreach (MemoryStack kindArr in d.UncheckTextFile)
                {
                    if (tsc.UnregisterIcon(topInfo, topTime, kindArr))
                    {
                        topDistance = tsc.Value;
                        if (tsc.UnregisterIcon(bottomInfo, bottomTime, kindArr))
                        {
                            bottomDistance = tsc.Value;
                            currentThread = kindArr;
                            break;
                        }
                    }
                }

                // No kind resolved both ends, so the current drawing is left unchanged.
                if (currentThread == null)
                {
                    return;
                }

                float minDistance;
                float maxDistance;
                // Orders the positions so the range runs low to high: top 12.5 and bottom 3 give
                // min 3 and max 12.5.
                if (topDistance < bottomDistance)
                {
                    minDistance = topDistance;
                    maxDistance = bottomDistance;
                }
                else
                {
                    minDistance = bottomDistance;
                    maxDistance = topDistance;
                }

                // The found kind's index and the ordered pair go to ClosePlugin(Partition), which
                // does the rebuild and notification.
                OutlineInfo p = new OutlineInfo();
                p.reasonLength = currentThread.UnregisterIcon;
                p.eg = minDistance;
                p.nodeInstance = maxDistance;
                this.ClosePlugin(p);
            }

            /// <summary>
            /// 種別指定及び時刻指定による範囲描画
            /// </summary>
            /// <param name="range">描画範囲</param>
            public void ClosePlugin(Partition range)
            {
                // The shared draw data is reset first, so every early return below leaves
                // listeners with cleared sites and line groups; stacks refers to kindByNumber
                // itself, not a copy.
                this.drawData.reasonLength.kind = ToolbarDictionary.reasonLength;
                this.drawData.reasonLength.sites.Clear();
                this.drawData.lineGroups.Clear();

                this.drawData.loader = (this.diagram == null) ? DockingPaneType.reasonLength : this.diagram.UnregisterIcon;
                this.drawData.stacks = this.kindByNumber;

                // A null range or missing data clears the selection to index -1 and range 0 to 0
                // before notifying.
                if (range == null || this.diagram == null || this.diagram.UnregisterIcon == null)
                {
                    this.kindIndex = -1;
                    this.topTime = 0f;
                    this.bottomTime = 0f;

                    this.EnableRegistry();
                    return;
                }

                this.kindIndex = range.UnregisterIcon;
                this.topTime = range.PrintPartition;
                this.bottomTime = range.HideResource;

                SolutionLoader d = this.diagram.UnregisterIcon;
                // An index outside d.UncheckTextFile or an empty or inverted range (top >= bottom)
                // notifies with the cleared data; kindIndex and the times keep the rejected
                // values.
                if (this.kindIndex < 0 || this.kindIndex >= d.UncheckTextFile.Count || this.topTime >= this.bottomTime)
                {
                    this.EnableRegistry();
                    return;
                }

                MemoryStack kind = d.UncheckTextFile[this.kindIndex];
                MemoryStack topIsDefinition = ToolbarDictionary.reasonLength;
                float topIsTime = 0f;
                float topIsTimeEnd = 0f;
                // When the selected kind's name matches one fixed name, the first kind matching a
                // second fixed name is used instead, with both bounds converted by
                // DiskStack.PrintPartition; the else branch does the same with another pair of
                // names and DiskStack.OrderOptions.
                if (ControlLayout.UnregisterIcon(kind.PrintPartition, ServerInvoker.UnregisterIcon(1719833)))
                {
                    foreach (MemoryStack kind2 in d.UncheckTextFile)
                    {
                        if (ControlLayout.UnregisterIcon(kind2.PrintPartition, ServerInvoker.UnregisterIcon(1719844)))
                        {
                            topIsDefinition = kind2;
                            topIsTime = DiskStack.PrintPartition(this.topTime);
                            topIsTimeEnd = DiskStack.PrintPartition(this.bottomTime);
                            break;
                        }
                    }
                }
                else if (ControlLayout.UnregisterIcon(kind.PrintPartition, ServerInvoker.UnregisterIcon(1719855)))
                {
                    foreach (MemoryStack kind2 in d.UncheckTextFile)
                    {
                        if (ControlLayout.UnregisterIcon(kind2.PrintPartition, ServerInvoker.UnregisterIcon(1719866)))
                        {
                            topIsDefinition = kind2;
                            topIsTime = DiskStack.OrderOptions(this.topTime);
                            topIsTimeEnd = DiskStack.OrderOptions(this.bottomTime);
                            break;
                        }
                    }
                }
                // topIsDefinition starts as ToolbarDictionary.reasonLength and is set only by the
                // searches above; when non-null, its kind, index and converted bounds replace the
                // selected ones.
                if (topIsDefinition != null)
                {
                    kind = topIsDefinition;
                    this.kindIndex = topIsDefinition.UnregisterIcon;
                    this.bottomTime = topIsTimeEnd;
                    this.topTime = topIsTime;
                }

                this.drawData.reasonLength.kind = kind;

                // Clamps the range to the kind's first and last entry values, so the kind must
                // have at least one entry. Example: entries 5 to 20 and range 0 to 30 become 5 to
                // 20.
                if (this.topTime < kind.HideResource[0].HideResource)
                {
                    this.topTime = kind.HideResource[0].HideResource;
                }
                if (this.bottomTime > kind.HideResource[kind.HideResource.Count - 1].HideResource)
                {
                    this.bottomTime = kind.HideResource[kind.HideResource.Count - 1].HideResource;
                }

                List<ToolboxService> res = new List<ToolboxService>();
                ToolboxService front = DeviceProvider.reasonLength;
                ToolboxService back = DeviceProvider.reasonLength;
                // ClipMargin widens the window: entries strictly inside go to res; an entry below
                // it whose next entry on the same PrintPartition.PrintPartition lies above top
                // plus margin becomes front; an entry above it whose previous entry on the same
                // instance lies below bottom minus margin becomes back. Later matches overwrite
                // front and back.
                for (int i = 0; i != kind.HideResource.Count; i++)
                {
                    ToolboxService st = kind.HideResource[i];

                    if (st.HideResource > this.topTime - MenuOptions.TemplateResolver.ClipMargin && st.HideResource < this.bottomTime + MenuOptions.TemplateResolver.ClipMargin)
                    {
                        res.Add(st);
                        continue;
                    }

                    if (st.HideResource < this.topTime - MenuOptions.TemplateResolver.ClipMargin && i != kind.HideResource.Count - 1)
                    {
                        if (kind.HideResource[i + 1].HideResource > this.topTime + MenuOptions.TemplateResolver.ClipMargin && ReferenceEquals(kind.HideResource[i + 1].PrintPartition.PrintPartition, st.PrintPartition.PrintPartition))
                        {
                            front = st;
                            continue;
                        }
                    }

                    if (st.HideResource > this.bottomTime + MenuOptions.TemplateResolver.ClipMargin && i != 0)
                    {
                        if (kind.HideResource[i - 1].HideResource < this.bottomTime - MenuOptions.TemplateResolver.ClipMargin && ReferenceEquals(kind.HideResource[i - 1].PrintPartition.PrintPartition, st.PrintPartition.PrintPartition))
                        {
                            back = st;
                        }
                    }
                }

                // With no entry inside the window, drawing proceeds only when both front and back
                // are non-null; otherwise listeners get the cleared data.
                if (res.Count == 0)
                {
                    if (back == null || front == null)
                    {
                        this.EnableRegistry();
                        return;
                    }
                }

                if (front != null)
                {
                    // The edge site is interpolated linearly at topTime between front and the
                    // first kept entry, or back when none. Example: front at value 2 and position
                    // 10, next at value 4 and position 20, topTime 3 gives dc 15.
                    ToolboxService trainEntity = res.Count == 0 ? back : res[0];

                    FunctionSite td = new FunctionSite();
                    td.reasonLength = front.PrintPartition.PrintPartition;
                    td.dc = front.PrintPartition.HideResource + (trainEntity.PrintPartition.HideResource - front.PrintPartition.HideResource) * (this.topTime - front.HideResource) / (trainEntity.HideResource - front.HideResource);

                    this.drawData.reasonLength.sites.Add(td);
                }

                // Inside entries keep their own positions and land between the two edge sites, so
                // sites stay in entry order.
                foreach (ToolboxService trainTime in res)
                {
                    FunctionSite td = new FunctionSite();
                    td.reasonLength = trainTime.PrintPartition.PrintPartition;
                    td.dc = trainTime.PrintPartition.HideResource;
                    this.drawData.reasonLength.sites.Add(td);
                }

                if (back != null)
                {
                    // Mirror of the front case, interpolating at bottomTime between the last kept
                    // entry, or front when none, and back.
                    ToolboxService trainEntity = res.Count == 0 ? front : res[res.Count - 1];

                    FunctionSite td = new FunctionSite();
                    td.reasonLength = back.PrintPartition.PrintPartition;
                    td.dc = trainEntity.PrintPartition.HideResource + (back.PrintPartition.HideResource - trainEntity.PrintPartition.HideResource) * (this.bottomTime - trainEntity.HideResource) / (back.HideResource - trainEntity.HideResource);

                    this.drawData.reasonLength.sites.Add(td);
                }

                TextFileContext tsc = new TextFileContext();
                // lineColorList is new for each Database in d.OrderTextFile, so groups never merge
                // across them.
                foreach (Database t in d.OrderTextFile)
                {
                    Dictionary<MenuOptions.ClientCollection, ResourceFactory> lineColorList = new Dictionary<MenuOptions.ClientCollection, ResourceFactory>();
                    foreach (FunctionSite point in this.drawData.reasonLength.sites)
                    {
                        NodeLayout layout = point;
                        ControlService station = layout.UnregisterIcon;
                        float distance = layout.PrintPartition;
                        // Sites at a station this Database does not list are skipped.
                        if (!t.OrderOptions.ContainsKey(station))
                        {
                            continue;
                        }

                        foreach (RegistrySite train in t.OrderOptions[station].OrderOptions)
                        {
                            // A train needs at least two points to form a segment.
                            if (train.HideResource.Count < 2)
                            {
                                continue;
                            }

                            for (int i = 0; i != train.HideResource.Count - 1; i++)
                            {
                                PackageDictionary tdp = train.HideResource[i];
                                PackageDictionary tdp2 = train.HideResource[i + 1];

                                // Only consecutive points on the same line instance form a
                                // segment, and that line must have a kind in kindByNumber.
                                if (!ReferenceEquals(tdp.HideResource, tdp2.HideResource))
                                {
                                    continue;
                                }
                                ControlService line = tdp.HideResource;
                                if (!this.kindByNumber.ContainsKey(line.UnregisterIcon))
                                {
                                    continue;
                                }
                                MemoryStack lineKind = this.kindByNumber[line.UnregisterIcon];

                                // Keeps the segment only if distance lies strictly between its two
                                // point positions, each widened by a MenuItemHelper.arh constant.
                                if (tdp.PrintPartition.HideResource - MenuItemHelper.arh(38707) >= distance || tdp2.PrintPartition.HideResource + MenuItemHelper.arh(38711) <= distance)
                                {
                                    continue;
                                }

                                // Linear interpolation of the time at distance. Example: positions
                                // 0 and 10 with times 100 and 120 and distance 5 give 110.
                                float trainTime = tdp.OrderOptions + (distance - tdp.PrintPartition.HideResource) * (tdp2.OrderOptions - tdp.OrderOptions) / (tdp2.PrintPartition.HideResource - tdp.PrintPartition.HideResource);

                                ViewStack ti = new ViewStack();
                                ti.train = train;
                                ti.service = line;
                                ti.start = trainTime;

                                // Segments that tsc cannot resolve under lineKind are dropped;
                                // otherwise tsc.Value becomes the axis position.
                                if (!tsc.UnregisterIcon(line, trainTime, lineKind))
                                {
                                    continue;
                                }
                                ti.axisPosition = tsc.Value;

                                // Segments are grouped by the identity of lineKind and the train's
                                // OrderOptions and OrderTextFile; a group's first segment creates
                                // its ResourceFactory.
                                ClientCollection tia = new ClientCollection();
                                tia.kind = lineKind;
                                tia.sk = train.OrderOptions;
                                tia.nodeInstance = train.OrderTextFile;
                                ResourceFactory tl;
                                if (!lineColorList.ContainsKey(tia))
                                {
                                    tl = new ResourceFactory();
                                    tl.kind = lineKind;
                                    tl.projection = t.OrderTextFile;
                                    lineColorList[tia] = tl;
                                }
                                else
                                {
                                    tl = lineColorList[tia];
                                }
                                tl.segments.Add(ti);
                            }
                        }
                    }

                    foreach (ResourceFactory tl in lineColorList.Values)
                    {
                        // Each group's segments are ordered by ascending axisPosition before the
                        // group joins drawData.lineGroups.
                        tl.segments.Sort((a, b) => (int)(a.axisPosition - b.axisPosition));
                        this.drawData.lineGroups.Add(tl);
                    }
                }

                // Handlers run only after all groups are built.
                this.EnableRegistry();
            }

            /// <summary>
            /// XMLにセーブ
            /// </summary>
            /// <param name="n">XMLノード</param>
            public void ClosePlugin(XmlElement n)
            {
                // Writes nothing unless data exists and kindIndex indexes UncheckTextFile, so a
                // cleared selection leaves these attributes unset.
                if (this.diagram != null)
                {
                    if (this.diagram.UnregisterIcon != null && this.kindIndex >= 0)
                    {
                        if (this.kindIndex < this.diagram.UnregisterIcon.UncheckTextFile.Count)
                        {
                            MemoryStack kind = this.diagram.UnregisterIcon.UncheckTextFile[this.kindIndex];

                            n.SetAttribute(ServerInvoker.UnregisterIcon(1719875), kind.PrintPartition);

                            // Bounds are stored as integers after multiplying by 1440 and
                            // truncating: 0.25 becomes 360, and 0.2501 also 360.
                            int top = (int)(this.topTime * 1440f);
                            n.SetAttribute(ServerInvoker.UnregisterIcon(1719898), top.ToString());
                            int bottom = (int)(this.bottomTime * 1440f);
                            n.SetAttribute(ServerInvoker.UnregisterIcon(1719937), bottom.ToString());
                        }
                    }
                }

            }

            /// <summary>
            /// XMLからロード
            /// </summary>
            /// <param name="n">XMLノード</param>
            public void EditDirectory(XmlElement n)
            {
                // Reads the attributes ClosePlugin(XmlElement) writes. An absent or empty name
                // sets kindName to ViewCollection.reasonLength and leaves loadedTopTime and
                // loadedBottomTime untouched.
                this.kindName = n.GetAttribute(ServerInvoker.UnregisterIcon(1719875));
                if (this.kindName.Length == 0)
                {
                    this.kindName = ViewCollection.reasonLength;
                    return;
                }

                // Dividing by 1440 undoes the save: 360 gives 0.25. A missing or non-numeric time
                // attribute makes Convert.ToInt32 throw FormatException.
                this.loadedTopTime = (Convert.ToInt32(n.GetAttribute(ServerInvoker.UnregisterIcon(1719898))) / 1440f);
                this.loadedBottomTime = (Convert.ToInt32(n.GetAttribute(ServerInvoker.UnregisterIcon(1719937))) / 1440f);
            }

            protected override void PrintPartition()
            {
                // 何もしない
            }

            protected override void HideResource()
            {
                // 何もしない
            }

            /// <summary>
            /// Clears handlers, calls diagram.PrintPartition, then drops the reference; afterwards
            /// accessors and range methods see null and return their empty results.
            /// </summary>
            protected override void UnregisterIcon()
            {
                this.redrawHandlers.Clear();
                if (this.diagram != null)
                {
                    this.diagram.PrintPartition();
                    this.diagram = null;
                }
                this.kindByNumber.Clear();
            }

            private void ClosePlugin(int i, DockingPaneTable<SolutionLoader> dia)
            {
                // Refills kindByNumber from dia without clearing it first; when a number appears
                // under several kinds, the last kind in UncheckTextFile wins.
                foreach (MemoryStack knd in dia.UnregisterIcon.UncheckTextFile)
                {
                    foreach (ToolboxService t in knd.HideResource)
                    {
                        this.kindByNumber[t.PrintPartition.PrintPartition.UnregisterIcon] = knd;
                    }
                }

                // Default: index 0 and both bounds 0.
                OutlineInfo p = new OutlineInfo();
                p.reasonLength = 0;
                p.eg = 0f;
                p.nodeInstance = 0f;

                // A name loaded from XML selects the first kind whose PrintPartition matches and
                // applies the loaded bounds; without a non-null match the zero default stays.
                if (this.kindName != null)
                {
                    MemoryStack kind = ToolbarDictionary.reasonLength;
                    foreach (MemoryStack knd in dia.UnregisterIcon.UncheckTextFile)
                    {
                        if (ControlLayout.UnregisterIcon(knd.PrintPartition, this.kindName))
                        {
                            kind = knd;
                            break;
                        }
                    }

                    if (kind != null)
                    {
                        p.reasonLength = kind.UnregisterIcon;
                        p.eg = this.loadedTopTime;
                        p.nodeInstance = this.loadedBottomTime;
                    }
                }

                // ClosePlugin(Partition) reads this.diagram, not dia, for the rebuild.
                this.ClosePlugin(p);
            }

            private void EnableRegistry()
            {
                // Handlers run in registration order with this as the DomainService; Count is
                // reread each pass, so a handler added during the loop is called too.
                for (int i = 0; i != this.redrawHandlers.Count; i++)
                {
                    this.redrawHandlers[i](this);
                }
            }

            /// <summary>
            /// Handlers receive the model only through DomainService.
            /// </summary>
            public delegate void FileTable(MenuOptions.DomainService model);

        }
    }
}
