/*
 * Builds a static résumé page at the site root by writing a Blazor render tree directly in C#
 * rather than in Razor markup. BuildRenderTree emits a header block, then calls each section
 * method in a fixed order. Every section returns a RenderFragment assembled from small static
 * helpers, which wrap content in Collapsible, grid or Stint components, or in encoded text or raw
 * markup. The fragments are lazy: nothing is written until the framework invokes the outer
 * fragment with a builder. Each nested fragment renders as its own region, so its sequence numbers
 * restart at zero. Indented adds newline-and-space markup so the emitted HTML keeps readable
 * indentation.
 */
namespace ir.ui.web.Pages
{
    using System.Linq;
    using ir.ui.web.Components;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using razor.components;

    [Route("/")]
    public class Index : ComponentBase
    {
        #region Declarations

        /// <summary>
        /// Link targets are kept as instance fields. The sections that read them (ContactInfo,
        /// WorkExperience, PersonalInformation) are therefore instance methods, while every helper
        /// below stays static.
        /// </summary>
        private string linkedInUrl = "https://www.linkedin.com/in/sample-profile/";
        private string dotnetIntroUrl = "https://dotnet.microsoft.com/learn/dotnet/what-is-dotnet";
        private string foosballTeaserURL = "https://www.linkedin.com/posts/sample-profile_teaser-gamedevelopment";

        #endregion

        #region Rendering

        /// <summary>
        /// Sequence numbers are literals in source order, which the renderer's diffing relies on.
        /// Each fragment added through AddContent numbers its own frames, so the 0..n used inside
        /// the helpers never clash with 10..20 here.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // This div stays open across the markup block and the lead paragraph. It is closed
            // only after the trailing newline, so both end up inside it.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "jumbotron");
            // AddMarkupContent inserts this string as raw HTML without encoding, so the escaped
            // quotes become real attributes.
            builder.AddMarkupContent(2,
                "\n    <h1 class=\"display-4\">Resume - Alrilio Alnovel</h1>\n    " +
                "<subtitle class=\"d-none d-print-block\">The latest version of the resume is available <a href=\"https://resume-author.example/InteractiveResume/\" target=\"_blank\">here</a>.</subtitle>\n\n    <hr class=\"my-4\">\n\n    " +
                "<p class=\"lead\">Welcome to this interactive resume.</p>\n    ");
            builder.OpenElement(3, "p");
            builder.AddAttribute(4, "class", "lead");
            // String content passed to AddContent is HTML-encoded, so the "&" shows as a literal
            // ampersand.
            builder.AddContent(5, "I'm a full-stack software developer & solution provider specializing in the ");
            // The Link fragment places a LinkButton component inline between the two text nodes.
            builder.AddContent(6, Link(dotnetIntroUrl, ".NET"));
            builder.AddContent(7, " technology ecosystem.");
            builder.CloseElement();
            builder.AddMarkupContent(8, "\n");
            builder.CloseElement();
            builder.AddMarkupContent(9, "\n\n<div class=\"d-print-none \">\n    <div class=\"alert alert-info\">\n        <span class=\"oi oi-lightbulb\"></span> Please click on the section headers to know more.\n    </div>\n    <hr class=\"my-4\">\n</div>\n\n");
            // Sections render in this order, and each "\n\n" markup block only separates them in
            // the output HTML.
            builder.AddContent(10, ContactInfo());
            builder.AddMarkupContent(11, "\n\n");
            builder.AddContent(12, Skills());
            builder.AddMarkupContent(13, "\n\n");
            builder.AddContent(14, WorkExperience());
            builder.AddMarkupContent(15, "\n\n");
            builder.AddContent(16, AreasOfInterest());
            builder.AddMarkupContent(17, "\n\n");
            builder.AddContent(18, PersonalInformation());
            builder.AddMarkupContent(19, "\n\n");
            builder.AddContent(20, Demos());
        }

        #endregion

        #region Sections

        /// <summary>
        /// Builds its content with a direct builder lambda instead of the helpers. No third
        /// argument is passed, so Section leaves IsOpenByDefault unset.
        /// </summary>
        private RenderFragment ContactInfo() => Section("Contact info", builder =>
        {
            builder.AddMarkupContent(0, "\n    ");
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "alert alert-warning");
            builder.AddMarkupContent(3, "\n        To avoid spam, contact details have been hidden. Please connect with me on LinkedIn by clicking ");
            builder.AddContent(4, Link(linkedInUrl, "here"));
            builder.AddMarkupContent(5, ".\n    ");
            builder.CloseElement();
            builder.AddMarkupContent(6, "\n");
        });

        /// <summary>
        /// Indent depths climb 0, 1, 2 here, and SkillGrid continues at 3 and 4. Both the outer
        /// section and the Front-end subsection pass true for IsOpenByDefault. Front-end items use
        /// Text, which is encoded and unpadded. The others use SkillItem, which is raw markup with
        /// whitespace padding.
        /// </summary>
        private RenderFragment Skills() => Section("Skills", Indented(0,
            Component<Grid>(Indented(1,
                Component<GridColumn2>(Indented(2, Section("Front-end", SkillGrid(
                    Text("Desktop - UWP"),
                    Text("Web - Blazor"),
                    Text("Mobile - Xamarin Forms"),
                    Text("Cross platform - Unity")), true))),
                Component<GridColumn2>(Indented(2, Section("Middle-ware", SkillGrid(
                    SkillItem("Asp.net core web api"),
                    SkillItem("Asp.net core SignalR"),
                    SkillItem("GRPC"))))),
                Component<GridColumn2>(Indented(2, Section("Back-end", SkillGrid(
                    SkillItem("EF Core with SQLite Provider"),
                    SkillItem("Redis"))))),
                Component<GridColumn2>(Indented(2, Section("Blockchain - Ethereum", SkillGrid(
                    SkillItem("Smart Contract for token issuance"),
                    SkillItem("Simple automation to deploy smart contracts"))))),
                Component<GridColumn2>(Indented(2, Section("Other", SkillGrid(
                    SkillItem("Principles - SOLID, DRY, TDD, YAGNI"),
                    SkillItem("OOPS, Reactive programming, ReactiveUI, MVVM, IoC, REST, CI/CD"),
                    SkillItem("Tooling - Docker, Teamcity, Visual Studio, VSCode, XUnit, Git, DI, Ubuntu 16.04+, Virtual Box & VMWare")))))))), true);

        /// <summary>
        /// Each job sits in its own GridColumn2. The first job's content is an Indented list of two
        /// markup paragraphs plus a nested Products section. That section's two entries each Join
        /// markup, a Link and more markup. Till is a string so it can hold "Today", while From is
        /// an int.
        /// </summary>
        private RenderFragment WorkExperience() => Section("Work Experience", Indented(0,
            Component<Grid>(Indented(1,
                Component<GridColumn2>(Indented(2, Job(2017, "Today", "Technopreneur", "Garvanor", "Online", Indented(3,
                    Markup("<p>\n                    A <em>technopreneur</em> is a technologist-entrepreneur.\n                    This role requires not only building products & enabling services offered by the clients but also supporting, acquiring new clients and maintaining existing business relationships alongside managing operations of the company.\n                </p>"),
                    Markup("<p>\n                    At Garvanor my role involves research about how to run a consulting business, develop prototypes, acquire customers and solve problems that require a software-driven-solution.\n                </p>"),
                    Section("Products", Indented(4,
                        Section("Carbine", Join(
                            Markup("\n                        Carbine is a Rental Car Management system - a SaaS solution aimed at the automotive sector.\n                        <br>\n                        <br>\n                        To learn more, visit the   "),
                            Link("https://docs.carbine.example/", "carbine docs"),
                            Markup(" site.\n                    "))),
                        Section("FoosR2021", Join(
                            Markup("\n                        FoosR is a multiplayer Foosball game aimed at desktop &amp; mobile devices. This will be published under the <em>Garvanor Games</em> label.\n                        <br>\n                        <br>\n                        To watch the teaser, visit "),
                            Link(foosballTeaserURL, "teaser video"),
                            Markup(".\n                    "))))))))),
                Component<GridColumn2>(Indented(2, Job(2016, "2017", "Manager", "Morgan Stanley", "Mumbai",
                    JobDescription("Responsible for developing an accessible version of a flagship wealth-management platform tool for visually-impaired users. I led a team of 3 to build and test the system in-house while collaborating with business teams and consultants from Freedom Scientific (screen reader vendors).")))),
                Component<GridColumn2>(Indented(2, Job(2013, "2015", "Senior Associate", "Morgan Stanley", "Mumbai",
                    JobDescription("Responsible for adding Report generation features to an in-house CRM and took lead on various modules of it, such as mailmerge (a personalized templating featureset) involving message queues.")))),
                Component<GridColumn2>(Indented(2, Job(2011, "2013", "Senior Software Engineer", "Bank of America (non-banking subsidiary)", "Mumbai",
                    JobDescription("Responsible for creating and maintaining reporting modules of a Wealth Management offering which generated detailed reports (PDF) for clients of the bank. It involved applying XSLT transformations to create XSL-FO output for rendering engines to consume.")))),
                Component<GridColumn2>(Indented(2, Job(2010, "2011", "Software Engineer", "V2Solutions", "Mumbai",
                    JobDescription("Was posted at client-site at an Indian bank on behalf of the firm to work on a loan-compliance application developed on Sharepoint 2007/2010."))))))));

        /// <summary>
        /// Seven single-text columns inside one Grid. No open flag is passed, so the section uses
        /// Collapsible's own default.
        /// </summary>
        private RenderFragment AreasOfInterest() => Section("Areas of interest", Indented(0,
            Component<Grid>(Indented(1,
                Component<GridColumn>(Text("Financial Technology")),
                Component<GridColumn>(Text("Game development")),
                Component<GridColumn>(Text("VR/AR/MR/XR")),
                Component<GridColumn>(Text("Automation")),
                Component<GridColumn>(Text("Research")),
                Component<GridColumn>(Text("Optimization")),
                Component<GridColumn>(Text("Prototyping"))))));

        /// <summary>
        /// Passing an explicit false sends IsOpenByDefault=false, unlike the null default, which
        /// omits the attribute. The nesting is div &gt; table &gt; tbody.
        /// </summary>
        private RenderFragment PersonalInformation() => Section("Personal information", builder =>
        {
            builder.AddMarkupContent(0, "\n    ");
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "table-responsive table-hover");
            builder.AddMarkupContent(3, "\n        ");
            builder.OpenElement(4, "table");
            builder.AddAttribute(5, "class", "table");
            builder.AddMarkupContent(6, "\n            ");
            builder.OpenElement(7, "tbody");
            // Rows that hold only text are written as one raw markup string, because a component
            // cannot be embedded inside a markup string.
            builder.AddMarkupContent(8,
                "\n                <tr>\n                    <td>Name</td>\n                    <td>Alrilio Privedex Alnovel</td>\n                </tr>\n                " +
                "<tr>\n                    <td>Current City</td>\n                    <td>Mumbai</td>\n                </tr>\n                " +
                "<tr>\n                    <td>Work Experience</td>\n                    <td>10+ years (from 2010 till date)</td>\n                </tr>\n                ");

            // This row is built element by element so its cell can host a LinkButton component.
            builder.OpenElement(9, "tr");
            builder.AddMarkupContent(10, "\n                    <td>Linked In</td>\n                    ");
            builder.OpenElement(11, "td");
            builder.AddContent(12, Link(linkedInUrl, "Visit"));
            builder.CloseElement();
            builder.AddMarkupContent(13, "\n                ");
            builder.CloseElement();
            builder.AddMarkupContent(14, "\n                ");

            // Same pattern as the row above. Plain text and a Link share one cell.
            builder.OpenElement(15, "tr");
            builder.AddMarkupContent(16, "\n                    <td>Education</td>\n                    ");
            builder.OpenElement(17, "td");
            builder.AddContent(18, "Bachelor of Engineering (Computer Science) from ");
            builder.AddContent(19, Link("https://bitmesra.ac.in/", "BIT Mesra, Ranchi"));
            builder.CloseElement();
            builder.AddMarkupContent(20, "\n                ");
            builder.CloseElement();

            // Closes tbody, table and div in reverse order of opening, each preceded by its
            // indentation markup.
            builder.AddMarkupContent(21, "\n            ");
            builder.CloseElement();
            builder.AddMarkupContent(22, "\n        ");
            builder.CloseElement();
            builder.AddMarkupContent(23, "\n    ");
            builder.CloseElement();
            builder.AddMarkupContent(24, "\n");
        }, false);

        /// <summary>
        /// Two nested sections, each with a four-column Grid. The Video column joins a single-space
        /// Text before the Link. The Demo column uses a raw anchor string, so it renders a plain a
        /// tag rather than a LinkButton.
        /// </summary>
        private RenderFragment Demos() => Section("Demos / Prototypes", Indented(0,
            Section("Virtual Art Gallery", Indented(1,
                Component<Grid>(Indented(2,
                    Component<GridColumn>(Text("A place for artists to share their creations with art lovers.")),
                    Component<GridColumn>(Text("Built with - Unity, C#")),
                    Component<GridColumn>(Join(Text(" "), Link("https://drive.google.com/file/d/sample-gallery-video/view?usp=sharing", "Video"))),
                    Component<GridColumn>(Markup("<a href=\"https://resume-author.example/VirtualArtGallery/\" target=\"_blank\">Demo</a>")))))),
            Section("CourseHub", Indented(1,
                Component<Grid>(Indented(2,
                    Component<GridColumn>(Text("A tool for educators, trainers and students.")),
                    Component<GridColumn>(Text("Built with - UWP, C#")),
                    Component<GridColumn>(Join(Text(" "), Link("https://drive.google.com/file/d/sample-coursehub-video/view?usp=sharing", "Video"))),
                    Component<GridColumn>(Text("TBD"))))))));

        #endregion

        #region Helpers

        /// <summary>
        /// AddContent encodes the string, so any HTML characters in text appear literally.
        /// </summary>
        private static RenderFragment Text(string text) => builder => builder.AddContent(0, text);

        /// <summary>
        /// The string is inserted unencoded, so the caller must supply well-formed HTML.
        /// </summary>
        private static RenderFragment Markup(string markup) => builder => builder.AddMarkupContent(0, markup);

        /// <summary>
        /// Each part gets its array index as its sequence number, keeping positions distinct. An
        /// empty array renders nothing.
        /// </summary>
        private static RenderFragment Join(params RenderFragment[] parts) => builder =>
        {
            for (var i = 0; i < parts.Length; i++)
            {
                builder.AddContent(i, parts[i]);
            }
        };

        /// <summary>
        /// For depth 2, inner is "\n" plus 12 spaces and outer is "\n" plus 8 spaces. So each item
        /// starts one level deeper than the closing newline.
        /// </summary>
        private static RenderFragment Indented(int depth, params RenderFragment[] items) => builder =>
        {
            var inner = "\n" + new string(' ', (depth + 1) * 4);
            var outer = "\n" + new string(' ', depth * 4);

            for (var i = 0; i < items.Length; i++)
            {
                // The same sequence numbers repeat on every pass. That is the usual loop pattern,
                // and the diff matches the frames by position.
                builder.AddMarkupContent(0, inner);
                builder.AddContent(1, items[i]);
            }

            // Written once after the loop, even when items is empty. In that case the fragment
            // emits only this newline.
            builder.AddMarkupContent(2, outer);
        };

        /// <summary>
        /// Produces a LinkButton with a Url parameter and a ChildContent fragment. The fragment
        /// writes text through AddContent, so the text is encoded.
        /// </summary>
        private static RenderFragment Link(string url, string text) => builder =>
        {
            builder.OpenComponent<LinkButton>(0);
            builder.AddAttribute(1, "Url", url);
            // The cast is required because a lambda has no type of its own and cannot be passed
            // where AddAttribute expects an object.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(content => content.AddContent(3, text)));
            builder.CloseComponent();
        };

        /// <summary>
        /// Wraps childContent in a Collapsible with the given Header.
        /// </summary>
        private static RenderFragment Section(string header, RenderFragment childContent, bool? isOpenByDefault = null) => builder =>
        {
            builder.OpenComponent<Collapsible>(0);
            builder.AddAttribute(1, "Header", header);
            // When the flag is null, the attribute is skipped entirely, so the component's own
            // default applies. Sequence 2 is simply unused in that case.
            if (isOpenByDefault.HasValue)
            {
                builder.AddAttribute(2, "IsOpenByDefault", isOpenByDefault.Value);
            }
            builder.AddAttribute(3, "ChildContent", childContent);
            builder.CloseComponent();
        };

        /// <summary>
        /// Opens any component type and passes the fragment as its ChildContent. The IComponent
        /// constraint is what OpenComponent&lt;T&gt; requires.
        /// </summary>
        private static RenderFragment Component<TComponent>(RenderFragment childContent) where TComponent : IComponent => builder =>
        {
            builder.OpenComponent<TComponent>(0);
            builder.AddAttribute(1, "ChildContent", childContent);
            builder.CloseComponent();
        };

        /// <summary>
        /// Wraps every item in a GridColumn3 inside a Grid. The indentation sits at depth 3 around
        /// the Grid and depth 4 around the columns.
        /// </summary>
        private static RenderFragment SkillGrid(params RenderFragment[] items) =>
            Indented(3, Component<Grid>(Indented(4, items.Select(item => Component<GridColumn3>(item)).ToArray())));

        /// <summary>
        /// 24 leading and 20 trailing spaces, which is what Indented(5, ...) would emit around a
        /// single item.
        /// </summary>
        private static RenderFragment SkillItem(string text) =>
            Markup("\n                        " + text + "\n                    ");

        /// <summary>
        /// 16 leading and 12 trailing spaces, matching Indented(3, ...) around one item.
        /// </summary>
        private static RenderFragment JobDescription(string text) =>
            Markup("\n                " + text + "\n            ");

        /// <summary>
        /// Maps the arguments one-to-one onto Stint parameters. From is passed as an int, and the
        /// rest as strings plus the child fragment.
        /// </summary>
        private static RenderFragment Job(int from, string till, string title, string at, string location, RenderFragment childContent) => builder =>
        {
            builder.OpenComponent<Stint>(0);
            builder.AddAttribute(1, "From", from);
            builder.AddAttribute(2, "Till", till);
            builder.AddAttribute(3, "Title", title);
            builder.AddAttribute(4, "At", at);
            builder.AddAttribute(5, "Location", location);
            builder.AddAttribute(6, "ChildContent", childContent);
            builder.CloseComponent();
        };

        #endregion
    }
}
