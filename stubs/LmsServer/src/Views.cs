// A stand-in for the LMS backend: shapes stored records into the JSON the app's models read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;

namespace LmsServer
{
    /// <summary>
    /// Products carry their category paths, asset link and favourite flag; assignments their expiry;
    /// categories in the ProdParentCat shape.
    /// </summary>
    public static class Views
    {
        /// <summary>The numbers the app's ProductType gives the product kinds the catalogue holds.</summary>
        private static readonly Dictionary<string, int> ProductTypeIds = new Dictionary<string, int>
        {
            ["ebook"] = 1, ["course"] = 2, ["video"] = 5, ["audio"] = 6, ["external"] = 9, ["webinar"] = 12,
            ["physicalClassroom"] = 13, ["virtualClassroom"] = 14, ["trainingProgram"] = 15, ["survey"] = 16, ["classroom"] = 17
        };

        public static JsonObject Product(ServerState state, Caller caller, JsonNode product)
        {
            var view = product.DeepClone().AsObject();
            int id = Wire.I(product, "id");
            var paths = new JsonArray();
            foreach (var categoryId in (product["categoryIds"] as JsonArray ?? new JsonArray()))
            {
                var path = new JsonArray();
                var category = state.Categories.FirstOrDefault(c => Wire.I(c, "id") == (int)categoryId);
                bool direct = true;
                while (category != null)
                {
                    path.Add(new JsonObject
                    {
                        ["id"] = Wire.I(category, "id"),
                        ["parentId"] = Wire.I(category, "parentId"),
                        ["name"] = Wire.S(category, "name"),
                        ["sortOrder"] = Wire.I(category, "sortOrder"),
                        ["isActive"] = Wire.B(category, "isActive"),
                        ["isDirect"] = direct
                    });
                    direct = false;
                    int parentId = Wire.I(category, "parentId");
                    category = parentId == 0 ? null : state.Categories.FirstOrDefault(c => Wire.I(c, "id") == parentId);
                }
                paths.Add(path);
            }
            view.Remove("categoryIds");
            view["categories"] = paths;
            view["assetLinks"] = new JsonArray(new JsonObject
            {
                ["assetRevisionId"] = id * 10,
                ["name"] = Wire.S(product, "name"),
                ["linkTypeName"] = "Whole product",
                ["linkTypeCode"] = "wholeproduct",
                ["previewPath"] = Wire.S(product, "previewPath")
            });
            HashSet<int> favourites = null;
            if (caller?.UserId != null)
            {
                state.Favourites.TryGetValue(caller.UserId, out favourites);
            }
            view["isFavourite"] = favourites != null && favourites.Contains(id);
            int typeId;
            ProductTypeIds.TryGetValue(Wire.S(product, "productType") ?? "", out typeId);
            view["productTypeId"] = typeId;
            return view;
        }

        public static JsonObject Assignment(JsonNode assignment)
        {
            var view = assignment.DeepClone().AsObject();
            DateTimeOffset end;
            view["isExpired"] = DateTimeOffset.TryParse(Wire.S(assignment, "endAt"), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out end) && end < DateTimeOffset.UtcNow && !ServerState.IsDone(assignment);
            return view;
        }
    }
}
