/*
 * Specializes XmlFileEventArgs: its factory override takes a SolbenorFamilyId, looks it up through
 * OrderOptions.HideResource<SolbenorFamilyId, ComponentSite>(), and builds a DomainStack from the
 * id, this collection and the lookup's reasonLength.
 */
using Android.Content;
using MelveRix;
using Java.Security;

namespace jaldezo
{
    public sealed class DomainCollection : XmlFileEventArgs<SolbenorFamilyId, StreamSet, OptionsList>
    {
        public DomainCollection(ActivityManager reasonLength) : base(reasonLength)
        {
        }

        protected override DialogDesigner<SolbenorFamilyId, StreamSet, OptionsList> UnregisterIcon(SolbenorFamilyId reasonLength)
        {
            var hierarchies = OrderOptions.HideResource<SolbenorFamilyId, ComponentSite>().UnregisterIcon(reasonLength);

            return new DomainStack(reasonLength, this, hierarchies.reasonLength);
        }
    }
}
