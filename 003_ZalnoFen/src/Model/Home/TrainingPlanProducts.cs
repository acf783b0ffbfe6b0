/*
 * Defines a record stored in Realm that holds a training plan id, a collection id and a product
 * id, plus a pass percentage and start and due days. Json.NET fills it from keys such as
 * "trainingPlanId" and "dueOn". While the object is unmanaged, its properties use private backing
 * fields; once it is managed, they use Realm storage. When the object is added,
 * RealmHelper.CopyToRealm writes the backing values into storage. The class holds only ints and
 * strings, with no links, so nothing else is added. Equality and hashing use only
 * TrainigPlanProductId.
 */
using Realms;
using Realms.Weaving;
using Newtonsoft.Json;

namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// Woven ties the class to RealmHelper, which creates instances, copies fields into storage and
    /// reports the primary key.
    /// </summary>
    [Preserve(true, false)]
    [Woven(typeof(TrainingPlanProducts.RealmHelper))]
    public class TrainingPlanProducts : RealmObject
    {
        /// <summary>
        /// These fields hold the values before the object is managed. After that, the setters no
        /// longer update them.
        /// </summary>
        private int _TrainigPlanProductId;
        private int _TrainigPlanId;
        private int _CollectionId;
        private int _ProductId;
        private string _StartAt;
        private string _EndAt;
        private int _passPercentage;
        private int _StartDay;
        private int _EndDay;

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "id")]
        [PrimaryKey]
        [Preserve]
        [WovenProperty]
        public int TrainigPlanProductId
        {
            get => IsManaged ? (int)GetValue(nameof(TrainigPlanProductId)) : _TrainigPlanProductId;
            set
            {
                // This is the [PrimaryKey] property, so a managed write uses SetValueUnique rather
                // than SetValue.
                if (!IsManaged)
                {
                    _TrainigPlanProductId = value;
                    RaisePropertyChanged(nameof(TrainigPlanProductId));
                }
                else
                    SetValueUnique(nameof(TrainigPlanProductId), value);
            }
        }
        /// <summary>
        /// The plan is stored as a plain int id, not as a Realm link to a TrainingPlan. This class
        /// does not check that a plan with that id exists.
        /// </summary>
        [JsonProperty(PropertyName = "trainingPlanId")]
        [Preserve]
        [WovenProperty]
        public int TrainigPlanId
        {
            get => IsManaged ? (int)GetValue(nameof(TrainigPlanId)) : _TrainigPlanId;
            set
            {
                if (!IsManaged)
                {
                    _TrainigPlanId = value;
                    RaisePropertyChanged(nameof(TrainigPlanId));
                }
                else
                    SetValue(nameof(TrainigPlanId), value);
            }
        }

        [JsonProperty(PropertyName = "collectionId")]
        [Preserve]
        [WovenProperty]
        public int CollectionId

        {
            get => IsManaged ? (int)GetValue(nameof(CollectionId)) : _CollectionId;
            set
            {
                if (!IsManaged)
                {
                    _CollectionId = value;
                    RaisePropertyChanged(nameof(CollectionId));
                }
                else
                    SetValue(nameof(CollectionId), value);
            }
        }
        [JsonProperty(PropertyName = "productId")]
        [Preserve]
        [WovenProperty]
        public int ProductId
        {
            get => IsManaged ? (int)GetValue(nameof(ProductId)) : _ProductId;
            set
            {
                if (!IsManaged)
                {
                    _ProductId = value;
                    RaisePropertyChanged(nameof(ProductId));
                }
                else
                    SetValue(nameof(ProductId), value);
            }

        }
        [JsonProperty(PropertyName = "startDate")]
        [Preserve]
        [WovenProperty]
        public string StartAt
        {
            get => IsManaged ? (string)GetValue(nameof(StartAt)) : _StartAt;
            set
            {
                if (!IsManaged)
                {
                    _StartAt = value;
                    RaisePropertyChanged(nameof(StartAt));
                }
                else
                    SetValue(nameof(StartAt), value);

            }
        }
        [JsonProperty(PropertyName = "endDate")]
        [Preserve]
        [WovenProperty]
        public string EndAt
        {
            get => IsManaged ? (string)GetValue(nameof(EndAt)) : _EndAt;
            set
            {
                if (!IsManaged)
                {
                    _EndAt = value;
                    RaisePropertyChanged(nameof(EndAt));
                }
                else
                    SetValue(nameof(EndAt), value);

            }
        }
        /// <summary>
        /// The percentage is a whole number with no range check. Zero is also the default that
        /// CopyToRealm skips when skipDefaults is true.
        /// </summary>
        [JsonProperty(PropertyName = "passPercentage")]
        [Preserve]
        [WovenProperty]
        public int passPercentage
        {
            get => IsManaged ? (int)GetValue(nameof(passPercentage)) : _passPercentage;
            set
            {
                if (!IsManaged)
                {
                    _passPercentage = value;
                    RaisePropertyChanged(nameof(passPercentage));
                }
                else
                    SetValue(nameof(passPercentage), value);

            }
        }
        /// <summary>
        /// JSON "startAfter" maps to StartDay and "dueOn" maps to EndDay, so the property names
        /// differ from the keys. Nothing checks that StartDay is at most EndDay.
        /// </summary>
        [JsonProperty(PropertyName = "startAfter")]
        [Preserve]
        [WovenProperty]
        public int StartDay
        {
            get => IsManaged ? (int)GetValue(nameof(StartDay)) : _StartDay;
            set
            {
                if (!IsManaged)
                {
                    _StartDay = value;
                    RaisePropertyChanged(nameof(StartDay));
                }
                else
                    SetValue(nameof(StartDay), value);
            }
        }
        [JsonProperty(PropertyName = "dueOn")]
        [Preserve]
        [WovenProperty]
        public int EndDay
        {
            get => IsManaged ? (int)GetValue(nameof(EndDay)) : _EndDay;
            set
            {
                if (!IsManaged)
                {
                    _EndDay = value;
                    RaisePropertyChanged(nameof(EndDay));
                }
                else
                    SetValue(nameof(EndDay), value);
            }
        }

        /// <summary>
        /// RealmHelper.CreateInstance builds new instances through this parameterless constructor.
        /// </summary>
        [Preserve]
        public TrainingPlanProducts()
        {
        }

        /// <summary>
        /// Records are equal when TrainigPlanProductId matches, even if their plan, product or day
        /// values differ. A null argument or one of another type returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as TrainingPlanProducts;
            if (other == null) return false;

            return other.TrainigPlanProductId == TrainigPlanProductId;
        }

        /// <summary>
        /// The hash is the id itself, so id 12 hashes to 12, which matches Equals.
        /// </summary>
        public override int GetHashCode() => TrainigPlanProductId;

        private class RealmHelper : IRealmObjectHelper
        {
            [Preserve]
            public RealmHelper()
            {
            }

            public RealmObjectBase CreateInstance() => new TrainingPlanProducts();

            /// <summary>
            /// Each listed field is written only when skipDefaults is false or the value differs
            /// from its default. For example, with skipDefaults true, _ProductId 0 is skipped and
            /// _ProductId 12 is written. TrainigPlanProductId is not copied here.
            /// </summary>
            [Preserve]
            public void CopyToRealm(RealmObjectBase instance, bool update, bool skipDefaults)
            {
                var product = (TrainingPlanProducts)instance;

                if (!skipDefaults || product._TrainigPlanId != 0)
                    product.TrainigPlanId = product._TrainigPlanId;
                if (!skipDefaults || product._CollectionId != 0)
                    product.CollectionId = product._CollectionId;
                if (!skipDefaults || product._ProductId != 0)
                    product.ProductId = product._ProductId;
                if (!skipDefaults || product._StartAt != null)
                    product.StartAt = product._StartAt;
                if (!skipDefaults || product._EndAt != null)
                    product.EndAt = product._EndAt;
                if (!skipDefaults || product._passPercentage != 0)
                    product.passPercentage = product._passPercentage;
                if (!skipDefaults || product._StartDay != 0)
                    product.StartDay = product._StartDay;
                if (!skipDefaults || product._EndDay != 0)
                    product.EndDay = product._EndDay;
            }

            /// <summary>
            /// This method always returns true and reads the key from TrainigPlanProductId.
            /// </summary>
            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                var product = (TrainingPlanProducts)instance;
                value = product.TrainigPlanProductId;
                return true;
            }
        }
    }
}
