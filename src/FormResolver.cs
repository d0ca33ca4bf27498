/*
 * Generic lookup: UnregisterIcon takes a TSource and returns a TIndexer.
 */
namespace jaldezo
{
    public interface FormResolver<TSource, TIndexer>
    {
        TIndexer UnregisterIcon(TSource index);
    }
}
