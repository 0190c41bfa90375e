using System.Collections.Generic;

namespace PMHJCG
{
    /// <summary>
    /// Time-limited activity data as GameData keeps it.
    /// </summary>
    public static class TLA
    {
        /// <summary>
        /// Which activities have something to claim: the count in alertNumList at the index of the
        /// activity's main ID in bigIDList. The reply's C_TLA_Status is this class.
        /// </summary>
        public class C_TLA_Status
        {
            public List<int> bigIDList = new List<int>();
            public List<int> alertNumList = new List<int>();
        }
    }
}
