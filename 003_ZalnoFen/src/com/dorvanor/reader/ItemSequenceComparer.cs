using ZalnoFen.com.dorvanor.reader.models;
using System;
using System.Collections.Generic;

namespace ZalnoFen.com.dorvanor.reader
{
    class ItemSequenceComparer : IComparer<Item>
    {
        public int Compare(Item x, Item y)
        {
            // An item with sequence 0 is unordered and sorts after every item that has a sequence.
            if (x.sequence == 0 || y.sequence == 0)
            {
                if (x.sequence == 0 && y.sequence == 0)
                {
                    return 0;
                }
                return x.sequence == 0 ? 1 : -1;
            }
            return x.sequence.CompareTo(y.sequence);
            
        }
    }
}
