/*
 * A list of data identifiers plus a lookup by a string criterion.
 */
namespace Vector.Diagnostics.Interfaces
{
    using System.Collections.ObjectModel;

    public interface IDIDs
    {
        ReadOnlyCollection<IDID> DIDs { get; }
        
        IDID FindDID(string searchCriterion);
    }
}
