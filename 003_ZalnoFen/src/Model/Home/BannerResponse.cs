/*
 * Realm-stored models for home-screen banners and their linked assets, filled from camelCase JSON
 * keys through Newtonsoft attributes. A banner holds an image object and an ordering value. Each
 * banner instance also picks a random index into two parallel color tables, which gives it a
 * matched start and end color. These colors are excluded from JSON.
 */
using Newtonsoft.Json;
using Realms;
using System;

namespace ZalnoFen.Model.Home
{
    public class AssetLink : RealmObject
    {
        [JsonProperty(PropertyName = "assetRevisionId")]
        public int AssetRevisionId { get; set; }
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
        [JsonProperty(PropertyName = "linkTypeName")]
        public string LinkTypeName { get; set; }
        [JsonProperty(PropertyName = "linkTypeCode")]
        public string LinkTypeCode { get; set; }
        [JsonProperty(PropertyName = "previewPath")]
        public string PreviewPath { get; set; }
    }

    public class Banner : RealmObject
    {
        [JsonProperty(PropertyName = "id")]
        [PrimaryKey]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "tenantId")]
        public string TenantId { get; set; }
        [JsonProperty(PropertyName = "bannerTitle")]
        public string Title { get; set; }
        [JsonProperty(PropertyName = "bannerSubtitle")]
        public string SubTitle { get; set; }
        [JsonProperty(PropertyName = "bannerButtonText")]
        public string BannerButtonText { get; set; }
        [JsonProperty(PropertyName = "bannerButtonUrl")]
        public string BannerButtonUrl { get; set; }
        [JsonProperty(PropertyName = "bannerImage")]
        public BannerImage Image { get; set; }
        /// <summary>
        /// Order has no JsonProperty name, unlike the other banner fields.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Start colors, where index i pairs with index i of lstEndColor, so both arrays must keep
        /// the same length and order.
        /// </summary>
        public static string[] lstColor = {
                                   "#1b439e",
                                   "#802db4",
                                   "#e57372",
                                   "#26c7db",
                                   "#69a043",
                                   "#5f6bb3",
                                   "#368cdb",
                                   "#b35f8d"
            };
        public static string[] lstEndColor =
                                   {
                                     "#2e60ce",
                                   "#a75cd6",
                                   "#eb9593",
                                   "#65d7e6",
                                   "#84bb5d",
                                   "#747fbe",
                                   "#529be0",
                                   "#be749d"
                                   };
        /// <summary>
        /// Chosen once when the object is constructed. With eight colors, Next(1, 8) returns a
        /// value from 1 to 7, and that one index feeds both StartColor and EndColor.
        /// </summary>
        private int randomnumber = new Random().Next(1, lstColor.Length);

        /// <summary>
        /// JsonIgnore keeps the computed colors out of serialized output.
        /// </summary>
        [JsonIgnore]
        public string StartColor => lstColor[randomnumber];

        [JsonIgnore]
        public string EndColor => lstEndColor[randomnumber];

    }
}
