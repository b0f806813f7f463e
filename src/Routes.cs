/*
 * Matches each request address against the routable components of this assembly and, on a match,
 * renders that page through RouteView with its route data.
 */
namespace ir.ui.web
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Routing;

    /// <summary>
    /// Routes each address to the page of this assembly that declares it.
    /// </summary>
    public class Routes : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Router>(0);
            builder.AddAttribute(1, "AppAssembly", typeof(Routes).Assembly);
            // Found is a template: for each match it gets the RouteData and builds a RouteView on
            // the inner builder, whose sequence numbers are separate from the outer ones.
            builder.AddAttribute(2, "Found", (RenderFragment<RouteData>)(routeData => content =>
            {
                content.OpenComponent<RouteView>(3);
                content.AddAttribute(4, "RouteData", routeData);
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
