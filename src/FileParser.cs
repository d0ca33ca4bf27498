/*
 * Parses a '~'-separated settings string into a DiskTree of unit ids, clutch values, flags and
 * marker entries, and maps an angle to a season through four ranges that may wrap around. The
 * database side runs through NodeConverter subclasses: AddinSet reads activator ids for one
 * weapon, EditorResolver fills per-id text from code_table in up to three language passes, and
 * SolutionService maps code strings back to ids. BuilderEditor wraps one id's ImageLoader in a
 * ProcessList, StreamResolver builds one ProcessList per id of a SymbolManager, and
 * BuilderConverter passes its own counter changes on to those children. Indexes, steps and
 * defaults mostly come from MenuItemHelper.UnregisterIcon lookups rather than literals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MelveRix;
using System.Text;
using System.Web;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace jaldezo
{
    /// <summary>
    /// Holds only static parsing state and one parser, so it can be used without an instance.
    /// </summary>
    public class QueueSettings
    {
        // 유닛 세팅 쿼리 스트링 관련

        static char[] paramSeparator = "~".ToCharArray();
        /// <summary>
        /// Splits one marker field into its size and kind entries, after the '~' split has already
        /// cut the string into fields.
        /// </summary>
        static char[] groupSeparator = "*".ToCharArray();
        /// <summary>
        /// Splits the values inside a single field, such as the unit id list or the clutch values.
        /// </summary>
        static char[] valueSeparator = ",".ToCharArray();

        /// <summary>
        /// Reads fixed fields from the end of the '~' array by counting back from its length, then
        /// walks the leading fields as marker pairs. Each inner section has its own try/catch and
        /// falls back to a default, so a bad name or unit list does not discard the rest. A failure
        /// outside those sections, such as an unknown enum name, reaches the outer catch and
        /// returns an empty DiskTree. Callers cannot tell an empty result from a wrong prefix apart
        /// from an empty result caused by a bad marker.
        /// </summary>
        public static ViewInfo UnregisterIcon(string settingsText, bool nodeInstance)
        {
            DiskTree result = new DiskTree();
            // Set first so it is already on the result before any early return. The early returns
            // build a fresh DiskTree, though, so this flag is not carried on failure.
            result.nodeInstance = nodeInstance;

            try
            {
                // The prefix picks how oc is set. Any string starting with neither prefix gets an
                // empty result straight away, before any splitting.
                if (settingsText.StartsWith("RP"))
                {
                    result.oc = MenuItemHelper.UnregisterIcon(31953) != 0;
                }
                else if (settingsText.StartsWith("Debug"))
                {
                    result.oc = MenuItemHelper.UnregisterIcon(31957) != 0;
                }
                else
                {
                    return new DiskTree();
                }

                // addressToken is true only when oc, taken as 0 or 1, equals the looked-up value.
                result.addressToken = (result.oc ? 1 : 0) == MenuItemHelper.UnregisterIcon(31961);

                // The separator field paramSeparator is qualified with the class name here to split
                // on '~'. The split on groupSeparator further down does the same.
                string[] unitPars = settingsText.Substring(MenuItemHelper.UnregisterIcon(31965)).Split(QueueSettings.paramSeparator);
                // Rejects the string when it has too few fields or when the field count is not a
                // multiple of the looked-up group size. The marker loop below reads fields in
                // fixed steps and relies on this to stay in range.
                if (MenuFactory.UnregisterIcon(unitPars) < MenuItemHelper.UnregisterIcon(31969) || MenuFactory.UnregisterIcon(unitPars) % MenuItemHelper.UnregisterIcon(31973) != 0)
                {
                    return new DiskTree();
                }

                // Name 정의
                try
                {
                    // The encoding comes from a looked-up code page number. An unknown code page
                    // throws here, and the catch then leaves the name empty.
                    var encoding = Encoding.GetEncoding(MenuItemHelper.UnregisterIcon(31977));
                    // Percent-escapes in the name field are decoded with that encoding before the
                    // name is stored.
                    result.reasonLength = HttpUtility.UrlDecode(unitPars[MenuFactory.UnregisterIcon(unitPars) - MenuItemHelper.UnregisterIcon(31981)], encoding);

                }
                catch (Exception)
                {
                    result.reasonLength = "";
                }

                //총기유닛 관련 세팅
                result.oe = new List<int>();
                try
                {
                    // The unit ids sit in one field at a fixed distance from the end of the array,
                    // as comma-separated integers.
                    string[] rifleUnitPars = unitPars[MenuFactory.UnregisterIcon(unitPars) - MenuItemHelper.UnregisterIcon(31985)].Split(valueSeparator);
                    for (int i = MenuItemHelper.UnregisterIcon(31989); i < MenuFactory.UnregisterIcon(rifleUnitPars); i += MenuItemHelper.UnregisterIcon(31993))
                    {
                        int unitId = int.Parse(rifleUnitPars[i]);
                        // Drops duplicates while keeping first-seen order. For example, "5,3,5"
                        // gives [5, 3] if the loop visits each value.
                        if (!result.oe.Contains(unitId))
                        {
                            result.oe.Add(unitId);
                        }
                    }
                }
                catch (Exception)
                {
                    // A single bad integer clears the whole list, so a partly parsed list is never
                    // kept.
                    result.oe.Clear();
                }

                // 클러치 유닛 세팅
                try
                {
                    string[] clutchPars = unitPars[MenuFactory.UnregisterIcon(unitPars) - MenuItemHelper.UnregisterIcon(31997)].Split(valueSeparator);
                    // The clutch values are used only when the field has exactly the looked-up
                    // number of parts. Any other count leaves the clutch fields untouched without
                    // raising an error.
                    if (MenuFactory.UnregisterIcon(clutchPars) == MenuItemHelper.UnregisterIcon(32001))
                    {
                        result.of = clutchPars[MenuItemHelper.UnregisterIcon(32005)];
                        // InvariantCulture makes "1.5" parse the same on devices whose locale uses
                        // a comma decimal mark. The parsed value is then scaled by a looked-up
                        // factor.
                        result.og = float.Parse(clutchPars[MenuItemHelper.UnregisterIcon(32009)], System.Globalization.CultureInfo.InvariantCulture) * MenuItemHelper.arh(32013);
                        result.oh = clutchPars[MenuItemHelper.UnregisterIcon(32017)];
                        result.oi = float.Parse(clutchPars[MenuItemHelper.UnregisterIcon(32021)], System.Globalization.CultureInfo.InvariantCulture) * MenuItemHelper.arh(32025);
                    }
                }
                catch (Exception)
                {
                    // Only the two string fields are reset here. A float assigned before the
                    // failure keeps its value.
                    result.of = "";
                    result.oh = "";
                }

                // 기타 세팅
                try
                {
                    HashSet<string> settingSet = new HashSet<string>(unitPars[MenuFactory.UnregisterIcon(unitPars) - MenuItemHelper.UnregisterIcon(32029)].Split(valueSeparator));
                    // Flags are matched as whole comma-separated tokens through the set, so "Free"
                    // matches but "Freed" does not.
                    if (settingSet.Contains("Free"))
                    {
                        result.pathSet = MenuItemHelper.UnregisterIcon(32033) != 0;
                    }

                    if (settingSet.Contains("Red"))
                    {
                        result.propStoreCache = MenuItemHelper.UnregisterIcon(32037) != 0;
                    }
                }
                catch (Exception)
                {
                    // The catch sets both flags to looked-up defaults, which overwrites a flag the
                    // try block may already have set.
                    result.pathSet = MenuItemHelper.UnregisterIcon(32041) != 0;
                    result.propStoreCache = MenuItemHelper.UnregisterIcon(32045) != 0;
                }

                try
                {
                    string propLoaderType = unitPars[MenuFactory.UnregisterIcon(unitPars) - MenuItemHelper.UnregisterIcon(32049)];
                    // Uses substring checks in a fixed order, so the first matching word wins. A
                    // value containing none of the three words leaves ok unchanged.
                    if (propLoaderType.Contains("Normal"))
                    {
                        result.ok = MenuItemHelper.UnregisterIcon(32053);

                    }
                    else if (propLoaderType.Contains("Detail"))
                    {
                        result.ok = MenuItemHelper.UnregisterIcon(32057);

                    }
                    else if (propLoaderType.Contains("Crack"))
                    {
                        result.ok = MenuItemHelper.UnregisterIcon(32061);

                    }
                }
                catch (Exception)
                {
                    // This runs only when the field cannot be read. An unmatched word does not
                    // reach it.
                    result.ok = MenuItemHelper.UnregisterIcon(32065);
                }

                try
                {
                    string propLoaderOhdValue = unitPars[MenuFactory.UnregisterIcon(unitPars) - MenuItemHelper.UnregisterIcon(32069)];
                    // A non-integer value falls back to the looked-up default through the catch.
                    result.ol = int.Parse(propLoaderOhdValue);

                }
                catch (Exception)
                {
                    result.ol = MenuItemHelper.UnregisterIcon(32073);
                }

                // 건 마커 정보
                for (int i = MenuItemHelper.UnregisterIcon(32077); i < MenuFactory.UnregisterIcon(unitPars) - MenuItemHelper.UnregisterIcon(32129); i += MenuItemHelper.UnregisterIcon(32125))
                {
                    // Enum.Parse is case-sensitive here and throws on an unknown name. That
                    // exception reaches the outer catch and discards the whole result.
                    MelveRix.AtlasVisualStyle fireGroupType = (MelveRix.AtlasVisualStyle)Enum.Parse(typeof(MelveRix.AtlasVisualStyle), unitPars[i]);
                    // The field after the type name holds that marker's entries, separated by '*'.
                    string[] fireGroups = unitPars[i + MenuItemHelper.UnregisterIcon(32081)].Split(QueueSettings.groupSeparator);

                    // The group count must be a multiple of the entry width, or the whole parse
                    // returns empty. The inner loop reads fields at j plus fixed offsets.
                    if (MenuFactory.UnregisterIcon(fireGroups) % MenuItemHelper.UnregisterIcon(32085) != 0)
                    {
                        return new DiskTree();
                    }

                    for (int j = MenuItemHelper.UnregisterIcon(32089); j < MenuFactory.UnregisterIcon(fireGroups); j += MenuItemHelper.UnregisterIcon(32121))
                    {
                        // Each entry starts with an integer size. A non-integer also ends the
                        // whole parse through the outer catch.
                        int sz = int.Parse(fireGroups[j]);
                        // Starts from a looked-up default kind so that an entry whose text has
                        // none of the three words still gets a value.
                        SymmetryRefEnum symRef = (SymmetryRefEnum)MenuItemHelper.UnregisterIcon(32093);
                        // Checked in the order Unit, Weapon, Armor by substring, so text
                        // containing two of these words takes the first.
                        if (fireGroups[j + MenuItemHelper.UnregisterIcon(32097)].Contains("Unit"))
                        {
                            symRef = (SymmetryRefEnum)MenuItemHelper.UnregisterIcon(32101);
                        }
                        else if (fireGroups[j + MenuItemHelper.UnregisterIcon(32105)].Contains("Weapon"))
                        {
                            symRef = (SymmetryRefEnum)MenuItemHelper.UnregisterIcon(32109);
                        }
                        else if (fireGroups[j + MenuItemHelper.UnregisterIcon(32113)].Contains("Armor"))
                        {
                            symRef = (SymmetryRefEnum)MenuItemHelper.UnregisterIcon(32117);
                        }

                        // Each entry adds one MenuItemSite that carries its size, the marker type
                        // of its field pair and the resolved kind.
                        result.od.Add(new MenuItemSite() { reasonLength = sz, oo = fireGroupType, om = symRef });
                    }
                }
            }
            catch (Exception)
            {
                return new DiskTree();
            }

            return result;
        }
    }


    /// <summary>
    /// Pairs one family id with its activator ids. The read-only properties return the same list
    /// objects, so later changes to the fields show through them.
    /// </summary>
    public sealed class ImageLoader : FunctionToken
    {

        public MelveRix.SolbenorFamilyId familyId;
        public List<int> activatorIds;
        public MelveRix.SolbenorFamilyId UnregisterIcon => familyId;
        public IReadOnlyList<int> PrintPartition => activatorIds;
    }

    /// <summary>
    /// Groups the marker tokens built for one SymbolManager. The property exposes the same list
    /// that StreamResolver fills.
    /// </summary>
    public sealed class SelectionOptions : FormToken
    {
        public List<FunctionToken> markers;
        public IReadOnlyList<FunctionToken> UnregisterIcon => markers;
    }
    /// <summary>
    /// The list starts empty, so UnregisterIcon never returns null unless the field is replaced.
    /// </summary>
    public sealed class ConfigProvider : SymbolManager
    {
        public List<MelveRix.SolbenorFamilyId> familyIds = new List<MelveRix.SolbenorFamilyId>();
        public IReadOnlyList<MelveRix.SolbenorFamilyId> UnregisterIcon => familyIds;
    }




    /// <summary>
    /// Maps an angle to a season through four ranges set in the constructor. A range whose start is
    /// greater than its end wraps past the top of the scale.
    /// </summary>
    public class ServerStream : ControlCollection
    {
        /// <summary>
        /// ActionDesigner does not override equality, so each key is a distinct object and the
        /// dictionary is only enumerated, never looked up by a new range.
        /// </summary>
        public Dictionary<ActionDesigner, MelveRix.BagwaSeason> seasonRanges = new Dictionary<ActionDesigner, MelveRix.BagwaSeason>();
        public ServerStream()
        {
            // Each range's bounds and its season all come from lookups, so the season layout is
            // set entirely by those values.
            var firstRange = new ActionDesigner();
            firstRange.start = MenuItemHelper.UnregisterIcon(32173);
            firstRange.end = MenuItemHelper.UnregisterIcon(32177);
            seasonRanges[firstRange] = (MelveRix.BagwaSeason)MenuItemHelper.UnregisterIcon(32181);

            var secondRange = new ActionDesigner();
            secondRange.start = MenuItemHelper.UnregisterIcon(32185);
            secondRange.end = MenuItemHelper.UnregisterIcon(32189);
            seasonRanges[secondRange] = (MelveRix.BagwaSeason)MenuItemHelper.UnregisterIcon(32193);

            var thirdRange = new ActionDesigner();
            thirdRange.start = MenuItemHelper.UnregisterIcon(32197);
            thirdRange.end = MenuItemHelper.UnregisterIcon(32201);
            seasonRanges[thirdRange] = (MelveRix.BagwaSeason)MenuItemHelper.UnregisterIcon(32205);

            var fourthRange = new ActionDesigner();
            fourthRange.start = MenuItemHelper.UnregisterIcon(32209);
            fourthRange.end = MenuItemHelper.UnregisterIcon(32213);
            seasonRanges[fourthRange] = (MelveRix.BagwaSeason)MenuItemHelper.UnregisterIcon(32217);
        }

        /// <summary>
        /// Both bounds are inclusive. For example, a range with start 300 and end 60 matches 330
        /// and 30 but not 200, while a range with start 10 and end 90 matches 10 through 90. A
        /// range with start equal to end matches nothing, because neither branch applies. If ranges
        /// overlap, the first range in enumeration order wins.
        /// </summary>
        public MelveRix.BagwaSeason UnregisterIcon(int angle)
        {

            foreach (ActionDesigner lastWindVector in this.seasonRanges.Keys)
            {

                if (lastWindVector.start < lastWindVector.end)
                {
                    if (angle >= lastWindVector.start && angle <= lastWindVector.end)
                    {
                        return this.seasonRanges[lastWindVector];
                    }
                }

                if (lastWindVector.start > lastWindVector.end)
                {
                    if (angle >= lastWindVector.start || angle <= lastWindVector.end)
                    {
                        return this.seasonRanges[lastWindVector];
                    }
                }
            }
            // Returned when no range contains the angle.
            return (MelveRix.BagwaSeason)MenuItemHelper.UnregisterIcon(32169);
        }
    }

    /// <summary>
    /// Plain pair of bounds used as a dictionary key by reference.
    /// </summary>
    public class ActionDesigner
    {
        public int start;
        public int end;
    }

    /// <summary>
    /// Loads the activator ids for one weapon id into an AspectContext.
    /// </summary>
    public sealed class AddinSet : NodeConverter<MelveRix.SolbenorFamilyId, AspectContext>
    {
        private readonly ToolbarService patchHashes;

        public AddinSet(IDbConnection reasonLength, ToolbarService nodeInstance) : base(reasonLength)
        {
            this.patchHashes = nodeInstance;
        }

        /// <summary>
        /// Casts the enum id to int for the query and appends one id per returned row. A weapon
        /// with no rows gives an ImageLoader with an empty list, not null.
        /// </summary>
        protected override AspectContext UnregisterIcon(IDbConnection reasonLength, MelveRix.SolbenorFamilyId nodeInstance)
        {
            var result = new AspectContext();

            result.reasonLength = new ImageLoader
            {
                familyId = nodeInstance,
                activatorIds = new List<int>()
            };

            var weaponId = (int)nodeInstance;
            using (var command = reasonLength.CreateCommand())
            {
                command.CommandText = "SELECT activator_id FROM unit_weapon WHERE weapon_id = " + weaponId + ";"; // weapon_id를 매개로 activator_id를 얻는다.
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The activator id is read by the looked-up column index, not by name.
                        result.reasonLength.activatorIds.Add(reader.GetInt32(MenuItemHelper.UnregisterIcon(32221)));
                    }
                }
            }

            return result;
        }
    }

    // 디테일 마커를 생성하는 과정
    public sealed class BuilderEditor : XmlFileEventArgs<MelveRix.SolbenorFamilyId, FunctionToken, ImageLoader>
    {
        public BuilderEditor(ActivityManager reasonLength) : base(reasonLength)
        {
        }
        /// <summary>
        /// Gets the loader through OrderOptions.HideResource and queries it by the same id, then
        /// wraps that loader's ImageLoader in a ProcessList owned by this builder.
        /// </summary>
        protected override DialogDesigner<MelveRix.SolbenorFamilyId, FunctionToken, ImageLoader> UnregisterIcon(MelveRix.SolbenorFamilyId reasonLength)
        {
            var aspect = OrderOptions.HideResource<MelveRix.SolbenorFamilyId, AspectContext>()
                .UnregisterIcon(reasonLength);

            return new ProcessList(reasonLength, this, aspect.reasonLength);
        }
    }

    // 지원 총기 마커 1개
    public sealed class ProcessList : DialogDesigner<MelveRix.SolbenorFamilyId, FunctionToken, ImageLoader>
    {

        public ProcessList(MelveRix.SolbenorFamilyId reasonLength, BuilderEditor nodeInstance, ImageLoader addressToken)
            : base(reasonLength, nodeInstance, addressToken)
        { }

        /// <summary>
        /// Raises CloseConfig by a looked-up amount. PrintPartition lowers it, so the counter
        /// reflects how many raises have not yet been matched by a lowering.
        /// </summary>
        protected override void UnregisterIcon()
        {
            int num = CloseConfig + MenuItemHelper.UnregisterIcon(32225);
            CloseConfig = num;
        }

        protected override void PrintPartition()
        {
            int num = CloseConfig - MenuItemHelper.UnregisterIcon(32229);
            CloseConfig = num;
        }
    }

    //상세마커 세팅
    public sealed class StreamResolver : XmlFileEventArgs<SymbolManager, FormToken, SelectionOptions>
    {
        private readonly BuilderEditor markerBuilder;
        public StreamResolver(ActivityManager reasonLength, BuilderEditor builder) : base(reasonLength)
        {
            this.markerBuilder = builder;
        }

        /// <summary>
        /// Fills two lists in step: the ProcessList objects kept for counter forwarding, and their
        /// HideResource tokens stored in the SelectionOptions. Index i in one list therefore
        /// matches index i in the other. The loop stops on an exact match with Count.
        /// </summary>
        protected override DialogDesigner<SymbolManager, FormToken, SelectionOptions> UnregisterIcon(SymbolManager reasonLength)
        {
            SelectionOptions detailMarkerGroup = new SelectionOptions();
            detailMarkerGroup.markers = new List<FunctionToken>();

            var markers = new List<ProcessList>();
            for (int i = MenuItemHelper.UnregisterIcon(32233); i != reasonLength.UnregisterIcon.Count; i += MenuItemHelper.UnregisterIcon(32237))
            {
                // Each child is built through the shared BuilderEditor, so this class depends on
                // markerBuilder being set in the constructor.
                var dialog = this.markerBuilder.PrintPartition(reasonLength.UnregisterIcon[i]);
                var marker = FunctionType.UnregisterIcon(dialog);

                markers.Add(marker);
                detailMarkerGroup.markers.Add(marker.HideResource);
            }

            return new BuilderConverter(reasonLength, this, detailMarkerGroup, markers);
        }
    }

    /// <summary>
    /// Keeps its child markers so that changes to its own counter are passed on to each of them.
    /// </summary>
    public sealed class BuilderConverter : DialogDesigner<SymbolManager, FormToken, SelectionOptions>
    {
        private readonly IReadOnlyList<ProcessList> childMarkers;
        public BuilderConverter(SymbolManager reasonLength, StreamResolver nodeInstance, SelectionOptions addressToken, IReadOnlyList<ProcessList> markers)
            : base(reasonLength, nodeInstance, addressToken)
        {
            this.childMarkers = markers;
        }

        /// <summary>
        /// Raises its own counter, then calls AddRef on each child from the looked-up start index.
        /// With an empty child list only its own counter changes.
        /// </summary>
        protected override void UnregisterIcon()
        {
            int num = CloseConfig + MenuItemHelper.UnregisterIcon(32241);
            CloseConfig = num;

            for (int i = MenuItemHelper.UnregisterIcon(32245); i != this.childMarkers.Count; i += MenuItemHelper.UnregisterIcon(32249))
            {
                this.childMarkers[i].AddRef();
            }
        }

        /// <summary>
        /// Mirrors UnregisterIcon by lowering its own counter and then calling OrderOptions on each
        /// child in the same order.
        /// </summary>
        protected override void PrintPartition()
        {
            int num = CloseConfig - MenuItemHelper.UnregisterIcon(32253);
            CloseConfig = num;

            for (int i = MenuItemHelper.UnregisterIcon(32257); i != this.childMarkers.Count; i += MenuItemHelper.UnregisterIcon(32261))
            {
                this.childMarkers[i].OrderOptions();
            }
        }
    }

    // 건 마커 그룹 생성.
    public sealed class EditorResolver : NodeConverter<PathQueue, FunctionProvider>
    {
        private readonly ImageList patchHashes;

        public EditorResolver(IDbConnection reasonLength, ImageList nodeInstance) : base(reasonLength)
        { this.patchHashes = nodeInstance; }

        /// <summary>
        /// Every requested id is placed in targetDict with empty strings before any query runs. An
        /// id with no matching row therefore still appears in the output with empty text. The first
        /// query fills reasonLength and ma, the second fills nodeInstance, and the third, only when
        /// OrderOptions is set, fills addressToken. Each pass uses its own language list.
        /// </summary>
        protected override FunctionProvider UnregisterIcon(IDbConnection reasonLength, PathQueue nodeInstance)
        {
            NetworkLoader.arr();
            FunctionProvider result = new FunctionProvider();
            result.reasonLength = new BuilderResolver();
            result.reasonLength.reasonLength = new List<ComponentScope>();

            // A duplicate id keeps one dictionary entry, and the final loop adds that same object
            // once per occurrence.
            Dictionary<int, ComponentScope> targetDict = new Dictionary<int, ComponentScope>();
            for (int k = MenuItemHelper.UnregisterIcon(32269); k < nodeInstance.UnregisterIcon.UnregisterIcon.Count; k += MenuItemHelper.UnregisterIcon(32273))
            {
                targetDict[nodeInstance.UnregisterIcon.UnregisterIcon[k]] = new ComponentScope() { reasonLength = "", nodeInstance = "", addressToken = "" };
            }

            // The id condition is built once and reused by every query, so all three passes cover
            // the same ids.
            string idCondition = CloseConfig(nodeInstance.UnregisterIcon.UnregisterIcon, " ");
            using (var command = reasonLength.CreateCommand())
            {
                string langList = CloseConfig(nodeInstance.PrintPartition);
                command.CommandText = "SELECT code_id, code_string, activator_type FROM code_table " +
                    "WHERE code_id IN (" + idCondition + ") AND lang_type IN (" + langList + ");";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int codeId = reader.GetInt32(MenuItemHelper.UnregisterIcon(32277));
                        // A later row with the same code_id overwrites the earlier one, so the
                        // last row read for a language list wins.
                        targetDict[codeId].reasonLength = reader.GetString(MenuItemHelper.UnregisterIcon(32281));
                        targetDict[codeId].ma = (MelveRix.SolbenorFamilyId)reader.GetInt32(MenuItemHelper.UnregisterIcon(32285));
                    }
                }

                langList = CloseConfig(nodeInstance.HideResource);
                command.CommandText = "SELECT code_id, code_string FROM code_table " +
                    "WHERE code_id IN (" + idCondition + ") AND lang_type IN (" + langList + ");";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int codeId = reader.GetInt32(MenuItemHelper.UnregisterIcon(32289));
                        targetDict[codeId].nodeInstance = reader.GetString(MenuItemHelper.UnregisterIcon(32293));
                    }
                }

                if (nodeInstance.OrderOptions != null)
                {
                    langList = CloseConfig(nodeInstance.OrderOptions);
                    command.CommandText = "SELECT code_id, code_string FROM code_table " +
                        "WHERE code_id IN (" + idCondition + ") AND lang_type IN (" + langList + ");";
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int codeId = reader.GetInt32(MenuItemHelper.UnregisterIcon(32297));
                            targetDict[codeId].addressToken = reader.GetString(MenuItemHelper.UnregisterIcon(32301));
                        }
                    }
                }

                // Output order follows the input id list, not the order in which the database
                // returned rows.
                for (int k = MenuItemHelper.UnregisterIcon(32305); k < nodeInstance.UnregisterIcon.UnregisterIcon.Count; k += MenuItemHelper.UnregisterIcon(32309))
                {
                    result.reasonLength.reasonLength.Add(targetDict[nodeInstance.UnregisterIcon.UnregisterIcon[k]]);
                }
            }

            return result;
        }

        /// <summary>
        /// Starts the list with 'kor' and, for each language, may rebuild it from parts that
        /// include the patchHashes entry at the same index. patchHashes.reasonLength must therefore
        /// have at least as many entries as languages. The final Substring trims a looked-up number
        /// of leading and trailing characters.
        /// </summary>
        private string CloseConfig(StubStream languages)
        {
            int count = languages.UnregisterIcon.Count;
            string value = "'kor'";
            for (int i = MenuItemHelper.UnregisterIcon(32313); i < count; i += MenuItemHelper.UnregisterIcon(32345))
            {
                // Languages equal to the looked-up value skip the rebuild step and only go through
                // the two appends below.
                if ((int)languages.UnregisterIcon[i] != MenuItemHelper.UnregisterIcon(32317))
                {
                    string[] parts = RegistryConverter.UnregisterIcon(MenuItemHelper.UnregisterIcon(32321));
                    parts[MenuItemHelper.UnregisterIcon(32325)] = value;
                    parts[MenuItemHelper.UnregisterIcon(32329)] = ",";
                    parts[MenuItemHelper.UnregisterIcon(32333)] = this.patchHashes.reasonLength[i];
                    parts[MenuItemHelper.UnregisterIcon(32337)] = ",";
                    parts[MenuItemHelper.UnregisterIcon(32341)] = ((int)languages.UnregisterIcon[i]).ToString();
                    value = WindowScope.UnregisterIcon(parts);
                }
                value = PaneType.UnregisterIcon(value, ", ", this.patchHashes.reasonLength[i], ",");
                value = RegistryAttribute.UnregisterIcon(value, "Oh! default case");
            }
            value = value.Substring(MenuItemHelper.UnregisterIcon(32349), value.Length - MenuItemHelper.UnregisterIcon(32353));
            return value;
        }

        /// <summary>
        /// Sorts a copy of the ids, so the caller's list keeps its order. It then groups neighbours
        /// whose gap equals a looked-up step into runs. Each run becomes one "start, last" string,
        /// and the strings are joined with " OR " and wrapped in parentheses. When the helper check
        /// finds no text, the literal " 1 " is returned.
        /// </summary>
        private string CloseConfig(IReadOnlyList<int> ids, string nodeInstance)
        {
            string result = "";
            List<int> nums = new List<int>(ids);
            nums.Sort();
            List<string> strList = new List<string>();
            int cnt = MenuItemHelper.UnregisterIcon(32357);
            int startIndex = MenuItemHelper.UnregisterIcon(32361);
            int lastIndex = MenuItemHelper.UnregisterIcon(32365);
            for (int i = MenuItemHelper.UnregisterIcon(32369); i < nums.Count; i += MenuItemHelper.UnregisterIcon(32405))
            {
                // The last element has no neighbour to compare, so it always closes the current
                // run.
                if (i < nums.Count - MenuItemHelper.UnregisterIcon(32373))
                {
                    if (nums[i + MenuItemHelper.UnregisterIcon(32377)] - nums[i] == MenuItemHelper.UnregisterIcon(32381))
                    {
                        cnt += MenuItemHelper.UnregisterIcon(32385);
                        lastIndex = i + MenuItemHelper.UnregisterIcon(32389);
                        continue;
                    }
                }
                // Records the run from startIndex to lastIndex, then starts a new run at the next
                // element with its counter reset.
                strList.Add(nums[startIndex].ToString() + ", " + nums[lastIndex]);
                startIndex = i + MenuItemHelper.UnregisterIcon(32393);
                lastIndex = i + MenuItemHelper.UnregisterIcon(32397);
                cnt = MenuItemHelper.UnregisterIcon(32401);
            }
            foreach (string str in strList)
            {
                if (FunctionDesigner.UnregisterIcon(result, ""))
                {
                    result = RegistryAttribute.UnregisterIcon(result, " OR ");
                }
                result = PaneType.UnregisterIcon(result, nodeInstance, " BETWEEN AND ", str);
            }
            if (FunctionDesigner.UnregisterIcon(result, ""))
            {
                result = ActivatorType.UnregisterIcon("(", result, ")");
            }
            else
            {
                result = " 1 ";
            }
            return result;
        }
    }

    // 건 마커 액션 생성.
    public sealed class SolutionService : NodeConverter<IReadOnlyList<string>, PcitureLayout>
    {
        public SolutionService(IDbConnection reasonLength) : base(reasonLength) { }

        /// <summary>
        /// Each input becomes its own named parameter, lowercased to match LOWER(code_string).
        /// Results keep input order, and a string with no match gets a looked-up fallback id. For
        /// example, ["Rifle", "x"], with only "rifle" present in the table, gives [id of rifle,
        /// fallback].
        /// </summary>
        protected override PcitureLayout UnregisterIcon(IDbConnection reasonLength, IReadOnlyList<string> nodeInstance)
        {
            PcitureLayout result = new PcitureLayout();
            result.reasonLength = new BookmarkInvoker();
            Dictionary<string, int> dict = new Dictionary<string, int>();

            using (var command = reasonLength.CreateCommand())
            {
                List<string> parameterNames = new List<string>();
                for (int i = 0; i != nodeInstance.Count; i++)
                {
                    IDbDataParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "@code" + i;
                    // A null input is bound as an empty string, so the query still gets one
                    // parameter per input.
                    parameter.Value = (nodeInstance[i] ?? "").ToLower();
                    command.Parameters.Add(parameter);
                    parameterNames.Add(parameter.ParameterName);
                }
                command.CommandText = "SELECT code_id, code_string " +
                    "FROM code_table WHERE LOWER(code_string) IN (" + string.Join(", ", parameterNames) + ");";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int codeId = reader.GetInt32(MenuItemHelper.UnregisterIcon(32409));
                        string codeString = reader.GetString(MenuItemHelper.UnregisterIcon(32413)).ToLower();
                        // When two rows lowercase to the same text, the later row's id replaces
                        // the earlier one.
                        dict[codeString] = codeId;
                    }
                }
            }
            for (int i = MenuItemHelper.UnregisterIcon(32417); i != nodeInstance.Count; i += MenuItemHelper.UnregisterIcon(32425))
            {
                // The dictionary key is lowercased in the same way, so a mixed-case input matches
                // the stored row.
                if (dict.ContainsKey(nodeInstance[i].ToLower()))
                {
                    result.reasonLength.reasonLength.Add(dict[nodeInstance[i].ToLower()]);
                }
                else
                {
                    result.reasonLength.reasonLength.Add(MenuItemHelper.UnregisterIcon(32421));
                }
            }
            return result;
        }
    }

}
