// A stand-in for the LMS backend: the content server for launcher and download URLs (ICF package, PDF, video).
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace LmsServer
{
    /// <summary>
    /// Every ICF and SCORM product is served from data/course (unpacked under /content/{id}/, zipped at
    /// /files/{id}/course.zip); a video product is data/sample.mp4 (a blank video, at /files/{id}/video.mp4); every other
    /// product and every certificate is data/sample.pdf.
    /// </summary>
    public static class FileEndpoints
    {
        public static void Map(WebApplication app, ServerState state)
        {
            app.MapGet("/content/{productId:int}/{**path}", (int productId, string path) =>
            {
                lock (state.Sync)
                {
                    var product = state.Product(productId);
                    if (product == null || !Packaged(product))
                    {
                        return Wire.Error(404, "NOT_FOUND", "No content for product " + productId + ".");
                    }
                }
                string root = Path.GetFullPath(Path.Combine(state.DataDirectory, "course")) + Path.DirectorySeparatorChar;
                string file = Path.GetFullPath(Path.Combine(root, path ?? ""));
                if (!file.StartsWith(root, StringComparison.Ordinal) || !File.Exists(file))
                {
                    return Wire.Error(404, "NOT_FOUND", "No file " + path + ".");
                }
                string type = file.EndsWith(".json") ? "application/json" : file.EndsWith(".html") ? "text/html; charset=utf-8" : "application/octet-stream";
                return Results.File(File.ReadAllBytes(file), type);
            });

            app.MapGet("/files/{productId:int}/course.zip", async (int productId, HttpContext context) =>
            {
                byte[] package;
                lock (state.Sync)
                {
                    var product = state.Product(productId);
                    if (product == null || !Packaged(product))
                    {
                        return Wire.Error(404, "NOT_FOUND", "No package for product " + productId + ".");
                    }
                    package = state.CoursePackage();
                }
                if (!state.HoldPackages)
                {
                    return Results.File(package, "application/zip", "course.zip");
                }
                context.Response.ContentType = "application/zip";
                context.Response.ContentLength = package.Length;
                // The first half goes in two quarters, a moment apart, so that the client reads a share of it before the hold.
                int quarter = package.Length / 4;
                for (int part = 0; part < 2; part++)
                {
                    await context.Response.Body.WriteAsync(package, part * quarter, quarter);
                    await context.Response.Body.FlushAsync();
                    await System.Threading.Tasks.Task.Delay(100);
                }
                while (state.HoldPackages && !context.RequestAborted.IsCancellationRequested)
                {
                    await System.Threading.Tasks.Task.Delay(50);
                }
                if (context.RequestAborted.IsCancellationRequested)
                {
                    return Results.Empty;
                }
                await context.Response.Body.WriteAsync(package, 2 * quarter, package.Length - 2 * quarter);
                return Results.Empty;
            });

            app.MapGet("/files/{productId:int}/{name}", (int productId, string name) =>
            {
                lock (state.Sync)
                {
                    var product = state.Product(productId);
                    if (product == null || name != FileName(product))
                    {
                        return Wire.Error(404, "NOT_FOUND", "No file " + name + " for product " + productId + ".");
                    }
                    return name == "video.mp4" ? Results.File(File.ReadAllBytes(Path.Combine(state.DataDirectory, "sample.mp4")), "video/mp4", name) : Pdf(state);
                }
            });

            app.MapGet("/files/certificates/{id:int}.pdf", (int id) => Pdf(state));
        }

        public static string FileUrl(ServerState state, System.Text.Json.Nodes.JsonNode product)
        {
            int id = Wire.I(product, "id");
            return Packaged(product) ? state.BaseUrl + "/files/" + id + "/course.zip" : state.BaseUrl + "/files/" + id + "/" + FileName(product);
        }

        /// <summary>The file of a product that is not packaged: a video product's is a video, any other's a PDF.</summary>
        private static string FileName(System.Text.Json.Nodes.JsonNode product)
        {
            return Wire.S(product, "contentType") == "mp4" ? "video.mp4" : "book.pdf";
        }

        /// <summary>ICF and SCORM ("zip") products are served from the course package.</summary>
        public static bool Packaged(System.Text.Json.Nodes.JsonNode product)
        {
            string type = Wire.S(product, "contentType");
            return type == "icf" || type == "zip";
        }

        private static IResult Pdf(ServerState state)
        {
            return Results.File(File.ReadAllBytes(Path.Combine(state.DataDirectory, "sample.pdf")), "application/pdf", "book.pdf");
        }
    }
}
