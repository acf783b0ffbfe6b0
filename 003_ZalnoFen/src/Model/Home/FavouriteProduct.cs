using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// Marks a product as the user's favourite; the row exists only while it is one.
    /// </summary>
    public class FavouriteProduct : RealmObject
    {
        [PrimaryKey]
        [JsonProperty("id")]
        public int ProductId { get; set; }

        public FavouriteProduct()
        {
        }

        public FavouriteProduct(int productId)
        {
            ProductId = productId;
        }
    }
}
