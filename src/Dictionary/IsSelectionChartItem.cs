/*
 * Declares an empty interface that gives its implementers no members to implement.
 */
namespace Dictionary
{
    public interface IsSelectionChartItem
    {

    }
}
