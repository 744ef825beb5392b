/// <summary>
/// Base page holding the form and hidden-field references that the derived page assigns while
/// building its tree. Page_Load is empty, so the page only renders its static markup.
/// </summary>
public class ConsForm_Navigate : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected System.Web.UI.WebControls.HiddenField txtFrom;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
    protected void Page_Load(object sender, System.EventArgs e) {
    }
}
