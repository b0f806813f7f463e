namespace ir.ui.web
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;

    /// <summary>
    /// The HTML document around the routed page, with the Bootstrap 4 and Open Iconic stylesheets.
    /// </summary>
    public class App : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0,
                "<!DOCTYPE html>\n<html lang=\"en\">\n<head>\n    <meta charset=\"utf-8\">\n    " +
                "<meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\">\n    <base href=\"/\">\n    " +
                "<link rel=\"stylesheet\" href=\"node_modules/bootstrap/dist/css/bootstrap.min.css\">\n    " +
                "<link rel=\"stylesheet\" href=\"node_modules/open-iconic/font/css/open-iconic-bootstrap.min.css\">\n    " +
                "<title>Resume - Alrilio Alnovel</title>\n</head>\n<body>\n    <div class=\"container\">\n");
            builder.OpenComponent<Routes>(1);
            // Interactive server rendering lets the clicks on the page reach its components.
            builder.AddComponentRenderMode(RenderMode.InteractiveServer);
            builder.CloseComponent();
            builder.AddMarkupContent(2, "\n    </div>\n    <script src=\"_framework/blazor.web.js\"></script>\n</body>\n</html>\n");
        }
    }
}
