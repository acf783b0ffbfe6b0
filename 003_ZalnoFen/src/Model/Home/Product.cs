/*
 * Defines a product record that is read from JSON with Newtonsoft.Json and stored in a Realm
 * database, so one type serves both the server payload and local storage. JsonProperty binds the
 * JSON keys, Realm stores every property not marked Ignored, and Preserve keeps members from being
 * stripped by the linker. ProductId is the Realm primary key and also the only basis of equality
 * and hashing.
 */
using ZalnoFen.JsonConverters;
using Newtonsoft.Json;
using Realms;
using System;
using System.Collections.Generic;

namespace ZalnoFen.Model.Home
{
    [Preserve(AllMembers = true)]
    public class Product : RealmObject
    {
        /// <summary>
        /// As primary key this allows at most one Product per id in a realm, and it alone drives
        /// Equals and GetHashCode below.
        /// </summary>
        [JsonProperty("id")]
        [PrimaryKey, Preserve]
        public int ProductId { get; set; }

        [JsonProperty("tenantId")]
        [Preserve]
        public string TenantId { get; set; }

        [JsonProperty("parentId")]
        [Preserve]
        public int ParentId { get; set; }

        [JsonProperty("productType")]
        [Preserve]
        public string ProductType { get; set; }

        [JsonProperty("name")]
        [Preserve]
        public string Name { get; set; }

        [JsonProperty("code")]
        [Preserve]
        public string Code { get; set; }

        [JsonProperty("description")]
        [Preserve]
        public string Description { get; set; }

        [JsonProperty("summary")]
        [Preserve]
        public string Summary { get; set; }

        [JsonProperty("availableAt")]
        [Preserve]
        public DateTimeOffset AvailableAt { get; set; }

        /// <summary>
        /// Realm to-many relationships must be get-only IList properties, which is why this and the
        /// other list members have no setter.
        /// </summary>
        [JsonProperty("assetLinks")]
        [Preserve]
        public IList<AssetLink> Assets { get; }

        [JsonProperty("contributors")]
        [Preserve]
        public IList<Contributor> Contributors { get; }

        [Preserve] public int DownloadStatus { get; set; }

        [Preserve] public string Format { get; set; } 

        [JsonProperty("previewPath")]
        [Preserve]
        public string PreviewPath { get; set; }

        [JsonProperty("productTypeId")]
        [Preserve]
        public int ProductTypeId { get; set; }

        [JsonProperty("assetsCount")]
        [Preserve]
        public int AssetsCount { get; set; }

        /// <summary>
        /// The "--" default holds only when the payload omits publisher; an explicit JSON null
        /// still replaces it with null.
        /// </summary>
        [JsonProperty("publisher")]
        [Preserve]
        public string Publisher { get; set; } = "--";

        [JsonProperty("isActive")]
        [Preserve]
        public bool IsActive { get; set; }
        
        /// <summary>
        /// The payload's categories arrive as a list of lists, which Realm cannot store, so this is
        /// Ignored and exists in memory only.
        /// </summary>
        [JsonProperty("categories")]
        [Ignored]
        public List<List<ProdParentCat>> IgnoredCategories { get; set; }

        [Preserve]
        public IList<ProdParentCat> Categories { get; }

        [JsonProperty("isResponsive")]
        [Preserve]
        public bool ResponsiveContent { get; set; } = false;

        [Preserve]
        public bool ShowResponsiveAlert { get; set; } = true;

        /// <summary>
        /// Being Ignored, sort order is never written to the realm and is not there after a reload.
        /// </summary>
        [Ignored]
        public int SortOrder { get; set; }

        [Preserve]
        public IList<Assignment> Assignments { get; }

        [Preserve]
        public int RelevantAssignmentId { get; set; } = -1;

        [JsonProperty("openFirstTime")]
        [Preserve]
        public bool OpenFirstTime { get; set; } = true;

        /// <summary>
        /// The value goes through AccessTypeConverter instead of the default integer conversion.
        /// </summary>
        [JsonProperty("accessType")]
        [JsonConverter(typeof(AccessTypeConverter))]
        [Preserve]
        public int AccessType { get; set; }

        [JsonProperty("meta")]
        [Preserve]
        public Meta Meta { get; set; }

        [JsonProperty("customMeta")]
        [Preserve]
        public CustomMeta CustomMeta { get; set; }

        [Preserve]
        public string AssetURL { get; set; }

        [Preserve]
        public long progress { get; set; } = 0;

        [Preserve]
        public Encryption EncryptionDetails { get; set; }

        [Preserve]
        public bool b2cLibraryItem { get; set; } = false;

        [Preserve]
        public long DownloadSize { get; set; }
        
        [JsonProperty("collections")]
        [Preserve]
        public IList<Collection> Collections { get; }

        [JsonProperty("optionalCourses")]
        [Preserve]
        public int OptionalCourses { get; set; }

        [JsonProperty("mandatoryCourses")]
        [Preserve]
        public int MandatoryCourses { get; set; }
        /// <summary>
        /// Only ids are compared, so two instances with ProductId 42 are equal even if other fields
        /// differ; null or any non-Product gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is Product other && other.ProductId == ProductId;
        }

        /// <summary>
        /// Returning the id itself, e.g. 42, keeps hashing consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return ProductId;
        }
    }
}
