using System;
using System.Collections.Generic;
using System.Xml;
using MelveRix;

namespace jaldezo
{
    /// <summary>
    /// Settings start from fixed defaults or are copied from another ConnectionFactory. They are
    /// saved and restored as attributes of one XML element, matched by name, so the write order and
    /// read order need not agree.
    /// </summary>
    public class Dialog : ConnectionFactory
    {
        private MelveRix.SolbenorFamilyId[] familyIds;
        private string[] mappingNames;
        public bool ow;
        public PackageHelper ox;
        public PackageHelper nodeInstance;
        public PackageHelper addressToken;
        public bool clipboardMonitorEnabled;
        public bool oz;
        public System.Collections.Generic.Dictionary<MelveRix.SolbenorFamilyId, bool> familyFlags;
        public int pd;
        public MelveRix.Sources pe;
        public bool timerMap;
        public int pf;
        public int pg;
        private LineToken lineToken;

        /// <summary>
        /// Returns the live dictionary, so a caller that changes it changes this instance.
        /// </summary>
        public System.Collections.Generic.IDictionary<MelveRix.SolbenorFamilyId, bool> OrderOptions
        {
            get { return this.familyFlags; }
        }

        /// <summary>
        /// Adds the family if it is absent, otherwise overwrites its flag.
        /// </summary>
        public void SaveStub(MelveRix.SolbenorFamilyId familyId, bool enabled)
        {
            this.familyFlags[familyId] = enabled;
        }

        /// <summary>
        /// Builds the family and name tables that both saving and loading walk. Every constructor
        /// must call it before either method is used.
        /// </summary>
        private void SaveStub()
        {
            this.familyIds = DomainSerializer.UnregisterIcon(MenuItemHelper.UnregisterIcon(33873));
            this.familyIds[MenuItemHelper.UnregisterIcon(33877)] = (MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(33881);
            this.familyIds[MenuItemHelper.UnregisterIcon(33885)] = (MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(33889);
            this.familyIds[MenuItemHelper.UnregisterIcon(33893)] = (MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(33897);
            this.familyIds[MenuItemHelper.UnregisterIcon(33901)] = (MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(33905);
            this.familyIds[MenuItemHelper.UnregisterIcon(33909)] = (MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(33913);
            this.mappingNames = RegistryConverter.UnregisterIcon(MenuItemHelper.UnregisterIcon(33917));
            this.mappingNames[MenuItemHelper.UnregisterIcon(33921)] = ServerInvoker.UnregisterIcon(1717502);
            this.mappingNames[MenuItemHelper.UnregisterIcon(33925)] = ServerInvoker.UnregisterIcon(1717509);
            this.mappingNames[MenuItemHelper.UnregisterIcon(33929)] = ServerInvoker.UnregisterIcon(1717520);
            this.mappingNames[MenuItemHelper.UnregisterIcon(33933)] = ServerInvoker.UnregisterIcon(1717529);
            this.mappingNames[MenuItemHelper.UnregisterIcon(33937)] = ServerInvoker.UnregisterIcon(1717534);
        }

        public void ListDeployment(System.Xml.XmlElement element)
        {
            element.SetAttribute(ServerInvoker.UnregisterIcon(1717539), this.ox.reasonLength[MenuItemHelper.UnregisterIcon(33941)].ToString());
            element.SetAttribute(ServerInvoker.UnregisterIcon(1717564), this.ox.reasonLength[MenuItemHelper.UnregisterIcon(33945)].ToString());
            element.SetAttribute(ServerInvoker.UnregisterIcon(1717595), this.ow.ToString());
            element.SetAttribute(ServerInvoker.UnregisterIcon(1717614), this.clipboardMonitorEnabled.ToString());
            element.SetAttribute(ServerInvoker.UnregisterIcon(1717647), this.oz.ToString());
            element.SetAttribute(ServerInvoker.UnregisterIcon(1717684), ((object)this.familyFlags).ToString());
            element.SetAttribute(ServerInvoker.UnregisterIcon(1717721), this.pd.ToString());
            element.SetAttribute(ServerInvoker.UnregisterIcon(1717756), this.pe.ToString());
            element.SetAttribute(ServerInvoker.UnregisterIcon(1717783), this.timerMap.ToString());
            element.SetAttribute(ServerInvoker.UnregisterIcon(1717812), this.pf.ToString());
            element.SetAttribute(ServerInvoker.UnregisterIcon(1717829), this.pg.ToString());

            // The attribute name combines a fixed prefix with mappingNames[i], so familyIds and
            // mappingNames must stay index-aligned. The familyFlags indexer throws KeyNotFoundException if
            // familyFlags lacks any family listed in familyIds.
            for (int i = MenuItemHelper.UnregisterIcon(33949); i != (int)PackageInfo.UnregisterIcon(this.familyIds); i += MenuItemHelper.UnregisterIcon(33953))
            {
                element.SetAttribute(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1717846), this.mappingNames[i]), this.familyFlags[this.familyIds[i]].ToString());
            }
        }

        public void SaveStub(System.Xml.XmlNode node)
        {
            System.Xml.XmlElement element = DiskEditor.UnregisterIcon(node);
            // Every attribute outside the per-family loop is parsed without a guard. A missing or
            // malformed value throws from Enum.Parse or Convert and stops the load partway,
            // leaving the fields already assigned overwritten.
            this.ox.reasonLength[MenuItemHelper.UnregisterIcon(33957)] = SymbolList.UnregisterIcon(System.Enum.Parse(System.Type.GetTypeFromHandle(TreeNodeLoader.UnregisterIcon()), element.GetAttribute(ServerInvoker.UnregisterIcon(1717539))));
            // The same stored attribute feeds both ox and nodeInstance, so after a load they hold
            // the same value at this slot. addressToken is never restored from XML and keeps
            // whatever it already held.
            this.nodeInstance.reasonLength[MenuItemHelper.UnregisterIcon(33961)] = SymbolList.UnregisterIcon(System.Enum.Parse(System.Type.GetTypeFromHandle(TreeNodeLoader.UnregisterIcon()), element.GetAttribute(ServerInvoker.UnregisterIcon(1717539))));
            this.ox.reasonLength[MenuItemHelper.UnregisterIcon(33965)] = SymbolList.UnregisterIcon(System.Enum.Parse(System.Type.GetTypeFromHandle(TreeNodeLoader.UnregisterIcon()), element.GetAttribute(ServerInvoker.UnregisterIcon(1717564))));
            this.nodeInstance.reasonLength[MenuItemHelper.UnregisterIcon(33969)] = SymbolList.UnregisterIcon(System.Enum.Parse(System.Type.GetTypeFromHandle(TreeNodeLoader.UnregisterIcon()), element.GetAttribute(ServerInvoker.UnregisterIcon(1717564))));
            this.ow = System.Convert.ToBoolean(element.GetAttribute(ServerInvoker.UnregisterIcon(1717595)));
            this.oz = System.Convert.ToBoolean(element.GetAttribute(ServerInvoker.UnregisterIcon(1717647)));
            // Convert.ToInt32 throws on text that is not a number or does not fit in an int.
            this.pd = System.Convert.ToInt32(element.GetAttribute(ServerInvoker.UnregisterIcon(1717721)));
            this.clipboardMonitorEnabled = System.Convert.ToBoolean(element.GetAttribute(ServerInvoker.UnregisterIcon(1717614)));
            this.pe = DeviceManager.UnregisterIcon(System.Enum.Parse(System.Type.GetTypeFromHandle(MemoryEditor.UnregisterIcon()), element.GetAttribute(ServerInvoker.UnregisterIcon(1717756))));
            this.timerMap = System.Convert.ToBoolean(element.GetAttribute(ServerInvoker.UnregisterIcon(1717783)));
            this.pf = System.Convert.ToInt32(element.GetAttribute(ServerInvoker.UnregisterIcon(1717812)));
            this.pg = System.Convert.ToInt32(element.GetAttribute(ServerInvoker.UnregisterIcon(1717829)));
            // lineToken is not stored in the element; every load resets it to a fixed value.
            this.lineToken = (LineToken)MenuItemHelper.UnregisterIcon(33973);

            // Each per-family flag is read inside its own try. A missing or unparsable attribute
            // makes Convert.ToBoolean throw, and that flag falls back to a fixed default instead
            // of aborting the whole load.
            for (int i = MenuItemHelper.UnregisterIcon(33977); i != (int)PackageInfo.UnregisterIcon(this.familyIds); i += MenuItemHelper.UnregisterIcon(33985))
            {
                try
                {
                    this.familyFlags[this.familyIds[i]] = System.Convert.ToBoolean(element.GetAttribute(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1717846), this.mappingNames[i])));
                }
                catch (System.Exception)
                {
                    this.familyFlags[this.familyIds[i]] = MenuItemHelper.UnregisterIcon(33981) != 0;
                }
            }
        }
        public bool UnregisterIcon
        {
            get { return this.ow; }
        }
        public bool PrintPartition
        {
            get { return this.clipboardMonitorEnabled; }
        }
        public StubStream OrderTextFile
        {
            get { return this.ox; }
        }
        public StubStream CloseConfig
        {
            get { return this.nodeInstance; }
        }
        public StubStream Connect
        {
            get { return this.addressToken; }
        }
        public int UpdateBookmark
        {
            get { return this.pd; }
        }
        public bool HideResource
        {
            get { return this.oz; }
        }
        public MelveRix.Sources AddOutline
        {
            get { return this.pe; }
        }
        public bool UncheckTextFile
        {
            get { return this.timerMap; }
            set { this.timerMap = value; }
        }
        public int FormatBitmap
        {
            get { return this.pf; }
            set { this.pf = value; }
        }
        public int TestDevice
        {
            get { return this.pg; }
            set { this.pg = value; }
        }
        public LineToken ToggleTreeNode
        {
            get { return this.lineToken; }
            set { this.lineToken = value; }
        }

        public Dialog()
        {
            this.clipboardMonitorEnabled = MenuItemHelper.UnregisterIcon(33989) != 0;
            this.pd = MenuItemHelper.UnregisterIcon(33993);
            this.pe = (MelveRix.Sources)MenuItemHelper.UnregisterIcon(33997);
            this.pf = MenuItemHelper.UnregisterIcon(34001);
            this.pg = MenuItemHelper.UnregisterIcon(34005);
            // Fills the lookup tables before the helpers and flags are set up. ow, oz, timerMap
            // and lineToken are left at their language defaults.
            this.SaveStub();
            this.ox = new PackageHelper();
            this.nodeInstance = new PackageHelper();
            this.nodeInstance.reasonLength[MenuItemHelper.UnregisterIcon(34009)] = (MelveRix.NamingCriteriaValues)MenuItemHelper.UnregisterIcon(34013);
            this.addressToken = new PackageHelper();
            this.addressToken.reasonLength[MenuItemHelper.UnregisterIcon(34017)] = (MelveRix.NamingCriteriaValues)MenuItemHelper.UnregisterIcon(34021);
            this.addressToken.reasonLength[MenuItemHelper.UnregisterIcon(34025)] = (MelveRix.NamingCriteriaValues)MenuItemHelper.UnregisterIcon(34029);
            this.addressToken.reasonLength[MenuItemHelper.UnregisterIcon(34033)] = (MelveRix.NamingCriteriaValues)MenuItemHelper.UnregisterIcon(34037);
            this.addressToken.reasonLength[MenuItemHelper.UnregisterIcon(34041)] = (MelveRix.NamingCriteriaValues)MenuItemHelper.UnregisterIcon(34045);
            this.addressToken.reasonLength[MenuItemHelper.UnregisterIcon(34049)] = (MelveRix.NamingCriteriaValues)MenuItemHelper.UnregisterIcon(34053);
            this.addressToken.reasonLength[MenuItemHelper.UnregisterIcon(34057)] = (MelveRix.NamingCriteriaValues)MenuItemHelper.UnregisterIcon(34061);
            this.addressToken.reasonLength[MenuItemHelper.UnregisterIcon(34065)] = (MelveRix.NamingCriteriaValues)MenuItemHelper.UnregisterIcon(34069);
            // Five families start with fixed flags. A family added later must also get an entry
            // here, or saving throws on it.
            this.familyFlags = new System.Collections.Generic.Dictionary<MelveRix.SolbenorFamilyId, bool>();
            this.familyFlags[(MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(34073)] = MenuItemHelper.UnregisterIcon(34077) != 0;
            this.familyFlags[(MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(34081)] = MenuItemHelper.UnregisterIcon(34085) != 0;
            this.familyFlags[(MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(34089)] = MenuItemHelper.UnregisterIcon(34093) != 0;
            this.familyFlags[(MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(34097)] = MenuItemHelper.UnregisterIcon(34101) != 0;
            this.familyFlags[(MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(34105)] = MenuItemHelper.UnregisterIcon(34109) != 0;
        }

        public Dialog(ConnectionFactory source)
        {
            this.clipboardMonitorEnabled = MenuItemHelper.UnregisterIcon(34113) != 0;
            this.pd = MenuItemHelper.UnregisterIcon(34117);
            this.pe = (MelveRix.Sources)MenuItemHelper.UnregisterIcon(34121);
            this.pf = MenuItemHelper.UnregisterIcon(34125);
            this.pg = MenuItemHelper.UnregisterIcon(34129);
            // Runs before copying because the family and name tables are never taken from the
            // source. The default values assigned just above are all overwritten by the copies
            // below.
            this.SaveStub();
            this.ow = source.UnregisterIcon;
            this.clipboardMonitorEnabled = source.PrintPartition;
            this.pd = source.UpdateBookmark;
            this.oz = source.HideResource;
            // Takes a new dictionary with the same entries, so later flag changes here do not
            // reach the source. Saving still throws if the source lacked any family in familyIds.
            this.familyFlags = new System.Collections.Generic.Dictionary<MelveRix.SolbenorFamilyId, bool>(source.OrderOptions);
            this.pe = source.AddOutline;
            this.timerMap = source.UncheckTextFile;
            this.ox = new PackageHelper(source.OrderTextFile);
            this.nodeInstance = new PackageHelper(source.CloseConfig);
            this.addressToken = new PackageHelper(source.Connect);
            this.pf = source.FormatBitmap;
            this.pg = source.TestDevice;
            this.lineToken = source.ToggleTreeNode;
        }
    }
}
