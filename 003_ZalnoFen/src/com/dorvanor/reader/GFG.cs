using ZalnoFen.com.dorvanor.reader.models;
using System;
using System.Collections.Generic;

namespace ZalnoFen.com.dorvanor.reader
{
    class GFG : IComparer<Item>
    {
        public int Compare(Item x, Item y)
        {
            // An item with sequence 0 compares equal to every other item, so 0 means unordered and
            // the ordering is not transitive when zeros are mixed in.
            if (x.sequence == 0 || y.sequence == 0)
            {
                return 0;
            }
            return x.sequence.CompareTo(y.sequence);
            
        }
    }
}
