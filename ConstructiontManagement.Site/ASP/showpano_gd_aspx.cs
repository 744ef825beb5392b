/*
 * Builds a panorama viewer page on top of the ShowPano base class. The constructor loads a shared
 * string resource and a list of file dependencies into static fields, and these are reused by
 * later instances. FrameworkInitialize then builds the control tree: a head with meta tags, a
 * stylesheet link and an inline style block, followed by ten body controls. A single render
 * delegate writes literal markup, slices of the string resource and the inherited fields path,
 * arg1, scene and group, and renders those ten controls by index between the pieces. Tracing
 * helpers are looked up by reflection, and each tracing call does nothing when its helper could
 * not be found.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml.XPath;
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class showpano_gd_aspx : global::ShowPano, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag that lets the constructor skip reading the string resource and wrapping the
        /// dependencies once the first instance in the app domain has done so.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Resource object from ReadStringResource. FrameworkInitialize hands it to
        /// SetStringResourcePointer so that the WriteUTF8ResourceString calls in the render method
        /// can copy byte ranges out of it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped dependency list built in the constructor and attached again to every instance in
        /// FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Resolved once when the type initializes. It stays null when the helper type or method
        /// cannot be found, and the matching wrapper then skips the call.
        /// </summary>
        private static global::System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = __PageInspector_LoadHelper("SetTraceData");
        
        private static global::System.Reflection.MethodInfo __PageInspector_BeginRenderTracingMethod = __PageInspector_LoadHelper("BeginRenderTracing");
        
        private static global::System.Reflection.MethodInfo __PageInspector_EndRenderTracingMethod = __PageInspector_LoadHelper("EndRenderTracing");
        
        /// <summary>
        /// Finds a public method by name on a tracing helper type that is located by its
        /// assembly-qualified name.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            // Both false arguments make Type.GetType return null instead of throwing when the
            // assembly or type is absent, so a missing helper never stops the page from loading.
            System.Type helperType = System.Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.BrowserLi" +
                    "nk.Tracing, Version=17.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false, false);
            if ((helperType != null)) {
                return helperType.GetMethod(helperName);
            }
            return null;
        }
        
        /// <summary>
        /// Invokes the helper as a static method, which is why the target is null, and passes the
        /// arguments through unchanged. It is a no-op when the helper was not resolved.
        /// </summary>
        private void __PageInspector_SetTraceData(params object[] parameters) {
            if ((__PageInspector_SetTraceDataMethod != null)) {
                __PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// Same null-guarded reflection call as SetTraceData. The render method pairs each call
        /// with an EndRenderTracing call around every piece of output.
        /// </summary>
        private void __PageInspector_BeginRenderTracing(params object[] parameters) {
            if ((__PageInspector_BeginRenderTracingMethod != null)) {
                __PageInspector_BeginRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// Closes the span opened by the preceding BeginRenderTracing call. It receives only the
        /// writer.
        /// </summary>
        private void __PageInspector_EndRenderTracing(params object[] parameters) {
            if ((__PageInspector_EndRenderTracingMethod != null)) {
                __PageInspector_EndRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// Runs for every request, because each request gets a new page instance. The resource and
        /// dependency setup sits behind the static flag, but the virtual path and the script
        /// timeout are set on every instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public showpano_gd_aspx() {
            string[] dependencies;
            // Tells the framework where this page lives within the application.
            this.AppRelativeVirtualPath = "~/ShowPano_GD.aspx";
            // The check and the set of the flag are separate steps, so the first instances created
            // together may each repeat the setup. Each of them stores equivalent values.
            if ((global::ASP.showpano_gd_aspx.@__initialized == false)) {
                global::ASP.showpano_gd_aspx.@__stringResource = this.ReadStringResource();
                // There are two dependencies: this page's markup and the ShowPano code file it
                // shares. A change to either one invalidates the cached page type.
                dependencies = new string[2];
                dependencies[0] = "~/ShowPano_GD.aspx";
                dependencies[1] = "~/ShowPano.aspx.cs";
                global::ASP.showpano_gd_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.showpano_gd_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds. 30000000 seconds divided by 86400 is about 347
            // days, so in practice the request is never cut off for running too long.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates the description meta tag and stores it in the inherited field so that the
        /// code-behind can fill it at runtime. Only the ID is set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControlshareMetaDescription() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            this.shareMetaDescription = @__ctrl;
            @__ctrl.ID = "shareMetaDescription";
            this.__PageInspector_SetTraceData(@__ctrl, null, 191, 49, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same pattern as shareMetaDescription: an empty meta tag exposed through the inherited
        /// field shareOgTitle for the code-behind to fill.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControlshareOgTitle() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            this.shareOgTitle = @__ctrl;
            @__ctrl.ID = "shareOgTitle";
            this.__PageInspector_SetTraceData(@__ctrl, null, 246, 41, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Empty meta tag exposed as shareOgDescription. Its content is not set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControlshareOgDescription() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            this.shareOgDescription = @__ctrl;
            @__ctrl.ID = "shareOgDescription";
            this.__PageInspector_SetTraceData(@__ctrl, null, 293, 47, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Empty meta tag exposed as shareOgImage. Its content is not set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControlshareOgImage() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            this.shareOgImage = @__ctrl;
            @__ctrl.ID = "shareOgImage";
            this.__PageInspector_SetTraceData(@__ctrl, null, 346, 41, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Empty meta tag exposed as shareOgUrl. Its content is not set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControlshareOgUrl() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            this.shareOgUrl = @__ctrl;
            @__ctrl.ID = "shareOgUrl";
            this.__PageInspector_SetTraceData(@__ctrl, null, 393, 39, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Empty meta tag exposed as shareOgSiteName. It is the last of the six meta tags that the
        /// code-behind can reach by field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControlshareOgSiteName() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            this.shareOgSiteName = @__ctrl;
            @__ctrl.ID = "shareOgSiteName";
            this.__PageInspector_SetTraceData(@__ctrl, null, 438, 44, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fixed viewport meta tag. Because the minimum and maximum scale both equal 1.0, users
        /// cannot pinch-zoom. It is not stored in any field, so it can only be reached through the
        /// head's child list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            @__ctrl.Name = "viewport";
            @__ctrl.Content = "width=device-width, initial-scale=1.0, minimum-scale=1.0, maximum-scale=1.0";
            this.__PageInspector_SetTraceData(@__ctrl, null, 484, 110, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fixed meta tag that sets apple-mobile-web-app-capable to yes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            @__ctrl.Name = "apple-mobile-web-app-capable";
            @__ctrl.Content = "yes";
            this.__PageInspector_SetTraceData(@__ctrl, null, 731, 58, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fixed meta tag that sets the iOS web-app status bar style to black.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            @__ctrl.Name = "apple-mobile-web-app-status-bar-style";
            @__ctrl.Content = "black";
            this.__PageInspector_SetTraceData(@__ctrl, null, 791, 69, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// The http-equiv value goes in through Attributes, so it is rendered verbatim next to the
        /// charset content.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            @__ctrl.Attributes.Add("http-equiv", "Content-Type");
            @__ctrl.Content = "text/html;charset=utf-8";
            this.__PageInspector_SetTraceData(@__ctrl, null, 862, 68, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Second http-equiv meta tag, built the same way as the one above.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control7() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            @__ctrl.Attributes.Add("http-equiv", "x-ua-compatible");
            @__ctrl.Content = "IE=edge";
            this.__PageInspector_SetTraceData(@__ctrl, null, 932, 55, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Stylesheet link for the tour editor CSS. The x=1 query string is part of the URL the
        /// browser requests, so changing it produces a new URL.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control8() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Attributes.Add("rel", "stylesheet");
            @__ctrl.Href = "css/tour_editor/krpano.editor.css?x=1";
            this.__PageInspector_SetTraceData(@__ctrl, null, 989, 69, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Inline CSS that pins html and body to full height with hidden overflow, zero margin,
        /// white text on black and a 16px Arial stack. The media query also hides html overflow on
        /// devices at least 800px wide.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control9() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
    <style>
        @-ms-viewport {
            width: device-width;
        }

        @media only screen and (min-device-width: 800px) {
            html {
                overflow: hidden;
            }
        }

        html {
            height: 100%;
        }

        body {
            height: 100%;
            overflow: hidden;
            margin: 0;
            padding: 0;
            font-family: Arial, Helvetica, sans-serif;
            font-size: 16px;
            color: #FFFFFF;
            background-color: #000000;
        }
    </style>
");
            this.__PageInspector_SetTraceData(@__ctrl, null, 1058, 589, true);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page head. The thirteen children are added in the order they render: six
        /// field-backed meta tags, five fixed meta tags, the stylesheet link and then the style
        /// literal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl1;
            @__ctrl1 = this.@__BuildControlshareMetaDescription();
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl2;
            @__ctrl2 = this.@__BuildControlshareOgTitle();
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl3;
            @__ctrl3 = this.@__BuildControlshareOgDescription();
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl4;
            @__ctrl4 = this.@__BuildControlshareOgImage();
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl5;
            @__ctrl5 = this.@__BuildControlshareOgUrl();
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl6;
            @__ctrl6 = this.@__BuildControlshareOgSiteName();
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control3();
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl8;
            @__ctrl8 = this.@__BuildControl__control4();
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl9;
            @__ctrl9 = this.@__BuildControl__control5();
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl10;
            @__ctrl10 = this.@__BuildControl__control6();
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl11;
            @__ctrl11 = this.@__BuildControl__control7();
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl12;
            @__ctrl12 = this.@__BuildControl__control8();
            global::System.Web.UI.LiteralControl @__ctrl13;
            @__ctrl13 = this.@__BuildControl__control9();
            // Children render in the order they are added, so reordering these lines reorders the
            // tags in the output head.
            @__ctrl.Controls.Add(@__ctrl1);
            @__ctrl.Controls.Add(@__ctrl2);
            @__ctrl.Controls.Add(@__ctrl3);
            @__ctrl.Controls.Add(@__ctrl4);
            @__ctrl.Controls.Add(@__ctrl5);
            @__ctrl.Controls.Add(@__ctrl6);
            @__ctrl.Controls.Add(@__ctrl7);
            @__ctrl.Controls.Add(@__ctrl8);
            @__ctrl.Controls.Add(@__ctrl9);
            @__ctrl.Controls.Add(@__ctrl10);
            @__ctrl.Controls.Add(@__ctrl11);
            @__ctrl.Controls.Add(@__ctrl12);
            @__ctrl.Controls.Add(@__ctrl13);
            this.__PageInspector_SetTraceData(@__ctrl, null, 164, 1490, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Generic control whose tag name is marquee, with direction set to left. It is stored in
        /// the inherited field mar, and the render method places it as child 1 inside the top
        /// overlay div.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlmar() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("marquee");
            this.mar = @__ctrl;
            @__ctrl.Attributes.Add("direction", "left");
            @__ctrl.ID = "mar";
            this.__PageInspector_SetTraceData(@__ctrl, null, 2699, 61, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input kept in the inherited field groupTxt. Its Value travels with a form post,
        /// so the code-behind can read or set it. It renders as child 2.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlgroupTxt() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.groupTxt = @__ctrl;
            @__ctrl.Attributes.Add("type", "hidden");
            @__ctrl.ID = "groupTxt";
            this.__PageInspector_SetTraceData(@__ctrl, null, 3028, 54, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input kept in the inherited field panoID. It renders as child 3, right after
        /// groupTxt.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlpanoID() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.panoID = @__ctrl;
            @__ctrl.Attributes.Add("type", "hidden");
            @__ctrl.ID = "panoID";
            this.__PageInspector_SetTraceData(@__ctrl, null, 3092, 52, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Back button with no field or ID. Clicking it goes back one step in the browser history.
        /// It renders as child 4 in the toolbar list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlImage @__BuildControl__control10() {
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlImage();
            @__ctrl.Src = "images/cpano/btn_back.png";
            @__ctrl.Attributes.Add("style", "width:25px;height:25px");
            @__ctrl.Attributes.Add("onclick", "history.back(-1)");
            this.__PageInspector_SetTraceData(@__ctrl, null, 3340, 111, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Toolbar icon kept in the inherited field webAddress. Its inline display:none keeps it
        /// hidden until its style is changed.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControlwebAddress() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
            this.webAddress = @__ctrl;
            @__ctrl.Src = "images/cpano/btn_webAddress.png";
            @__ctrl.Attributes.Add("style", "width:20px;height:20px;display:none");
            @__ctrl.ID = "webAddress";
            this.__PageInspector_SetTraceData(@__ctrl, null, 3538, 119, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Toolbar icon kept in the inherited field type. It is visible at 25px, and clicking it
        /// calls the page script function showType.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControltype() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
            this.type = @__ctrl;
            @__ctrl.Src = "images/cpano/btn_type.png";
            @__ctrl.Attributes.Add("style", "width:25px;height:25px");
            @__ctrl.ID = "type";
            @__ctrl.Attributes.Add("onclick", "showType()");
            this.__PageInspector_SetTraceData(@__ctrl, null, 3744, 115, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Toolbar icon kept in the inherited field phone. It starts hidden through display:none.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControlphone() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
            this.phone = @__ctrl;
            @__ctrl.Src = "images/cpano/btn_phone.png";
            @__ctrl.Attributes.Add("style", "width:20px;height:20px;display:none");
            @__ctrl.ID = "phone";
            this.__PageInspector_SetTraceData(@__ctrl, null, 3946, 109, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Toolbar icon kept in the inherited field bgm. It starts hidden through display:none and
        /// renders as child 8, the last item in the toolbar list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControlbgm() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
            this.bgm = @__ctrl;
            @__ctrl.Src = "images/cpano/btn_bgmC.png";
            @__ctrl.Attributes.Add("style", "width:20px;height:20px;display:none");
            @__ctrl.ID = "bgm";
            this.__PageInspector_SetTraceData(@__ctrl, null, 4142, 106, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Server Image control kept in the inherited field typeImg. Its percentage units render as
        /// 100% width and height of its container, which is the hideDiv panel that starts hidden.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Image @__BuildControltypeImg() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.typeImg = @__ctrl;
            // The theme skin is applied before the ID and the size are set, so the explicit width
            // and height below override any sizes in the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "typeImg";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            this.__PageInspector_SetTraceData(@__ctrl, null, 4459, 68, false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Calls InitializeCulture first, so the culture is set before any control is created. It
        /// then adds the head and the ten body controls to the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.showpano_gd_aspx @__ctrl) {
            this.InitializeCulture();
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControlmar();
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl3;
            @__ctrl3 = this.@__BuildControlgroupTxt();
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl4;
            @__ctrl4 = this.@__BuildControlpanoID();
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control10();
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl6;
            @__ctrl6 = this.@__BuildControlwebAddress();
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl7;
            @__ctrl7 = this.@__BuildControltype();
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl8;
            @__ctrl8 = this.@__BuildControlphone();
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl9;
            @__ctrl9 = this.@__BuildControlbgm();
            global::System.Web.UI.WebControls.Image @__ctrl10;
            @__ctrl10 = this.@__BuildControltypeImg();
            // These additions define child indexes 0 to 9. The render method addresses the
            // controls by these positions, so inserting, removing or moving an addition here
            // shifts every index it uses.
            @__ctrl.Controls.Add(@__ctrl1);
            @__ctrl.Controls.Add(@__ctrl2);
            @__ctrl.Controls.Add(@__ctrl3);
            @__ctrl.Controls.Add(@__ctrl4);
            @__ctrl.Controls.Add(@__ctrl5);
            @__ctrl.Controls.Add(@__ctrl6);
            @__ctrl.Controls.Add(@__ctrl7);
            @__ctrl.Controls.Add(@__ctrl8);
            @__ctrl.Controls.Add(@__ctrl9);
            @__ctrl.Controls.Add(@__ctrl10);
            // Replaces the default rendering of the page's children. From here on the page's
            // output comes entirely from __Render__control1.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the whole page. Literal markup, resource slices and field values are interleaved
        /// with calls to render child i, and each write is wrapped in a trace begin/end pair.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 96, 68, true);
            // Writes the doctype and the opening html tag before the head, which is child 0.
            @__w.Write("\r\n\r\n<!DOCTYPE html>\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
            this.__PageInspector_EndRenderTracing(@__w);
            parameterContainer.Controls[0].RenderControl(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 1654, 542, true);
            // The resource slices are contiguous: 0 plus 542 is 542, 542 plus 272 is 814, and 814
            // plus 1426 is 2240. Only this first slice is marked as ASCII-only by its last
            // argument.
            this.WriteUTF8ResourceString(@__w, 0, 542, true);
            this.__PageInspector_EndRenderTracing(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 2196, 9, false);
            // These writes assemble the viewer settings inside a script block. For example, path
            // "p" and arg1 "5" give swf "p/vtour/tour.swf?x=5" and xml "p/vtour/tour.xml?x=5".
            @__w.Write(this.path);
            this.__PageInspector_EndRenderTracing(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 2205, 18, true);
            @__w.Write("/vtour/tour.swf?x=");
            this.__PageInspector_EndRenderTracing(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 2223, 9, false);
            @__w.Write(this.arg1);
            this.__PageInspector_EndRenderTracing(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 2232, 26, true);
            @__w.Write("\",\r\n                xml: \"");
            this.__PageInspector_EndRenderTracing(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 2258, 9, false);
            @__w.Write(this.path);
            this.__PageInspector_EndRenderTracing(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 2267, 18, true);
            @__w.Write("/vtour/tour.xml?x=");
            this.__PageInspector_EndRenderTracing(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 2285, 9, false);
            @__w.Write(this.arg1);
            this.__PageInspector_EndRenderTracing(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 2294, 191, true);
            // Fixes the viewer target to the element with id pano and sets html5 to auto,
            // mobilescale to 0.5 and passQueryParameters to true before opening the vars object.
            @__w.Write("\",\r\n                target: \"pano\",\r\n                html5: \"auto\",\r\n                mobilescale: 0.5,\r\n                passQueryParameters: true,\r\n                vars: { startscene: \"scene_");
            this.__PageInspector_EndRenderTracing(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 2485, 10, false);
            // Completes the start scene name after the scene_ prefix. For example, scene "3" gives
            // "scene_3".
            @__w.Write(this.scene);
            this.__PageInspector_EndRenderTracing(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 2495, 19, true);
            @__w.Write("\",startType: \"group");
            this.__PageInspector_EndRenderTracing(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 2514, 10, false);
            // Completes startType after the group prefix. For example, group "2" gives "group2".
            @__w.Write(this.group);
            this.__PageInspector_EndRenderTracing(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 2524, 175, true);
            // Closes the vars object, the viewer call, the script block and the viewer div, then
            // opens a full-width top overlay with a translucent black background.
            @__w.Write("\"}\r\n            });\r\n        </script>\r\n    </div>\r\n            <div class=\"overlay overlay-right\" style=\"top:0px;right:0px;width:100%;background-color:rgba(0, 0, 0, 0.2)\">\r\n\t");
            this.__PageInspector_EndRenderTracing(@__w);
            // Renders the marquee into the top overlay.
            parameterContainer.Controls[1].RenderControl(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 2760, 268, true);
            // Copies the second resource slice, bytes 542 to 813, which sits between the marquee
            // and the groupTxt input.
            this.WriteUTF8ResourceString(@__w, 542, 272, false);
            this.__PageInspector_EndRenderTracing(@__w);
            parameterContainer.Controls[2].RenderControl(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 3082, 10, true);
            @__w.Write("\r\n        ");
            this.__PageInspector_EndRenderTracing(@__w);
            parameterContainer.Controls[3].RenderControl(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 3144, 196, true);
            // Closes the top overlay and opens the toolbar panel. Children 4 to 8 are each wrapped
            // in their own list item.
            @__w.Write("\r\n        </div>\r\n    <div class=\"overlay overlay-right\" style=\"top:30px\">\r\n        <div class=\"tool-panel\">\r\n            <ul class=\"tool-btn-lst\">     \r\n                <li>\r\n                    ");
            this.__PageInspector_EndRenderTracing(@__w);
            parameterContainer.Controls[4].RenderControl(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 3451, 87, true);
            @__w.Write("                    \r\n                </li>\r\n                <li>\r\n                    ");
            this.__PageInspector_EndRenderTracing(@__w);
            parameterContainer.Controls[5].RenderControl(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 3657, 87, true);
            @__w.Write("                    \r\n                </li>\r\n                <li>\r\n                    ");
            this.__PageInspector_EndRenderTracing(@__w);
            parameterContainer.Controls[6].RenderControl(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 3859, 87, true);
            @__w.Write("                    \r\n                </li>\r\n                <li>\r\n                    ");
            this.__PageInspector_EndRenderTracing(@__w);
            parameterContainer.Controls[7].RenderControl(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 4055, 87, true);
            @__w.Write("                    \r\n                </li>\r\n                <li>\r\n                    ");
            this.__PageInspector_EndRenderTracing(@__w);
            parameterContainer.Controls[8].RenderControl(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 4248, 211, true);
            // Closes the toolbar and opens hideDiv, a left-side panel that starts with
            // display:none and holds typeImg.
            @__w.Write("                    \r\n                </li>\r\n            </ul>\r\n        </div>\r\n    </div>\r\n\r\n    <div class=\"overlay overlay-right\" style=\"left: 15px; top: 40%; height: 35%;display:none\" id=\"hideDiv\">\r\n        ");
            this.__PageInspector_EndRenderTracing(@__w);
            parameterContainer.Controls[9].RenderControl(@__w);
            this.__PageInspector_BeginRenderTracing(@__w, "/ShowPano_GD.aspx", 4527, 1400, true);
            // The final slice, bytes 814 to 2239, supplies the rest of the page after typeImg. It
            // is the only remaining output.
            this.WriteUTF8ResourceString(@__w, 814, 1426, false);
            this.__PageInspector_EndRenderTracing(@__w);
        }
        
        /// <summary>
        /// The order matters. The string resource pointer must be set before anything renders, and
        /// the tree must exist before the page lifecycle continues.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.showpano_gd_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.showpano_gd_aspx.@__fileDependencies);
            // Turns on request validation, so form, query string and cookie values are checked
            // when first read, and a read raises an error if a value looks like markup.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed per-type constant. The framework mixes this value into its view state
        /// checks, so view state from a page with a different constant would fail those checks.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -718775102;
        }
        
        /// <summary>
        /// Forwards the request to the base page pipeline unchanged. This is the entry point
        /// through which the class serves as an HTTP handler.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
