/*
 * Defines a training plan that is stored in Realm and filled by Json.NET from JSON keys such as
 * "id", "name" and "startDate". Every property checks IsManaged. Before the object is added to a
 * realm, a property reads and writes its private backing field and raises a change notification;
 * afterwards it reads and writes Realm storage through GetValue and SetValue. When the object is
 * added, the nested RealmHelper.CopyToRealm moves the backing-field values into storage, adding
 * the linked Meta and TrainingAssignmentStatus objects first. Equality and hashing use only the
 * primary key TrainigPlanId.
 */
using System;

using Newtonsoft.Json;

using Realms;
using Realms.Weaving;

namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// Woven names RealmHelper as the class that creates instances, copies field values into
    /// storage and reports the primary key.
    /// </summary>
    [Preserve(true, false)]
    [Woven(typeof(TrainingPlan.RealmHelper))]
    public class TrainingPlan : RealmObject
    {
        /// <summary>
        /// These fields hold the values only while the object is unmanaged. Once it is managed, the
        /// setters no longer update them and the getters ignore them, so they can fall behind the
        /// stored values.
        /// </summary>
        private int _TrainigPlanId;
        private string _Name;
        private string _code;
        private string _Description;
        private string _Type;
        private string _StartAt;
        private string _EndAt;
        private bool _IsActive;
        private bool _IsCourseWaiver;
        private int _DaysCount;
        private Meta _Meta;
        private TrainingAssignmentStatus _TrainingAssignmentStatus;

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "id")]
        [PrimaryKey]
        [Preserve]
        [WovenProperty]
        public int TrainigPlanId
        {
            get => IsManaged ? (int)GetValue(nameof(TrainigPlanId)) : _TrainigPlanId;
            set
            {
                // This is the [PrimaryKey] property, so a managed write goes through
                // SetValueUnique rather than SetValue. An unmanaged write just stores the field
                // and raises the notification.
                if (!IsManaged)
                {
                    _TrainigPlanId = value;
                    RaisePropertyChanged(nameof(TrainigPlanId));
                }
                else
                    SetValueUnique(nameof(TrainigPlanId), value);

            }
        }

        [JsonProperty(PropertyName = "name")]
        [Preserve]
        [WovenProperty]
        public string Name
        {
            get => IsManaged ? (string)GetValue(nameof(Name)) : _Name;
            set
            {
                if (!IsManaged)
                {
                    _Name = value;
                    RaisePropertyChanged(nameof(Name));
                }
                else
                    SetValue(nameof(Name), value);

            }
        }
        [JsonProperty(PropertyName = "code")]
        [Preserve]
        [WovenProperty]
        public string Code
        {
            get => IsManaged ? (string)GetValue(nameof(Code)) : _code;
            set
            {
                if (!IsManaged)
                {
                    _code = value;
                    RaisePropertyChanged(nameof(Code));
                }
                else
                    SetValue(nameof(Code), value);

            }
        }
        [JsonProperty(PropertyName = "description")]
        [Preserve]
        [WovenProperty]
        public string Description
        {
            get => IsManaged ? (string)GetValue(nameof(Description)) : _Description;
            set
            {
                if (!IsManaged)
                {
                    _Description = value;
                    RaisePropertyChanged(nameof(Description));
                }
                else
                    SetValue(nameof(Description), value);

            }

        }
        [JsonProperty(PropertyName = "type")]
        [Preserve]
        [WovenProperty]
        public string Type
        {
            get => IsManaged ? (string)GetValue(nameof(Type)) : _Type;
            set
            {
                if (!IsManaged)
                {
                    _Type = value;
                    RaisePropertyChanged(nameof(Type));
                }
                else
                    SetValue(nameof(Type), value);

            }

        }

        /// <summary>
        /// Dates are kept as the raw strings from "startDate" and "endDate". Nothing here parses
        /// them or checks that StartAt comes before EndAt.
        /// </summary>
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
        [JsonProperty(PropertyName = "isActive")]
        [Preserve]
        [WovenProperty]
        public bool IsActive
        {
            get => IsManaged ? (bool)GetValue(nameof(IsActive)) : _IsActive;
            set
            {
                if (!IsManaged)
                {
                    _IsActive = value;
                    RaisePropertyChanged(nameof(IsActive));
                }
                else
                    SetValue(nameof(IsActive), value);

            }
        }
        [JsonProperty(PropertyName = "isCourseWaiver")]
        [Preserve]
        [WovenProperty]
        public bool IsCourseWaiver
        {
            get => IsManaged ? (bool)GetValue(nameof(IsCourseWaiver)) : _IsCourseWaiver;
            set
            {
                if (!IsManaged)
                {
                    _IsCourseWaiver = value;
                    RaisePropertyChanged(nameof(IsCourseWaiver));
                }
                else
                    SetValue(nameof(IsCourseWaiver), value);

            }

        }
        [JsonProperty(PropertyName = "daysCount")]
        [Preserve]
        [WovenProperty]
        public int DaysCount
        {
            get => IsManaged ? (int)GetValue(nameof(DaysCount)) : _DaysCount;
            set
            {
                if (!IsManaged)
                {
                    _DaysCount = value;
                    RaisePropertyChanged(nameof(DaysCount));
                }
                else
                    SetValue(nameof(DaysCount), value);

            }

        }
        /// <summary>
        /// Meta is a link to another Realm object. CopyToRealm adds that object to the realm before
        /// it assigns this link.
        /// </summary>
        [JsonProperty(PropertyName = "meta")]
        [Preserve]
        [WovenProperty]
        public Meta Meta
        {
            get => IsManaged ? (Meta)GetValue(nameof(Meta)) : _Meta;
            set
            {
                if (!IsManaged)
                {
                    _Meta = value;
                    RaisePropertyChanged(nameof(Meta));
                }
                else
                    SetValue(nameof(Meta), value);

            }

        }

        /// <summary>
        /// Unlike the other persisted properties, Report has no JsonProperty attribute. Its value
        /// lives in the backing field _TrainingAssignmentStatus, not in a field named after the
        /// property.
        /// </summary>
        [Preserve]
        [WovenProperty]
        public TrainingAssignmentStatus Report
        {
            get => IsManaged ? (TrainingAssignmentStatus)GetValue(nameof(Report)) : _TrainingAssignmentStatus;
            set
            {
                if (!IsManaged)
                {
                    _TrainingAssignmentStatus = value;
                    RaisePropertyChanged(nameof(Report));
                }
                else
                    SetValue(nameof(Report), value);

            }

        }

        /// <summary>
        /// RealmHelper.CreateInstance builds instances through this parameterless constructor.
        /// </summary>
        [Preserve]
        public TrainingPlan()
        {
        }

        /// <summary>
        /// Two plans are equal when their TrainigPlanId values match, whatever their other fields
        /// hold. For example, two plans with id 7 but different names compare equal. A null
        /// argument or one of another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as TrainingPlan;
            if (other == null) return false;

            return other.TrainigPlanId == TrainigPlanId;
        }

        /// <summary>
        /// Returns the id itself, so id 42 hashes to 42. This keeps hashing consistent with Equals.
        /// </summary>
        public override int GetHashCode() => TrainigPlanId;

        private class RealmHelper : IRealmObjectHelper
        {
            [Preserve]
            public RealmHelper()
            {
            }

            public RealmObjectBase CreateInstance() => new TrainingPlan();

            /// <summary>
            /// This method runs when the object is added, so each setter now takes the managed
            /// branch and writes to storage. With skipDefaults true, a field still at its default
            /// is not written: _DaysCount 0 or _IsActive false is skipped, while _DaysCount 5 is
            /// written. With skipDefaults false, every listed field is written.
            /// </summary>
            [Preserve]
            public void CopyToRealm(RealmObjectBase instance, bool update, bool skipDefaults)
            {
                var plan = (TrainingPlan)instance;

                if (!skipDefaults || plan._Name != null)
                    plan.Name = plan._Name;
                if (!skipDefaults || plan._code != null)
                    plan.Code = plan._code;
                if (!skipDefaults || plan._Description != null)
                    plan.Description = plan._Description;
                if (!skipDefaults || plan._Type != null)
                    plan.Type = plan._Type;
                if (!skipDefaults || plan._StartAt != null)
                    plan.StartAt = plan._StartAt;
                if (!skipDefaults || plan._EndAt != null)
                    plan.EndAt = plan._EndAt;
                if (!skipDefaults || plan._IsActive)
                    plan.IsActive = plan._IsActive;
                if (!skipDefaults || plan._IsCourseWaiver)
                    plan.IsCourseWaiver = plan._IsCourseWaiver;
                if (!skipDefaults || plan._DaysCount != 0)
                    plan.DaysCount = plan._DaysCount;

                // When Meta is present, it is added first with the same update flag, so the link
                // assigned next points to an object in this realm. The assignment also runs when
                // the field is null, which writes an empty link whatever skipDefaults is.
                if (plan._Meta != null)
                    plan.Realm.Add(plan._Meta, update);
                plan.Meta = plan._Meta;

                // The status object stored under Report follows the same order as Meta.
                if (plan._TrainingAssignmentStatus != null)
                    plan.Realm.Add(plan._TrainingAssignmentStatus, update);
                plan.Report = plan._TrainingAssignmentStatus;
            }

            /// <summary>
            /// This method always succeeds and returns the key from TrainigPlanId. CopyToRealm does
            /// not write that id, so the key value is read here.
            /// </summary>
            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                var plan = (TrainingPlan)instance;
                value = plan.TrainigPlanId;
                return true;
            }
        }
    }
}
