/*
 * Realm-persistable settings that Newtonsoft.Json can fill from camelCase JSON: a logo path and
 * three single sign-on fields. Every property reads and writes through GetValue and SetValue by
 * property name once the object is managed by a Realm. Before that, the private fields hold the
 * values and the setter raises PropertyChanged itself. Preserve keeps the members from being
 * stripped by the linker, since Realm reaches them by name.
 */
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Dashboard
{
    /// <summary>
    /// Summary description for Settings.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class Settings : RealmObject
    {
        #region "Member Variables"

        /// <summary>
        /// Used only while unmanaged; once the object is in a Realm, the getters ignore these
        /// fields.
        /// </summary>
        string _logoPath;
        bool _ssoEnabled;
        string _ssoType;
        string _ssoRuleType;

        #endregion

        #region "CTor and Dtor"

        /// <summary>
        /// Realm and Json.NET both need this public parameterless constructor to create instances.
        /// </summary>
        public Settings()
        {

        }
        #endregion

        #region "Properties"

        [JsonProperty(PropertyName = "logoPath")]
        [Preserve]
        public string LogoPath
        {
            get
            {
                // IsManaged decides the source on every read, so the same instance switches
                // storage when it is added to a Realm.
                if (IsManaged)
                {
                    return (string)GetValue(nameof(LogoPath));
                }

                return _logoPath;
            }
            set
            {
                if (IsManaged)
                {

                    // The stored property is addressed by nameof, so renaming LogoPath renames the
                    // stored property too.
                    SetValue(nameof(LogoPath), value);
                }
                else
                {
                    _logoPath = value;
                    // Change notification is raised by hand only for detached objects.
                    RaisePropertyChanged(nameof(LogoPath));
                }
            }
        }

        [JsonProperty(PropertyName = "ssoEnabled")]
        [Preserve]
        public bool SsoEnabled
        {
            get
            {
                if (IsManaged)
                {
                    // The boxed value must be a bool, or the cast throws InvalidCastException.
                    return (bool)GetValue(nameof(SsoEnabled));
                }

                return _ssoEnabled;
            }
            set
            {
                if (IsManaged)
                {

                    SetValue(nameof(SsoEnabled), value);
                }
                else
                {
                    _ssoEnabled = value;
                    RaisePropertyChanged(nameof(SsoEnabled));
                }
            }
        }

        /// <summary>
        /// The SSO type and rule type are free strings; no allowed values are checked here.
        /// </summary>
        [JsonProperty(PropertyName = "ssoType")]
        [Preserve]
        public string SsoType
        {
            get
            {
                if (IsManaged)
                {
                    return (string)GetValue(nameof(SsoType));
                }

                return _ssoType;
            }
            set
            {
                if (IsManaged)
                {

                    SetValue(nameof(SsoType), value);
                }
                else
                {
                    _ssoType = value;
                    RaisePropertyChanged(nameof(SsoType));
                }
            }
        }

        [JsonProperty(PropertyName = "ssoRuleType")]
        [Preserve]
        public string SsoRuleType
        {
            get
            {
                if (IsManaged)
                {
                    return (string)GetValue(nameof(SsoRuleType));
                }

                return _ssoRuleType;
            }
            set
            {
                if (IsManaged)
                {

                    SetValue(nameof(SsoRuleType), value);
                }
                else
                {
                    _ssoRuleType = value;
                    RaisePropertyChanged(nameof(SsoRuleType));
                }
            }
        }

        #endregion
    }
}
