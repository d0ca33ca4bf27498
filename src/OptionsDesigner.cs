/*
 * Holds one public ReferenceService field, reasonLength, and has no methods.
 */
using System.Drawing.Imaging;

namespace jaldezo
{
    public sealed class OptionsDesigner
    {
        public ReferenceService reasonLength;
    }
}
