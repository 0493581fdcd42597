/*
 * Starts the whole app in memory and checks over HTTP that the home page renders and that the
 * Blazor script, Bootstrap stylesheet and image are served.
 */
using System.Net;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Blazor_Bootstrap1.Tests
{
    public class AppTests
    {
        [Fact]
        public async Task ServesThePageWithItsScriptStylesheetAndImage()
        {
            using var factory = new WebApplicationFactory<Program>();
            var client = factory.CreateClient();

            Assert.Contains("Demo - Blazorize", await client.GetStringAsync("/"));
            // The stylesheet path resolves only if bootstrap's dist folder exists under
            // node_modules in the content root.
            foreach (var path in new[] { "/_framework/blazor.web.js", "/bootstrap/css/bootstrap.min.css", "/images/sonho.jpg" })
            {
                Assert.Equal(HttpStatusCode.OK, (await client.GetAsync(path)).StatusCode);
            }
        }
    }
}
