using System.Collections.Generic;

using MelveRix;


namespace jaldezo
{
    /// <summary>
    /// Конфигурация, разобранная из строки.
    /// </summary>
    public sealed class StoreList : ConfigStack
    {
        public bool reasonLength = false;
        public bool nodeInstance = false;
        public bool addressToken = false;

        /// <summary>
        /// Первый список идентификаторов.
        /// </summary>
        public List<SolbenorGroupId> fk;

        /// <summary>
        /// Второй список идентификаторов.
        /// </summary>
        public List<SolbenorGroupId> fl;

        /// <summary>
        /// Конструктор
        /// </summary>
        public StoreList()
        {
            // The parser adds each id only once, so these lists hold no duplicates. Both stay
            // empty when their section fails to parse.
            fk = new List<SolbenorGroupId>();
            fl = new List<SolbenorGroupId>();

            this.reasonLength = false;
            this.nodeInstance = false;
            this.addressToken = false;
        }

        /// <summary>
        /// True when the third section of the code string lists "draw_text", in any letter case.
        /// </summary>
        public bool UnregisterIcon
        {
            get
            {
                return this.nodeInstance;
            }
        }


        /// <summary>
        /// True when the third section lists "draw_pillars".
        /// </summary>
        public bool PrintPartition
        {
            get
            {
                return this.addressToken;
            }
        }

        /// <summary>
        /// True when the third section lists "draw_clusters".
        /// </summary>
        public bool HideResource
        {
            get
            {
                return this.reasonLength;
            }
        }

        /// <summary>
        /// Returns the same list object, not a copy, so later changes to fk show through it.
        /// </summary>
        public IReadOnlyList<SolbenorGroupId> OrderOptions
        {
            get
            {
                return this.fk;
            }
        }

        public IReadOnlyList<SolbenorGroupId> OrderTextFile
        {
            get
            {
                return this.fl;
            }
        }

    }
}
