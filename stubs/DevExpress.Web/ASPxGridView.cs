// Stand-in for DevExpress.Web.ASPxGridView, a commercial grid that is not served here: a GridView
// that shows the rows bound to it, with the Styles.CssFilePath that the pages set.
namespace DevExpress.Web
{
    public class ASPxGridView : System.Web.UI.WebControls.GridView
    {
        private readonly GridViewStyles styles = new GridViewStyles();

        public GridViewStyles Styles
        {
            get { return styles; }
        }
    }

    public class GridViewStyles
    {
        public string CssFilePath { get; set; }
    }
}
