/*
 * Adds CORS headers to every response and answers OPTIONS preflight requests itself with 204.
 * Every other request goes on to the next middleware. The allow-origin header echoes the caller's
 * origin only when that origin is in AllowedOrigins. The allowed headers, methods and credentials
 * are sent either way. UsePreflight registers the middleware, so it must be placed before any
 * handler it should short-circuit.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;
using Security.Model.Configurations;
using System.Linq;
using System.Threading.Tasks;

namespace HMIS.Security.Identity.GlobalRequestHandler
{
    internal class PreflightMiddleware
    {
        

        private readonly RequestDelegate _next;
        private readonly AppSettings _appSettings;

        public PreflightMiddleware(RequestDelegate next, IOptions<AppSettings> appSettings)
        {
            _next = next;
            _appSettings = appSettings.Value;
        }

        public Task Invoke(HttpContext context) => BeginInvoke(context);
        private Task BeginInvoke(HttpContext context)
        {           

            // Only the first Origin value is compared. If AllowedOrigins is null, the comparison
            // yields null rather than true, so no allow-origin header is written.
            if (context.Request.Headers.ContainsKey("Origin") && _appSettings.AllowedOrigins?.Contains(context.Request.Headers["Origin"].First()) == true)
                context.Response.Headers.Append("Access-Control-Allow-Origin", new[] { context.Request.Headers["Origin"].First() });
            context.Response.Headers.Append("Access-Control-Allow-Headers", new[] { "Origin, X-Requested-With, Content-Type, Accept,authentication,headerAuth,Method,x-request-timestamp,X-Request-Timestamp" });
            context.Response.Headers.Append("Access-Control-Allow-Methods", new[] { "GET, POST, PUT, DELETE, OPTIONS" });
            context.Response.Headers.Append("Access-Control-Allow-Credentials", new[] { "true" });

            /////////// Handling The Preflight

            if (context.Request.Method == "OPTIONS")
            {
                // The preflight ends here with an empty body, so downstream middleware never runs
                // for OPTIONS.
                context.Response.StatusCode = StatusCodes.Status204NoContent;
                return Task.CompletedTask;
            }
            return _next(context);

        }           
       
    }
    public static class PreflightMiddlewareExtensions
    {
        public static IApplicationBuilder UsePreflight(this IApplicationBuilder builder)
        {
            return builder.UseMiddleware<PreflightMiddleware>();
        }
    }   
}
