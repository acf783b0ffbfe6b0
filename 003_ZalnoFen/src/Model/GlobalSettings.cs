/*
 * Groups the global settings read from JSON into a Realm-stored object: a nested product object, a
 * meeting link, a nested Zoom assignment, a list of physical classrooms and a creation mode
 * string. Scalar and object properties use the shared accessor, with private fields while
 * unmanaged and Realm GetValue and SetValue once managed. The classroom list has no setter and is
 * fetched once through GetListValue, then cached.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model
{
    public class GlobalSettings : RealmObject
    {
        private GlobalSettingsProduct _product;
        [JsonProperty("product")]
        public GlobalSettingsProduct Product
        {
            // Object-valued properties pass through RealmObjectBase on read and write, as
            // ZoomMeeting does below.
            get { return IsManaged ? (GlobalSettingsProduct)(RealmObjectBase)GetValue(nameof(Product)) : _product; }
            set
            {
                if (!IsManaged)
                {
                    _product = value;
                    RaisePropertyChanged(nameof(Product));
                    return;
                }
                SetValue(nameof(Product), (RealmObjectBase)value);
            }
        }
        private string _meetingLink;
        [JsonProperty("meetingLink")]
        public string MeetingLink
        {
            get { return IsManaged ? (string)GetValue(nameof(MeetingLink)) : _meetingLink; }
            set
            {
                if (!IsManaged)
                {
                    _meetingLink = value;
                    RaisePropertyChanged(nameof(MeetingLink));
                    return;
                }
                SetValue(nameof(MeetingLink), value);
            }
        }
        /// <summary>
        /// The field name differs from the property name ZoomMeeting. Realm and the JSON key
        /// zoomMeeting follow only the property name.
        /// </summary>
        private ZoomAssignment _zoomAssignment;
        [JsonProperty("zoomMeeting")]
        public ZoomAssignment ZoomMeeting
        {
            get { return IsManaged ? (ZoomAssignment)(RealmObjectBase)GetValue(nameof(ZoomMeeting)) : _zoomAssignment; }
            set
            {
                if (!IsManaged)
                {
                    _zoomAssignment = value;
                    RaisePropertyChanged(nameof(ZoomMeeting));
                    return;
                }
                SetValue(nameof(ZoomMeeting), (RealmObjectBase)value);
            }
        }
        IList<PhysicalClassroom> _physicalClassRooms;
        [JsonProperty("physicalClassRooms")]
        public IList<PhysicalClassroom> PhysicalClassRooms
        {
            // The first read fetches the list by property name and keeps it in the field, so every
            // later read returns that same list instance.
            get
            {
                if (_physicalClassRooms == null)
                {
                    // With no setter, classrooms are changed by editing the returned list, never
                    // by assigning a new list.
                    _physicalClassRooms = GetListValue<PhysicalClassroom>(nameof(PhysicalClassRooms));
                }

                return _physicalClassRooms;
            }
        }
        private string _creationMode;
        [JsonProperty("creationMode")]
        public string CreationMode
        {
            get { return IsManaged ? (string)GetValue(nameof(CreationMode)) : _creationMode; }
            set
            {
                if (!IsManaged)
                {
                    _creationMode = value;
                    RaisePropertyChanged(nameof(CreationMode));
                    return;
                }
                SetValue(nameof(CreationMode), value);
            }
        }


        /* Constructors */
        public GlobalSettings()
        {
            /* Required for Realms */
        }

    }
}
