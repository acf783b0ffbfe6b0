/*
 * Describes one feedback assignment read from JSON and stored in Realm: its id, instructor id and
 * name, a nested Feedback object, mandatory and exclude flags, a start and end time, an integer
 * availability value, a status string and an anonymity flag. Each property reads and writes its
 * private field, raising PropertyChanged, while the object is unmanaged. Once managed, it goes
 * through Realm GetValue and SetValue by property name. The nested Feedback object passes through
 * RealmObjectBase on both read and write.
 */
using System;
using ZalnoFen.Model.Feedback;
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model
{
    public class FeedbackAssignment : RealmObject
    {
        private int _id;
        [JsonProperty("id")]
        public int Id
        {
            get { return IsManaged ? (int)GetValue(nameof(Id)) : _id; }
            set
            {
                if (!IsManaged)
                {
                    _id = value;
                    RaisePropertyChanged(nameof(Id));
                    return;
                }
                SetValue(nameof(Id), value);
            }
        }
        /// <summary>
        /// An unmanaged instance that was never given an instructor id, including one built from
        /// JSON without that key, reports -1 rather than 0. A managed instance reads only what
        /// Realm has stored.
        /// </summary>
        private int _instructorId = -1;
        [JsonProperty("instructorId")]
        public int InstructorId
        {
            get { return IsManaged ? (int)GetValue(nameof(InstructorId)) : _instructorId; }
            set
            {
                if (!IsManaged)
                {
                    _instructorId = value;
                    RaisePropertyChanged(nameof(InstructorId));
                    return;
                }
                SetValue(nameof(InstructorId), value);
            }
        }
        private string _instructorName;
        [JsonProperty("instructorName")]
        public string InstructorName
        {
            get { return IsManaged ? (string)GetValue(nameof(InstructorName)) : _instructorName; }
            set
            {
                if (!IsManaged)
                {
                    _instructorName = value;
                    RaisePropertyChanged(nameof(InstructorName));
                    return;
                }
                SetValue(nameof(InstructorName), value);
            }
        }
        /// <summary>
        /// The type is written as Feedback.Feedback, meaning the Feedback class in the
        /// ZalnoFen.Model.Feedback namespace. Inside this file the bare name Feedback is both that
        /// namespace and this property's own name.
        /// </summary>
        private Feedback.Feedback _feedback;
        /// <summary>
        /// The JSON key is survey, not feedback, so the incoming survey object fills this property.
        /// </summary>
        [JsonProperty("survey")]
        public Feedback.Feedback Feedback
        {
            // For a managed object, the stored value is first converted to RealmObjectBase and
            // then cast down to Feedback.Feedback.
            get { return IsManaged ? (Feedback.Feedback)(RealmObjectBase)GetValue(nameof(Feedback)) : _feedback; }
            set
            {
                if (!IsManaged)
                {
                    _feedback = value;
                    RaisePropertyChanged(nameof(Feedback));
                    return;
                }
                // The value is widened to RealmObjectBase before being passed to SetValue,
                // matching the conversion used on read.
                SetValue(nameof(Feedback), (RealmObjectBase)value);
            }
        }
        private bool _isMandatory;
        [JsonProperty("isMandatory")]
        public bool isMandatory
        {
            get { return IsManaged ? (bool)GetValue(nameof(isMandatory)) : _isMandatory; }
            set
            {
                if (!IsManaged)
                {
                    _isMandatory = value;
                    RaisePropertyChanged(nameof(isMandatory));
                    return;
                }
                SetValue(nameof(isMandatory), value);
            }
        }
        /// <summary>
        /// If the JSON has no startAt key, an unmanaged instance keeps default(DateTimeOffset),
        /// which is DateTimeOffset.MinValue. The same holds for EndAt.
        /// </summary>
        private DateTimeOffset _startAt;
        [JsonProperty("startAt")]
        public DateTimeOffset StartAt
        {
            get { return IsManaged ? (DateTimeOffset)GetValue(nameof(StartAt)) : _startAt; }
            set
            {
                if (!IsManaged)
                {
                    _startAt = value;
                    RaisePropertyChanged(nameof(StartAt));
                    return;
                }
                SetValue(nameof(StartAt), value);
            }
        }
        private DateTimeOffset _endAt;
        [JsonProperty("endAt")]
        public DateTimeOffset EndAt
        {
            get { return IsManaged ? (DateTimeOffset)GetValue(nameof(EndAt)) : _endAt; }
            set
            {
                if (!IsManaged)
                {
                    _endAt = value;
                    RaisePropertyChanged(nameof(EndAt));
                    return;
                }
                SetValue(nameof(EndAt), value);
            }
        }
        /// <summary>
        /// Backing field for SurveyAvailableTill. Only the property name reaches Realm and JSON, so
        /// the field's own spelling matters only inside this class.
        /// </summary>
        private int _surveyAvaialbleTill;
        [JsonProperty("surveyAvailableTill")]
        public int SurveyAvailableTill
        {
            get { return IsManaged ? (int)GetValue(nameof(SurveyAvailableTill)) : _surveyAvaialbleTill; }
            set
            {
                if (!IsManaged)
                {
                    _surveyAvaialbleTill = value;
                    RaisePropertyChanged(nameof(SurveyAvailableTill));
                    return;
                }
                SetValue(nameof(SurveyAvailableTill), value);
            }
        }
        private bool _isExclude;
        [JsonProperty("isExclude")]
        public bool isExclude
        {
            get { return IsManaged ? (bool)GetValue(nameof(isExclude)) : _isExclude; }
            set
            {
                if (!IsManaged)
                {
                    _isExclude = value;
                    RaisePropertyChanged(nameof(isExclude));
                    return;
                }
                SetValue(nameof(isExclude), value);
            }
        }
        /// <summary>
        /// Stored as free text, with no check against a fixed set of values.
        /// </summary>
        private string _status;
        [JsonProperty("status")]
        public string status
        {
            get { return IsManaged ? (string)GetValue(nameof(status)) : _status; }
            set
            {
                if (!IsManaged)
                {
                    _status = value;
                    RaisePropertyChanged(nameof(status));
                    return;
                }
                SetValue(nameof(status), value);
            }
        }
        private bool _isAnonymous;
        [JsonProperty("isAnonymous")]
        public bool IsAnonymous
        {
            get { return IsManaged ? (bool)GetValue(nameof(IsAnonymous)) : _isAnonymous; }
            set
            {
                if (!IsManaged)
                {
                    _isAnonymous = value;
                    RaisePropertyChanged(nameof(IsAnonymous));
                    return;
                }
                SetValue(nameof(IsAnonymous), value);
            }
        }

        /* Constructors */

        public FeedbackAssignment()
        {
            /* Required for Realms */
        }

    }
}
