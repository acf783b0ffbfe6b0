/*
 * A Realm-persistable contact record that Newtonsoft.Json can also fill from camelCase JSON. Each
 * property switches on IsManaged: once the object belongs to a Realm, reads and writes go through
 * GetValue and SetValue by property name. Before that, the private fields hold the values and the
 * setter raises PropertyChanged itself. The same object can therefore be deserialized detached,
 * then added to a Realm, after which the fields are no longer read. Preserve(AllMembers = true)
 * keeps the members from being stripped by the linker, because Realm reaches them by name.
 */
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Dashboard
{
    /// <summary>
    /// Summary description for Contacts.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class Contacts : RealmObject
    {
        #region "Member Variables"

        /// <summary>
        /// Backing storage used only while the object is unmanaged; after it joins a Realm, the
        /// getters stop reading these fields, so their values can go stale.
        /// </summary>
        int _id;
        string _firstName;
        string _lastName;
        string _designation;
        string _email;
        string _phone;
        string _mobile;
        string _isdCode;
        bool _isPrimary;
        string _createdTime;
        string _updatedTime;
        #endregion

        #region "CTor and Dtor"

        /// <summary>
        /// A public parameterless constructor is needed for Realm and Json.NET to create instances.
        /// </summary>
        public Contacts()
        {

        }
        #endregion
        #region "Properties"

        /// <summary>
        /// Every property below repeats this pattern; a new property must copy both branches, or
        /// managed objects would read and write the unused field.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        [Preserve]
        public int Id
        {
            get
            {
                if (IsManaged)
                {
                    // GetValue returns object, so the cast must match the stored type; an int
                    // stored value unboxes here and any other type throws InvalidCastException.
                    return (int)GetValue(nameof(Id));
                }

                return _id;
            }

            set
            {
                if (IsManaged)
                {
                    // nameof ties the store name to the C# property name, so renaming the property
                    // also changes which stored property is addressed.
                    SetValue(nameof(Id), value);
                }
                else
                {
                    _id = value;
                    // PropertyChanged is raised by hand only in the unmanaged branch, so bound
                    // views update for detached objects too.
                    RaisePropertyChanged(nameof(Id));
                }
            }
        }

        [JsonProperty(PropertyName = "firstName")]
        [Preserve]
        public string FirstName
        {
            get
            {
                if (IsManaged)
                {
                    return (string)GetValue(nameof(FirstName));
                }

                return _firstName;
            }

            set
            {
                if (IsManaged)
                {
                    SetValue(nameof(FirstName), value);
                }
                else
                {
                    _firstName = value;
                    RaisePropertyChanged(nameof(FirstName));
                }
            }
        }

        [JsonProperty(PropertyName = "lastName")]
        [Preserve]
        public string LastName
        {
            get
            {
                if (IsManaged)
                {
                    return (string)GetValue(nameof(LastName));
                }

                return _lastName;
            }

            set
            {
                if (IsManaged)
                {
                    SetValue(nameof(LastName), value);
                }
                else
                {
                    _lastName = value;
                    RaisePropertyChanged(nameof(LastName));
                }
            }
        }

        [JsonProperty(PropertyName = "designation")]
        [Preserve]
        public string Designation
        {
            get
            {
                if (IsManaged)
                {
                    return (string)GetValue(nameof(Designation));
                }

                return _designation;
            }

            set
            {
                if (IsManaged)
                {
                    SetValue(nameof(Designation), value);
                }
                else
                {
                    _designation = value;
                    RaisePropertyChanged(nameof(Designation));
                }
            }
        }

        [JsonProperty(PropertyName = "email")]
        [Preserve]
        public string Email
        {
            get
            {
                if (IsManaged)
                {
                    return (string)GetValue(nameof(Email));
                }

                return _email;
            }

            set
            {
                if (IsManaged)
                {
                    SetValue(nameof(Email), value);
                }
                else
                {
                    _email = value;
                    RaisePropertyChanged(nameof(Email));
                }
            }
        }

        /// <summary>
        /// This property is lower-case, so both the JSON key and the name passed to GetValue and
        /// SetValue are "phone"; renaming it to match the others changes the stored property name.
        /// </summary>
        [JsonProperty(PropertyName = "phone")]
        [Preserve]
        public string phone
        {
            get
            {
                if (IsManaged)
                {
                    return (string)GetValue(nameof(phone));
                }

                return _phone;
            }

            set
            {
                if (IsManaged)
                {
                    SetValue(nameof(phone), value);
                }
                else
                {
                    _phone = value;
                    RaisePropertyChanged(nameof(phone));
                }
            }
        }

        [JsonProperty(PropertyName = "mobile")]
        [Preserve]
        public string Mobile
        {
            get
            {
                if (IsManaged)
                {
                    return (string)GetValue(nameof(Mobile));
                }

                return _mobile;
            }

            set
            {
                if (IsManaged)
                {
                    SetValue(nameof(Mobile), value);
                }
                else
                {
                    _mobile = value;
                    RaisePropertyChanged(nameof(Mobile));
                }
            }
        }

        /// <summary>
        /// Kept as a separate string from Mobile and phone; nothing here joins the code to either
        /// number.
        /// </summary>
        [JsonProperty(PropertyName = "isdCode")]
        [Preserve]
        public string IsdCode
        {
            get
            {
                if (IsManaged)
                {
                    return (string)GetValue(nameof(IsdCode));
                }

                return _isdCode;
            }

            set
            {
                if (IsManaged)
                {
                    SetValue(nameof(IsdCode), value);
                }
                else
                {
                    _isdCode = value;
                    RaisePropertyChanged(nameof(IsdCode));
                }
            }
        }

        [JsonProperty(PropertyName = "isPrimary")]
        [Preserve]
        public bool IsPrimary
        {
            get
            {
                if (IsManaged)
                {
                    // The bool cast unboxes the stored value; a stored type other than bool
                    // throws.
                    return (bool)GetValue(nameof(IsPrimary));
                }

                return _isPrimary;
            }

            set
            {
                if (IsManaged)
                {
                    SetValue(nameof(IsPrimary), value);
                }
                else
                {
                    _isPrimary = value;
                    RaisePropertyChanged(nameof(IsPrimary));
                }
            }
        }

        /// <summary>
        /// Timestamps stay as the strings received, with no date parsing in either branch.
        /// </summary>
        [JsonProperty(PropertyName = "createdTime")]
        [Preserve]
        public string CreatedTime
        {
            get
            {
                if (IsManaged)
                {
                    return (string)GetValue(nameof(CreatedTime));
                }

                return _createdTime;
            }

            set
            {
                if (IsManaged)
                {
                    SetValue(nameof(CreatedTime), value);
                }
                else
                {
                    _createdTime = value;
                    RaisePropertyChanged(nameof(CreatedTime));
                }
            }
        }

        [JsonProperty(PropertyName = "updatedTime")]
        [Preserve]
        public string UpdatedTime
        {
            get
            {
                if (IsManaged)
                {
                    return (string)GetValue(nameof(UpdatedTime));
                }

                return _updatedTime;
            }

            set
            {
                if (IsManaged)
                {
                    SetValue(nameof(UpdatedTime), value);
                }
                else
                {
                    _updatedTime = value;
                    RaisePropertyChanged(nameof(UpdatedTime));
                }
            }
        }

        #endregion
    }
}
