/*
 * Holds an ordered list of NamingCriteriaValues. The parameterless constructor fills it with ten
 * values in a fixed order. The other constructor copies the sequence exposed by another StubStream
 * into a new list, so later changes to that list do not reach this one.
 */
using System.Collections.Generic;
using MelveRix;

namespace jaldezo
{
    public sealed class PackageHelper : StubStream
    {
        public List<NamingCriteriaValues> reasonLength;

        public PackageHelper()
        {
            reasonLength = new List<NamingCriteriaValues>();
            // Position matters: index 0 of UnregisterIcon is Fl, index 9 is Cr.
            reasonLength.Add(NamingCriteriaValues.Fl);
            reasonLength.Add(NamingCriteriaValues.Fr);
            reasonLength.Add(NamingCriteriaValues.Rl);
            reasonLength.Add(NamingCriteriaValues.Rr);
            reasonLength.Add(NamingCriteriaValues.La);
            reasonLength.Add(NamingCriteriaValues.Fw);
            reasonLength.Add(NamingCriteriaValues.Rw);
            reasonLength.Add(NamingCriteriaValues.Cf);
            reasonLength.Add(NamingCriteriaValues.Ce);
            reasonLength.Add(NamingCriteriaValues.Cr);
        }

        public PackageHelper(StubStream cr)
        {
            // A null cr throws NullReferenceException on the property access.
            this.reasonLength = new List<NamingCriteriaValues>(cr.UnregisterIcon);
        }

        public IReadOnlyList<NamingCriteriaValues> UnregisterIcon => reasonLength;
    }
}
