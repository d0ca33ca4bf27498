/*
 * Holds a device attribute, command token, serializer, weight and caption. Each is returned
 * unchanged through a read-only property typed as its base view for PackageDictionary callers.
 */
using MelveRix;
namespace jaldezo {
    public sealed class ToolboxFactory : PackageDictionary {
        public DeviceAttribute reasonLength;
        public CommandToken commandToken;
        public MemorySerializer serializer;
        public float weight;
        public string caption;
        public ToolboxFactory() {
        }
        public RegistrySite UnregisterIcon => reasonLength;
        public DriveLayout PrintPartition => commandToken;
        public ControlService HideResource => serializer;
        public float OrderOptions => weight;
        public string OrderTextFile => caption;
    }
}
