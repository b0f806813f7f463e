/*
 * Renders one job as a Bootstrap card: the title as the card heading, then a muted subtitle that
 * joins employer, location and period, then the caller's child content as the description, all
 * inside the card body.
 */
namespace ir.ui.web.Components
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;

    /// <summary>
    /// One job: title, employer, location and period, then its description.
    /// </summary>
    public class Stint : ComponentBase
    {
        [Parameter]
        public int From { get; set; }

        /// <summary>
        /// A year, or "Today".
        /// </summary>
        [Parameter]
        public string Till { get; set; }

        [Parameter]
        public string Title { get; set; }

        /// <summary>
        /// The employer.
        /// </summary>
        [Parameter]
        public string At { get; set; }

        [Parameter]
        public string Location { get; set; }

        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// The sequence numbers 0 to 10 are fixed per call site, which lets the renderer match
        /// elements between renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "card mb-3");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "card-body");
            builder.OpenElement(4, "h5");
            builder.AddAttribute(5, "class", "card-title");
            builder.AddContent(6, Title);
            builder.CloseElement();
            builder.OpenElement(7, "h6");
            builder.AddAttribute(8, "class", "card-subtitle mb-2 text-muted");
            // From 2016 and Till "2017" end the subtitle with "(2016 - 2017)"; a null At, Location
            // or Till leaves an empty gap, since interpolation writes null as nothing.
            builder.AddContent(9, $"{At}, {Location} ({From} - {Till})");
            builder.CloseElement();
            // The description comes after the subtitle and before both closes, so it sits inside
            // the card body.
            builder.AddContent(10, ChildContent);
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
