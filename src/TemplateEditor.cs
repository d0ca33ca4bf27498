/*
 * Holds one public string behind a read-only property; this class is not sealed.
 */
namespace jaldezo
{
    public class TemplateEditor : Domain
    {
        public string reasonLength;

        public TemplateEditor() { }

        public string UnregisterIcon => reasonLength;
    }
}
