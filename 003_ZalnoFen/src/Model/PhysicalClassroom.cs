/*
 * Stores one product id as a Realm object that Newtonsoft can fill from a JSON "productId" key.
 * Before the object is added to a realm, ProductId lives in a private field and raises
 * PropertyChanged on change. Afterwards it reads and writes the stored value, and RealmHelper
 * copies the field into storage when the object is added.
 */
using Newtonsoft.Json;
using Realms;
using Realms.Weaving;

using System;

namespace ZalnoFen.Model
{
    [Realms.Preserve(AllMembers = true, Conditional = false)]
    [Realms.Woven(typeof(PhysicalClassroom.RealmHelper))]
    public class PhysicalClassroom : RealmObject
    {
        private int _productId;

        [JsonProperty(PropertyName = "productId")]
        [Preserve]
        [WovenProperty]
        public int ProductId
        {
            get
            {
                if (IsManaged)
                {
                    return (int)GetValue("ProductId");
                }
                return _productId;
            }
            set
            {
                // An unmanaged write sets the field and raises PropertyChanged; the managed branch
                // below writes to the realm without raising an event here.
                if (!IsManaged)
                {
                    _productId = value;
                    RaisePropertyChanged("ProductId");
                    return;
                }
                SetValue("ProductId", (RealmValue)value);
            }
        }

        [Preserve]
        public PhysicalClassroom() { }

        private class RealmHelper : IRealmObjectHelper
        {
            public RealmObjectBase CreateInstance()
            {
                return new PhysicalClassroom();
            }

            [Preserve]
            public void CopyToRealm(RealmObjectBase instance, bool update, bool skipDefaults)
            {
                var @this = (PhysicalClassroom)instance;
                // Under skipDefaults a ProductId of 0 is not written, while any other id, such as
                // 17, is.
                if (!skipDefaults || @this._productId != default(global::System.Int32))
                {
                    @this.ProductId = @this._productId;
                }
            }

            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                // No primary key is reported, so ProductId is an ordinary column and is not used
                // as a key.
                value = null;
                return false;
            }

            [Preserve]
            public RealmHelper() { }
        }
    }
}
