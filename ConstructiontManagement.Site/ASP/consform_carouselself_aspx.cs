/*
 * Builds and renders the CarouselSelf page. The constructor loads a string resource and a file
 * dependency list once for the type. FrameworkInitialize then points each instance at that
 * resource and builds a control tree of two children: a head element and the PicList div.
 * __Render__control1 writes fixed markup around those two children, the resource text, and the
 * Index value set by the base class. Every builder and render step also calls a trace helper found
 * by reflection, and these calls do nothing when the helper type cannot be loaded.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class consform_carouselself_aspx : global::ConsForm_CarouselSelf, global::System.Web.IHttpHandler {
        /// <summary>
        /// Set by the first instance constructed. Later instances skip reading the string resource
        /// and dependency list and reuse the static values below.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the page's string resource. FrameworkInitialize hands it to each instance so the
        /// render method can write byte ranges from it.
        /// </summary>
        private static object @__stringResource;

        /// <summary>
        /// Wrapped list of the .aspx and code-behind paths, added to each instance in
        /// FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;

        #pragma warning disable 1591

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public consform_carouselself_aspx() {
            string[] dependencies;
            // Assigned on every construction, before the one-time static setup, so each instance
            // knows its own virtual path.
            this.AppRelativeVirtualPath = "~/ConsForm/CarouselSelf.aspx";
            if ((global::ASP.consform_carouselself_aspx.@__initialized == false)) {
                global::ASP.consform_carouselself_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[2];
                dependencies[0] = "~/ConsForm/CarouselSelf.aspx";
                dependencies[1] = "~/ConsForm/CarouselSelf.aspx.cs";
                global::ASP.consform_carouselself_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.consform_carouselself_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so this sets a very long request timeout on
            // every construction of the page.
            this.Server.ScriptTimeout = 30000000;
        }

        #pragma warning restore 1591

        /// <summary>
        /// These static initializers run once for the type. Each holds null when the helper type or
        /// method is not found, and the wrapper methods then skip the call.
        /// </summary>
        private static global::System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = __PageInspector_LoadHelper("SetTraceData");

        private static global::System.Reflection.MethodInfo __PageInspector_BeginRenderTracingMethod = __PageInspector_LoadHelper("BeginRenderTracing");

        private static global::System.Reflection.MethodInfo __PageInspector_EndRenderTracingMethod = __PageInspector_LoadHelper("EndRenderTracing");

        #pragma warning disable 1591

        // Control tree creation methods
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            @__ctrl.Content = "text/html; charset=utf-8";
            // The control and the remaining values are passed unchanged to the trace helper; the
            // sibling builders differ only in which control and values they pass.
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        204,
                        68,
                        false});
            return @__ctrl;
        }

        /// <summary>
        /// Looks up a public method by name on the trace helper type, giving null instead of
        /// throwing when either cannot be found.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static global::System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            // throwOnError is false, so a missing assembly or type yields null rather than an
            // exception, and the method then returns null.
            global::System.Type pageInspectorType = global::System.Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.BrowserLink.Tracing, Version=17.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false, false);
            if ((pageInspectorType != null)) {
                // GetMethod returns null when no public method has that name, which the wrappers
                // treat the same as a missing type.
                return pageInspectorType.GetMethod(helperName);
            }
            return null;
        }

        private void __PageInspector_SetTraceData(object[] parameters) {
            if ((global::ASP.consform_carouselself_aspx.__PageInspector_SetTraceDataMethod != null)) {
                // Invoked with a null target, so the method is called as a static method with the
                // array entries as its arguments.
                global::ASP.consform_carouselself_aspx.__PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }

        private void __PageInspector_BeginRenderTracing(object[] parameters) {
            if ((global::ASP.consform_carouselself_aspx.__PageInspector_BeginRenderTracingMethod != null)) {
                global::ASP.consform_carouselself_aspx.__PageInspector_BeginRenderTracingMethod.Invoke(null, parameters);
            }
        }

        private void __PageInspector_EndRenderTracing(object[] parameters) {
            if ((global::ASP.consform_carouselself_aspx.__PageInspector_EndRenderTracingMethod != null)) {
                global::ASP.consform_carouselself_aspx.__PageInspector_EndRenderTracingMethod.Invoke(null, parameters);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta __BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            // Viewport meta added to the head in second place, after the content-type meta.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            @__ctrl.Name = "viewport";
            @__ctrl.Content = "width=device-width, initial-scale=1.0,user-scalable=0";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        278,
                        87,
                        false});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            // Relative href, resolved by the browser against the page's own folder.
            @__ctrl.Href = "../js/layui2.2.3/css/layui.css";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        371,
                        62,
                        false});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control6() {
            global::System.Web.UI.LiteralControl @__ctrl;
            // Script references added to the head as plain text, in load order: jQuery, then layui
            // and its layer, element and carousel modules.
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
    <script src=""../js/jquery-1.11.1.min.js""></script>
    <script src=""../js/layui2.2.3/layui.js""></script>
    <script src=""../js/layui2.2.3/lay/modules/layer.js""></script>
    <script src=""../js/layui2.2.3/lay/modules/element.js""></script>
    <script src=""../js/layui2.2.3/lay/modules/carousel.js""></script>
    ");
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        433,
                        323,
                        true});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control7() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            // Title control with no text, placed after the script references.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        756,
                        15,
                        false});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control8() {
            global::System.Web.UI.LiteralControl @__ctrl;
            // Inline style that positions every img absolutely within its container and stretches
            // it to full width.
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
    <style>
        img {
            width: 100%;
            position: absolute;
            height: auto;
            margin: auto;
            /* vertical-align: middle; */
            top: 0;
            bottom: 0;
            right: 0;
            left: 0;
        }
    </style>
");
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        771,
                        301,
                        true});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // Children are added in source order: content-type meta, viewport meta, stylesheet
            // link, script text, title, style text. The head renders them in that sequence.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlMeta __ctrl1;
            __ctrl1 = this.__BuildControl__control3();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlHead __parser = @__ctrl;
            global::System.Web.UI.HtmlControls.HtmlMeta __ctrl2;
            __ctrl2 = this.__BuildControl__control4();
            ((global::System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlLink __ctrl3;
            __ctrl3 = this.__BuildControl__control5();
            ((global::System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(__ctrl3);
            global::System.Web.UI.LiteralControl __ctrl4;
            __ctrl4 = this.__BuildControl__control6();
            ((global::System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(__ctrl4);
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl5;
            __ctrl5 = this.__BuildControl__control7();
            ((global::System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(__ctrl5);
            global::System.Web.UI.LiteralControl __ctrl6;
            __ctrl6 = this.__BuildControl__control8();
            ((global::System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(__ctrl6);
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        181,
                        898,
                        false});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control9() {
            global::System.Web.UI.LiteralControl @__ctrl;
            // Whitespace-only literal that becomes the initial content of PicList; Page_Load
            // replaces it when it sets InnerHtml.
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
        ");
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        1215,
                        10,
                        true});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlPicList() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            // Assigning the field here lets Page_Load in the base class fill this div with image
            // markup before render.
            this.PicList = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("carousel-item", "");
            @__ctrl.ID = "PicList";
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control9();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        1168,
                        63,
                        false});
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.consform_carouselself_aspx __ctrl) {
            // Culture is initialized before any child control is built.
            this.InitializeCulture();
            global::System.Web.UI.HtmlControls.HtmlHead __ctrl1;
            __ctrl1 = this.__BuildControl__control2();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
            global::ASP.consform_carouselself_aspx __parser = __ctrl;
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            __ctrl2 = this.__BuildControlPicList();
            ((global::System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(__ctrl2);
            // Rendering is handed to __Render__control1 rather than rendering the children in
            // turn, so the fixed markup between them is written there.
            __ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__Render__control1));
        }

        #pragma warning restore 1591

        private void __Render__control1(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            __PageInspector_BeginRenderTracing(new object[] {
                        __w,
                        "/ConsForm/CarouselSelf.aspx",
                        113,
                        68,
                        true});
            // Opening markup written before the head.
            __w.Write("\r\n\r\n<!DOCTYPE html>\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
            __PageInspector_EndRenderTracing(new object[] {
                        __w});
            // Child 0 is the head added first in __BuildControlTree.
            parameterContainer.Controls[0].RenderControl(__w);
            __PageInspector_BeginRenderTracing(new object[] {
                        __w,
                        "/ConsForm/CarouselSelf.aspx",
                        1079,
                        89,
                        true});
            // Opens the body and the carousel container that PicList renders inside.
            __w.Write("\r\n<body>\r\n    <div class=\"layui-carousel\" id=\"test1\" style=\"position:absolute\">\r\n        ");
            __PageInspector_EndRenderTracing(new object[] {
                        __w});
            // Child 1 is the PicList div, whose inner HTML Page_Load may have replaced with image
            // tags.
            parameterContainer.Controls[1].RenderControl(__w);
            __PageInspector_BeginRenderTracing(new object[] {
                        __w,
                        "/ConsForm/CarouselSelf.aspx",
                        1231,
                        418,
                        true});
            // Writes 476 bytes starting at offset 0 of the string resource set in
            // FrameworkInitialize.
            this.WriteUTF8ResourceString(__w, 0, 476, false);
            __PageInspector_EndRenderTracing(new object[] {
                        __w});
            __PageInspector_BeginRenderTracing(new object[] {
                        __w,
                        "/ConsForm/CarouselSelf.aspx",
                        1649,
                        10,
                        false});
            // Index is written raw between the resource text and the literal below, which ends
            // with the closing script tag, so the value lands inside that script block. It is null
            // when Page_Load did not set it, and then nothing is written.
            __w.Write(this.Index);
            __PageInspector_EndRenderTracing(new object[] {
                        __w});
            __PageInspector_BeginRenderTracing(new object[] {
                        __w,
                        "/ConsForm/CarouselSelf.aspx",
                        1659,
                        79,
                        true});
            // Closes the carousel call, the script block, the body and the html element.
            __w.Write(@"
    //,anim: 'updown' //切换动画方式
  });
});
    </script>
</body>
</html>
");
            __PageInspector_EndRenderTracing(new object[] {
                        __w});
        }

        #pragma warning disable 1591

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Must happen before the control tree is rendered, since the render method writes
            // ranges from this resource.
            this.SetStringResourcePointer(global::ASP.consform_carouselself_aspx.@__stringResource, 0);
            this.__BuildControlTree(this);
            // Registers the two paths gathered by the first instance as dependencies of this
            // instance.
            this.AddWrappedFileDependencies(global::ASP.consform_carouselself_aspx.@__fileDependencies);
            // ValidateInput turns on request validation, so the later reads of Request values in
            // Page_Load are checked.
            this.Request.ValidateInput();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Constant value, the same for every instance of this page type.
            return 554024004;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Delegates to Page.ProcessRequest, which runs the page life cycle, including
            // FrameworkInitialize and Page_Load.
            base.ProcessRequest(context);
        }

        #pragma warning restore 1591
    }
}

#pragma warning restore 1591
