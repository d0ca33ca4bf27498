using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Android.Content;

namespace jaldezo;

public sealed class BitmapCollection
{
    private ConnectionFactory generalSettings;
    private IReadOnlyList<int> favorites;
    private IDictionary<int, string> notes;
    private DomainStream currentLocations;
    private DomainStream customSourceLocations;
    public BitmapCollection()
    {
        GeneralSettings = new Dialog();
        Favorites = new List<int>();
        Notes = new Dictionary<int, string>();
        CurrentLocations = new PluginSet();
    }
    public ConnectionFactory GeneralSettings { get { return generalSettings; } set { generalSettings = value; } }
    public IReadOnlyList<int> Favorites { get { return favorites; } set { favorites = value; } }
    public IDictionary<int, string> Notes { get { return notes; } set { notes = value; } }
    public DomainStream CurrentLocations { get { return currentLocations; } set { currentLocations = value; } }
    public DomainStream CustomSourceLocations { get { return customSourceLocations; } set { customSourceLocations = value; } }
    public void UnregisterIcon(XmlNode node)
    {
        Dialog settings = new();
        var settingsElement = (XmlElement)node.SelectSingleNode("Settings");
        if (settingsElement is not null)
            settings.SaveStub(settingsElement);
        GeneralSettings = settings;
        List<int> favoriteIds = new();
        foreach (XmlElement channel in node.SelectSingleNode("Favorites"))
            favoriteIds.Add(int.Parse(channel.GetAttribute("id")));
        Favorites = favoriteIds;
        Dictionary<int, string> noteMap = new();
        foreach (XmlElement note in node.SelectSingleNode("Notes"))
            noteMap[int.Parse(note.GetAttribute("id"))] = note.GetAttribute("text");
        Notes = noteMap;
        PluginSet current = new();
        foreach (XmlElement setting in node.SelectSingleNode("CurrentLocations"))
        {
            DockingPaneSite location = new();
            location.nodeInstance = int.Parse(setting.GetAttribute("id"));
            location.addressToken = int.Parse(setting.GetAttribute("value"));
            current.nl.Add(location);
        }
        CurrentLocations = current;
        PluginSet custom = new();
        foreach (XmlElement setting in node.SelectSingleNode("CustomSourceLocations"))
        {
            DockingPaneSite location = new();
            location.nodeInstance = int.Parse(setting.GetAttribute("id"));
            location.addressToken = int.Parse(setting.GetAttribute("value"));
            custom.nl.Add(location);
        }
        CustomSourceLocations = custom;
    }
    public void PrintPartition(XmlNode node)
    {
        XmlElement settingsElement = node.OwnerDocument.CreateElement("Settings");
        node.AppendChild(settingsElement);
        GeneralSettings.ListDeployment(settingsElement);
        XmlElement favoritesElement = node.OwnerDocument.CreateElement("Favorites");
        node.AppendChild(favoritesElement);
        foreach (int id in Favorites)
        {
            XmlElement channel = node.OwnerDocument.CreateElement("Channel");
            favoritesElement.AppendChild(channel);
            channel.SetAttribute("id", id.ToString());
        }
        XmlElement notesElement = node.OwnerDocument.CreateElement("Notes");
        node.AppendChild(notesElement);
        foreach (int id in Notes.Keys)
        {
            XmlElement note = node.OwnerDocument.CreateElement("text");
            notesElement.AppendChild(note);
            note.SetAttribute("id", id.ToString());
            note.SetAttribute("text", Notes[id]);
        }
        XmlElement locationsElement = node.OwnerDocument.CreateElement("CurrentLocations");
        node.AppendChild(locationsElement);
        foreach (SymbolType location in CurrentLocations.UnregisterIcon)
        {
            XmlElement setting = node.OwnerDocument.CreateElement("setting");
            locationsElement.AppendChild(setting);
            setting.SetAttribute("id", location.UnregisterIcon.ToString());
            setting.SetAttribute("value", location.PrintPartition.ToString());
        }
        locationsElement = node.OwnerDocument.CreateElement("CustomSourceLocations");
        node.AppendChild(locationsElement);
        foreach (SymbolType location in CustomSourceLocations.UnregisterIcon)
        {
            XmlElement setting = node.OwnerDocument.CreateElement("setting");
            locationsElement.AppendChild(setting);
            setting.SetAttribute("id", location.UnregisterIcon.ToString());
            setting.SetAttribute("value", location.PrintPartition.ToString());
        }
    }
}


public sealed class VectorManager
{
    private State state; private ProcessAttribute service; private ConnectionFactory settings; private AssistantStack completedHandler; private PartitionService restoredHandler; private DockingPaneInvoker errorHandler; private Android.App.Activity activity;
    public VectorManager(Android.App.Activity activity, ContextInvoker context)
    {
        this.activity = activity; service = new(MenuItemHelper.UnregisterIcon(76), context); service.ClosePlugin(OnPlaylistReceived, Connect); string profile = activity.GetSharedPreferences(activity.PackageName, FileCreationMode.Private).GetString("profile", "LocalDB");
    }
    public static readonly int exportRequestCode = MenuItemHelper.UnregisterIcon(84);
    public static readonly int importRequestCode = MenuItemHelper.UnregisterIcon(88);
    public void UnregisterIcon(AssistantStack completed, PartitionService restored, DockingPaneInvoker error)
    {
        completedHandler = completed; restoredHandler = restored; errorHandler = error;
    }
    public void UnregisterIcon()
    {
        completedHandler = null; errorHandler = null; ((WindowConverter.DialogSite)service).Dispose(); service = null; settings = null; activity = null;
    }
    public void UnregisterIcon(ConnectionFactory settings)
    {
        if (state != State.Idle) { ReportError(FormLoader.propStoreCache); return; }
        this.settings = settings; if (!service.arm()) { ReportError(FormLoader.nodeInstance); return; }
        state = State.Requested;
    }
    private void OnPlaylistReceived(IReadOnlyList<int> favorites, DomainStream currentLocations, DomainStream customSourceLocations, IDictionary<int, string> notes)
    {
        state = State.Received; BitmapCollection playlist = new(); playlist.GeneralSettings = settings; playlist.Favorites = favorites; playlist.Notes = notes; playlist.CurrentLocations = currentLocations; playlist.CustomSourceLocations = customSourceLocations; XmlDocument document = new();
        document.AppendChild(document.CreateXmlDeclaration("1.0", "utf-8", null));
        XmlElement root = document.CreateElement("playlist");
        document.AppendChild(root);
        playlist.PrintPartition(root);
        try { document.Save(Path.Combine(activity.FilesDir?.ToString(), "myxml.xml")); } catch (Exception) { state = State.Idle; ReportError(FormLoader.addressToken); return; }
        Intent intent = new(Intent.ActionCreateDocument);
        intent.AddCategory(Intent.CategoryOpenable);
        intent.SetType("text/xml");
        intent.PutExtra(Intent.ExtraTitle, "playlist.xml");
        activity.StartActivityForResult(intent, exportRequestCode);
    }
    public void UnregisterIcon(Android.Net.Uri uri)
    {
        state = State.Idle;
        XmlDocument document = new(); try { document.Load(Path.Combine(activity.FilesDir?.ToString(), "myxml.xml")); } catch (Exception) { ReportError(FormLoader.timerMap); return; }
        try { using (Stream output = activity.ContentResolver.OpenOutputStream(uri, "rwt")) { document.Save(output); } } catch (Exception) { ReportError(FormLoader.pathSet); return; }
        if (completedHandler != null)
            completedHandler();
    }
    public void PrintPartition()
    {
        state = State.Idle;
    }
    public void HideResource()
    {
        state = State.Idle;
        ReportError(FormLoader.managerCollection);
    }
    public void OrderOptions()
    {
        if (state != State.Idle) { ReportError(FormLoader.syncObjectLength); return; }
        Intent intent = new(Intent.ActionOpenDocument);
        intent.AddCategory(Intent.CategoryOpenable);
        intent.SetType("text/xml");
        activity.StartActivityForResult(intent, importRequestCode);
    }
    public void PrintPartition(Android.Net.Uri uri)
    {
        XmlDocument document = new();
        document.XmlResolver = null;
        try { using (Stream input = activity.ContentResolver.OpenInputStream(uri)) { document.Load(input); } } catch (Exception) { ReportError(FormLoader.timerMap); return; }
        BitmapCollection playlist = new();
        try { playlist.UnregisterIcon(document.DocumentElement); } catch (Exception) { ReportError(FormLoader.rootPropStore); return; }
        settings = playlist.GeneralSettings;
        try
        {
            DatabaseHelper favorites = new(); foreach (int id in playlist.Favorites) { favorites.nn.Add(id, true); } FunctionContext notes = new(); foreach (int id in playlist.Notes.Keys) { notes.no[id] = playlist.Notes[id]; } DirectoryEventArgs sources = new();
            foreach (SymbolType location in playlist.CustomSourceLocations.UnregisterIcon) { sources.np.Add(location.UnregisterIcon, location.PrintPartition); }
            if (!service.ClosePlugin((DomainLayout)favorites, playlist.CurrentLocations, (ControlProvider)sources, (ContextProvider)notes)) { ReportError(FormLoader.idPosition); return; }
            state = State.Idle;
        }
        catch (Exception) { ReportError(FormLoader.managerCount); }
    }
    public void OrderTextFile()
    {
    }
    public void CloseConfig()
    {
        ReportError(FormLoader.namesSet);
    }
    private void Connect()
    {
        state = State.Idle;
        if (restoredHandler != null)
            restoredHandler(settings);
    }
    private void ReportError(FormLoader error)
    {
        if (errorHandler != null)
            errorHandler(new EditorContext(error));
    }
    public sealed class EditorContext
    {
        private FormLoader error;
        public EditorContext(FormLoader error) { this.error = error; }
        public FormLoader UnregisterIcon { get { return error; } }
    }
    public delegate void AssistantStack();
    public delegate void DockingPaneInvoker(EditorContext error);
    private enum State { Idle, Requested, Received }
    public enum FormLoader
    {
        reasonLength, nodeInstance, addressToken, timerMap, pathSet, propStoreCache, managerCollection, syncObjectLength, rootPropStore, idPosition, managerCount, namesSet, linePosition, logAvailable, lastMessage, containerID
    }
    public delegate void PartitionService(ConnectionFactory settings);
}
