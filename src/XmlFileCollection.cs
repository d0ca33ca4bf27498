/*
 * Parses free text into a PackageCollection and resolves term sets to integer ids through SQL
 * queries. NodeCollection.ClosePlugin(string) runs three groups of regular expressions and a word
 * split over the text, then submits the package through base.ClosePlugin and keeps the returned
 * task in pendingTask. The completion overload turns the task's int list into MenuItemSite entries
 * of a DiskTree, adds text for symbol words found in the input, hands the tree to the single
 * stored callback and then calls PrintPartition on the task. SymbolEventArgs reads a MenuItemSet
 * and an IDbConnection and gathers ids into a MemoryResolver, and VectorDictionary wraps such an
 * id list in an IconCollection. foundSymbols is shared between a parse and its completion, so
 * starting a new parse before the earlier completion runs clears symbols that completion will
 * read.
 */
namespace jaldezo
{
    public class XmlFileCollection
    {
        /// <summary>
        /// The type handed to every EditorScope handler: NodeCollection passes itself, so a handler
        /// can read or change ClearNode before the completion step copies it into the DiskTree.
        /// </summary>
        public interface StreamScope : WindowConverter.ActivityInvoker
        {
            bool ClearNode
            { get; set; }
        }

        /// <summary>
        /// Four strings read only by the completion step: reasonLength and nodeInstance give the
        /// tree's reasonLength for the with-results and no-results cases, addressToken seeds the
        /// symbol text, and timerMap is combined with that text last.
        /// </summary>
        public sealed class PackageSerializer
        {
            public string reasonLength;
            public string nodeInstance;
            public string addressToken;
            public string timerMap;
        }

        public sealed class NodeCollection : WindowConverter.DialogSite, XmlFileCollection.StreamScope
        {
            /// <summary>
            /// Run in registration order by the private ClosePlugin(); duplicates are kept, so a
            /// handler added twice runs twice, and UnregisterIcon empties the list.
            /// </summary>
            private System.Collections.Generic.List<XmlFileCollection.NodeCollection.EditorScope> handlers;

            /// <summary>
            /// Task from the latest submission; a new submission overwrites it without calling
            /// PrintPartition on the earlier task, and only UnregisterIcon calls PrintPartition on
            /// it and swaps in DiskType.reasonLength.
            /// </summary>
            private DockingPaneTable<System.Collections.Generic.IReadOnlyList<int>> pendingTask;

            /// <summary>
            /// Sole receiver of finished trees; it is invoked with no null check, so it must be set
            /// before any submission completes.
            /// </summary>
            private XmlFileCollection.NodeCollection.ToolbarSerializer resultCallback;

            private bool clearNode;

            /// <summary>
            /// Keys are compared against lower-cased words from the input; values are the token
            /// text the completion step appends for each matched key.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, string> symbolTokens;

            /// <summary>
            /// Symbol words of the latest parse in input order, repeats included; each entry passed
            /// a ContainsKey test on symbolTokens first, so the completion step's indexer lookup
            /// always finds it.
            /// </summary>
            private System.Collections.Generic.List<string> foundSymbols;

            /// <summary>
            /// Read field by field in the completion step without a null check, so the constructor
            /// argument must not be null.
            /// </summary>
            private XmlFileCollection.PackageSerializer options;

            public delegate void EditorScope(XmlFileCollection.StreamScope model);

            public delegate void ToolbarSerializer(ViewInfo refinfo);

            public NodeCollection(int id, ContextInvoker contextInvoker, XmlFileCollection.PackageSerializer packageOptions) : base(id, contextInvoker)
            {
                this.handlers = new System.Collections.Generic.List<XmlFileCollection.NodeCollection.EditorScope>();
                // Starting value of ClearNode; handlers or callers may change it before completion
                // reads it.
                clearNode = MenuItemHelper.UnregisterIcon(55582) != 0;
                symbolTokens = new System.Collections.Generic.Dictionary<string, string>();
                foundSymbols = new System.Collections.Generic.List<string>();
                // Sixteen entries are set through the indexer, so two keys that come back as the
                // same string overwrite instead of throwing; the last five reuse value ids from
                // earlier entries, so those keys share a token with an earlier key.
                symbolTokens[ServerInvoker.UnregisterIcon(1729241)] = ServerInvoker.UnregisterIcon(1729256);
                symbolTokens[ServerInvoker.UnregisterIcon(1729275)] = ServerInvoker.UnregisterIcon(1729288);
                symbolTokens[ServerInvoker.UnregisterIcon(1729313)] = ServerInvoker.UnregisterIcon(1729328);
                symbolTokens[ServerInvoker.UnregisterIcon(1729355)] = ServerInvoker.UnregisterIcon(1729364);
                symbolTokens[ServerInvoker.UnregisterIcon(1729385)] = ServerInvoker.UnregisterIcon(1729404);
                symbolTokens[ServerInvoker.UnregisterIcon(1729433)] = ServerInvoker.UnregisterIcon(1729446);
                symbolTokens[ServerInvoker.UnregisterIcon(1729465)] = ServerInvoker.UnregisterIcon(1729478);
                symbolTokens[ServerInvoker.UnregisterIcon(1729503)] = ServerInvoker.UnregisterIcon(1729516);
                symbolTokens[ServerInvoker.UnregisterIcon(1729535)] = ServerInvoker.UnregisterIcon(1729552);
                symbolTokens[ServerInvoker.UnregisterIcon(1729571)] = ServerInvoker.UnregisterIcon(1729586);
                symbolTokens[ServerInvoker.UnregisterIcon(1729605)] = ServerInvoker.UnregisterIcon(1729616);
                symbolTokens[ServerInvoker.UnregisterIcon(1729655)] = ServerInvoker.UnregisterIcon(1729256);
                symbolTokens[ServerInvoker.UnregisterIcon(1729672)] = ServerInvoker.UnregisterIcon(1729364);
                symbolTokens[ServerInvoker.UnregisterIcon(1729683)] = ServerInvoker.UnregisterIcon(1729446);
                symbolTokens[ServerInvoker.UnregisterIcon(1729696)] = ServerInvoker.UnregisterIcon(1729516);
                symbolTokens[ServerInvoker.UnregisterIcon(1729713)] = ServerInvoker.UnregisterIcon(1729586);
                options = packageOptions;
            }

            public void ClosePlugin(XmlFileCollection.NodeCollection.ToolbarSerializer callback)
            {
                // Replaces any earlier callback, since only one is kept; null is stored as given.
                resultCallback = callback;
            }

            /// <summary>
            /// Registers a handler for the HideResource notification, checking first the inherited
            /// b_ flag (InvalidOperationException) and then null (ArgumentNullException), so
            /// nothing is added when either check throws.
            /// </summary>
            public void ClosePlugin(XmlFileCollection.NodeCollection.EditorScope handler)
            {
                if (b_)
                {
                    throw new System.InvalidOperationException();
                }

                if (handler == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.handlers.Add(handler);
            }

            /// <summary>
            /// Calls PrintPartition on the in-flight task, if any, and then drops every handler;
            /// later registrations still work unless b_ blocks them.
            /// </summary>
            protected override void UnregisterIcon()
            {
                if (pendingTask != null)
                {
                    // PrintPartition runs on the old task before the field is overwritten,
                    // otherwise that task would no longer be reachable here.
                    pendingTask.PrintPartition();
                    pendingTask = DiskType.reasonLength;
                }

                handlers.Clear();
            }

            /// <summary>
            /// Empty on purpose: this type has no work to do for this override.
            /// </summary>
            protected override void PrintPartition()
            { }

            protected override void HideResource()
            {
                // HideResource only fans out to the registered handlers.
                ClosePlugin();
            }

            private void ClosePlugin()
            {
                // Passes this instance to each handler; the bound reads handlers.Count on every
                // pass, so a handler added by a running handler is also called in the same pass.
                for (int index = MenuItemHelper.UnregisterIcon(55145); index != handlers.Count; index = index + MenuItemHelper.UnregisterIcon(55149))
                {
                    handlers[index](this);
                }
            }

            public bool ClearNode
            {
                get
                {
                    return clearNode;
                }

                set
                {
                    clearNode = value;
                }
            }

            /// <summary>
            /// Builds one package from the text in three stages, regex extraction into mc, a word
            /// split into mb, and phrase growth inside mb, then submits it; all stages write into
            /// the same package object.
            /// </summary>
            public void ClosePlugin(string text)
            {
                // Cleared first so symbols from the previous input do not carry into this input's
                // completion.
                foundSymbols.Clear();
                NetworkLoader.arr();
                var package = new PackageCollection
                {
                    mb = new System.Collections.Generic.List<System.Collections.Generic.List<string>>(),
                    reasonLength = new System.Collections.Generic.List<string>(),
                    mc = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>(),
                };
                // Six patterns, each paired by index with one entry of deviceKeyGroups,
                // deviceValueGroups and deviceNameGroups, which pick the capture group read as
                // key, value and name; all four arrays must keep the same length and order.
                string[] devicePatterns = RegistryConverter.UnregisterIcon(MenuItemHelper.UnregisterIcon(55153));
                devicePatterns[MenuItemHelper.UnregisterIcon(55157)] = ServerInvoker.UnregisterIcon(1727571);
                devicePatterns[MenuItemHelper.UnregisterIcon(55161)] = ServerInvoker.UnregisterIcon(1727731);
                devicePatterns[MenuItemHelper.UnregisterIcon(55165)] = ServerInvoker.UnregisterIcon(1727929);
                devicePatterns[MenuItemHelper.UnregisterIcon(55169)] = ServerInvoker.UnregisterIcon(1728087);
                devicePatterns[MenuItemHelper.UnregisterIcon(55173)] = ServerInvoker.UnregisterIcon(1728283);
                devicePatterns[MenuItemHelper.UnregisterIcon(55177)] = ServerInvoker.UnregisterIcon(1728386);
                int[] deviceKeyGroups = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(55181));
                MenuItemHelper.UnregisterIcon(deviceKeyGroups, 55185);
                int[] deviceValueGroups = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(55210));
                MenuItemHelper.UnregisterIcon(deviceValueGroups, 55214);
                int[] deviceNameGroups = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(55239));
                MenuItemHelper.UnregisterIcon(deviceNameGroups, 55243);
                for (int patternIndex = MenuItemHelper.UnregisterIcon(55268); patternIndex < devicePatterns.Length; patternIndex = patternIndex + MenuItemHelper.UnregisterIcon(55280))
                {
                    // A new Regex is built for every pattern on each call, and every match
                    // anywhere in the text is visited.
                    foreach (System.Text.RegularExpressions.Match match in new System.Text.RegularExpressions.Regex(devicePatterns[patternIndex]).Matches(text))
                    {
                        System.Text.RegularExpressions.GroupCollection groups = match.Groups;
                        // The name capture is added to package.reasonLength only when its IndexOf
                        // result equals the MenuItemHelper constant, the same gate used for values
                        // below.
                        if (package.reasonLength.IndexOf(groups[deviceNameGroups[patternIndex]].ToString()) == MenuItemHelper.UnregisterIcon(55272))
                        {
                            package.reasonLength.Add(groups[deviceNameGroups[patternIndex]].ToString());
                        }

                        // A new key gets a list headed by the name and then the value, with no
                        // FunctionDesigner check on that first value; a known key only gains the
                        // value when the IndexOf gate and FunctionDesigner.UnregisterIcon(value,
                        // "") both pass. Example: matches (K, N, V) then (K, N, W) give mc[K] =
                        // [N, V], then [N, V, W] if W passes both tests.
                        if (package.mc.ContainsKey(groups[deviceKeyGroups[patternIndex]].ToString()))
                        {
                            if (package.mc[groups[deviceKeyGroups[patternIndex]].ToString()].IndexOf(groups[deviceValueGroups[patternIndex]].ToString()) == MenuItemHelper.UnregisterIcon(55276))
                            {
                                if (FunctionDesigner.UnregisterIcon(groups[deviceValueGroups[patternIndex]].ToString(), ""))
                                {
                                    package.mc[groups[deviceKeyGroups[patternIndex]].ToString()].Add(groups[deviceValueGroups[patternIndex]].ToString());
                                }
                            }
                        }
                        else
                        {
                            package.mc[groups[deviceKeyGroups[patternIndex]].ToString()] = new System.Collections.Generic.List<string>();
                            package.mc[groups[deviceKeyGroups[patternIndex]].ToString()].Add(groups[deviceNameGroups[patternIndex]].ToString());
                            package.mc[groups[deviceKeyGroups[patternIndex]].ToString()].Add(groups[deviceValueGroups[patternIndex]].ToString());
                        }
                    }
                }

                // Three patterns that fill the same dictionary; unlike device matches, a new key
                // starts with the value alone, and a key a device match already created keeps its
                // name at the head and only gains values.
                string[] functionPatterns = RegistryConverter.UnregisterIcon(MenuItemHelper.UnregisterIcon(55284));
                functionPatterns[MenuItemHelper.UnregisterIcon(55288)] = ServerInvoker.UnregisterIcon(1728528);
                functionPatterns[MenuItemHelper.UnregisterIcon(55292)] = ServerInvoker.UnregisterIcon(1728738);
                functionPatterns[MenuItemHelper.UnregisterIcon(55296)] = ServerInvoker.UnregisterIcon(1728948);
                int[] functionKeyGroups = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(55300));
                MenuItemHelper.UnregisterIcon(functionKeyGroups, 55304);
                int[] functionValueGroups = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(55317));
                MenuItemHelper.UnregisterIcon(functionValueGroups, 55321);
                for (int patternIndex = MenuItemHelper.UnregisterIcon(55334); patternIndex < functionPatterns.Length; patternIndex = patternIndex + MenuItemHelper.UnregisterIcon(55342))
                {
                    foreach (System.Text.RegularExpressions.Match match in new System.Text.RegularExpressions.Regex(functionPatterns[patternIndex]).Matches(text))
                    {
                        System.Text.RegularExpressions.GroupCollection groups = match.Groups;
                        if (package.mc.ContainsKey(groups[functionKeyGroups[patternIndex]].ToString()))
                        {
                            if (package.mc[groups[functionKeyGroups[patternIndex]].ToString()].IndexOf(groups[functionValueGroups[patternIndex]].ToString()) == MenuItemHelper.UnregisterIcon(55338))
                            {
                                if (FunctionDesigner.UnregisterIcon(groups[functionValueGroups[patternIndex]].ToString(), ""))
                                {
                                    package.mc[groups[functionKeyGroups[patternIndex]].ToString()].Add(groups[functionValueGroups[patternIndex]].ToString());
                                }
                            }
                        }
                        else
                        {
                            package.mc[groups[functionKeyGroups[patternIndex]].ToString()] = new System.Collections.Generic.List<string>();
                            package.mc[groups[functionKeyGroups[patternIndex]].ToString()].Add(groups[functionValueGroups[patternIndex]].ToString());
                        }
                    }
                }

                // Two patterns whose key and value group indexes are set slot by slot here rather
                // than through the array helper; the merge rule is the same as for the function
                // patterns.
                string[] serverPatterns = RegistryConverter.UnregisterIcon(MenuItemHelper.UnregisterIcon(55346));
                serverPatterns[MenuItemHelper.UnregisterIcon(55350)] = ServerInvoker.UnregisterIcon(1729102);
                serverPatterns[MenuItemHelper.UnregisterIcon(55354)] = ServerInvoker.UnregisterIcon(1729157);
                int[] serverKeyGroups = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(55358));
                serverKeyGroups[MenuItemHelper.UnregisterIcon(55362)] = MenuItemHelper.UnregisterIcon(55366);
                serverKeyGroups[MenuItemHelper.UnregisterIcon(55370)] = MenuItemHelper.UnregisterIcon(55374);
                int[] serverValueGroups = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(55378));
                serverValueGroups[MenuItemHelper.UnregisterIcon(55382)] = MenuItemHelper.UnregisterIcon(55386);
                serverValueGroups[MenuItemHelper.UnregisterIcon(55390)] = MenuItemHelper.UnregisterIcon(55394);
                for (int patternIndex = MenuItemHelper.UnregisterIcon(55398); patternIndex < serverPatterns.Length; patternIndex = patternIndex + MenuItemHelper.UnregisterIcon(55406))
                {
                    foreach (System.Text.RegularExpressions.Match match in new System.Text.RegularExpressions.Regex(serverPatterns[patternIndex]).Matches(text))
                    {
                        System.Text.RegularExpressions.GroupCollection groups = match.Groups;
                        if (package.mc.ContainsKey(groups[serverKeyGroups[patternIndex]].ToString()))
                        {
                            if (package.mc[groups[serverKeyGroups[patternIndex]].ToString()].IndexOf(groups[serverValueGroups[patternIndex]].ToString()) == MenuItemHelper.UnregisterIcon(55402))
                            {
                                if (FunctionDesigner.UnregisterIcon(groups[serverValueGroups[patternIndex]].ToString(), ""))
                                {
                                    package.mc[groups[serverKeyGroups[patternIndex]].ToString()].Add(groups[serverValueGroups[patternIndex]].ToString());
                                }
                            }
                        }
                        else
                        {
                            package.mc[groups[serverKeyGroups[patternIndex]].ToString()] = new System.Collections.Generic.List<string>();
                            package.mc[groups[serverKeyGroups[patternIndex]].ToString()].Add(groups[serverValueGroups[patternIndex]].ToString());
                        }
                    }
                }

                // trimChars strips word ends and also decides, in the phrase stage, whether a word
                // ends a phrase; separators drive the split.
                char[] trimChars = DialogLayout.UnregisterIcon(MenuItemHelper.UnregisterIcon(55410));
                MenuItemHelper.UnregisterIcon(trimChars, 55414);
                char[] separators = DialogLayout.UnregisterIcon(MenuItemHelper.UnregisterIcon(55431));
                MenuItemHelper.UnregisterIcon(separators, 55435);
                // Split keeps empty strings between adjacent separators; the non-empty check below
                // skips them.
                string[] words = text.Split(separators);
                for (int wordIndex = MenuItemHelper.UnregisterIcon(55446); wordIndex < words.Length; wordIndex = wordIndex + MenuItemHelper.UnregisterIcon(55454))
                {
                    if (words[wordIndex].Trim(trimChars).Length != 0)
                    {
                        // OverflowException, ArgumentNullException and CultureNotFoundException
                        // are swallowed, so such a word becomes neither a symbol nor a phrase; if
                        // the culture name is not found, the constructor throws for every
                        // non-empty word and all of them are dropped.
                        try
                        {
                            // Only the exception path matters: a word that parses as a number
                            // under the culture named by this string is dropped, and only
                            // FormatException lets a word through.
                            double.Parse(words[wordIndex].Trim(trimChars), new System.Globalization.CultureInfo(ServerInvoker.UnregisterIcon(1729218)));
                        }
                        catch (System.FormatException)
                        {
                            // A match is recorded in lower case with repeats; each non-numeric
                            // word then gets its own one-item list in mb, stored untrimmed after
                            // the Replace, so trimming happens only in the phrase stage.
                            if (symbolTokens.ContainsKey(words[wordIndex].Trim(trimChars).ToLower()))
                            {
                                foundSymbols.Add(words[wordIndex].Trim(trimChars).ToLower());
                            }

                            package.mb.Add(new System.Collections.Generic.List<string>());
                            package.mb[package.mb.Count - MenuItemHelper.UnregisterIcon(55450)].Add(words[wordIndex].Replace(ServerInvoker.UnregisterIcon(1705172), ServerInvoker.UnregisterIcon(1729229)));
                        }
                        catch (System.OverflowException)
                        {}
                        catch (System.ArgumentNullException)
                        {}
                        catch (System.Globalization.CultureNotFoundException)
                        {}
                    }
                }

                // Read once before the loop; the loop only grows inner lists and never mb itself,
                // and on entry each inner list holds exactly one word.
                int phraseCount = package.mb.Count;
                for (var phraseIndex = MenuItemHelper.UnregisterIcon(55458); phraseIndex < phraseCount; phraseIndex = phraseIndex + MenuItemHelper.UnregisterIcon(55522))
                {
                    // A word longer than the limit, or one that trimming would shorten, only gets
                    // its trimmed form written back and starts no phrase.
                    if (package.mb[phraseIndex][MenuItemHelper.UnregisterIcon(55462)].Length > MenuItemHelper.UnregisterIcon(55466) || package.mb[phraseIndex][MenuItemHelper.UnregisterIcon(55470)].Trim(trimChars).Length != package.mb[phraseIndex][MenuItemHelper.UnregisterIcon(55474)].Length)
                    {
                        package.mb[phraseIndex][MenuItemHelper.UnregisterIcon(55478)] = package.mb[phraseIndex][MenuItemHelper.UnregisterIcon(55482)].Trim(trimChars);
                    }
                    else
                    {
                        // A short word with no trim characters starts a phrase that may absorb the
                        // words after it.
                        var combined = package.mb[phraseIndex][MenuItemHelper.UnregisterIcon(55486)].Trim(trimChars);
                        for (var offset = MenuItemHelper.UnregisterIcon(55490); offset < MenuItemHelper.UnregisterIcon(55518); offset = offset + MenuItemHelper.UnregisterIcon(55514))
                        {
                            // Stops at the end of mb, so the last words start only short phrases.
                            if (phraseIndex + offset >= phraseCount)
                            {
                                break;
                            }

                            // A following word longer than the limit ends the phrase before it is
                            // added.
                            if (package.mb[phraseIndex + offset][MenuItemHelper.UnregisterIcon(55494)].Trim(trimChars).Length > MenuItemHelper.UnregisterIcon(55498))
                            {
                                break;
                            }

                            // Each step joins one more trimmed word with the separator string and
                            // appends the result, so a list grows from shortest to longest form.
                            combined = ActivatorType.UnregisterIcon(combined, ServerInvoker.UnregisterIcon(9661), package.mb[phraseIndex + offset][MenuItemHelper.UnregisterIcon(55502)].Trim(trimChars));
                            package.mb[phraseIndex].Add(combined);
                            // A following word with trim characters at its ends is joined and then
                            // ends the phrase. Example: A and B short and clean, C short with a
                            // trailing trim character gives mb[A] = [A, A+sep+B,
                            // A+sep+B+sep+trim(C)] if the offset range reaches that far.
                            if (package.mb[phraseIndex + offset][MenuItemHelper.UnregisterIcon(55506)].Trim(trimChars).Length != package.mb[phraseIndex + offset][MenuItemHelper.UnregisterIcon(55510)].Length)
                            {
                                break;
                            }
                        }
                    }
                }

                // The completion overload is handed in as the continuation, and the returned task
                // is kept so UnregisterIcon can call PrintPartition on it.
                pendingTask = base.ClosePlugin.HideResource<MenuItemSet, System.Collections.Generic.IReadOnlyList<int>>().UnregisterIcon(package, new TextFileList<MenuItemSet, System.Collections.Generic.IReadOnlyList<int>>(ClosePlugin));
            }

            /// <summary>
            /// Runs when the submission finishes; the MenuItemSet argument is not read, and results
            /// come only from completedTask.UnregisterIcon.
            /// </summary>
            public void ClosePlugin(MenuItemSet reasonLength, DockingPaneTable<System.Collections.Generic.IReadOnlyList<int>> completedTask)
            {
                // The tree's reasonLength starts as options.reasonLength and nodeInstance as
                // clearNode; both are replaced below when no id arrives.
                var tree = new DiskTree
                {
                    oc = ((clearNode ? 1 : 0) == MenuItemHelper.UnregisterIcon(55526)),
                    addressToken = MenuItemHelper.UnregisterIcon(55530) != 0,
                    reasonLength = options.reasonLength,
                    od = new System.Collections.Generic.List<MenuItemSite>(),
                    nodeInstance = clearNode,
                };
                // Each returned id becomes one MenuItemSite, with om and oo set from fixed
                // MenuItemHelper constants, in the order the ids arrive.
                for (int index = MenuItemHelper.UnregisterIcon(55534); index < completedTask.UnregisterIcon.Count; index = index + MenuItemHelper.UnregisterIcon(55546))
                {
                    MenuItemSite site = new MenuItemSite();
                    site.reasonLength = completedTask.UnregisterIcon[index];
                    site.om = (MelveRix.SymmetryRefEnum)MenuItemHelper.UnregisterIcon(55538);
                    site.oo = (MelveRix.AtlasVisualStyle)MenuItemHelper.UnregisterIcon(55542);
                    tree.od.Add(site);
                }

                // With no ids, oj is set to empty and reasonLength switches to
                // options.nodeInstance; symbol text below still overrides oj.
                if (tree.od.Count == 0)
                {
                    tree.oj = "";
                    tree.reasonLength = options.nodeInstance;
                    tree.nodeInstance = MenuItemHelper.UnregisterIcon(55550) != 0;
                }

                // Folds every found symbol into oj. Example: symbols [x, y] give oj =
                // W(W(addressToken, x, s1, token(x), s2), y, s1, token(y), s2), where W is
                // WindowScope.UnregisterIcon, and that result is then combined with timerMap.
                if (foundSymbols.Count > MenuItemHelper.UnregisterIcon(55554))
                {
                    tree.oj = options.addressToken;
                    foreach (string symbol in foundSymbols)
                    {
                        // Five slots get the running text, the symbol, a ServerInvoker string, the
                        // symbol's token and another ServerInvoker string; the slot order comes
                        // from the MenuItemHelper constants.
                        string[] parts = RegistryConverter.UnregisterIcon(MenuItemHelper.UnregisterIcon(55558));
                        parts[MenuItemHelper.UnregisterIcon(55562)] = tree.oj;
                        parts[MenuItemHelper.UnregisterIcon(55566)] = symbol;
                        parts[MenuItemHelper.UnregisterIcon(55570)] = ServerInvoker.UnregisterIcon(1729234);
                        parts[MenuItemHelper.UnregisterIcon(55574)] = symbolTokens[symbol];
                        parts[MenuItemHelper.UnregisterIcon(55578)] = ServerInvoker.UnregisterIcon(9601);
                        tree.oj = WindowScope.UnregisterIcon(parts);
                    }

                    tree.oj = RegistryAttribute.UnregisterIcon(tree.oj, options.timerMap);
                }

                // The tree is delivered before PrintPartition is called on completedTask.
                resultCallback(tree);
                completedTask.PrintPartition();
            }
        }
    }

    /// <summary>
    /// Builds an IconCollection for a MenuItemSet from the id list of the MemoryResolver that
    /// OrderOptions returns for it.
    /// </summary>
    public class VectorDictionary : XmlFileEventArgs<MenuItemSet, System.Collections.Generic.IReadOnlyList<int>, System.Collections.Generic.List<int>>
    {
        public VectorDictionary(ActivityManager reasonLength) :base(reasonLength)
        {}

        protected override DialogDesigner<MenuItemSet, System.Collections.Generic.IReadOnlyList<int>, System.Collections.Generic.List<int>> UnregisterIcon(MenuItemSet reasonLength)
        {
            // MemoryResolver carries the id list in reasonLength, the same shape SymbolEventArgs
            // produces.
            var nodeInstance = OrderOptions.HideResource<MenuItemSet, MemoryResolver>().UnregisterIcon(reasonLength);
            return new IconCollection(reasonLength, this, nodeInstance.reasonLength);
        }
    }

    /// <summary>
    /// Only adjusts the inherited CloseConfig counter in its two overrides; everything else comes
    /// from DialogDesigner.
    /// </summary>
    public sealed class IconCollection : DialogDesigner<MenuItemSet, System.Collections.Generic.IReadOnlyList<int>, System.Collections.Generic.List<int>>
    {
        public IconCollection(MenuItemSet reasonLength, VectorDictionary nodeInstance, System.Collections.Generic.List<int> addressToken) : base(reasonLength, nodeInstance, addressToken)
        { }

        protected override void UnregisterIcon()
        {
            // Adds a MenuItemHelper constant to the inherited counter; PrintPartition subtracts
            // another one.
            int incremented = CloseConfig + MenuItemHelper.UnregisterIcon(32973);
            CloseConfig = incremented;
        }

        protected override void PrintPartition()
        {
            int decremented = CloseConfig - MenuItemHelper.UnregisterIcon(32977);
            CloseConfig = decremented;
        }
    }

    /// <summary>
    /// Resolves a MenuItemSet to int ids through SQL text built with string.Format, using EscapeSql
    /// for every string that goes into a query.
    /// </summary>
    public sealed class SymbolEventArgs : NodeConverter<MenuItemSet, MemoryResolver>
    {
        public SymbolEventArgs(System.Data.IDbConnection dbConnection) : base(dbConnection)
        { }

        /// <summary>
        /// Runs four stages in order against the same connection (per-key value queries with a
        /// fallback, one combined word query, then per-phrase queries), appending ids to one list
        /// through the same IndexOf gate.
        /// </summary>
        protected override MemoryResolver UnregisterIcon(System.Data.IDbConnection reasonLength, MenuItemSet nodeInstance)
        {
            NetworkLoader.arr();
            var result = new MemoryResolver();
            result.reasonLength = new System.Collections.Generic.List<int>();
            // One lookup over the whole UnregisterIcon word list; its result decides below whether
            // a key with no hits gets the fallback query.
            int wordIndex = CloseConfig(reasonLength, nodeInstance.UnregisterIcon);
            System.Collections.Generic.List<string> quotedWords = new System.Collections.Generic.List<string>();
            foreach (string word in nodeInstance.HideResource.Keys)
            {
                // One command per key; CommandText is replaced before each query run on it.
                using (System.Data.IDbCommand command = reasonLength.CreateCommand())
                {
                    int matchCount = MenuItemHelper.UnregisterIcon(32981);
                    for (int index = MenuItemHelper.UnregisterIcon(32985); index < nodeInstance.HideResource[word].Count; index = index + MenuItemHelper.UnregisterIcon(33005))
                    {
                        // Values for which ControlLayout.UnregisterIcon(value, "") is true are
                        // skipped and cost no query.
                        if (!ControlLayout.UnregisterIcon(nodeInstance.HideResource[word][index], ""))
                        {
                            // Key and value are both escaped before being formatted into the query
                            // text.
                            command.CommandText = string.Format(ServerInvoker.UnregisterIcon(1712219), EscapeSql(word), EscapeSql(nodeInstance.HideResource[word][index]));
                            using (System.Data.IDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    if (result.reasonLength.IndexOf(reader.GetInt32(MenuItemHelper.UnregisterIcon(32989))) == MenuItemHelper.UnregisterIcon(32993))
                                    {
                                        result.reasonLength.Add(reader.GetInt32(MenuItemHelper.UnregisterIcon(32997)));
                                    }

                                    // Counts every row read, including rows whose id was already
                                    // in the list.
                                    matchCount = matchCount + MenuItemHelper.UnregisterIcon(33001);
                                }
                            }
                        }
                    }

                    // Only a key whose value queries returned no rows reaches the fallback or the
                    // word list.
                    if (matchCount == 0)
                    {
                        if (wordIndex != MenuItemHelper.UnregisterIcon(33009))
                        {
                            // The fallback uses the key, one value picked by a constant index and
                            // the integer wordIndex, which is formatted in without escaping
                            // because it is an int.
                            command.CommandText = string.Format(ServerInvoker.UnregisterIcon(1712515), EscapeSql(word), EscapeSql(nodeInstance.HideResource[word][MenuItemHelper.UnregisterIcon(33013)]), wordIndex);
                            using (System.Data.IDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    if (result.reasonLength.IndexOf(reader.GetInt32(MenuItemHelper.UnregisterIcon(33017))) == MenuItemHelper.UnregisterIcon(33021))
                                    {
                                        result.reasonLength.Add(reader.GetInt32(MenuItemHelper.UnregisterIcon(33025)));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without a usable wordIndex the key itself joins quotedWords for the
                            // combined query.
                            quotedWords.Add(ActivatorType.UnregisterIcon(ServerInvoker.UnregisterIcon(1712955), EscapeSql(word), ServerInvoker.UnregisterIcon(1712984)));
                        }

                        // Values passing FunctionDesigner.UnregisterIcon(value, "") are quoted
                        // too, so the combined query searches both key and values.
                        for (int index = MenuItemHelper.UnregisterIcon(33029); index < nodeInstance.HideResource[word].Count; index = index + MenuItemHelper.UnregisterIcon(33033))
                        {
                            if (FunctionDesigner.UnregisterIcon(nodeInstance.HideResource[word][index], ""))
                            {
                                quotedWords.Add(ActivatorType.UnregisterIcon(ServerInvoker.UnregisterIcon(1712955), EscapeSql(nodeInstance.HideResource[word][index]), ServerInvoker.UnregisterIcon(1712984)));
                            }
                        }
                    }
                }
            }

            NetworkLoader.arr();
            // Phrase lists at or below the count limit add a quoted entry chosen by a constant
            // index.
            for (int phraseIndex = MenuItemHelper.UnregisterIcon(33037); phraseIndex < nodeInstance.PrintPartition.Count; phraseIndex = phraseIndex + MenuItemHelper.UnregisterIcon(33049))
            {
                if (nodeInstance.PrintPartition[phraseIndex].Count <= MenuItemHelper.UnregisterIcon(33041))
                {
                    quotedWords.Add(ActivatorType.UnregisterIcon(ServerInvoker.UnregisterIcon(1712955), EscapeSql(nodeInstance.PrintPartition[phraseIndex][MenuItemHelper.UnregisterIcon(33045)]), ServerInvoker.UnregisterIcon(1712984)));
                }
            }

            // The combined query runs only when quotedWords holds more than the limit, and its
            // joined list is lower-cased.
            if (quotedWords.Count > MenuItemHelper.UnregisterIcon(33053))
            {
                using (System.Data.IDbCommand command = reasonLength.CreateCommand())
                {
                    command.CommandText = string.Format(ServerInvoker.UnregisterIcon(1712991), CloseConfig(quotedWords).ToLower());
                    using (System.Data.IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (result.reasonLength.IndexOf(reader.GetInt32(MenuItemHelper.UnregisterIcon(33057))) == MenuItemHelper.UnregisterIcon(33061))
                            {
                                result.reasonLength.Add(reader.GetInt32(MenuItemHelper.UnregisterIcon(33065)));
                            }

                            // The string column is read and its value is not used.
                            reader.GetString(MenuItemHelper.UnregisterIcon(33069));
                        }
                    }
                }
            }

            NetworkLoader.arr();
            for (int phraseIndex = MenuItemHelper.UnregisterIcon(33073); phraseIndex < nodeInstance.PrintPartition.Count; phraseIndex = phraseIndex + MenuItemHelper.UnregisterIcon(33117))
            {
                if (nodeInstance.PrintPartition[phraseIndex].Count != MenuItemHelper.UnregisterIcon(33077))
                {
                    // Walks each phrase list from its last entry toward the start, one query per
                    // entry.
                    for (int variantIndex = nodeInstance.PrintPartition[phraseIndex].Count - MenuItemHelper.UnregisterIcon(33081); variantIndex >= MenuItemHelper.UnregisterIcon(33113); variantIndex = variantIndex - MenuItemHelper.UnregisterIcon(33109))
                    {
                        // quotedWords is reused as a one-item list here; the combined query has
                        // already run, so clearing it loses nothing.
                        quotedWords.Clear();
                        quotedWords.Add(ActivatorType.UnregisterIcon(ServerInvoker.UnregisterIcon(1712955), EscapeSql(nodeInstance.PrintPartition[phraseIndex][variantIndex]), ServerInvoker.UnregisterIcon(1712984)));
                        using (System.Data.IDbCommand command = reasonLength.CreateCommand())
                        {
                            // This query reuses the combined query's text but, unlike it, does not
                            // lower-case the term.
                            command.CommandText = string.Format(ServerInvoker.UnregisterIcon(1712991), CloseConfig(quotedWords));
                            // found starts from one MenuItemHelper constant and is set from
                            // another on each row, so the break below fires when the query ends
                            // with found false.
                            bool found = MenuItemHelper.UnregisterIcon(33085) != 0;
                            using (System.Data.IDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    found = MenuItemHelper.UnregisterIcon(33089) != 0;
                                    if (result.reasonLength.IndexOf(reader.GetInt32(MenuItemHelper.UnregisterIcon(33093))) == MenuItemHelper.UnregisterIcon(33097))
                                    {
                                        result.reasonLength.Add(reader.GetInt32(MenuItemHelper.UnregisterIcon(33101)));
                                    }

                                    reader.GetString(MenuItemHelper.UnregisterIcon(33105));
                                }
                            }

                            if (!found)
                            {
                                // Once the break fires, the entries before this one are not
                                // queried.
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the id from the first row when the query yields exactly one row, or the starting
        /// value when words is empty or the query yields none. Example: rows [7] give 7; rows [7,
        /// 9] give the constant returned on the second row.
        /// </summary>
        private int CloseConfig(System.Data.IDbConnection databaseConnection, System.Collections.Generic.IReadOnlyList<string> words)
        {
            int wordIndex = MenuItemHelper.UnregisterIcon(33121);
            if (words.Count == 0)
            {
                // An empty list returns before any command is made, so the database is not
                // touched.
                return wordIndex;
            }

            System.Collections.Generic.List<string> quoted = new System.Collections.Generic.List<string>();
            for (int wordPosition = MenuItemHelper.UnregisterIcon(33125); wordPosition < words.Count; wordPosition = wordPosition + MenuItemHelper.UnregisterIcon(33129))
            {
                quoted.Add(ActivatorType.UnregisterIcon(ServerInvoker.UnregisterIcon(1712955), EscapeSql(words[wordPosition]), ServerInvoker.UnregisterIcon(1712984)));
            }

            using (System.Data.IDbCommand command = databaseConnection.CreateCommand())
            {
                command.CommandText = string.Format(ServerInvoker.UnregisterIcon(1713074), CloseConfig(quoted));
                using (System.Data.IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A second row returns another constant at once, unless the first row's id
                        // equals the starting value.
                        if (wordIndex != MenuItemHelper.UnregisterIcon(33133))
                        {
                            return MenuItemHelper.UnregisterIcon(33137);
                        }

                        wordIndex = reader.GetInt32(MenuItemHelper.UnregisterIcon(33141));
                    }
                }
            }

            return wordIndex;
        }

        /// <summary>
        /// Joins quoted parts with a ServerInvoker separator, starting from a prefixed first part;
        /// parts must not be empty, which every caller ensures through a count check or a one-item
        /// list.
        /// </summary>
        private string CloseConfig(System.Collections.Generic.IReadOnlyList<string> parts)
        {
            var joined = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1713438), parts[MenuItemHelper.UnregisterIcon(33145)]);
            for (int partIndex = MenuItemHelper.UnregisterIcon(33149); partIndex < parts.Count; partIndex = partIndex + MenuItemHelper.UnregisterIcon(33153))
            {
                // The loop starts from a constant index and appends separator then part on each
                // step.
                joined = ActivatorType.UnregisterIcon(joined, ServerInvoker.UnregisterIcon(1704998), parts[partIndex]);
            }

            return joined;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal:
        /// O'Brien becomes O''Brien; null is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
