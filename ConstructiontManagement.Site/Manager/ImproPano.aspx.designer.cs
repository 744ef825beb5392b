public partial class Manager_ImproPano
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
