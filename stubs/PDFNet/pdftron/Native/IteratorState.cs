// Stand-in for the PDFTron SDK's native iterator: a list of element handles and a position in it.
using System;
using System.Collections.Generic;

namespace pdftron.Native
{
    public class IteratorState
    {
        public IteratorState(List<IntPtr> items, int position)
        {
            Items = items;
            Position = position;
        }

        public List<IntPtr> Items { get; }

        public int Position { get; set; }
    }
}
