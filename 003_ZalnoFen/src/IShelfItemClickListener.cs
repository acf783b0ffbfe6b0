/*
 * Reports a shelf click with an untyped item, a view type and an optional view.
 */
using ZalnoFen.Model;
using System;

namespace ZalnoFen
{
    public interface IShelfItemClickListener
    {

        void OnShelfItemClicked(Object obj, int viewType, Object view = null);

    }
}
