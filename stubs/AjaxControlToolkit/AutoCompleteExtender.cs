// Stand-in for AjaxControlToolkit.AutoCompleteExtender, which is not served here: a control that
// names the text box it completes and renders nothing, as its completion service is no part of
// this program.
namespace AjaxControlToolkit
{
    public class AutoCompleteExtender : System.Web.UI.Control
    {
        public string TargetControlID { get; set; }
    }
}
