/*
 * Builds the edit-project page: it assembles a fixed tree of server controls for the head and a
 * single form, then writes the page with a custom render method that wraps those two subtrees in
 * literal markup and a trailing script block. The form holds a hidden staff field plus text
 * inputs, radio pairs, selects and a textarea; each is stored in an inherited member so the base
 * page can read or fill it. Shared per-type state (a string resource and file dependencies) is
 * loaded once by the first constructor call and reused by every later instance. Rendering can
 * optionally report to a tracing helper type found by reflection at type load; when that type is
 * absent every trace call does nothing. FrameworkInitialize fixes the setup order: string resource
 * pointer, control tree, file dependencies, then request validation.
 */
namespace ASP {
    
    
    /// <summary>
    /// Page handler for ~/Manager/EditProject.aspx that derives from Manager_EditProject, so every
    /// control member assigned below (StaffNo, Title, Region and the rest) must be declared there;
    /// the base class supplies the load and save logic that reads those members, and this class
    /// only builds and renders the markup around them.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class manager_editproject_aspx : Manager_EditProject, System.Web.IHttpHandler {
        
                #line 1 "Manager/EditProject.aspx"
        /// <summary>
        /// Set to true by the first constructor run after the two shared static fields below are
        /// filled, so later instances skip the resource read and dependency setup; it is static, so
        /// it covers all instances of this page type in the application domain.
        /// </summary>
        private static bool @__initialized;
        
                #line default
                #line hidden
        
                #line 1 "Manager/EditProject.aspx"
        /// <summary>
        /// Holds the page's string resource, read once by the constructor; FrameworkInitialize
        /// hands it to SetStringResourcePointer, and the render method later copies a slice of it
        /// to the output through WriteUTF8ResourceString.
        /// </summary>
        private static object @__stringResource;
        
                #line default
                #line hidden
        
                #line 1 "Manager/EditProject.aspx"
        /// <summary>
        /// Wrapped form of the two dependency paths built in the constructor; FrameworkInitialize
        /// passes it to AddWrappedFileDependencies on every request so a change to either listed
        /// file can invalidate the compiled page.
        /// </summary>
        private static object @__fileDependencies;
        
                #line default
                #line hidden
        
        /// <summary>
        /// Sets the virtual path on every instance, and on the first construction only, loads the
        /// shared string resource and file dependencies into the static fields; it also raises the
        /// script timeout for each request handled by this instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public manager_editproject_aspx() {
            string[] dependencies;
            // Assigned before the static setup because ReadStringResource and
            // GetWrappedFileDependencies run on this instance and the page's identity is tied to
            // this path.
            this.AppRelativeVirtualPath = "~/Manager/EditProject.aspx";
            // The check and the three stores below are not inside a lock, so two first requests
            // arriving together may both run the block; each run writes equivalent values to the
            // same statics.
            if ((manager_editproject_aspx.@__initialized == false)) {
                // Read from this instance, but stored in a static field so that every later
                // instance of the page shares the one resource.
                manager_editproject_aspx.@__stringResource = this.ReadStringResource();
                // The array size of 2 matches the two paths assigned next: the markup file and its
                // code-behind file.
                dependencies = new string[2];
                dependencies[0] = "~/Manager/EditProject.aspx";
                dependencies[1] = "~/Manager/EditProject.aspx.cs";
                // The wrapped list is kept as an opaque object and is only ever passed back to
                // AddWrappedFileDependencies in FrameworkInitialize.
                manager_editproject_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set last so the flag becomes true only after both shared fields have been
                // assigned.
                manager_editproject_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30000000 seconds is about 347 days
            // (30000000 / 86400 ≈ 347.2); the value is set per instance, on each construction.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates the head's Content-Type meta element declaring UTF-8; __BuildControl__control2
        /// adds it as the first child of the head.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            
        #line 201 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            
        #line default
        #line hidden
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            // Paired with the http-equiv attribute set above, this renders as a meta tag telling
            // the browser the page text is UTF-8.
            @__ctrl.Content = "text/html; charset=utf-8";
            
        #line 201 "Manager/EditProject.aspx"
// Passes the new control and four fixed values to the optional tracing helper; the array is built
// on each call, and if the helper was not found at type load the wrapper ignores it.
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
201,
68,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Looks up a static method on the tracing helper type named in the string, by method name;
        /// it returns null when the type cannot be resolved, so the three helper fields below end
        /// up null and all tracing becomes a no-op.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            System.Type helpersType;
            
        #line 201 "Manager/EditProject.aspx"
// Type.GetType with an assembly-qualified name returns null when the type cannot be found rather
// than throwing, which is what lets the page run where the tracing assembly is not installed.
helpersType = System.Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.BrowserLink.Tracing, Version=17.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            if ((helpersType != null)) {
                
                #line default
                #line hidden
                
        #line 201 "Manager/EditProject.aspx"
// GetMethod returns null when the type has no public method of that name, which the wrappers also
// treat as tracing switched off.
return helpersType.GetMethod(helperName);
                
        #line default
                #line hidden
            }
            
        #line 201 "Manager/EditProject.aspx"
// Reached only when the helper type was not found; callers store this null and check for it before
// each invoke.
return null;
            
        #line default
                #line hidden
        }
        
        
        #line 201 "Manager/EditProject.aspx"
/// <summary>
/// Initialized once when the class is first used, before any constructor runs, so the reflection
/// lookup cost is paid once per application domain.
/// </summary>
private static System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = __PageInspector_LoadHelper("SetTraceData");
        
        #line default
        #line hidden
        
        #line 201 "Manager/EditProject.aspx"
/// <summary>
/// Forwards the control's trace data to the helper if it exists; every control builder except the
/// ListItem builders calls this just before returning its control.
/// </summary>
private void __PageInspector_SetTraceData(object[] parameters) {
            if ((manager_editproject_aspx.__PageInspector_SetTraceDataMethod != null)) {
                
                #line default
                #line hidden
                
        #line 201 "Manager/EditProject.aspx"
// The null target means the helper method is invoked as a static method; the parameters array must
// match that method's signature, and the shape used here is always the control, null, two integers
// and a boolean.
manager_editproject_aspx.__PageInspector_SetTraceDataMethod.Invoke(null, parameters);
                
        #line default
                #line hidden
            }
            
        #line 201 "Manager/EditProject.aspx"
        }
        
        #line default
        #line hidden
        
        #line 201 "Manager/EditProject.aspx"
/// <summary>
/// Resolved once at type load like the SetTraceData field; a null here disables the begin half of
/// every render tracing pair in __Render__control1.
/// </summary>
private static System.Reflection.MethodInfo __PageInspector_BeginRenderTracingMethod = __PageInspector_LoadHelper("BeginRenderTracing");
        
        #line default
        #line hidden
        
        #line 201 "Manager/EditProject.aspx"
/// <summary>
/// Called by __Render__control1 just before each direct write, with the writer, the page path, two
/// integers and a boolean; does nothing if the helper is missing.
/// </summary>
private void __PageInspector_BeginRenderTracing(object[] parameters) {
            if ((manager_editproject_aspx.__PageInspector_BeginRenderTracingMethod != null)) {
                
                #line default
                #line hidden
                
        #line 201 "Manager/EditProject.aspx"
manager_editproject_aspx.__PageInspector_BeginRenderTracingMethod.Invoke(null, parameters);
                
        #line default
                #line hidden
            }
            
        #line 201 "Manager/EditProject.aspx"
        }
        
        #line default
        #line hidden
        
        #line 201 "Manager/EditProject.aspx"
/// <summary>
/// Resolved once at type load; each BeginRenderTracing call in the render method is followed by a
/// matching EndRenderTracing call using this method.
/// </summary>
private static System.Reflection.MethodInfo __PageInspector_EndRenderTracingMethod = __PageInspector_LoadHelper("EndRenderTracing");
        
        #line default
        #line hidden
        
        #line 201 "Manager/EditProject.aspx"
        /// <summary>
        /// Closes the trace span opened by the last BeginRenderTracing call; it passes only the
        /// writer, so the helper must pair begin and end calls by order on the same writer.
        /// </summary>
        private void __PageInspector_EndRenderTracing(object[] parameters) {
            if ((manager_editproject_aspx.__PageInspector_EndRenderTracingMethod != null)) {
                
                #line default
                #line hidden
                
        #line 201 "Manager/EditProject.aspx"
manager_editproject_aspx.__PageInspector_EndRenderTracingMethod.Invoke(null, parameters);
                
        #line default
                #line hidden
            }
            
        #line 201 "Manager/EditProject.aspx"
        }
        
        #line default
        #line hidden
        
        /// <summary>
        /// Builds the link element for the site-wide stylesheet; the head adds it right after the
        /// meta element.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            
        #line 275 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            
        #line default
        #line hidden
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            // The path is relative to the page's own folder, so it resolves to a css folder one
            // level above Manager; moving the page to another depth would break this link.
            @__ctrl.Href = "../css/baseCss.css";
            
        #line 275 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
275,
51,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the link element for the layui stylesheet, added to the head after the site
        /// stylesheet so layui rules come later in the cascade.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            
        #line 332 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            
        #line default
        #line hidden
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            // Relative path like the site stylesheet; it must match the script paths in
            // __BuildControl__control6, which point to the same layui2.2.3 folder.
            @__ctrl.Href = "../js/layui2.2.3/css/layui.css";
            
        #line 332 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
332,
62,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Holds the script tags as plain literal markup in the head; they are not server controls,
        /// so server code cannot change them except by editing this string.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control6() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 394 "Manager/EditProject.aspx"
// The order matters: jQuery loads first, then layui and its form module, then layui.all.js; the
// script written at the end of the page calls $() and layui.form.render(), so both libraries must
// have loaded by then.
@__ctrl = new System.Web.UI.LiteralControl("\r\n    <script src=\"../js/jquery-1.11.1.min.js\"></script>\r\n    <script src=\"../js/" +
"layui2.2.3/layui.js\"></script>\r\n    <script src=\"../js/layui2.2.3/lay/modules/form.js\"><" +
"/script>\r\n    <script src=\"../js/layui2.2.3/layui.all.js\"></script>\r\n    ");
            
        #line default
        #line hidden
            
        #line 394 "Manager/EditProject.aspx"
// The trailing flag is true here as in every LiteralControl builder, and false for the element and
// input builders.
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
394,
242,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds an empty title element; the head adds it last, after the script literal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            
        #line 636 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            
        #line default
        #line hidden
            
        #line 636 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
636,
15,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the head subtree in document order: meta, site stylesheet, layui stylesheet,
        /// script literal, title; __BuildControlTree adds the result as the page's first child,
        /// which the render method reads as Controls[0].
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            
        #line 178 "Manager/EditProject.aspx"
// The string argument is the tag name the head element renders with.
@__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            
        #line default
        #line hidden
            
        #line 201 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlMeta @__ctrl1;
            
        #line default
        #line hidden
            
        #line 201 "Manager/EditProject.aspx"
// Each child is built and then added with AddParsedSubObject right away, so the children end up in
// the same order as the calls.
@__ctrl1 = this.__BuildControl__control3();
            
        #line default
        #line hidden
            
        #line 178 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            
        #line 275 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlLink @__ctrl2;
            
        #line default
        #line hidden
            
        #line 275 "Manager/EditProject.aspx"
// The site stylesheet is added second, after the meta element.
@__ctrl2 = this.__BuildControl__control4();
            
        #line default
        #line hidden
            
        #line 178 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            
        #line 332 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlLink @__ctrl3;
            
        #line default
        #line hidden
            
        #line 332 "Manager/EditProject.aspx"
// The layui stylesheet is added third.
@__ctrl3 = this.__BuildControl__control5();
            
        #line default
        #line hidden
            
        #line 178 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            
        #line 394 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl4;
            
        #line default
        #line hidden
            
        #line 394 "Manager/EditProject.aspx"
// The script literal is added fourth, so the libraries load after both stylesheets.
@__ctrl4 = this.__BuildControl__control6();
            
        #line default
        #line hidden
            
        #line 178 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            
        #line 636 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlTitle @__ctrl5;
            
        #line default
        #line hidden
            
        #line 636 "Manager/EditProject.aspx"
// The title is added fifth and last.
@__ctrl5 = this.__BuildControl__control7();
            
        #line default
        #line hidden
            
        #line 178 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            
        #line 178 "Manager/EditProject.aspx"
// Reported after all five children are attached, so the helper receives the head with its full
// subtree.
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
178,
482,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Whitespace literal that becomes the first child of the form, ahead of the layout
        /// wrappers.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control8() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 706 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl("\r\n        ");
            
        #line default
        #line hidden
            
        #line 706 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
706,
10,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Opens two wrapper divs: an outer full-size box with hidden overflow and an inner box
        /// that scrolls vertically, keeps 65px of bottom padding and fills 90% of the height.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control9() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 900 "Manager/EditProject.aspx"
// Neither div is closed here; the inner one is closed in __BuildControl__control61 and the outer
// one in __BuildControl__control62, so any edit to one of these literals must keep the open and
// close tags balanced across them.
@__ctrl = new System.Web.UI.LiteralControl(@"
        <div style=""position: relative;width: 100%;height: 99.8%;overflow: hidden;top:1px;left:0px"">
        <div style=""overflow:auto;height:90%;overflow-x:hidden;padding-bottom:65px"">
            ");
            
        #line default
        #line hidden
            
        #line 900 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
900,
202,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden input StaffNo, which carries a value in the form without showing it;
        /// it is placed ahead of every visible field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlStaffNo() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            
        #line 1102 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            
        #line default
        #line hidden
            
        #line 1102 "Manager/EditProject.aspx"
// StaffNo is not declared in this class, so this stores the control in the member inherited from
// Manager_EditProject, where page code can set or read its Value.
StaffNo = @__ctrl;
            
        #line default
        #line hidden
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            // The ID is also the name the browser posts, which is how the base page finds the
            // submitted value again.
            @__ctrl.ID = "StaffNo";
            
        #line 1102 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
1102,
51,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Literal for the basic information header row (基本信息) with a back icon; it holds no server
        /// controls, so it renders identically on each request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control10() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 1153 "Manager/EditProject.aspx"
// The icon's onclick calls history.back(-1) in the browser, so it returns to the previous page
// without any server round trip and without saving.
@__ctrl = new System.Web.UI.LiteralControl(@"
             <div class=""layui-row"" style=""border-bottom:1px solid #8fc2f8;"">
                <div class=""layui-col-xs10""  style=""padding:10px;"">
                    <span style=""font-size:16px;color:#45add4;font-weight:bold"">基本信息:</span>
                </div>
                 <div class=""layui-col-xs2"" style=""padding:10px;text-align:right"">
                     <img src=""../images/uback.png"" style=""width:30px;margin:auto"" onclick=""history.back(-1)"" /> 
                 </div>
                 
            </div>
             ");
            
        #line default
        #line hidden
            
        #line 1153 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
1153,
544,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Opens the row for the information title field (信息标题); the Title input is inserted right
        /// after it, and __BuildControl__control12 closes the row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control11() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 1813 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@"
            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">信息标题:</span>
                </div>
                <div class=""layui-col-xs9"">
                    ");
            
        #line default
        #line hidden
            
        #line 1813 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
1813,
325,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the text input for the information title with layui styling and an empty starting
        /// value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlTitle() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            
        #line 2138 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            
        #line default
        #line hidden
            
        #line 2138 "Manager/EditProject.aspx"
// Assigning an HtmlInputText here only compiles if Manager_EditProject declares its own Title
// member of a compatible type, which hides the page's string Title property; inside this page
// hierarchy Title names this input, not the browser title.
Title = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "Title";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            // The starting value is empty; any existing project data must be filled in by page
            // code after the tree is built.
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");
            
        #line 2138 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
2138,
92,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the title row and opens the information category row (信息分类); that row has
        /// display:none, so radio1 and radio2 inside it are sent to the browser but not shown.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control12() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 2230 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@"
                </div>
            </div>
            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto;display:none"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">信息分类:</span>
                </div>
                <div class=""layui-col-xs9 layui-form"">
                    ");
            
        #line default
        #line hidden
            
        #line 2230 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
2230,
393,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// First of the two InformationType radio buttons, placed in the hidden category row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio1() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            
        #line 2623 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            
        #line default
        #line hidden
            
        #line 2623 "Manager/EditProject.aspx"
radio1 = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "radio1";
            // radio1 and radio2 share this Name, so the browser lets only one of them be checked
            // and posts a single InformationType value.
            @__ctrl.Name = "InformationType";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            // Posted as "0" when this button is checked; its title attribute holds the label 线上
            // (online).
            @__ctrl.Value = "0";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "线上");
            
        #line 2623 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
2623,
92,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Whitespace between the two radio buttons so their markup stays on separate lines.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control13() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 2715 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl("\r\n                    ");
            
        #line default
        #line hidden
            
        #line 2715 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
2715,
22,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Second InformationType radio button, paired with radio1 by the shared Name.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio2() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            
        #line 2737 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            
        #line default
        #line hidden
            
        #line 2737 "Manager/EditProject.aspx"
radio2 = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "radio2";
            @__ctrl.Name = "InformationType";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            // Posted as "1" when checked, labeled 线下 (offline); with radio1 posting "0", the group
            // yields "0", "1", or no value at all when neither is checked.
            @__ctrl.Value = "1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "线下");
            
        #line 2737 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
2737,
92,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the category row and opens the site status row (工地状态), which holds radio3 and
        /// radio4.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control14() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 2829 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@"
                </div>
            </div>
            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">工地状态：</span>
                </div>
                 <div class=""layui-col-xs9 layui-form"">
                    ");
            
        #line default
        #line hidden
            
        #line 2829 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
2829,
381,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// First SiteState radio button.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio3() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            
        #line 3210 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            
        #line default
        #line hidden
            
        #line 3210 "Manager/EditProject.aspx"
radio3 = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "radio3";
            // Shares the SiteState group name with radio4, a separate group from InformationType,
            // so one button of each group can be checked at once.
            @__ctrl.Name = "SiteState";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            @__ctrl.Value = "0";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "在装");
            
        #line 3210 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
3210,
86,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control15() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 3296 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl("\r\n                    ");
            
        #line default
        #line hidden
            
        #line 3296 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
3296,
22,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Second SiteState radio button.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio4() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            
        #line 3318 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            
        #line default
        #line hidden
            
        #line 3318 "Manager/EditProject.aspx"
radio4 = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "radio4";
            @__ctrl.Name = "SiteState";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            // Posted as "1", labeled 已完工 (completed), while radio3 posts "0" labeled 在装 (under
            // renovation).
            @__ctrl.Value = "1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "已完工");
            
        #line 3318 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
3318,
87,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the site status row and opens the region row (所属区域).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control16() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 3405 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@"
                </div>
            </div>

            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">所属区域：</span>
                </div>
                <div class=""layui-col-xs9 layui-form"">
                    ");
            
        #line default
        #line hidden
            
        #line 3405 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
3405,
382,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the free-text region input; its value is whatever the user types, with no list of
        /// allowed regions on this page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlRegion() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            
        #line 3787 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            
        #line default
        #line hidden
            
        #line 3787 "Manager/EditProject.aspx"
Region = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "Region";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");
            
        #line 3787 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
3787,
93,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control17() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 3880 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@"
                </div>
            </div>

            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">详细地址：</span>
                </div>
                <div class=""layui-col-xs9 layui-form"">
                    ");
            
        #line default
        #line hidden
            
        #line 3880 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
3880,
382,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the free-text detailed address input, stored in the inherited DetailedAddress
        /// member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlDetailedAddress() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            
        #line 4262 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            
        #line default
        #line hidden
            
        #line 4262 "Manager/EditProject.aspx"
DetailedAddress = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "DetailedAddress";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");
            
        #line 4262 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
4262,
101,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the address row and opens the room type row (房型); this row uses two-column cells
        /// so three selects and their unit labels fit on one line.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control18() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 4363 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@"
                </div>
            </div>

            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">房型：</span>
                </div>
                <div class=""layui-col-xs2 layui-form"">
                    ");
            
        #line default
        #line hidden
            
        #line 4363 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
4363,
380,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// First option of RoomType1; the seven builders from here to __BuildControl__control25
        /// supply the choices "0" through "6".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control19() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            // Only Text is set; ListItem.Value falls back to Text when no value is assigned, so
            // this option also posts "0".
            @__ctrl.Text = "0";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control20() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control21() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "2";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control22() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "3";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control23() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "4";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control24() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "5";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control25() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "6";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first room-type select (count of 室, rooms), holding seven options built by
        /// control19 to control25.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlSelect @__BuildControlRoomType1() {
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl;
            
        #line 4743 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlSelect();
            
        #line default
        #line hidden
            
        #line 4743 "Manager/EditProject.aspx"
RoomType1 = @__ctrl;
            
        #line default
        #line hidden
            // With no option marked selected, the browser shows "0" first until page code picks
            // another option.
            @__ctrl.ID = "RoomType1";
            
        #line 4743 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl1;
            
        #line default
        #line hidden
            
        #line 4743 "Manager/EditProject.aspx"
// Options are added in build order, so the list reads 0, 1, 2 … 6 from top to bottom; changing the
// call order changes the order in the dropdown.
@__ctrl1 = this.__BuildControl__control19();
            
        #line default
        #line hidden
            
        #line 4743 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            
        #line 4743 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl2;
            
        #line default
        #line hidden
            
        #line 4743 "Manager/EditProject.aspx"
@__ctrl2 = this.__BuildControl__control20();
            
        #line default
        #line hidden
            
        #line 4743 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            
        #line 4743 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl3;
            
        #line default
        #line hidden
            
        #line 4743 "Manager/EditProject.aspx"
@__ctrl3 = this.__BuildControl__control21();
            
        #line default
        #line hidden
            
        #line 4743 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            
        #line 4743 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl4;
            
        #line default
        #line hidden
            
        #line 4743 "Manager/EditProject.aspx"
@__ctrl4 = this.__BuildControl__control22();
            
        #line default
        #line hidden
            
        #line 4743 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            
        #line 4743 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl5;
            
        #line default
        #line hidden
            
        #line 4743 "Manager/EditProject.aspx"
@__ctrl5 = this.__BuildControl__control23();
            
        #line default
        #line hidden
            
        #line 4743 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            
        #line 4743 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl6;
            
        #line default
        #line hidden
            
        #line 4743 "Manager/EditProject.aspx"
@__ctrl6 = this.__BuildControl__control24();
            
        #line default
        #line hidden
            
        #line 4743 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl6);
            
        #line 4743 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl7;
            
        #line default
        #line hidden
            
        #line 4743 "Manager/EditProject.aspx"
@__ctrl7 = this.__BuildControl__control25();
            
        #line default
        #line hidden
            
        #line 4743 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl7);
            
        #line 4743 "Manager/EditProject.aspx"
// Reported after all seven options are attached.
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
4743,
377,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the first select's cell, writes the 室 (room) unit label, and opens the cell for
        /// RoomType2.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control26() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 5120 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@" </div>
                    <div class=""layui-col-xs1 layui-form"" style=""height:38px"">
                   <span style=""width: 30%;position:relative;top:25%""> 室</span>
                        </div>
                    
                <div class=""layui-col-xs2 layui-form"">
                     ");
            
        #line default
        #line hidden
            
        #line 5120 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
5120,
301,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// First option of RoomType2; together with the six builders after it, this repeats the
        /// same 0–6 range used by RoomType1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control27() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "0";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control28() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control29() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "2";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control30() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "3";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control31() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "4";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control32() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "5";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control33() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "6";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second room-type select, counted in 厅 (halls), with options from control27 to
        /// control33.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlSelect @__BuildControlRoomType2() {
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl;
            
        #line 5421 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlSelect();
            
        #line default
        #line hidden
            
        #line 5421 "Manager/EditProject.aspx"
RoomType2 = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "RoomType2";
            
        #line 5421 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl1;
            
        #line default
        #line hidden
            
        #line 5421 "Manager/EditProject.aspx"
@__ctrl1 = this.__BuildControl__control27();
            
        #line default
        #line hidden
            
        #line 5421 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            
        #line 5421 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl2;
            
        #line default
        #line hidden
            
        #line 5421 "Manager/EditProject.aspx"
@__ctrl2 = this.__BuildControl__control28();
            
        #line default
        #line hidden
            
        #line 5421 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            
        #line 5421 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl3;
            
        #line default
        #line hidden
            
        #line 5421 "Manager/EditProject.aspx"
@__ctrl3 = this.__BuildControl__control29();
            
        #line default
        #line hidden
            
        #line 5421 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            
        #line 5421 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl4;
            
        #line default
        #line hidden
            
        #line 5421 "Manager/EditProject.aspx"
@__ctrl4 = this.__BuildControl__control30();
            
        #line default
        #line hidden
            
        #line 5421 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            
        #line 5421 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl5;
            
        #line default
        #line hidden
            
        #line 5421 "Manager/EditProject.aspx"
@__ctrl5 = this.__BuildControl__control31();
            
        #line default
        #line hidden
            
        #line 5421 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            
        #line 5421 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl6;
            
        #line default
        #line hidden
            
        #line 5421 "Manager/EditProject.aspx"
@__ctrl6 = this.__BuildControl__control32();
            
        #line default
        #line hidden
            
        #line 5421 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl6);
            
        #line 5421 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl7;
            
        #line default
        #line hidden
            
        #line 5421 "Manager/EditProject.aspx"
@__ctrl7 = this.__BuildControl__control33();
            
        #line default
        #line hidden
            
        #line 5421 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl7);
            
        #line 5421 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
5421,
385,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes RoomType2's cell, writes the 厅 label, and opens the cell for RoomType3.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control34() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 5806 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@"  </div>
                    <div class=""layui-col-xs1 layui-form"" style=""height:38px"">
                        <span style=""width: 30%;position:relative;top:25%""> 厅</span>
                    </div>
                    
                    <div class=""layui-col-xs2 layui-form"">
                     ");
            
        #line default
        #line hidden
            
        #line 5806 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
5806,
307,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// First option of RoomType3, again 0 through 6 across seven builders.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control35() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "0";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control36() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control37() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "2";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control38() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "3";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control39() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "4";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control40() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "5";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control41() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "6";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the third room-type select, counted in 卫 (bathrooms), with options from control35
        /// to control41.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlSelect @__BuildControlRoomType3() {
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl;
            
        #line 6113 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlSelect();
            
        #line default
        #line hidden
            
        #line 6113 "Manager/EditProject.aspx"
RoomType3 = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "RoomType3";
            
        #line 6113 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl1;
            
        #line default
        #line hidden
            
        #line 6113 "Manager/EditProject.aspx"
@__ctrl1 = this.__BuildControl__control35();
            
        #line default
        #line hidden
            
        #line 6113 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            
        #line 6113 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl2;
            
        #line default
        #line hidden
            
        #line 6113 "Manager/EditProject.aspx"
@__ctrl2 = this.__BuildControl__control36();
            
        #line default
        #line hidden
            
        #line 6113 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            
        #line 6113 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl3;
            
        #line default
        #line hidden
            
        #line 6113 "Manager/EditProject.aspx"
@__ctrl3 = this.__BuildControl__control37();
            
        #line default
        #line hidden
            
        #line 6113 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            
        #line 6113 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl4;
            
        #line default
        #line hidden
            
        #line 6113 "Manager/EditProject.aspx"
@__ctrl4 = this.__BuildControl__control38();
            
        #line default
        #line hidden
            
        #line 6113 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            
        #line 6113 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl5;
            
        #line default
        #line hidden
            
        #line 6113 "Manager/EditProject.aspx"
@__ctrl5 = this.__BuildControl__control39();
            
        #line default
        #line hidden
            
        #line 6113 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            
        #line 6113 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl6;
            
        #line default
        #line hidden
            
        #line 6113 "Manager/EditProject.aspx"
@__ctrl6 = this.__BuildControl__control40();
            
        #line default
        #line hidden
            
        #line 6113 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl6);
            
        #line 6113 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl7;
            
        #line default
        #line hidden
            
        #line 6113 "Manager/EditProject.aspx"
@__ctrl7 = this.__BuildControl__control41();
            
        #line default
        #line hidden
            
        #line 6113 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl7);
            
        #line 6113 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
6113,
385,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the room type row with the 卫 label and opens the building area row (建筑面积).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control42() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 6498 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@"  </div>
                        <div class=""layui-col-xs1 layui-form"" style=""height:38px"">
                            <span style=""width: 30%;position:relative;top:25%""> 卫</span>
                        </div>
               
            </div>

            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">建筑面积：</span>
                </div>
                <div class=""layui-col-xs9 layui-form"">
                    ");
            
        #line default
        #line hidden
            
        #line 6498 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
6498,
589,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the building area input; the placeholder gives the unit as square meters, but the
        /// field is plain text, so no number format is enforced here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlArchitectureAcreage() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            
        #line 7087 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            
        #line default
        #line hidden
            
        #line 7087 "Manager/EditProject.aspx"
ArchitectureAcreage = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "ArchitectureAcreage";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "请输入建筑面积                单位:平方米");
            
        #line 7087 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
7087,
134,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Starts the work order section (工单信息) and opens the work order number row (工单号); the
        /// layui-badge-dot span puts a dot marker beside this label only.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control43() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 7221 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@"
                </div>
                </div>
                <div class=""layui-row"" style=""border-bottom:1px solid #8fc2f8;"">
                <div class=""layui-col-xs10""  style=""padding:10px;"">
                    <span style=""font-size:16px;color:#45add4;font-weight:bold"">工单信息:</span>
                </div>
                 
            </div>
            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span class=""layui-badge-dot"" style=""top:20%""></span>
                    <span style=""width: 30%;position:relative;top:25%"">工单号：</span>
                </div>
                <div class=""layui-col-xs9 layui-form"">
                    ");
            
        #line default
        #line hidden
            
        #line 7221 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
7221,
766,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the work order number input, the one field on this page with in-browser character
        /// filtering.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlDocNo() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            
        #line 7987 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            
        #line default
        #line hidden
            
        #line 7987 "Manager/EditProject.aspx"
DocNo = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "DocNo";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            // The onkeyup handler replaces every non-word character (anything outside A–Z, a–z,
            // 0–9 and underscore) with nothing after each key press, so typing "AB-12 3" leaves
            // "AB123"; it runs only in the browser, and the server reads whatever value is posted.
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "请输入工单号");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeyup", "value=value.replace(/[\\W]/g,\'\')");
            
        #line 7987 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
7987,
138,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the work order section and starts the details section (详细信息) with the total
        /// renovation price row (装修总价).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control44() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 8125 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@"
                </div>

            </div>

            
            <div class=""layui-row"" style=""border-bottom:1px solid #8fc2f8;"">
                <div class=""layui-col-xs10""  style=""padding:10px;"">
                    <span style=""font-size:16px;color:#45add4;font-weight:bold"">详细信息:</span>
                </div>
                 
            </div>
                  
           
            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">装修总价：</span>
                </div>
                <div class=""layui-col-xs9 layui-form"">
                    ");
            
        #line default
        #line hidden
            
        #line 8125 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
8125,
735,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the total renovation price input; the placeholder gives the unit as 万 (ten
        /// thousand), so 12.5 would stand for 125,000, though the field accepts any text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlRenovationTotalPrice() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            
        #line 8860 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            
        #line default
        #line hidden
            
        #line 8860 "Manager/EditProject.aspx"
RenovationTotalPrice = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "RenovationTotalPrice";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "请输入装修总价                单位:万");
            
        #line 8860 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
8860,
133,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the price row and opens the decoration style row (装修风格).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control45() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 8993 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@"
                </div>
            </div>
            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">装修风格：</span>
                </div>
                    <div class=""layui-col-xs4 layui-form"">
                    ");
            
        #line default
        #line hidden
            
        #line 8993 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
8993,
384,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// First decoration style option, 欧式 (European); as with the numeric lists, the posted
        /// value is this text because no separate Value is set.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control46() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "欧式";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control47() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "中式";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control48() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "美式";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control49() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "农家式";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control50() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "田园式";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control51() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "古典";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control52() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "后现代";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the decoration style select from seven text options (control46 to control52),
        /// whose Chinese labels are the values that get posted.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlSelect @__BuildControlDecorationStyle() {
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl;
            
        #line 9377 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlSelect();
            
        #line default
        #line hidden
            
        #line 9377 "Manager/EditProject.aspx"
DecorationStyle = @__ctrl;
            
        #line default
        #line hidden
            // The ID also serves as the posted field name that the base page uses to read the
            // chosen style.
            @__ctrl.ID = "DecorationStyle";
            
        #line 9377 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl1;
            
        #line default
        #line hidden
            
        #line 9377 "Manager/EditProject.aspx"
@__ctrl1 = this.__BuildControl__control46();
            
        #line default
        #line hidden
            
        #line 9377 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            
        #line 9377 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl2;
            
        #line default
        #line hidden
            
        #line 9377 "Manager/EditProject.aspx"
@__ctrl2 = this.__BuildControl__control47();
            
        #line default
        #line hidden
            
        #line 9377 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            
        #line 9377 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl3;
            
        #line default
        #line hidden
            
        #line 9377 "Manager/EditProject.aspx"
@__ctrl3 = this.__BuildControl__control48();
            
        #line default
        #line hidden
            
        #line 9377 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            
        #line 9377 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl4;
            
        #line default
        #line hidden
            
        #line 9377 "Manager/EditProject.aspx"
@__ctrl4 = this.__BuildControl__control49();
            
        #line default
        #line hidden
            
        #line 9377 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            
        #line 9377 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl5;
            
        #line default
        #line hidden
            
        #line 9377 "Manager/EditProject.aspx"
@__ctrl5 = this.__BuildControl__control50();
            
        #line default
        #line hidden
            
        #line 9377 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            
        #line 9377 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl6;
            
        #line default
        #line hidden
            
        #line 9377 "Manager/EditProject.aspx"
@__ctrl6 = this.__BuildControl__control51();
            
        #line default
        #line hidden
            
        #line 9377 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl6);
            
        #line 9377 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl7;
            
        #line default
        #line hidden
            
        #line 9377 "Manager/EditProject.aspx"
@__ctrl7 = this.__BuildControl__control52();
            
        #line default
        #line hidden
            
        #line 9377 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl7);
            
        #line 9377 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
9377,
393,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the style row and opens the decoration method row (装修方式).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control53() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 9770 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@"
                </div>
            </div>

             <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">装修方式:</span>
                </div>
                     <div class=""layui-col-xs4 layui-form"">
                    ");
            
        #line default
        #line hidden
            
        #line 9770 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
9770,
388,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// First of three decoration method options: 半包 (half package), then 全包 (full package) and
        /// 整装 (whole-house fit-out).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control54() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "半包";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control55() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "全包";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control56() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "整装";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the decoration method select; like the style select, it posts the option text
        /// itself, so renaming an option changes the stored value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlSelect @__BuildControlDecorationMethod() {
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl;
            
        #line 10158 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlSelect();
            
        #line default
        #line hidden
            
        #line 10158 "Manager/EditProject.aspx"
DecorationMethod = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "DecorationMethod";
            
        #line 10158 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl1;
            
        #line default
        #line hidden
            
        #line 10158 "Manager/EditProject.aspx"
@__ctrl1 = this.__BuildControl__control54();
            
        #line default
        #line hidden
            
        #line 10158 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            
        #line 10158 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl2;
            
        #line default
        #line hidden
            
        #line 10158 "Manager/EditProject.aspx"
@__ctrl2 = this.__BuildControl__control55();
            
        #line default
        #line hidden
            
        #line 10158 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            
        #line 10158 "Manager/EditProject.aspx"
System.Web.UI.WebControls.ListItem @__ctrl3;
            
        #line default
        #line hidden
            
        #line 10158 "Manager/EditProject.aspx"
@__ctrl3 = this.__BuildControl__control56();
            
        #line default
        #line hidden
            
        #line 10158 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            
        #line 10158 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
10158,
234,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the method row and opens the building information row (楼宇信息).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control57() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 10392 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@"
                </div>
            </div>

            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">楼宇信息：</span>
                </div>
                <div class=""layui-col-xs9 layui-form"">
                    ");
            
        #line default
        #line hidden
            
        #line 10392 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
10392,
382,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the free-text building information input.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlBuildingInformation() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            
        #line 10774 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            
        #line default
        #line hidden
            
        #line 10774 "Manager/EditProject.aspx"
BuildingInformation = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "BuildingInformation";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "请输入楼宇信息");
            
        #line 10774 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
10774,
112,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the building row and opens the contact person row (联系人).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control58() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 10886 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@"
                </div>
            </div>
            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">联系人：</span>
                </div>
                <div class=""layui-col-xs9 layui-form"">
                    ");
            
        #line default
        #line hidden
            
        #line 10886 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
10886,
379,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the contact person input.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlContacts() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            
        #line 11265 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            
        #line default
        #line hidden
            
        #line 11265 "Manager/EditProject.aspx"
Contacts = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "Contacts";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "请输入联系人");
            
        #line 11265 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
11265,
100,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the contact row and opens the contact phone row (联系电话).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control59() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 11365 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@"
                </div>
            </div>
            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">联系电话：</span>
                </div>
                    <div class=""layui-col-xs9 layui-form"">
                    ");
            
        #line default
        #line hidden
            
        #line 11365 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
11365,
384,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the contact phone input; it is a plain text input with no phone format check on
        /// this page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlContactNumber() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            
        #line 11749 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            
        #line default
        #line hidden
            
        #line 11749 "Manager/EditProject.aspx"
ContactNumber = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "ContactNumber";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "请输入联系电话");
            
        #line 11749 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
11749,
106,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the phone row and opens the house description row (房源描述).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control60() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 11855 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@"
                </div>
            </div>
            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">房源描述:</span>
                </div>
                <div class=""layui-col-xs9 layui-form"">

                    ");
            
        #line default
        #line hidden
            
        #line 11855 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
11855,
382,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the multi-line house description field; unlike the text inputs, no starting value
        /// is assigned, so it starts empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTextArea @__BuildControlHouseDescription() {
            System.Web.UI.HtmlControls.HtmlTextArea @__ctrl;
            
        #line 12237 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlTextArea();
            
        #line default
        #line hidden
            
        #line 12237 "Manager/EditProject.aspx"
HouseDescription = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "HouseDescription";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-textarea");
            
        #line 12237 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
12237,
81,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the description row, adds the save button and closes the scrolling inner wrapper
        /// div opened in control9.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control61() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 12318 "Manager/EditProject.aspx"
// Saveadd is a plain input of type button, not a server control, so clicking it does not submit
// the form; the script written at the end of the render method attaches the click handler that
// performs the save.
@__ctrl = new System.Web.UI.LiteralControl(@"
                </div>
            </div>
            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto;text-align:center;margin-bottom:4%"">
                <input id=""Saveadd"" type=""button"" value=""保存信息""  class=""layui-btn layui-btn-normal layui-btn-sm""/>
            </div>


                 </div>


            ");
            
        #line default
        #line hidden
            
        #line 12318 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
12318,
345,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the outer wrapper div opened in control9, the last child of the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control62() {
            System.Web.UI.LiteralControl @__ctrl;
            
        #line 12801 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.LiteralControl(@"

          
        </div>
    ");
            
        #line default
        #line hidden
            
        #line 12801 "Manager/EditProject.aspx"
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
12801,
36,
true});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form subtree by appending 44 children in document order: literal layout
        /// pieces alternate with the server inputs, so each input lands between the literals that
        /// open and close its row; __BuildControlTree adds the result as the page's second child.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            
        #line 674 "Manager/EditProject.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
// form1 is the inherited member for the form; storing it lets base page code reach the form and
// its children.
form1 = @__ctrl;
            
        #line default
        #line hidden
            @__ctrl.ID = "form1";
            
        #line 706 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl1;
            
        #line default
        #line hidden
            
        #line 706 "Manager/EditProject.aspx"
// Children are appended in the order they must appear in the output; moving a builder call moves
// that piece of markup and can break the div nesting the literals rely on.
@__ctrl1 = this.__BuildControl__control8();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            
        #line 900 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl2;
            
        #line default
        #line hidden
            
        #line 900 "Manager/EditProject.aspx"
@__ctrl2 = this.__BuildControl__control9();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            
        #line 1102 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl3;
            
        #line default
        #line hidden
            
        #line 1102 "Manager/EditProject.aspx"
// The hidden StaffNo input sits before the first visible section, right after the wrapper divs
// open.
@__ctrl3 = this.__BuildControlStaffNo();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            
        #line 1153 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl4;
            
        #line default
        #line hidden
            
        #line 1153 "Manager/EditProject.aspx"
@__ctrl4 = this.__BuildControl__control10();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            
        #line 1813 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl5;
            
        #line default
        #line hidden
            
        #line 1813 "Manager/EditProject.aspx"
@__ctrl5 = this.__BuildControl__control11();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            
        #line 2138 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlInputText @__ctrl6;
            
        #line default
        #line hidden
            
        #line 2138 "Manager/EditProject.aspx"
@__ctrl6 = this.__BuildControlTitle();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl6);
            
        #line 2230 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl7;
            
        #line default
        #line hidden
            
        #line 2230 "Manager/EditProject.aspx"
@__ctrl7 = this.__BuildControl__control12();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl7);
            
        #line 2623 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl8;
            
        #line default
        #line hidden
            
        #line 2623 "Manager/EditProject.aspx"
@__ctrl8 = this.__BuildControlradio1();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl8);
            
        #line 2715 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl9;
            
        #line default
        #line hidden
            
        #line 2715 "Manager/EditProject.aspx"
@__ctrl9 = this.__BuildControl__control13();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl9);
            
        #line 2737 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl10;
            
        #line default
        #line hidden
            
        #line 2737 "Manager/EditProject.aspx"
@__ctrl10 = this.__BuildControlradio2();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl10);
            
        #line 2829 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl11;
            
        #line default
        #line hidden
            
        #line 2829 "Manager/EditProject.aspx"
@__ctrl11 = this.__BuildControl__control14();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl11);
            
        #line 3210 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl12;
            
        #line default
        #line hidden
            
        #line 3210 "Manager/EditProject.aspx"
@__ctrl12 = this.__BuildControlradio3();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl12);
            
        #line 3296 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl13;
            
        #line default
        #line hidden
            
        #line 3296 "Manager/EditProject.aspx"
@__ctrl13 = this.__BuildControl__control15();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl13);
            
        #line 3318 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl14;
            
        #line default
        #line hidden
            
        #line 3318 "Manager/EditProject.aspx"
@__ctrl14 = this.__BuildControlradio4();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl14);
            
        #line 3405 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl15;
            
        #line default
        #line hidden
            
        #line 3405 "Manager/EditProject.aspx"
@__ctrl15 = this.__BuildControl__control16();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl15);
            
        #line 3787 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlInputText @__ctrl16;
            
        #line default
        #line hidden
            
        #line 3787 "Manager/EditProject.aspx"
@__ctrl16 = this.__BuildControlRegion();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl16);
            
        #line 3880 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl17;
            
        #line default
        #line hidden
            
        #line 3880 "Manager/EditProject.aspx"
@__ctrl17 = this.__BuildControl__control17();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl17);
            
        #line 4262 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlInputText @__ctrl18;
            
        #line default
        #line hidden
            
        #line 4262 "Manager/EditProject.aspx"
@__ctrl18 = this.__BuildControlDetailedAddress();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl18);
            
        #line 4363 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl19;
            
        #line default
        #line hidden
            
        #line 4363 "Manager/EditProject.aspx"
@__ctrl19 = this.__BuildControl__control18();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl19);
            
        #line 4743 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlSelect @__ctrl20;
            
        #line default
        #line hidden
            
        #line 4743 "Manager/EditProject.aspx"
@__ctrl20 = this.__BuildControlRoomType1();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl20);
            
        #line 5120 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl21;
            
        #line default
        #line hidden
            
        #line 5120 "Manager/EditProject.aspx"
@__ctrl21 = this.__BuildControl__control26();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl21);
            
        #line 5421 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlSelect @__ctrl22;
            
        #line default
        #line hidden
            
        #line 5421 "Manager/EditProject.aspx"
@__ctrl22 = this.__BuildControlRoomType2();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl22);
            
        #line 5806 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl23;
            
        #line default
        #line hidden
            
        #line 5806 "Manager/EditProject.aspx"
@__ctrl23 = this.__BuildControl__control34();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl23);
            
        #line 6113 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlSelect @__ctrl24;
            
        #line default
        #line hidden
            
        #line 6113 "Manager/EditProject.aspx"
@__ctrl24 = this.__BuildControlRoomType3();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl24);
            
        #line 6498 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl25;
            
        #line default
        #line hidden
            
        #line 6498 "Manager/EditProject.aspx"
@__ctrl25 = this.__BuildControl__control42();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl25);
            
        #line 7087 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlInputText @__ctrl26;
            
        #line default
        #line hidden
            
        #line 7087 "Manager/EditProject.aspx"
@__ctrl26 = this.__BuildControlArchitectureAcreage();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl26);
            
        #line 7221 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl27;
            
        #line default
        #line hidden
            
        #line 7221 "Manager/EditProject.aspx"
@__ctrl27 = this.__BuildControl__control43();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl27);
            
        #line 7987 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlInputText @__ctrl28;
            
        #line default
        #line hidden
            
        #line 7987 "Manager/EditProject.aspx"
@__ctrl28 = this.__BuildControlDocNo();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl28);
            
        #line 8125 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl29;
            
        #line default
        #line hidden
            
        #line 8125 "Manager/EditProject.aspx"
@__ctrl29 = this.__BuildControl__control44();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl29);
            
        #line 8860 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlInputText @__ctrl30;
            
        #line default
        #line hidden
            
        #line 8860 "Manager/EditProject.aspx"
@__ctrl30 = this.__BuildControlRenovationTotalPrice();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl30);
            
        #line 8993 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl31;
            
        #line default
        #line hidden
            
        #line 8993 "Manager/EditProject.aspx"
@__ctrl31 = this.__BuildControl__control45();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl31);
            
        #line 9377 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlSelect @__ctrl32;
            
        #line default
        #line hidden
            
        #line 9377 "Manager/EditProject.aspx"
@__ctrl32 = this.__BuildControlDecorationStyle();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl32);
            
        #line 9770 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl33;
            
        #line default
        #line hidden
            
        #line 9770 "Manager/EditProject.aspx"
@__ctrl33 = this.__BuildControl__control53();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl33);
            
        #line 10158 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlSelect @__ctrl34;
            
        #line default
        #line hidden
            
        #line 10158 "Manager/EditProject.aspx"
@__ctrl34 = this.__BuildControlDecorationMethod();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl34);
            
        #line 10392 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl35;
            
        #line default
        #line hidden
            
        #line 10392 "Manager/EditProject.aspx"
@__ctrl35 = this.__BuildControl__control57();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl35);
            
        #line 10774 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlInputText @__ctrl36;
            
        #line default
        #line hidden
            
        #line 10774 "Manager/EditProject.aspx"
@__ctrl36 = this.__BuildControlBuildingInformation();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl36);
            
        #line 10886 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl37;
            
        #line default
        #line hidden
            
        #line 10886 "Manager/EditProject.aspx"
@__ctrl37 = this.__BuildControl__control58();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl37);
            
        #line 11265 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlInputText @__ctrl38;
            
        #line default
        #line hidden
            
        #line 11265 "Manager/EditProject.aspx"
@__ctrl38 = this.__BuildControlContacts();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl38);
            
        #line 11365 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl39;
            
        #line default
        #line hidden
            
        #line 11365 "Manager/EditProject.aspx"
@__ctrl39 = this.__BuildControl__control59();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl39);
            
        #line 11749 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlInputText @__ctrl40;
            
        #line default
        #line hidden
            
        #line 11749 "Manager/EditProject.aspx"
@__ctrl40 = this.__BuildControlContactNumber();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl40);
            
        #line 11855 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl41;
            
        #line default
        #line hidden
            
        #line 11855 "Manager/EditProject.aspx"
@__ctrl41 = this.__BuildControl__control60();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl41);
            
        #line 12237 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlTextArea @__ctrl42;
            
        #line default
        #line hidden
            
        #line 12237 "Manager/EditProject.aspx"
@__ctrl42 = this.__BuildControlHouseDescription();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl42);
            
        #line 12318 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl43;
            
        #line default
        #line hidden
            
        #line 12318 "Manager/EditProject.aspx"
@__ctrl43 = this.__BuildControl__control61();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl43);
            
        #line 12801 "Manager/EditProject.aspx"
System.Web.UI.LiteralControl @__ctrl44;
            
        #line default
        #line hidden
            
        #line 12801 "Manager/EditProject.aspx"
@__ctrl44 = this.__BuildControl__control62();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl44);
            
        #line 674 "Manager/EditProject.aspx"
// Reported once the whole form, with all 44 children, has been assembled.
this.__PageInspector_SetTraceData(new object[] {
((object)(@__ctrl)),
null,
674,
12170,
false});
            
        #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the page's control collection with exactly two children, head first and form
        /// second, then replaces default rendering with __Render__control1, which relies on that
        /// order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(manager_editproject_aspx @__ctrl) {
            
        #line 12801 "Manager/EditProject.aspx"
// Runs before any child control is created, so culture settings it applies are already in effect
// while the tree is built.
this.InitializeCulture();
            
        #line default
        #line hidden
            
        #line 178 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            
        #line default
        #line hidden
            
        #line 178 "Manager/EditProject.aspx"
// Added first, so the head is Controls[0] when the render method runs.
@__ctrl1 = this.__BuildControl__control2();
            
        #line default
        #line hidden
            
        #line 178 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            
        #line 674 "Manager/EditProject.aspx"
System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
// Added second, so the form is Controls[1]; inserting another child before either would make the
// render method write the wrong control in that spot.
@__ctrl2 = this.__BuildControlform1();
            
        #line default
        #line hidden
            
        #line 674 "Manager/EditProject.aspx"
((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            // Once this delegate is set, the page renders by calling __Render__control1 instead of
            // rendering its children in turn, so markup outside the two controls must come from
            // that method.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        /// Writes the page in order: doctype and html start tag, the head (Controls[0]), the body
        /// start tag, the form (Controls[1]), the body and html end tags, then a script block that
        /// includes m_strID and ends with a chunk of the string resource; each direct write is
        /// wrapped in a tracing begin and end pair.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
        #line 110 "Manager/EditProject.aspx"
this.__PageInspector_BeginRenderTracing(new object[] {
((object)(__w)),
"/Manager/EditProject.aspx",
110,
68,
true});
            
        #line default
        #line hidden
            // The doctype and html start tag are written directly because no server control on the
            // page renders them.
            __w.Write("\r\n\r\n<!DOCTYPE html>\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
            
        #line 110 "Manager/EditProject.aspx"
this.__PageInspector_EndRenderTracing(new object[] {
((object)(__w))});
            
        #line default
        #line hidden
            
        #line 110 "Manager/EditProject.aspx"
// Renders the head built in __BuildControl__control2; this only works because that head was added
// first in __BuildControlTree.
parameterContainer.Controls[0].RenderControl(__w);
            
        #line default
        #line hidden
            
        #line 110 "Manager/EditProject.aspx"
this.__PageInspector_BeginRenderTracing(new object[] {
((object)(__w)),
"/Manager/EditProject.aspx",
660,
14,
true});
            
        #line default
        #line hidden
            // Written between the head and form so the form renders inside body.
            __w.Write("\r\n<body>\r\n    ");
            
        #line 110 "Manager/EditProject.aspx"
this.__PageInspector_EndRenderTracing(new object[] {
((object)(__w))});
            
        #line default
        #line hidden
            
        #line 110 "Manager/EditProject.aspx"
// Renders the form with all of its inputs and layout literals; the form was added second in
// __BuildControlTree.
parameterContainer.Controls[1].RenderControl(__w);
            
        #line default
        #line hidden
            
        #line 110 "Manager/EditProject.aspx"
this.__PageInspector_BeginRenderTracing(new object[] {
((object)(__w)),
"/Manager/EditProject.aspx",
12844,
22,
true});
            
        #line default
        #line hidden
            // Closes body and html; the script that follows is written after this end tag.
            __w.Write("\r\n</body>\r\n</html>\r\n\r\n");
            
        #line 110 "Manager/EditProject.aspx"
this.__PageInspector_EndRenderTracing(new object[] {
((object)(__w))});
            
        #line default
        #line hidden
            
        #line 110 "Manager/EditProject.aspx"
this.__PageInspector_BeginRenderTracing(new object[] {
((object)(__w)),
"/Manager/EditProject.aspx",
12924,
2,
true});
            
        #line default
        #line hidden
            __w.Write("\r\n");
            
        #line 110 "Manager/EditProject.aspx"
this.__PageInspector_EndRenderTracing(new object[] {
((object)(__w))});
            
        #line default
        #line hidden
            
        #line 110 "Manager/EditProject.aspx"
this.__PageInspector_BeginRenderTracing(new object[] {
((object)(__w)),
"/Manager/EditProject.aspx",
12985,
233,
true});
            
        #line default
        #line hidden
            // Starts the page script: once the document is ready it re-renders layui form widgets,
            // loads the layer module, and binds a click handler to Saveadd whose first statement
            // opens a string literal for strID.
            __w.Write("\r\n<script>\r\n    $(function () {\r\n\r\n        layui.form.render();\r\n        layui.use(\'la" +
"yer\', function () {\r\n            var layer = layui.layer;\r\n            //保存事件\r\n       " +
" $(\"#Saveadd\").click(function () {\r\n            var strID = \'");
            
        #line 110 "Manager/EditProject.aspx"
this.__PageInspector_EndRenderTracing(new object[] {
((object)(__w))});
            
        #line default
        #line hidden
            
        #line 110 "Manager/EditProject.aspx"
// This span is the only one in the method with a false trailing flag, matching the one write of a
// page member rather than fixed text.
this.__PageInspector_BeginRenderTracing(new object[] {
((object)(__w)),
"/Manager/EditProject.aspx",
13218,
12,
false});
            
        #line default
        #line hidden
            
        #line 110 "Manager/EditProject.aspx"
// m_strID, a member of Manager_EditProject, is written as-is right after the opening quote from
// the previous write, so its text becomes the contents of the strID string in the script.
__w.Write(this.m_strID);

            
        #line default
        #line hidden
            
        #line 110 "Manager/EditProject.aspx"
this.__PageInspector_EndRenderTracing(new object[] {
((object)(__w))});
            
        #line default
        #line hidden
            
        #line 110 "Manager/EditProject.aspx"
this.__PageInspector_BeginRenderTracing(new object[] {
((object)(__w)),
"/Manager/EditProject.aspx",
13230,
5205,
true});
            
        #line default
        #line hidden
            
        #line 110 "Manager/EditProject.aspx"
// Copies 5553 bytes from offset 0 of the string resource set up in FrameworkInitialize; this is
// the rest of the script after strID, and it needs SetStringResourcePointer to have run first.
this.WriteUTF8ResourceString(__w, 0, 5553, false);
            
        #line default
        #line hidden
            
        #line 110 "Manager/EditProject.aspx"
this.__PageInspector_EndRenderTracing(new object[] {
((object)(__w))});
            
        #line default
        #line hidden
        }
        
        /// <summary>
        /// Sets the page up in a fixed order: base setup, string resource pointer, control tree,
        /// file dependencies, then request input validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base call runs first so the page's own setup exists before this class adds
            // children to it.
            base.FrameworkInitialize();
            
        #line 110 "Manager/EditProject.aspx"
// Points the page at the shared resource loaded by the constructor; the offset 0 matches the
// offset used by WriteUTF8ResourceString in the render method.
this.SetStringResourcePointer(manager_editproject_aspx.@__stringResource, 0);
            
        #line default
        #line hidden
            
        #line 1 "Manager/EditProject.aspx"
// Builds the whole tree on this instance, so every inherited control member (StaffNo, Title,
// Region and the others) is set before any later page event code reads it.
this.__BuildControlTree(this);
            
        #line default
        #line hidden
            
        #line 110 "Manager/EditProject.aspx"
// Adds the shared dependency list on each request, using the object prepared once by the first
// constructor.
this.AddWrappedFileDependencies(manager_editproject_aspx.@__fileDependencies);
            
        #line default
        #line hidden
            
        #line 110 "Manager/EditProject.aspx"
// Turns on ASP.NET request validation for this page, so reading Form, QueryString or Cookies
// afterwards throws HttpRequestValidationException if a value looks like markup, for example a
// description field that contains a script tag.
this.Request.ValidateInput();
            
        #line default
        #line hidden
        }
        
        /// <summary>
        /// Returns a fixed constant for this page type; the runtime compares it with its own stored
        /// value, and the number has no meaning inside this class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 538501532;
        }
        /// <summary>
        /// Adds nothing of its own; the whole request lifecycle, including FrameworkInitialize and
        /// rendering, runs through the base implementation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
