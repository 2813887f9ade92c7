/*
 * Remembers keys in a dictionary: Mark adds one, and Marked tells whether it was added since
 * creation or the last Clear.
 */
using System.Collections.Generic;

namespace Melvibex.PCLController
{
    public class Marker<T>
    {
        Dictionary<T, bool> table = new Dictionary<T, bool>();
        public bool Marked(T key)
        {
            return table.ContainsKey(key);
        }

        public void Mark(T key)
        {
            table[key] = true;
        }

        public void Clear()
        {
            table.Clear();
        }
    }
}
