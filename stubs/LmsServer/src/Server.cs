// A stand-in for the LMS backend: builds the minimal API and starts it on a loopback URL.
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace LmsServer
{
    /// <summary>
    /// Entry for tests and the device: <c>Server.Start("http://127.0.0.1:0")</c> picks a free port.
    /// </summary>
    public static class Server
    {
        public static ServerHandle Start(string url, string dataDirectory = null)
        {
            // The empty builder reads no configuration files and watches nothing, so tests can start
            // many servers in one process.
            var builder = WebApplication.CreateEmptyBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.WebHost.UseKestrelCore().UseUrls(url);
            builder.Services.AddRouting();
            var app = builder.Build();
            var state = new ServerState(dataDirectory ?? Path.Combine(AppContext.BaseDirectory, "data"));

            app.Use(async (context, next) =>
            {
                if (state.Unreachable)
                {
                    context.Abort();
                    return;
                }
                await next();
            });

            // Unknown routes answer in the envelope too.
            app.Use(async (context, next) =>
            {
                await next();
                if (context.GetEndpoint() == null && context.Response.StatusCode == StatusCodes.Status404NotFound && !context.Response.HasStarted)
                {
                    await Wire.Error(404, "NOT_FOUND", "No such resource: " + context.Request.Path).ExecuteAsync(context);
                }
            });

            AuthEndpoints.Map(app, state);
            CatalogueEndpoints.Map(app, state);
            LearningEndpoints.Map(app, state);
            ReportEndpoints.Map(app, state);
            FileEndpoints.Map(app, state);

            app.StartAsync().GetAwaiter().GetResult();
            var addresses = app.Services.GetService(typeof(Microsoft.AspNetCore.Hosting.Server.IServer)) as Microsoft.AspNetCore.Hosting.Server.IServer;
            string baseUrl = addresses.Features.Get<IServerAddressesFeature>().Addresses.First().TrimEnd('/');
            state.BaseUrl = baseUrl;
            state.Log("listening on " + baseUrl);
            return new ServerHandle(app, state, baseUrl);
        }
    }
}
