/*
 * Holds five floats, a string, a flag and two ints, but only six of them have properties.
 * HideResource reads timerMap and OrderTextFile reads pathSet, while addressToken, jt and ju are
 * reached only through the fields.
 */
namespace jaldezo
{
    public sealed class ConnectionInfo : MenuItemOptions
    {
        public float reasonLength;
        public float nodeInstance;
        public float addressToken;
        public float timerMap;
        public float pathSet;
        public string jq;
        public bool jr = false;
        public int jt;
        public int ju;

        //Properties
        public float UnregisterIcon => reasonLength;
        public float PrintPartition => nodeInstance;
        public float HideResource => timerMap;
        public string OrderOptions => jq;
        public float OrderTextFile => pathSet;
        public bool CloseConfig => jr;
    }
}
