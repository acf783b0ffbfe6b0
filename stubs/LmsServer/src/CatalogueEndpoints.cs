// A stand-in for the LMS backend: the catalogue (home page, categories, banners, showcases, products, favourites).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace LmsServer
{
    /// <summary>
    /// Catalogue reads for the caller's tenant. Every call needs a live token; a token that has expired
    /// gets 401, which sends the app through its refresh.
    /// </summary>
    public static class CatalogueEndpoints
    {
        public static void Map(WebApplication app, ServerState state)
        {
            var catalog = Authorised(app.MapGroup("/catalog"), state);

            catalog.MapGet("/v2/homepageSettings", (HttpContext context) => Read(state, context, caller =>
            {
                var sections = state.HomepageSections.Where(s => Wire.S(s, "tenantId") == caller.TenantId).OrderBy(s => Wire.I(s, "sortOrder"))
                    .Select(s => (JsonNode)new JsonObject { ["id"] = Wire.I(s, "id"), ["name"] = Wire.S(s, "name"), ["type"] = Wire.S(s, "type"), ["sortOrder"] = Wire.I(s, "sortOrder") });
                return new JsonObject { ["homepageSettings"] = new JsonObject { ["tenantId"] = caller.TenantId, ["sections"] = new JsonArray(sections.ToArray()) } };
            }));

            catalog.MapGet("/v2/homepageSections/{id}", (HttpContext context, int id) => Read(state, context, caller =>
            {
                var section = state.HomepageSections.FirstOrDefault(s => Wire.I(s, "id") == id && Wire.S(s, "tenantId") == caller.TenantId);
                if (section == null)
                {
                    return null;
                }
                var ids = (section["productIds"] as JsonArray ?? new JsonArray()).Select(p => (int)p).ToList();
                var products = state.TenantProducts(caller).Where(p => ids.Contains(Wire.I(p, "id")));
                products = context.Request.Query["order-by"].ToString().StartsWith("name") ? products.OrderBy(p => Wire.S(p, "name"), StringComparer.OrdinalIgnoreCase) : products.OrderBy(p => ids.IndexOf(Wire.I(p, "id")));
                var view = new JsonObject { ["id"] = id, ["name"] = Wire.S(section, "name"), ["type"] = Wire.S(section, "type") };
                view["products"] = new JsonArray(products.Select(p => (JsonNode)Views.Product(state, caller, p)).ToArray());
                return new JsonObject { ["section"] = view };
            }));

            catalog.MapGet("/v1/pageSettings", (HttpContext context, string url) => Read(state, context, caller =>
            {
                var rows = Showcases(state, caller).Select(s => (JsonNode)new JsonObject { ["type"] = "showcase", ["name"] = Wire.S(s, "name"), ["showcaseId"] = Wire.I(s, "id") });
                return new JsonObject { ["pageSettings"] = new JsonObject { ["url"] = url, ["sections"] = new JsonArray(rows.ToArray()) } };
            }));

            catalog.MapGet("/v1/categories", (HttpContext context) => Read(state, context, caller =>
            {
                var since = Wire.UpdatedSince(context.Request);
                bool activeOnly = context.Request.Query["q"].Any(q => q.Contains("isActive==true"));
                var categories = state.Categories.Where(c => Wire.S(c, "tenantId") == caller.TenantId && Wire.ChangedSince(c, since) && (!activeOnly || Wire.B(c, "isActive")));
                return Wire.Page(context.Request, "categories", categories);
            }));

            catalog.MapGet("/v1/siteCategories", (HttpContext context) => Read(state, context, caller =>
            {
                var categories = state.Categories.Where(c => Wire.S(c, "tenantId") == caller.TenantId && Wire.I(c, "parentId") == 0 && Wire.B(c, "isActive")).OrderBy(c => Wire.I(c, "sortOrder"));
                return Wire.Page(context.Request, "categories", categories);
            }));

            catalog.MapGet("/v1/categories/{id}/subCategories", (HttpContext context, int id) => Read(state, context, caller =>
            {
                var categories = state.Categories.Where(c => Wire.S(c, "tenantId") == caller.TenantId && Wire.I(c, "parentId") == id && Wire.B(c, "isActive")).OrderBy(c => Wire.I(c, "sortOrder"));
                return Wire.Page(context.Request, "categories", categories);
            }));

            catalog.MapGet("/v1/banners", (HttpContext context) => Read(state, context, caller =>
                new JsonObject { ["banners"] = Wire.List(state.Banners.Where(b => Wire.S(b, "tenantId") == caller.TenantId)) }));

            catalog.MapGet("/v1/showcases", (HttpContext context) => Read(state, context, caller =>
                new JsonObject { ["showcases"] = Wire.List(Showcases(state, caller).Select(s => { var v = s.DeepClone().AsObject(); v.Remove("productIds"); return v; })) }));

            catalog.MapGet("/v1/showcases/{name}/products", (HttpContext context, string name) => Read(state, context, caller =>
            {
                var showcase = Showcases(state, caller).FirstOrDefault(s => string.Equals(Wire.S(s, "name"), name, StringComparison.OrdinalIgnoreCase));
                if (showcase == null)
                {
                    return null;
                }
                // The items in the app's ShowcaseProduct shape (an entry id of its own per showcase, the product's id), each
                // with its product, which the app caches.
                int showcaseId = Wire.I(showcase, "id");
                var ids = showcase["productIds"].AsArray().Select(p => (int)p).ToList();
                var products = state.TenantProducts(caller).Where(p => ids.Contains(Wire.I(p, "id")) && Published(p)).OrderBy(p => ids.IndexOf(Wire.I(p, "id")));
                return Wire.Page(context.Request, "products", products.Select(p => (JsonNode)new JsonObject
                {
                    ["id"] = showcaseId * 100000 + Wire.I(p, "id"),
                    ["showcaseId"] = showcaseId,
                    ["productId"] = Wire.I(p, "id"),
                    ["isActive"] = Wire.B(p, "isActive"),
                    ["product"] = Views.Product(state, caller, p)
                }));
            }));

            catalog.MapGet("/v2/products/{id}", (HttpContext context, int id) => Read(state, context, caller =>
            {
                var product = state.TenantProducts(caller).FirstOrDefault(p => Wire.I(p, "id") == id);
                return product == null ? null : new JsonObject { ["product"] = Views.Product(state, caller, product) };
            }));

            catalog.MapGet("/v2/searchProducts", (HttpContext context, string query) => Read(state, context, caller =>
            {
                string text = (query ?? "").Trim();
                var products = state.TenantProducts(caller).Where(p => Published(p) && text.Length > 0
                    && ((Wire.S(p, "name") ?? "").Contains(text, StringComparison.OrdinalIgnoreCase) || (Wire.S(p, "description") ?? "").Contains(text, StringComparison.OrdinalIgnoreCase)));
                return new JsonObject { ["products"] = new JsonArray(products.Select(p => (JsonNode)Views.Product(state, caller, p)).ToArray()) };
            }));

            catalog.MapGet("/v1/products", (HttpContext context) => Read(state, context, caller =>
            {
                var since = Wire.UpdatedSince(context.Request);
                var products = state.TenantProducts(caller).Where(p => Wire.ChangedSince(p, since));
                return Wire.Page(context.Request, "products", products.Select(p => Views.Product(state, caller, p)));
            }));

            catalog.MapGet("/v1/institutionSubscriptions", (HttpContext context, string contentType) => Read(state, context, caller =>
            {
                var since = Wire.UpdatedSince(context.Request);
                bool institution = contentType == "INSTITUTION_CONTENT";
                var products = state.TenantProducts(caller).Where(p => Wire.B(p, "institutionContent") == institution && Wire.ChangedSince(p, since));
                return Wire.Page(context.Request, "products", products.Select(p => Views.Product(state, caller, p)));
            }));

            catalog.MapGet("/v1/advancedSearch", (HttpContext context) => Read(state, context, caller =>
            {
                string q = context.Request.Query["q"].ToString();
                var assigned = new HashSet<int>(state.UserAssignments(caller).Select(a => Wire.I(a, "productId")));
                var products = state.TenantProducts(caller).Where(p => Published(p));
                if (q.Contains("isSubscribed==true"))
                {
                    products = products.Where(p => assigned.Contains(Wire.I(p, "id")) && Wire.B(p, "isActive"));
                }
                if (context.Request.Query["order-by"].ToString().StartsWith("createdTime"))
                {
                    products = products.OrderByDescending(p => Wire.S(p, "createdTime"));
                }
                return Wire.Page(context.Request, "products", products.Select(p => Views.Product(state, caller, p)));
            }));

            catalog.MapPost("/v1/products/{id}/toggleFavouriteStatus", (HttpContext context, int id) => Read(state, context, caller =>
            {
                if (caller.UserId == null || state.TenantProducts(caller).All(p => Wire.I(p, "id") != id))
                {
                    return null;
                }
                HashSet<int> favourites;
                if (!state.Favourites.TryGetValue(caller.UserId, out favourites))
                {
                    favourites = state.Favourites[caller.UserId] = new HashSet<int>();
                }
                bool favourite = !favourites.Remove(id);
                if (favourite)
                {
                    favourites.Add(id);
                }
                state.Log("favourite " + id + " for user " + caller.UserId + ": " + favourite);
                return new JsonObject { ["productId"] = id, ["isFavourite"] = favourite };
            }));

            catalog.MapGet("/v1/favourites", (HttpContext context) => Read(state, context, caller =>
            {
                HashSet<int> favourites;
                state.Favourites.TryGetValue(caller.UserId ?? "", out favourites);
                var products = state.TenantProducts(caller).Where(p => favourites != null && favourites.Contains(Wire.I(p, "id"))).Select(p =>
                {
                    var view = Views.Product(state, caller, p);
                    view["productId"] = Wire.I(p, "id");
                    return (JsonNode)view;
                });
                return new JsonObject { ["products"] = new JsonArray(products.ToArray()) };
            }));

            catalog.MapGet("/v1/appVersions", (HttpContext context, string platform) => Read(state, context, caller =>
                new JsonObject { ["appVersions"] = Wire.List(state.AppVersions.Where(v => string.Equals(Wire.S(v, "platform"), platform, StringComparison.OrdinalIgnoreCase))) }));
        }

        /// <summary>A group whose calls answer 401 without a live token.</summary>
        public static RouteGroupBuilder Authorised(RouteGroupBuilder group, ServerState state)
        {
            group.AddEndpointFilter(async (context, next) => state.Caller(context.HttpContext) == null ? Wire.Unauthorized() : await next(context));
            return group;
        }

        /// <summary>Runs a read under the state lock; a null answer is 404.</summary>
        public static IResult Read(ServerState state, HttpContext context, Func<Caller, JsonNode> read)
        {
            lock (state.Sync)
            {
                var answer = read(state.Caller(context));
                return answer == null ? Wire.Error(404, "NOT_FOUND", "No such resource: " + context.Request.Path) : Wire.Data(answer);
            }
        }

        private static bool Published(JsonNode product)
        {
            return product["isPublished"] == null || Wire.B(product, "isPublished");
        }

        private static IEnumerable<JsonObject> Showcases(ServerState state, Caller caller)
        {
            return state.Showcases.OfType<JsonObject>().Where(s => Wire.S(s, "tenantId") == caller.TenantId && Wire.B(s, "isActive"))
                .OrderBy(s => Wire.I(s, "sortOrder")).ThenBy(s => Wire.S(s, "name"));
        }
    }
}
