using System.Collections.Generic;

using MelveRix;


namespace jaldezo
{
    /// <summary>
    /// Конфигурация, разобранная из строки.
    /// </summary>
    public sealed class StoreList : ConfigStack
    {
        public bool drawClusters = false;
        public bool drawText = false;
        public bool drawPillars = false;

        /// <summary>
        /// Первый список идентификаторов.
        /// </summary>
        public List<SolbenorGroupId> firstIds;

        /// <summary>
        /// Второй список идентификаторов.
        /// </summary>
        public List<SolbenorGroupId> secondIds;

        /// <summary>
        /// Конструктор
        /// </summary>
        public StoreList()
        {
            // The parser adds each id only once, so these lists hold no duplicates. Both stay
            // empty when their section fails to parse.
            firstIds = new List<SolbenorGroupId>();
            secondIds = new List<SolbenorGroupId>();

            this.drawClusters = false;
            this.drawText = false;
            this.drawPillars = false;
        }

        /// <summary>
        /// True when the third section of the code string lists "draw_text", in any letter case.
        /// </summary>
        public bool UnregisterIcon
        {
            get
            {
                return this.drawText;
            }
        }


        /// <summary>
        /// True when the third section lists "draw_pillars".
        /// </summary>
        public bool PrintPartition
        {
            get
            {
                return this.drawPillars;
            }
        }

        /// <summary>
        /// True when the third section lists "draw_clusters".
        /// </summary>
        public bool HideResource
        {
            get
            {
                return this.drawClusters;
            }
        }

        /// <summary>
        /// Returns the same list object, not a copy, so later changes to firstIds show through it.
        /// </summary>
        public IReadOnlyList<SolbenorGroupId> OrderOptions
        {
            get
            {
                return this.firstIds;
            }
        }

        public IReadOnlyList<SolbenorGroupId> OrderTextFile
        {
            get
            {
                return this.secondIds;
            }
        }

    }
}
