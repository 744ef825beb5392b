/*
 * Serves the page that shows a panorama tour. It builds a tree of head tags, a scrolling marquee,
 * two hidden inputs and a row of image buttons, then writes the HTML around them through one
 * custom render method. The first instance loads the static markup text and the list of file
 * dependencies into static fields, and every later instance reuses them. FrameworkInitialize then
 * points the page at that text, builds the control tree, attaches the dependencies and turns on
 * input validation, in that order. At render time, text, slices of the markup and children picked
 * by index are interleaved, and path, arg1, scene and group are escaped into a script block; most
 * steps also report to an optional trace helper found by reflection.
 */
namespace ASP {
    using System;
    using System.Reflection;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// Page class for ShowPano.aspx. It builds the control tree from the markup and renders the
    /// static HTML around those controls. Values such as path, arg1, scene and group come from the
    /// ShowPano base class.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class showpano_aspx : ShowPano, global::System.Web.IHttpHandler {

        /// <summary>
        /// This is shared by all instances of the page. The first constructor to run sets it to
        /// true, so the string resource and the dependency list are read only once per application
        /// domain.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// This holds the page's static markup text. FrameworkInitialize passes it to
        /// SetStringResourcePointer, and the render method then writes slices of it by offset and
        /// length.
        /// </summary>
        private static object @__stringResource;

        /// <summary>
        /// This is the wrapped list of files the page depends on. It is attached to every instance
        /// in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs once for each page instance. It records the page's app-relative path, fills the
        /// shared static fields the first time, and sets the script timeout. The static fields must
        /// be filled before FrameworkInitialize runs for this instance, because that method reads
        /// __stringResource and __fileDependencies and passes them on. If they were still null at
        /// that point, the render method would have no markup text to slice.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public showpano_aspx() {
            // There are exactly two entries, the markup file and its code-behind. Changing either
            // one invalidates the compiled page.
            string[] dependencies;
            // The same app-relative string is used again below as the first dependency, so the
            // page path and the path whose changes are watched stay the same.
            this.AppRelativeVirtualPath = "~/ShowPano.aspx";
            // This check is not locked, so two requests arriving at the same moment can both run
            // the block. Each would write the same values, so the result is the same.
            if ((showpano_aspx.@__initialized == false)) {
                // Every render of every instance slices this one shared text by fixed offsets, so
                // all instances depend on it holding the same markup.
                showpano_aspx.@__stringResource = this.ReadStringResource();
                // The array is sized for exactly the two paths written next. Adding a dependency
                // means growing the array as well.
                dependencies = new string[2];
                dependencies[0] = "~/ShowPano.aspx";
                dependencies[1] = "~/ShowPano.aspx.cs";
                // The wrapped object is kept instead of the raw array, because
                // AddWrappedFileDependencies in FrameworkInitialize takes this wrapped form for
                // each new instance.
                showpano_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after both fields are assigned. If reading the resource or
                // wrapping the dependencies throws, the flag stays false and the next instance
                // tries the whole block again.
                showpano_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds. It is set on every construction, not only on
            // the first.
            Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Builds the meta tag stored in shareMetaDescription. Only the ID is set here, with no
        /// name or content, so any content has to be set through the field by other page code
        /// before the page renders.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControlshareMetaDescription() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            this.shareMetaDescription = @__ctrl;
            @__ctrl.ID = "shareMetaDescription";
            // The control and fixed values are handed to the trace helper as they are. When no
            // helper was found this call does nothing, so it has no effect on what the page
            // outputs.
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        191,
                        49,
                        false});
            // The same object is now both in the field and returned to the head builder, which
            // adds it as a child. A change made through the field therefore shows up in the
            // rendered head.
            return @__ctrl;
        }
        
        /// <summary>
        ///     Page Inspector 使用此代码以静态方式引用类型和方法。
        ///     为了防止出现重定向，请不要删除它们。
        /// </summary>
        private static global::System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            // The trace helper type is looked up by name with throwOnError set to false. If its
            // assembly is not loaded, the result is null and no exception is thrown.
            global::System.Type helper = Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.BrowserLink.Tracing, Version=17.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false, false);
            // GetMethod looks up a public method by name. If the type exists but has no such
            // method it returns null, and callers treat that the same way as a missing type.
            if (helper != null) {
                return helper.GetMethod(helperName);
            }
            else {
                // A null result makes the matching wrapper skip every call, so the page works the
                // same whether or not the helper is present.
                return null;
            }
        }
        
        /// <summary>
        ///     Page Inspector 使用此代码以静态方式引用类型和方法。
        ///     为了防止出现重定向，请不要删除它们。
        /// </summary>
        private static global::System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = global::ASP.showpano_aspx.@__PageInspector_LoadHelper("SetTraceData");
        
        /// <summary>
        ///     Page Inspector 使用此代码以静态方式引用类型和方法。
        ///     为了防止出现重定向，请不要删除它们。
        /// </summary>
        private void __PageInspector_SetTraceData(params object[] parameters) {
            // If the helper method was not found, tracing does nothing and rendering goes on
            // unchanged.
            if ((global::ASP.showpano_aspx.@__PageInspector_SetTraceDataMethod != null)) {
                // Invoke is given no target object, so it only succeeds for a static helper
                // method. The params array is passed as the argument list, and an exception thrown
                // inside the helper reaches the page wrapped in a TargetInvocationException.
                global::ASP.showpano_aspx.@__PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        ///     Page Inspector 使用此代码以静态方式引用类型和方法。
        ///     为了防止出现重定向，请不要删除它们。
        /// </summary>
        private static global::System.Reflection.MethodInfo __PageInspector_BeginRenderTracingMethod = global::ASP.showpano_aspx.@__PageInspector_LoadHelper("BeginRenderTracing");
        
        /// <summary>
        ///     Page Inspector 使用此代码以静态方式引用类型和方法。
        ///     为了防止出现重定向，请不要删除它们。
        /// </summary>
        private void __PageInspector_BeginRenderTracing(params object[] parameters) {
            // This uses the same null guard as SetTraceData. Without a helper, the begin marker is
            // dropped and the write that follows happens anyway.
            if ((global::ASP.showpano_aspx.@__PageInspector_BeginRenderTracingMethod != null)) {
                // The writer is the first element of the array, and the rest describe the segment.
                // The array is passed on unchanged.
                global::ASP.showpano_aspx.@__PageInspector_BeginRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        ///     Page Inspector 使用此代码以静态方式引用类型和方法。
        ///     为了防止出现重定向，请不要删除它们。
        /// </summary>
        private static global::System.Reflection.MethodInfo __PageInspector_EndRenderTracingMethod = global::ASP.showpano_aspx.@__PageInspector_LoadHelper("EndRenderTracing");
        
        /// <summary>
        ///     Page Inspector 使用此代码以静态方式引用类型和方法。
        ///     为了防止出现重定向，请不要删除它们。
        /// </summary>
        private void __PageInspector_EndRenderTracing(params object[] parameters) {
            // The render method follows each begin call with one end call on the same writer. If
            // this guard skips one, it skips the whole pair, because both methods come from the
            // same helper type.
            if ((global::ASP.showpano_aspx.@__PageInspector_EndRenderTracingMethod != null)) {
                global::ASP.showpano_aspx.@__PageInspector_EndRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// Builds the tag kept in shareOgTitle. As with the description tag, it has only an ID, so
        /// its name and content are left to code that uses the field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControlshareOgTitle() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            this.shareOgTitle = @__ctrl;
            @__ctrl.ID = "shareOgTitle";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        246,
                        41,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the tag kept in shareOgDescription. It has an ID and a field but no content of
        /// its own.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControlshareOgDescription() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            this.shareOgDescription = @__ctrl;
            @__ctrl.ID = "shareOgDescription";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        293,
                        47,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the tag kept in shareOgImage. Any image URL would have to be set through the
        /// field, because none is set here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControlshareOgImage() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            this.shareOgImage = @__ctrl;
            @__ctrl.ID = "shareOgImage";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        346,
                        41,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the tag kept in shareOgUrl. It has an ID only, with no URL set at this point.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControlshareOgUrl() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            this.shareOgUrl = @__ctrl;
            @__ctrl.ID = "shareOgUrl";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        393,
                        39,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the tag kept in shareOgSiteName. It is the last of the six field-backed head
        /// tags, and the head adds them in this builder order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControlshareOgSiteName() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            this.shareOgSiteName = @__ctrl;
            @__ctrl.ID = "shareOgSiteName";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        438,
                        44,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the viewport tag. It has no ID and no field, so page code cannot change it. Its
        /// name and content are fixed here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            // This fixes the scale at 1.0 and stops pinch zoom, so touch gestures go to the
            // panorama player instead of zooming the page.
            @__ctrl.Name = "viewport";
            @__ctrl.Content = "width=device-width, initial-scale=1.0, minimum-scale=1.0, maximum-scale=1.0";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        484,
                        110,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a fixed mobile meta tag with no ID or field. Its output is the same on every
        /// request.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            // This lets iOS run the page full screen when it is launched from the home screen.
            @__ctrl.Name = "apple-mobile-web-app-capable";
            @__ctrl.Content = "yes";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        731,
                        58,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the tag that asks for a black status bar when the page runs as a home-screen app.
        /// It pairs with the capable tag built just before it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            @__ctrl.Name = "apple-mobile-web-app-status-bar-style";
            @__ctrl.Content = "black";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        791,
                        69,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the content-type tag. http-equiv is written as a raw attribute instead of through
        /// Name, so it renders as http-equiv="Content-Type" and not as a name attribute.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            // The declared UTF-8 charset matches the WriteUTF8ResourceString calls that write the
            // static markup.
            @__ctrl.Content = "text/html;charset=utf-8";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        862,
                        68,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the compatibility tag. Like the other fixed head tags, it has no ID and is never
        /// changed by code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "x-ua-compatible");
            @__ctrl.Content = "IE=edge";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        932,
                        55,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the stylesheet link. rel is set as a raw attribute, and Href is set through its
        /// property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            // The "?x=1" query string changes the URL, so browsers fetch this stylesheet again
            // instead of using a cached copy when the number changes.
            @__ctrl.Href = "css/tour_editor/krpano.editor.css?x=1";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        989,
                        69,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the inline style block as a literal control. A literal carries fixed text and has
        /// no ID, so changing the CSS means editing this string.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control9() {
            System.Web.UI.LiteralControl @__ctrl;
            // On devices at least 800px wide, html is also given overflow hidden. body is always
            // full height with no margin or scrollbars, so the panorama can fill the viewport.
            @__ctrl = new System.Web.UI.LiteralControl("\r\n    <style>\r\n        @-ms-viewport {\r\n            width: device-width;\r\n        }\r\n\r\n        " +
                    "@media only screen and (min-device-width: 800px) {\r\n            html {\r\n              " +
                    "  overflow: hidden;\r\n            }\r\n        }\r\n\r\n        html {\r\n            height: 1" +
                    "00%;\r\n        }\r\n\r\n        body {\r\n            height: 100%;\r\n            overf" +
                    "low: hidden;\r\n            margin: 0;\r\n            padding: 0;\r\n            font-family" +
                    ": Arial, Helvetica, sans-serif;\r\n            font-size: 16px;\r\n            color: #FFFFFF;" +
                    "\r\n            background-color: #000000;\r\n        }\r\n    </style>\r\n");
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        1058,
                        589,
                        true});
            // The caller appends this after the stylesheet link, so the inline block comes later
            // in the head.
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the head element and appends its children in render order: the six field-backed
        /// share tags, five fixed meta tags, the stylesheet link, and then the style block.
        /// AddParsedSubObject appends, so the order of the calls below is the order of the tags in
        /// the output.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The string passed in names the tag to write, so the element renders as head.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            // Each builder called below stores its control in a field, if it has one, before
            // returning it. The fields are set by the time the head is complete.
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl1 = this.@__BuildControlshareMetaDescription();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl2 = this.@__BuildControlshareOgTitle();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl3 = this.@__BuildControlshareOgDescription();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl4 = this.@__BuildControlshareOgImage();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl5 = this.@__BuildControlshareOgUrl();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl6 = this.@__BuildControlshareOgSiteName();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl6);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl7 = this.@__BuildControl__control3();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl7);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl8 = this.@__BuildControl__control4();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl8);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl9 = this.@__BuildControl__control5();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl9);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl10 = this.@__BuildControl__control6();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl10);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl11 = this.@__BuildControl__control7();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl11);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl12 = this.@__BuildControl__control8();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl12);
            // The style block is added last, after the linked stylesheet. Where both set the same
            // property with equal specificity, the inline rules come later in the cascade and take
            // effect.
            System.Web.UI.LiteralControl @__ctrl13 = this.@__BuildControl__control9();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl13);
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        164,
                        1490,
                        false});
            // The render method later reaches this head as child 0 of the page, not through a
            // field.
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the marquee kept in mar. No inner text is set here, so it scrolls nothing unless
        /// page code fills it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlmar() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // "marquee" is written as a raw tag name. It is exposed as the mar field so its text
            // can be set from code.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("marquee");
            this.mar = @__ctrl;
            // direction "left" makes the text scroll from right to left.
            @__ctrl.Attributes["direction"] = "left";
            // Setting the ID makes the control renderable with id "mar". Combined with the field,
            // it can be reached from both server code and client script.
            @__ctrl.ID = "mar";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        2699,
                        61,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden input kept in groupTxt. No value is set here, so it renders empty
        /// unless page code sets one through the field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlgroupTxt() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.groupTxt = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            // The ID becomes the rendered id. The render method writes this input as child 2.
            @__ctrl.ID = "groupTxt";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        3028,
                        54,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden input kept in panoID. It is built the same way as groupTxt and is
        /// rendered right after it as child 3.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlpanoID() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.panoID = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "panoID";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        3092,
                        52,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the back button. It has no ID and no field, so server code cannot reach it.
        /// Clicking it calls history.back in the browser.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControl__control10() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
            @__ctrl.Src = "images/cpano/btn_back.png";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width:25px;height:25px");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "history.back(-1)");
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        3340,
                        111,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the link button kept in webAddress. The inline display:none hides it, and it
        /// stays hidden unless something changes that style.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControlwebAddress() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
            this.webAddress = @__ctrl;
            @__ctrl.Src = "images/cpano/btn_webAddress.png";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width:20px;height:20px;display:none");
            @__ctrl.ID = "webAddress";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        3538,
                        119,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the button kept in type. Unlike the hidden buttons around it, it is visible at
        /// 25px, and a click runs the script function showType in the browser.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControltype() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
            this.type = @__ctrl;
            @__ctrl.Src = "images/cpano/btn_type.png";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width:25px;height:25px");
            @__ctrl.ID = "type";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "showType()");
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        3744,
                        115,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the phone button kept in phone. It starts hidden by its inline style, like
        /// webAddress and bgm.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControlphone() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
            this.phone = @__ctrl;
            @__ctrl.Src = "images/cpano/btn_phone.png";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width:20px;height:20px;display:none");
            @__ctrl.ID = "phone";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        3946,
                        109,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the music button kept in bgm. It also starts hidden, and its image is
        /// btn_bgmC.png.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControlbgm() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
            this.bgm = @__ctrl;
            @__ctrl.Src = "images/cpano/btn_bgmC.png";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width:20px;height:20px;display:none");
            @__ctrl.ID = "bgm";
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        4142,
                        106,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds typeImg as a server Image control and not as an HtmlImage, so it takes theme
        /// skins and sizes given as Unit values. No image URL is set here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Image @__BuildControltypeImg() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.typeImg = @__ctrl;
            // The skin is applied before the ID and sizes are set. Because of that, the explicit
            // 100% width and height set next override any size that comes from the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "typeImg";
            // Percentage(100) renders as 100% for both width and height, so the image fills the
            // hideDiv panel that the render method places it in.
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Percentage(100);
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        4459,
                        68,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the page's child list in a fixed order. The render method reads children by index,
        /// so child 0 must be the head, 1 the marquee, 2 and 3 the hidden inputs, 4 to 8 the
        /// buttons, and 9 typeImg. Adding, removing or reordering a child here without changing
        /// those indexes renders the wrong control or throws an out-of-range error.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(showpano_aspx @__ctrl) {
            // The culture is set up before any control is created.
            this.InitializeCulture();
            // The head is added first, so it becomes child 0 of the page.
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            // @__ctrl2 refers to the same page object as @__ctrl. The controls below are added to
            // the page itself, not to the head.
            global::ASP.showpano_aspx @__ctrl2 = @__ctrl;
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3 = this.@__BuildControlmar();
            ((System.Web.UI.IParserAccessor)(@__ctrl2)).AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl4 = this.@__BuildControlgroupTxt();
            ((System.Web.UI.IParserAccessor)(@__ctrl2)).AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl5 = this.@__BuildControlpanoID();
            ((System.Web.UI.IParserAccessor)(@__ctrl2)).AddParsedSubObject(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlImage @__ctrl6 = this.@__BuildControl__control10();
            ((System.Web.UI.IParserAccessor)(@__ctrl2)).AddParsedSubObject(@__ctrl6);
            System.Web.UI.HtmlControls.HtmlImage @__ctrl7 = this.@__BuildControlwebAddress();
            ((System.Web.UI.IParserAccessor)(@__ctrl2)).AddParsedSubObject(@__ctrl7);
            System.Web.UI.HtmlControls.HtmlImage @__ctrl8 = this.@__BuildControltype();
            ((System.Web.UI.IParserAccessor)(@__ctrl2)).AddParsedSubObject(@__ctrl8);
            System.Web.UI.HtmlControls.HtmlImage @__ctrl9 = this.@__BuildControlphone();
            ((System.Web.UI.IParserAccessor)(@__ctrl2)).AddParsedSubObject(@__ctrl9);
            System.Web.UI.HtmlControls.HtmlImage @__ctrl10 = this.@__BuildControlbgm();
            ((System.Web.UI.IParserAccessor)(@__ctrl2)).AddParsedSubObject(@__ctrl10);
            // typeImg is added last and becomes child 9, the highest index that the render method
            // reads.
            System.Web.UI.WebControls.Image @__ctrl11 = this.@__BuildControltypeImg();
            ((System.Web.UI.IParserAccessor)(@__ctrl2)).AddParsedSubObject(@__ctrl11);
            // From this point the page renders through the method below instead of walking its
            // children in the usual way.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the page by mixing literal text, slices of the string resource and child controls
        /// in a fixed order. The resource slices are contiguous: 0 to 542, 542 to 814 (542 + 272),
        /// and 814 to 2240 (814 + 1426). If the markup changes, the offsets change with it.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Each begin and end tracing pair surrounds one write. When the helper is absent, both
            // calls do nothing and only the writes between them affect the output.
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        96,
                        68,
                        true});
            // The doctype and the opening html tag are written as literal text before any child,
            // so nothing can render ahead of them.
            @__w.Write("\r\n\r\n<!DOCTYPE html>\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            // Controls[0] is the head element.
            parameterContainer.Controls[0].RenderControl(@__w);
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        1654,
                        542,
                        true});
            // This slice ends inside an open JavaScript string literal. The next write therefore
            // lands inside quotes.
            this.WriteUTF8ResourceString(@__w, 0, 542, true);
            // Ends the segment for the first resource slice. The text written next goes straight
            // into the open string literal.
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        2196,
                        9,
                        false});
            // JavaScriptStringEncode escapes quotes and backslashes, so path cannot close the
            // surrounding string literal. A null value becomes an empty string through
            // Convert.ToString.
            @__w.Write(HttpUtility.JavaScriptStringEncode(Convert.ToString(this.path)));
            // After path, the swf string literal is still open, and the next literal continues it.
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        2205,
                        18,
                        true});
            // The player URL is built as path + "/vtour/tour.swf?x=" + arg1. For example, path
            // "/t/5" and arg1 "3" give "/t/5/vtour/tour.swf?x=3".
            @__w.Write("/vtour/tour.swf?x=");
            // This closes the begin marker for the fixed "/vtour/tour.swf?x=" text.
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        2223,
                        9,
                        false});
            // arg1 is converted and escaped in the same way as path. A null arg1 gives an empty
            // value, so the URL ends in "?x=".
            @__w.Write(HttpUtility.JavaScriptStringEncode(Convert.ToString(this.arg1)));
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        2232,
                        26,
                        true});
            // This closes the swf string with a quote and a comma, then opens the string for the
            // xml property. Each quote here must stay paired with one in the writes around it, or
            // the script block stops parsing.
            @__w.Write("\",\r\n                xml: \"");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        2258,
                        9,
                        false});
            // The xml URL uses the same path and arg1 as the swf URL. Both must point to the same
            // tour folder.
            @__w.Write(HttpUtility.JavaScriptStringEncode(Convert.ToString(this.path)));
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        2267,
                        18,
                        true});
            // The xml URL gets the same "?x=" suffix as the swf URL. For example, arg1 "3" gives
            // "tour.xml?x=3" next to "tour.swf?x=3".
            @__w.Write("/vtour/tour.xml?x=");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        2285,
                        9,
                        false});
            // This is the second write of arg1. Both URLs must receive the same value for the tour
            // files to match.
            @__w.Write(HttpUtility.JavaScriptStringEncode(Convert.ToString(this.arg1)));
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        2294,
                        191,
                        true});
            // With passQueryParameters set to true, the page's own query string is passed on to
            // the player as well.
            @__w.Write("\",\r\n                target: \"pano\",\r\n                html5: \"auto\",\r\n               " +
                    " mobilescale: 0.5,\r\n                passQueryParameters: true,\r\n               " +
                    " vars: { startscene: \"scene_");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        2485,
                        10,
                        false});
            // The start scene name is "scene_" followed by scene. For example, scene "2" gives
            // "scene_2", which must match a scene name in tour.xml.
            @__w.Write(HttpUtility.JavaScriptStringEncode(Convert.ToString(this.scene)));
            // After scene, the startscene string literal is still open until the next write closes
            // it.
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        2495,
                        19,
                        true});
            // This closes the scene string and opens startType with a "group" prefix, which the
            // group value then completes.
            @__w.Write("\",startType: \"group");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        2514,
                        10,
                        false});
            // startType is "group" followed by group. For example, group "4" gives "group4".
            @__w.Write(HttpUtility.JavaScriptStringEncode(Convert.ToString(this.group)));
            // This is the last value written into the script block. All four values pass through
            // the same escaping.
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        2524,
                        175,
                        true});
            // This closes the vars object, the options object and its call, the script element and
            // one div, then opens the semi-transparent top bar that holds the marquee.
            @__w.Write("\"}\r\n            });\r\n        </script>\r\n    </div>\r\n            <d" +
                    "iv class=\"overlay overlay-right\" style=\"top:0px;right:0px;width:100%;background-colo" +
                    "r:rgba(0, 0, 0, 0.2)\">\r\n\t");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            // Controls[1] is the marquee.
            parameterContainer.Controls[1].RenderControl(@__w);
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        2760,
                        268,
                        true});
            // This writes 272 characters starting at offset 542. They sit between the marquee and
            // the groupTxt hidden input.
            this.WriteUTF8ResourceString(@__w, 542, 272, false);
            // After the second resource slice, the output is positioned for the first hidden
            // input.
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            // Controls[2] is groupTxt, and Controls[3] is panoID.
            parameterContainer.Controls[2].RenderControl(@__w);
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        3082,
                        10,
                        true});
            // This is only a line break and indentation between the two hidden inputs.
            @__w.Write("\r\n        ");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            parameterContainer.Controls[3].RenderControl(@__w);
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        3144,
                        196,
                        true});
            // This closes the top bar, opens a second overlay at top:30px containing the tool
            // panel and its list, and starts the first list item.
            @__w.Write("\r\n        </div>\r\n    <div class=\"overlay overlay-right\" style=\"top:30px\">\r\n  " +
                    "      <div class=\"tool-panel\">\r\n            <ul class=\"tool-btn-lst\">     \r\n   " +
                    "             <li>\r\n                    ");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            // Controls[4] through Controls[8] are the back, link, type, phone and music buttons,
            // each in its own list item.
            parameterContainer.Controls[4].RenderControl(@__w);
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        3451,
                        87,
                        true});
            // This closes the back button's list item and opens the one for webAddress.
            @__w.Write("                    \r\n                </li>\r\n                <li>\r\n  " +
                    "                  ");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            parameterContainer.Controls[5].RenderControl(@__w);
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        3657,
                        87,
                        true});
            // This closes the webAddress item and opens the one for the type button.
            @__w.Write("                    \r\n                </li>\r\n                <li>\r\n  " +
                    "                  ");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            parameterContainer.Controls[6].RenderControl(@__w);
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        3859,
                        87,
                        true});
            // This closes the type item and opens the one for phone.
            @__w.Write("                    \r\n                </li>\r\n                <li>\r\n  " +
                    "                  ");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            parameterContainer.Controls[7].RenderControl(@__w);
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        4055,
                        87,
                        true});
            // This closes the phone item and opens the last one, for bgm.
            @__w.Write("                    \r\n                </li>\r\n                <li>\r\n  " +
                    "                  ");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            parameterContainer.Controls[8].RenderControl(@__w);
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        4248,
                        211,
                        true});
            // This closes the last item, the list, the panel and its overlay, then opens hideDiv,
            // which is hidden by display:none and positioned at 40% from the top.
            @__w.Write("                    \r\n                </li>\r\n            </ul>\r\n  " +
                    "      </div>\r\n    </div>\r\n\r\n    <div class=\"overlay ove" +
                    "rlay-right\" style=\"left: 15px; top: 40%; height: 35%;display:none\" id=\"hideDiv\">\r\n        ");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            // Controls[9] is typeImg, inside the hideDiv panel. That panel starts hidden.
            parameterContainer.Controls[9].RenderControl(@__w);
            __PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/ShowPano.aspx",
                        4527,
                        1400,
                        true});
            // This writes the rest of the markup, 1426 characters starting at offset 814.
            this.WriteUTF8ResourceString(@__w, 814, 1426, false);
            // This is the final end marker. Nothing is written after the last resource slice, so
            // that slice must contain the closing tags of the document.
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
        }
        
        /// <summary>
        /// Runs once per request, before the page life cycle reads any control. The resource
        /// pointer is set before the tree is built, because the render method that BuildControlTree
        /// installs slices that text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // This points the instance at the shared text loaded in the constructor. If the static
            // field were still null, every WriteUTF8ResourceString call would have no source to
            // read from.
            this.SetStringResourcePointer(showpano_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // This attaches the same two watched paths to every instance, using the wrapped object
            // built once in the constructor.
            this.AddWrappedFileDependencies(showpano_aspx.@__fileDependencies);
            // This turns on request validation for form, query string and cookie values when they
            // are read later.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a constant instead of computing a value from the control tree. Every instance
        /// reports the same value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // This is a fixed hash for this page type. It is used in checks on view state, so
            // changing it makes earlier view state fail to validate.
            return -718775102;
        }
        
        /// <summary>
        /// This is the entry point when the page handles a request. The base class runs the page
        /// life cycle, which calls FrameworkInitialize and later renders through the method set in
        /// BuildControlTree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // This only forwards to the base class.
            base.ProcessRequest(context);
        }
    }
}
