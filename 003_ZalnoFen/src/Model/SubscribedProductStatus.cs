/*
 * Carries one deserialized entry of the subscribed product feed and turns it into two objects, a
 * Product and an Assignment. Both factory methods are static and read only from the entry passed
 * in. They share ProductId, TenantId, Name and ProductType, so a product and an assignment built
 * from the same entry match on product and tenant. GenerateProduct sets IsActive to true, and
 * GenerateAssignment sets Type to USER_SUBSCRIPTION.
 */
using System;
using Newtonsoft.Json;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Home;

namespace ZalnoFen.Model
{
    /// <summary>
    /// One entry of the subscription product status feed: a library product and the user's
    /// progress on it. The sync builds the stored product and library assignment from it.
    /// </summary>
    public class SubscribedProductStatus
    {
        [JsonProperty(PropertyName = "productId")]
        public int ProductId { get; set; }
        /// <summary>
        /// -1 when the product has no assignment for this user.
        /// </summary>
        [JsonProperty(PropertyName = "assignmentId")]
        public int AssignmentNumber { get; set; } = -1;
        [JsonProperty(PropertyName = "tenantId")]
        public string TenantId { get; set; }
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "productType")]
        public string ProductType { get; set; }
        /// <summary>
        /// PreviewPath and AccessType go only to the generated Product, while the progress fields
        /// below go only to the Assignment.
        /// </summary>
        [JsonProperty(PropertyName = "previewPath")]
        public string PreviewPath { get; set; }
        [JsonProperty(PropertyName = "accessType")]
        public int AccessType { get; set; }
        [JsonProperty(PropertyName = "productStatus")]
        public string ProductStatus { get; set; }
        [JsonProperty(PropertyName = "readPercentage")]
        public string ReadPercentage { get; set; }
        /// <summary>
        /// When the JSON has no lastAttempt, Json.NET leaves the initializer value, so the
        /// assignment gets 1.
        /// </summary>
        [JsonProperty(PropertyName = "lastAttempt")]
        public int LastAttempt { get; set; } = 1;
        [JsonProperty(PropertyName = "lastAttemptStatus")]
        public string LastAttemptStatus { get; set; }
        [JsonProperty(PropertyName = "score")]
        public string Score { get; set; }
        /// <summary>
        /// If the JSON has no date, the value stays at default(DateTimeOffset) and is copied onto
        /// the assignment unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "startAt")]
        public DateTimeOffset StartAt { get; set; }
        [JsonProperty(PropertyName = "endAt")]
        public DateTimeOffset EndAt { get; set; }

        /// <summary>
        /// Copies only the catalog fields and leaves out progress fields such as ProductStatus and
        /// Score. The entry has no active flag, so IsActive is set to true.
        /// </summary>
        public static Product GenerateProduct(SubscribedProductStatus status)
        {
            return new Product
            {
                ProductId = status.ProductId,
                TenantId = status.TenantId,
                Name = status.Name,
                ProductType = status.ProductType,
                PreviewPath = status.PreviewPath,
                AccessType = status.AccessType,
                IsActive = true
            };
        }

        /// <summary>
        /// A library assignment (type USER_SUBSCRIPTION) carrying the user's progress.
        /// </summary>
        public static Assignment GenerateAssignment(SubscribedProductStatus status)
        {
            // Name goes into ProductName here but into Name on the product. An AssignmentNumber of
            // -1 from an entry without an assignment id is passed through unchanged.
            return new Assignment
            {
                AssignmentNumber = status.AssignmentNumber,
                ProductId = status.ProductId,
                TenantId = status.TenantId,
                ProductName = status.Name,
                ProductType = status.ProductType,
                ProductStatus = status.ProductStatus,
                ReadPercentage = status.ReadPercentage,
                LastAttempt = status.LastAttempt,
                LastAttemptStatus = status.LastAttemptStatus,
                Score = status.Score,
                StartAt = status.StartAt,
                EndAt = status.EndAt,
                Type = (int)AssignmentType.USER_SUBSCRIPTION
            };
        }
    }
}
