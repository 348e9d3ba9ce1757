using System.Collections.Generic;
using BaseWrapper;

namespace VarCom10
{
    /// <summary>
    /// A list of display strings, in the order a combo box shows them.
    /// </summary>
    public class TTntStringList : VObject
    {
        public List<string> Strings { get; } = new List<string>();

        public int Count => Strings.Count;

        public void Add(string text)
        {
            Strings.Add(text);
        }
    }
}
