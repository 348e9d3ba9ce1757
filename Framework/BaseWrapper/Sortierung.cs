using System.Collections.Generic;

namespace BaseWrapper
{
    /// <summary>
    /// The sort order of a list query: the names of the fields to sort by, in order. An empty
    /// order leaves the server's order.
    /// </summary>
    public class Sortierung : VObject
    {
        private List<string> mElements = new List<string>();

        public Sortierung() { }

        public Sortierung(Sortierung other)
        {
            mElements = new List<string>(other.mElements);
        }

        public void SetSortierungElements(List<string> elements)
        {
            mElements = elements == null ? new List<string>() : new List<string>(elements);
        }
    }
}
