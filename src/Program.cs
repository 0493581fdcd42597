/*
 * Builds and runs the web app, rendering Razor components interactively on the server and serving
 * Bootstrap's dist folder from node_modules under /bootstrap alongside the app's own static
 * assets.
 */
using Blazor_Bootstrap1;
using Microsoft.Extensions.FileProviders;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorComponents().AddInteractiveServerComponents();

var app = builder.Build();
app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, "node_modules", "bootstrap", "dist")),
    RequestPath = "/bootstrap",
});
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
app.Run();
