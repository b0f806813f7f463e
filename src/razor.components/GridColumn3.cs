namespace razor.components
{
    /// <summary>
    /// A column a third of the row wide from medium screens up.
    /// </summary>
    public class GridColumn3 : Grid
    {
        protected override string CssClass => "col-md-4";
    }
}
