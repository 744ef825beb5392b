/*
 * Builds and serves the navigation page at ~/ConsForm/Navigate.aspx as a control tree under
 * ConsForm_Navigate. FrameworkInitialize calls __BuildControlTree, which appends its parts in
 * render order: an opening literal, the head, a body literal, the server form (hidden field
 * txtFrom plus a static block with three buttons), then a closing script that makes each button
 * redirect. Each builder reports its control to an optional trace helper that is found by
 * reflection once per type. If that helper is absent, every trace call does nothing. The file
 * dependency list is computed once, kept in static state and reused by later instances.
 */
#pragma warning disable 1591

namespace ASP {
    using System;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.Security.AntiXss;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Services;
    
    
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class consform_navigate_aspx : global::ConsForm_Navigate, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set by the first constructed instance so that the dependency list is built only once per
        /// application domain; later instances skip that block.
        /// </summary>
        static bool @__initialized = false;

        /// <summary>
        /// Holds the dependency object returned by GetWrappedFileDependencies; it is stored once
        /// and attached to every instance in FrameworkInitialize.
        /// </summary>
        static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public consform_navigate_aspx() {
            string[] dependencies;
            // This is the virtual path the page answers for; the same path is also the first
            // dependency listed below.
            this.AppRelativeVirtualPath = "~/ConsForm/Navigate.aspx";
            if ((global::ASP.consform_navigate_aspx.@__initialized == false)) {
                // The markup file and its code-behind file are the two dependencies tied to this
                // page.
                dependencies = new string[2];
                dependencies[0] = "~/ConsForm/Navigate.aspx";
                dependencies[1] = "~/ConsForm/Navigate.aspx.cs";
                global::ASP.consform_navigate_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.consform_navigate_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30,000,000 allows roughly 347 days per request; it
            // is set on every construction, not only the first.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Builds the literal that opens the document with the doctype and the html tag;
        /// __BuildControlTree adds it first, so it renders before the head.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control2() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"

<!DOCTYPE html>

<html xmlns=""http://www.w3.org/1999/xhtml"">
");
            // Passes the control and its position data to the trace helper; nothing happens when
            // no helper method was found.
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        ((object)(null)),
                        105,
                        68,
                        true});
            return @__ctrl;
        }

        /// <summary>
        /// Looks up the helper type by its assembly-qualified name with throwOnError false, so a
        /// missing assembly yields null instead of an exception; GetMethod likewise returns null
        /// when no public method has the given name.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_LoadHelper( string helperName) {
            System.Type helper = System.Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.BrowserLink.Tracing, Version=17.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false, false);
            if ((helper != null)) {
                return helper.GetMethod(helperName);
            }
            return null;
        }

        /// <summary>
        /// Passes the array as the argument list to the static helper, with a null target; while
        /// the cached method is null, every builder's trace call is a no-op.
        /// </summary>
        private void __PageInspector_SetTraceData( object[] parameters) {
            if ((global::ASP.consform_navigate_aspx.@__PageInspector_SetTraceDataMethod != null)) {
                global::ASP.consform_navigate_aspx.@__PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            // Builds the content-type meta declaring UTF-8, which control3 adds as the first child
            // of the head.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            @__ctrl.Content = "text/html; charset=utf-8";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        ((object)(null)),
                        200,
                        69,
                        false});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control6() {
            System.Web.UI.LiteralControl @__ctrl;
            // The page title text; it becomes the only child of the HtmlTitle built in control5.
            @__ctrl = new System.Web.UI.LiteralControl("管道图系统-导航");
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        ((object)(null)),
                        282,
                        8,
                        true});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            // The title text is built by control6 and parsed in as a child object of the title,
            // not set through a property.
            System.Web.UI.LiteralControl @__ctrl1 = this.@__BuildControl__control6();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        ((object)(null)),
                        275,
                        23,
                        false});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            // Viewport meta for mobile browsers; it caps the maximum scale at 1.0 and turns off
            // user zooming.
            @__ctrl.Name = "viewport";
            @__ctrl.Content = "width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        ((object)(null)),
                        304,
                        126,
                        false});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            // The ../ prefix climbs from the ConsForm folder to the site-level css folder; the
            // other two stylesheets use the same prefix.
            @__ctrl.Href = "../css/index.css?x=1213";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        ((object)(null)),
                        436,
                        56,
                        false});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control9() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            @__ctrl.Href = "../css/loginwap.css";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        ((object)(null)),
                        498,
                        52,
                        false});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control10() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            // Bootstrap is linked last of the three, so at equal specificity its rules win over
            // index.css and loginwap.css.
            @__ctrl.Href = "../css/bootstrap.min.css";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        ((object)(null)),
                        556,
                        57,
                        false});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control11() {
            System.Web.UI.LiteralControl @__ctrl;
            // Loads jQuery, which the closing script in control15 needs for $() and click binding,
            // along with page-local CSS; placed last in the head, these rules follow all the
            // linked stylesheets.
            @__ctrl = new System.Web.UI.LiteralControl(@"
    <script src=""../js/jquery-1.11.1.min.js""></script>
    <style type=""text/css"">
        html, body {
            height: 100%;
            width: 100%;
        }
        .op-container {
            position: relative;
            width: 100%;
            margin: 20px 0;
            text-align: left;
            font-size: 16px;
        }
        .op-container .go-register {
            text-decoration: underline;
            color: #858585;
        }
        .op-container .forget-pwd {
            position: absolute;
            right: 0;
            text-decoration: underline;
            color: #858585;
        }
        .mask {
            position: fixed;
            display: none;
            top: 0;
            bottom: 0;
            right: 0;
            left: 0;
            background-color: rgba(0,0,0,0.5);
        }
        .retrive-pwd-ways {
            position: fixed;
            display: none;
            bottom: 5px;
            left: 10px;
            right: 10px;
            font-size: 16px;
        }
        .retrive-pwd-ways li {
            background-color: #fff;
            width: 100%;
            height: 40px;
            line-height: 40px;
            text-align: center;
        }
        .retrive-pwd-ways li:nth-child(1) {
                    -moz-border-radius-topleft: 5px;
                    -webkit-border-top-left-radius: 5px;
                    border-top-left-radius: 5px;
                    -moz-border-radius-topright: 5px;
                    -webkit-border-top-right-radius: 5px;
                    border-top-right-radius: 5px;
                    border-bottom: 1px solid #9f9f9f;
                    border-radius: 5px;
                    -moz-border-radius: 5px;
                    -webkit-border-radius: 5px;
                }
        .retrive-pwd-ways li:last-child {
                    margin-top: 10px;
                    -moz-border-radius: 5px;
                    -webkit-border-radius: 5px;
                    border-radius: 5px;
        }
        .span {
            font-size: 16px;
            font-family: 'Microsoft YaHei';
            font-weight: 500;
            float: left;
            padding-top: 10px;
            padding-left: 3px;
        }
        .btnCode {
            height: 26px;
            font-size: 10px;
            border-top-left-radius: 8px;
            border-top-right-radius: 8px;
            border-bottom-left-radius: 8px;
            border-bottom-right-radius: 8px;
            background-color: #164c88;
            line-height: 26px;
            color: #fff;
            text-align: center;
            margin-left: 15px;
        }
    </style>
");
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        ((object)(null)),
                        613,
                        2754,
                        true});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The head is filled with seven children in markup order: the content-type meta, the
            // title, the viewport meta, three stylesheets, then the script and style literal.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl1 = this.@__BuildControl__control4();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl2 = this.@__BuildControl__control5();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl3 = this.@__BuildControl__control7();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl4 = this.@__BuildControl__control8();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl5 = this.@__BuildControl__control9();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl6 = this.@__BuildControl__control10();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl6);
            System.Web.UI.LiteralControl @__ctrl7 = this.@__BuildControl__control11();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl7);
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        ((object)(null)),
                        173,
                        3201,
                        false});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control12() {
            System.Web.UI.LiteralControl @__ctrl;
            // Opens the body between the head and the server form; whitespace inside the literal
            // is rendered exactly as written.
            @__ctrl = new System.Web.UI.LiteralControl("\r\n<body>\r\n    ");
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        ((object)(null)),
                        3374,
                        14,
                        true});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control13() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n        ");
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        ((object)(null)),
                        3465,
                        10,
                        true});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField @__BuildControltxtFrom() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.txtFrom = @__ctrl;
            @__ctrl.ID = "txtFrom";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        ((object)(null)),
                        3475,
                        47,
                        false});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control14() {
            System.Web.UI.LiteralControl @__ctrl;
            // Static markup holding the logo image, an empty span txtTishi and three anchor
            // buttons; these are plain HTML, not server controls, so they get no fields and are
            // wired up only by the script in control15.
            @__ctrl = new System.Web.UI.LiteralControl(@"
        <div class=""main"">
            <div class=""item item-tips"">
                <div class=""err-msg"" style=""padding: 10px;"">
                    <img src=""../images/qjb.jpg"" style=""width: 120px; height: 120px;"" />
                </div>
            </div>
            <div class=""row"">
                <div class=""col-xs-12"" style=""text-align: center;"">
                    <span id=""txtTishi"" style=""color: #ff6a00; font-size: 12px;""></span>
                </div>
            </div>
            <div class=""item item-btns"" style=""margin-top: 20px;text-align:center;"">
                <a class=""btn-login"" id=""btnLoginJXS"" style=""background-color: midnightblue; margin-top: 10px;width:80%; color: white"">上传管路图</a>
                <a class=""btn-login"" id=""btnLogin"" style=""background-color: midnightblue; margin-top: 10px;width:80%;  color: white"">管路图查询</a>
                <a class=""btn-login"" id=""btnLink"" style=""background-color: midnightblue; margin-top: 10px;width:80%; color: white"">联系我们</a>
            </div>
        </div>
    ");
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        ((object)(null)),
                        3522,
                        1059,
                        true});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            // The inherited form1 field is assigned before any children are added, so code-behind
            // sees the same instance that holds them.
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "background-color: #fff; height: 100%");
            // Children are added in this order: a whitespace literal, the hidden field, then the
            // static block, so txtFrom renders inside the form ahead of the buttons.
            System.Web.UI.LiteralControl @__ctrl1 = this.@__BuildControl__control13();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.HiddenField @__ctrl2 = this.@__BuildControltxtFrom();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3 = this.@__BuildControl__control14();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        ((object)(null)),
                        3388,
                        1200,
                        false});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control15() {
            System.Web.UI.LiteralControl @__ctrl;
            // Once the DOM is ready, binds each button to a redirect: btnLoginJXS to
            // ../LoginNew.aspx, btnLogin to Login.aspx in the same folder and btnLink to
            // ContactUs.aspx; then closes the body and html tags. It depends on the jQuery loaded
            // in the head.
            @__ctrl = new System.Web.UI.LiteralControl(@"
    <script type=""text/javascript"">
        //事件
        $(function () {
            $(""#btnLoginJXS"").click(function () {
                window.location.href = ""../LoginNew.aspx"";
            })
            $(""#btnLogin"").click(function () {
                window.location.href = ""Login.aspx"";
            })
            $(""#btnLink"").click(function () {
                window.location.href = ""ContactUs.aspx"";
            })
        })
    </script>
</body>
</html>
");
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        ((object)(null)),
                        4588,
                        486,
                        true});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(consform_navigate_aspx @__ctrl) {
            // Culture is initialized before any control is built, so work done during construction
            // sees the page culture.
            this.InitializeCulture();
            // The order of these calls is the render order: doctype and html opening, head, body
            // opening, form, then the closing script and tags. Reordering the calls reorders the
            // HTML.
            System.Web.UI.LiteralControl @__ctrl1 = this.@__BuildControl__control2();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlHead @__ctrl2 = this.@__BuildControl__control3();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3 = this.@__BuildControl__control12();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl4 = this.@__BuildControlform1();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            System.Web.UI.LiteralControl @__ctrl5 = this.@__BuildControl__control15();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base setup runs first. Then the tree is built, the shared dependencies from the
            // constructor are attached, and request validation is switched on, so later reads of
            // form, query and cookie values are checked.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.consform_navigate_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns the same constant for every instance and request.
            return -462938328;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Delegates straight to the base page handler and adds no work of its own.
            base.ProcessRequest(context);
        }
        /// <summary>
        /// Resolved once during type initialization; it is null whenever the helper type or its
        /// SetTraceData method is unavailable, and then every trace call becomes a no-op.
        /// </summary>
        private static System.Reflection.MethodInfo @__PageInspector_SetTraceDataMethod = global::ASP.consform_navigate_aspx.@__PageInspector_LoadHelper("SetTraceData");
    }
}

#pragma warning restore 1591
