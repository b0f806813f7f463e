namespace razor.components
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;

    /// <summary>
    /// A section whose content opens and closes when its header is clicked. Each instance keeps
    /// its own state, so nested sections open and close on their own.
    /// </summary>
    public class Collapsible : ComponentBase
    {
        private bool isOpen;

        [Parameter]
        public string Header { get; set; }

        /// <summary>
        /// The state the section starts in: closed unless this is set.
        /// </summary>
        [Parameter]
        public bool IsOpenByDefault { get; set; }

        [Parameter]
        public RenderFragment ChildContent { get; set; }

        protected override void OnInitialized() => isOpen = IsOpenByDefault;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "mb-3");
            builder.OpenElement(2, "h4");
            builder.AddAttribute(3, "style", "cursor: pointer");
            builder.AddAttribute(4, "onclick", EventCallback.Factory.Create(this, () => isOpen = !isOpen));
            builder.AddContent(5, Header);
            builder.CloseElement();
            if (isOpen)
            {
                builder.AddContent(6, ChildContent);
            }
            builder.CloseElement();
        }
    }
}
