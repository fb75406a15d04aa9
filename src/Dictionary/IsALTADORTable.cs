/*
 * Declares an interface with no members, so implementing it requires nothing.
 */
namespace Dictionary
{
    public interface IsALTADORTable
    {

    }
}
