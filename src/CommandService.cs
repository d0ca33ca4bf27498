using System.Collections.Generic;
using MelveRix;

namespace jaldezo
{
    internal sealed class CommandService
    {
        /// <summary>
        /// Header text of each keyword section in the keyword filter list.
        /// </summary>
        internal static readonly Dictionary<SolbenorKeywordSection, string> reasonLength = new Dictionary<SolbenorKeywordSection, string>
        {
            { SolbenorKeywordSection.channel, "Channel" },
            { SolbenorKeywordSection.categories, "Categories" },
            { SolbenorKeywordSection.location, "Location" },
            { SolbenorKeywordSection.organ, "Organ" },
            { SolbenorKeywordSection.kwset, "Keywords" },
            { SolbenorKeywordSection.system, "System" },
            { SolbenorKeywordSection.type, "Type" },
            { SolbenorKeywordSection.techniques, "Techniques" },
            { SolbenorKeywordSection.reactionareas, "Reaction areas" },
            { SolbenorKeywordSection.debug, "Debug" },
            { SolbenorKeywordSection.conditions, "Conditions" },
            { SolbenorKeywordSection.season, "Season" },
            { SolbenorKeywordSection.elements, "Elements" },
            { SolbenorKeywordSection.action, "Action" },
            { SolbenorKeywordSection.tcm_conditions, "TCM conditions" },
            { SolbenorKeywordSection.sysorg, "Systems and organs" },
            { SolbenorKeywordSection.specpnts, "Special points" }
        };
    }
}
