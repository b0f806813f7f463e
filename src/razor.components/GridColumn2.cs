namespace razor.components
{
    /// <summary>
    /// A column half the row wide from medium screens up.
    /// </summary>
    public class GridColumn2 : Grid
    {
        protected override string CssClass => "col-md-6";
    }
}
