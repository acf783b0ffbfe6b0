/*
 * Realm-stored data classes whose properties are mapped to JSON field names with Newtonsoft
 * attributes, so the same objects can be read from or written to JSON and kept in the local Realm
 * database; a Tenant holds a list of Institution objects.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;
using System.Collections;

namespace ZalnoFen.Model
{
    #region custom types     

    public class Tenant : RealmObject
    {
        /// <summary>
        /// The JSON "id" field fills UserId, not TenantId, which comes from "tenantId".
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string UserId { get; set; }
        [JsonProperty(PropertyName = "tenantId")]
        public string TenantId { get; set; }
        [JsonProperty(PropertyName = "tenantCompany")]
        public string Company { get; set; }
        [JsonProperty(PropertyName = "tenantName")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "platformId")]
        public string PlatformId { get; set; }
        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }
        [JsonProperty(PropertyName = "employeeCode")]
        public string EmployeeCode { get; set; }
        /// <summary>
        /// The list has no setter, so entries are added to the list the object already has rather
        /// than assigned.
        /// </summary>
        [JsonProperty(PropertyName = "institutions")]
        public IList<Institution> Institutions { get; }
        [JsonProperty(PropertyName = "phone")]
        public string PhoneNumber { get; set; }
    }

    public class Institution : RealmObject
    {
        [JsonProperty(PropertyName = "userId")]
        public string UserId { get; set; }
        [JsonProperty(PropertyName = "institutionId")]
        public string InstitutionId { get; set; }
        [JsonProperty(PropertyName = "institutionName")]
        public string InstitutionName { get; set; }
    }

    public class Analytics : RealmObject
    {
        [JsonProperty("EventType")]
        public string EventType { get; set; }
        [JsonProperty("EventData")]
        public string EventData { get; set; }
        [JsonProperty("Time")]
        public DateTimeOffset Time { get; set; }
    }
    #endregion

    #region Realm types

    public class AppUpdateStatus : RealmObject
    {
        /// <summary>
        /// Every new instance gets the same fixed key, so only one row exists unless a different
        /// key is set.
        /// </summary>
        [PrimaryKey]
        public string PKey { get; set; } = "ipchealth";
        /// <summary>
        /// Defaults to true, so the alert shows until cleared; UpdateMandatory defaults to false.
        /// </summary>
        public bool ShowAppUpdateAlert { get; set; } = true;
        public bool UpdateMandatory { get; set; }
    }
}
#endregion
