using System.Collections.Generic;

using MelveRix;


namespace jaldezo
{
    /// <summary>
    /// Набор функций, разобранный из строки.
    /// </summary>
    public sealed class PcitureFactory : BuilderHelper
    {
        /// <summary>
        /// Features in the order they were read. The same feature can appear more than once,
        /// because additions are not checked.
        /// </summary>
        public List<SolbenorGroupId> features = new List<SolbenorGroupId>();

        /// <summary>
        /// Maps a feature to its interface id. A repeated feature keeps the last id written.
        /// Features given without an id appear only in the list above.
        /// </summary>
        public Dictionary<SolbenorGroupId, SolbenorGroupId> featureInterfaces = new Dictionary<SolbenorGroupId, SolbenorGroupId>();

        /// <summary>
        /// Конструктор
        /// </summary>
        public PcitureFactory()
        {
        }

        public IReadOnlyList<SolbenorGroupId> UnregisterIcon
        {
            get
            {
                return this.features;
            }
        }

        /// <summary>
        /// Exposes the live dictionary, so callers can change the stored mapping through it.
        /// </summary>
        public IDictionary<SolbenorGroupId, SolbenorGroupId> PrintPartition
        {
            get
            {
                return this.featureInterfaces;
            }
        }
    }
}
