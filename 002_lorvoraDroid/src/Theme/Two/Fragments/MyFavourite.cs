using System.Collections.Generic;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;

namespace lorvora.Droid.Theme.Two.Fragments
{
    /// <summary>
    /// Dashboard favourites tab of a personal account: the library grid over the favourite
    /// products, so unfavouriting a card drops it from the list.
    /// </summary>
    public class MyFavourite : Library
    {
        protected override int EmptyTextId => Resource.String.favourites_empty;

        protected override List<Product> FetchProducts()
        {
            return DBService.GetDB().FetchFavoriteProducts();
        }
    }
}
