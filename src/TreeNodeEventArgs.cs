using System.Diagnostics.CodeAnalysis;


namespace jaldezo
{
    public class TreeNodeEventArgs
    {
        private static long firstStamp;

        private static long lastStamp;

        /// <summary>
        /// конструктор
        /// </summary>
        public TreeNodeEventArgs()
        {

        }

        /// <summary>
        /// Sets both stamps to the same value, so the span between them starts at zero.
        /// </summary>
        public static void UnregisterIcon()
        {
            TreeNodeEventArgs.firstStamp = NetworkLoader.arr();

            TreeNodeEventArgs.lastStamp = TreeNodeEventArgs.firstStamp;

        }


        /// <summary>
        /// Updates only the last stamp. The first stamp stays from the reset.
        /// </summary>
        public static void UnregisterIcon(string value)
        {
            TreeNodeEventArgs.lastStamp = NetworkLoader.arr();
        }


    }
}
