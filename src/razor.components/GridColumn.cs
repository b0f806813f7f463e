namespace razor.components
{
    /// <summary>
    /// A column taking an equal share of its row.
    /// </summary>
    public class GridColumn : Grid
    {
        protected override string CssClass => "col";
    }
}
