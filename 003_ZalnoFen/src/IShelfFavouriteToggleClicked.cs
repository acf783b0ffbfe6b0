/*
 * Reports a favourite toggle with its list index, the product id and the favourite flag.
 */
using ZalnoFen.Model;
using System;

namespace ZalnoFen
{
    public interface IShelfFavouriteToggleClicked
    {
        void OnToggleFavouriteClicked(int index, int productId, Boolean favourite);
    }
}
