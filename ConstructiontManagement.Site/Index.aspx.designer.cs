//------------------------------------------------------------------------------
// Control fields of Index.aspx (the designer file was not in the repo).
//------------------------------------------------------------------------------

namespace ConstructiontManagement.Site
{
    public partial class Index
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivS;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivT;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl SpanX;
    }
}
