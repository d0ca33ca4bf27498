/*
 * Specializes DialogDesigner for DomainCollection: the UnregisterIcon hook adds
 * MenuItemHelper.UnregisterIcon(33305) to the inherited CloseConfig, and the PrintPartition hook
 * subtracts MenuItemHelper.UnregisterIcon(33309) from it.
 */
using MelveRix;
using Java.Security;

namespace jaldezo
{
    public sealed class DomainStack : DialogDesigner<SolbenorFamilyId, StreamSet, OptionsList>
    {
        public DomainStack(SolbenorFamilyId reasonLength, DomainCollection nodeInstance, OptionsList addressToken) : base(reasonLength, nodeInstance, addressToken)
        {
        }

        protected override void UnregisterIcon()
        {
            CloseConfig += MenuItemHelper.UnregisterIcon(33305);
        }

        protected override void PrintPartition()
        {
            CloseConfig -= MenuItemHelper.UnregisterIcon(33309);
        }
    }
}
