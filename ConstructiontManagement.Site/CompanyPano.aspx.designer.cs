public partial class CompanyPano
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.HtmlControls.HtmlSelect SourceGroup;

    protected global::System.Web.UI.HtmlControls.HtmlInputButton btn_group;

    protected global::System.Web.UI.HtmlControls.HtmlInputButton btn_bgm;

    protected global::System.Web.UI.HtmlControls.HtmlInputButton btn_huxing;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox IFgyroscope;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox IFmessage;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox IFFabulous;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox IFAsteroid;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox IFVRcomponents;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox IFshare;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox IFHuxing;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox IFPopularity;

    protected global::System.Web.UI.HtmlControls.HtmlInputText Title;

    protected global::System.Web.UI.HtmlControls.HtmlInputText OfficialWebAddress;

    protected global::System.Web.UI.HtmlControls.HtmlSelect SkinFormwork;

    protected global::System.Web.UI.HtmlControls.HtmlSelect FirstScene;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox IFBrowsePasswords;

    protected global::System.Web.UI.HtmlControls.HtmlInputText BrowsePasswords;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox IFRollingCaptions;

    protected global::System.Web.UI.HtmlControls.HtmlInputText RollingCaptionsText;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox IFProjectRotation;
}
