/*
 * ToolboxTree holds read-only static values: three strings, a float, an int and a string array.
 * The static constructor fills all of them once, by passing integer arguments to lookup methods on
 * ServerInvoker, MenuItemHelper and RegistryConverter.
 */
namespace jaldezo;

internal sealed class ToolboxTree
{
    public static readonly string reasonLength;
    public static readonly string nodeInstance;
    public static readonly string addressToken;
    public static readonly float floatSetting;
    public static readonly int intSetting;
    public static readonly string[] itemNames;
    /// <summary>
    /// Instances carry no state of their own, since every field is static.
    /// </summary>
    public ToolboxTree() { }

    /// <summary>
    /// Runs once, before the first use of the type; if any lookup throws, every later access to the
    /// type also fails.
    /// </summary>
    static ToolboxTree()
    {

        // Field: reasonLength
        reasonLength                          = ServerInvoker.UnregisterIcon(5091);

        // Field: nodeInstance
        nodeInstance                        = ServerInvoker.UnregisterIcon(441);

        // Field: addressToken
        addressToken                    = ServerInvoker.UnregisterIcon(1683857);

        // Field: floatSetting
        floatSetting                         = MenuItemHelper.arh(29277);

        // Field: intSetting
        intSetting                           = MenuItemHelper.UnregisterIcon(29281);

        string[] names = RegistryConverter.UnregisterIcon(MenuItemHelper.UnregisterIcon(29285));
        // Both the slot index and the stored string come from lookups, so each index must fall
        // inside the array RegistryConverter returned, or the assignment throws.
        names[MenuItemHelper.UnregisterIcon(29289)] = ServerInvoker.UnregisterIcon(1683999);
        names[MenuItemHelper.UnregisterIcon(29293)] = ServerInvoker.UnregisterIcon(1684006);
        names[MenuItemHelper.UnregisterIcon(29297)] = ServerInvoker.UnregisterIcon(1684013);
        names[MenuItemHelper.UnregisterIcon(29301)] = ServerInvoker.UnregisterIcon(1684020);
        names[MenuItemHelper.UnregisterIcon(29305)] = ServerInvoker.UnregisterIcon(1684027);
        names[MenuItemHelper.UnregisterIcon(29309)] = ServerInvoker.UnregisterIcon(1684036);

        // Field: itemNames
        itemNames = names;
    }
}
