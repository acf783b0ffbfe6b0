/*
 * Wraps a single product id, read from the JSON key productId, as a Realm-stored object.
 * GlobalSettings embeds it as its ZoomMeeting property, and it uses the same field-or-Realm
 * accessor as the other models.
 */
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model
{
    public class ZoomAssignment : RealmObject
    {
        private int _productId;
        [JsonProperty("productId")]
        public int ProductId
        {
            get { return IsManaged ? (int)GetValue(nameof(ProductId)) : _productId; }
            set
            {
                if (!IsManaged)
                {
                    _productId = value;
                    RaisePropertyChanged(nameof(ProductId));
                    return;
                }
                SetValue(nameof(ProductId), value);
            }
        }


        /* Constructors */

        public ZoomAssignment()
        {
            /* Required for Realms */
        }

    }
}
