namespace razor.components
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;

    /// <summary>
    /// A Bootstrap row; its child content holds the columns.
    /// </summary>
    public class Grid : ComponentBase
    {
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// The Bootstrap class of the element that wraps the child content.
        /// </summary>
        protected virtual string CssClass => "row";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", CssClass);
            builder.AddContent(2, ChildContent);
            builder.CloseElement();
        }
    }
}
