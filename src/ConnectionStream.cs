using System.Collections.Generic;

namespace jaldezo
{
    public static partial class ConnectionStream
    {
    }
}
