/*
 * Integration tests start the whole program in memory through WebApplicationFactory, which both
 * tests share as a class fixture, and send real HTTP requests to it. One checks that the
 * server-rendered page holds the title, the section headers and an icon, that each linked asset
 * answers 200 and that an unknown path answers 404. The other checks that the page uses the print
 * classes and that the served stylesheet defines them.
 */
namespace ir.ui.web.Tests
{
    using System.Net;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc.Testing;
    using Xunit;

    /// <summary>
    /// The program as it starts: the page, the scripts and the stylesheets it links.
    /// </summary>
    public class ProgramTests : IClassFixture<WebApplicationFactory<Program>>
    {
        /// <summary>
        /// The stylesheet path is both fetched as an asset and read for its print rules, so it is
        /// kept in one constant.
        /// </summary>
        private const string Bootstrap = "/node_modules/bootstrap/dist/css/bootstrap.min.css";

        private readonly WebApplicationFactory<Program> factory;

        public ProgramTests(WebApplicationFactory<Program> factory) => this.factory = factory;

        [Fact]
        public async Task ServesTheResumeWithItsStylesAndScript()
        {
            var client = factory.CreateClient();

            var page = await client.GetStringAsync("/");
            Assert.Contains("Resume - Alrilio Alnovel", page);
            Assert.Contains("Skills</h4>", page);
            Assert.Contains("Work Experience</h4>", page);
            Assert.Contains("<span class=\"oi oi-lightbulb\"></span>", page);

            foreach (var asset in new[] { Bootstrap, "/node_modules/open-iconic/font/css/open-iconic-bootstrap.min.css", "/node_modules/open-iconic/font/fonts/open-iconic.woff", "/_framework/blazor.web.js" })
            {
                Assert.Equal(HttpStatusCode.OK, (await client.GetAsync(asset)).StatusCode);
            }
            // An address that no page declares must answer 404.
            Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync("/nope")).StatusCode);
        }

        [Fact]
        public async Task PrintShowsTheSubtitleAndLeavesOutTheHint()
        {
            var client = factory.CreateClient();

            var page = await client.GetStringAsync("/");
            Assert.Contains("<subtitle class=\"d-none d-print-block\">", page);
            Assert.Contains("<div class=\"d-print-none \">", page);

            var styles = await client.GetStringAsync(Bootstrap);
            Assert.Contains("@media print{.d-print-none{display:none!important}", styles);
            Assert.Contains(".d-print-block{display:block!important}", styles);
        }
    }
}
