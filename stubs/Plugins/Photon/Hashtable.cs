// Stands in for ExitGames.Client.Photon.Hashtable, the table of Photon's custom properties: a
// dictionary whose indexer answers null for a missing key instead of throwing, as Photon's does.
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
    public class Hashtable : Dictionary<object, object>
    {
        public Hashtable()
        {
        }

        public Hashtable(IDictionary<object, object> other) : base(other)
        {
        }

        public new object this[object key]
        {
            get
            {
                object value;
                return TryGetValue(key, out value) ? value : null;
            }
            set { base[key] = value; }
        }
    }
}
