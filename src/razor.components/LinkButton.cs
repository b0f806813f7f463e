/*
 * Renders an anchor whose href is Url and whose target is _blank, so the address opens in a new
 * tab.
 */
namespace razor.components
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;

    /// <summary>
    /// A link that opens its address in a new tab.
    /// </summary>
    public class LinkButton : ComponentBase
    {
        [Parameter]
        public string Url { get; set; }

        [Parameter]
        public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "a");
            builder.AddAttribute(1, "href", Url);
            builder.AddAttribute(2, "target", "_blank");
            // The child content is the link's visible text, which the page tests match exactly to
            // find the link.
            builder.AddContent(3, ChildContent);
            builder.CloseElement();
        }
    }
}
