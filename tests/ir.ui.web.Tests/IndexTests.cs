/*
 * bUnit tests render the Index page and act as a user: a helper clicks a section header found by
 * its exact text, then the markup is checked for what that section shows or hides. The first test
 * expects "Web - Blazor" to show before any click, while the other text it checks shows only after
 * its section is opened.
 */
namespace ir.ui.web.Tests
{
    using System.Linq;
    using Bunit;
    using ir.ui.web.Pages;
    using Xunit;

    /// <summary>
    /// The page rendered with its real components.
    /// </summary>
    public class IndexTests : BunitContext
    {
        /// <summary>
        /// Single throws when no h4, or more than one, has exactly this text, so a renamed or
        /// repeated header fails the test here.
        /// </summary>
        private static void ClickHeader(IRenderedComponent<Index> page, string header) =>
            page.FindAll("h4").Single(element => element.TextContent == header).Click();

        [Fact]
        public void SectionsToggleOnAClickOnTheirHeader()
        {
            var page = Render<Index>();
            Assert.Contains("Web - Blazor", page.Markup);
            Assert.DoesNotContain("GRPC", page.Markup);
            Assert.DoesNotContain("BIT Mesra", page.Markup);

            // Two clicks on the same header open and then close its section, seen as GRPC
            // appearing and then leaving the markup.
            ClickHeader(page, "Middle-ware");
            Assert.Contains("GRPC", page.Markup);

            ClickHeader(page, "Middle-ware");
            Assert.DoesNotContain("GRPC", page.Markup);
        }

        [Fact]
        public void JobsShowInTwoColumnRows()
        {
            var page = Render<Index>();
            ClickHeader(page, "Work Experience");

            // The selector requires the card to sit in a col-md-6 column inside a row, and Single
            // requires exactly one such card that mentions "Manager".
            var job = page.FindAll(".row > .col-md-6 .card").Single(card => card.TextContent.Contains("Manager"));
            Assert.Contains("Morgan Stanley, Mumbai (2016 - 2017)", job.TextContent);
            Assert.Contains("accessible version of a flagship wealth-management platform", job.TextContent);
        }

        [Fact]
        public void LinksOpenTheirAddressInANewTab()
        {
            var page = Render<Index>();
            ClickHeader(page, "Personal information");

            var link = page.FindAll("a").Single(element => element.TextContent == "BIT Mesra, Ranchi");
            Assert.Equal("https://bitmesra.ac.in/", link.GetAttribute("href"));
            Assert.Equal("_blank", link.GetAttribute("target"));
        }
    }
}
