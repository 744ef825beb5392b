/*
 * Builds the control tree for a page that edits one user type: a read-only type number, a type
 * name, two digits-only limit boxes, three on/off radio pairs and a save button. The button's
 * script posts every value as JSON to EditUserType.aspx/EditUserType. FrameworkInitialize calls
 * __BuildControlTree, which adds five pieces to the page in render order: doctype text, head, body
 * opening, form and closing tags. Each __BuildControl method creates one control, sets its
 * attributes, reports it to an optional trace helper and returns it. Static state shared by every
 * instance is the file dependency list, built by the first constructor, and the trace method,
 * looked up once by name; when that lookup gives null, tracing is skipped.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
namespace ASP {
    /// <summary>
    /// Page handler for ~/Manager/EditUserType.aspx. It inherits page behaviour and the fields
    /// userNo, typeName, projectlimit, childlimit, radio1 to radio6 and form1 from
    /// Manager_EditUserType, and fills those fields while building the tree.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class manager_editusertype_aspx : Manager_EditUserType, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set to true by the first constructor that finishes the dependency setup; while it is
        /// false, each new instance rebuilds __fileDependencies. It is static, so one value is
        /// shared by every instance of this page class.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wrapped dependency list for the markup file and its code-behind. The constructor fills
        /// it once and FrameworkInitialize attaches it to each page instance; it stays null until
        /// the first instance is constructed.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Records the page's app-relative path, prepares the shared dependency list on first use
        /// and sets the script timeout for the request.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public manager_editusertype_aspx() {
            string[] dependencies;
            // The app-relative path of the markup this class renders; it matches the first
            // dependency entry below.
            this.AppRelativeVirtualPath = "~/Manager/EditUserType.aspx";
            // Only the first instance builds the list; later instances reuse the static value. The
            // flag is set after the field, so if GetWrappedFileDependencies throws, the flag stays
            // false and the next constructor tries again.
            if ((global::ASP.manager_editusertype_aspx.@__initialized == false)) {
                // Exactly two entries: the .aspx markup and its .aspx.cs code-behind.
                dependencies = new string[2];
                dependencies[0] = "~/Manager/EditUserType.aspx";
                dependencies[1] = "~/Manager/EditUserType.aspx.cs";
                // The wrapped form returned here is the form AddWrappedFileDependencies expects in
                // FrameworkInitialize.
                global::ASP.manager_editusertype_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.manager_editusertype_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30,000,000 is about 347 days (30,000,000 /
            // 86,400 ≈ 347.2). Unlike the dependency list, this runs on every construction, not
            // only the first.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Builds the text that comes before the head element: the doctype declaration and the
        /// opening html tag with the XHTML namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control2() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"

<!DOCTYPE html>

<html xmlns=""http://www.w3.org/1999/xhtml"">
");
            
            #line 112 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            // Reports the new control to the optional trace helper. The numbers passed are fixed
            // for each control. The last flag is true for every literal text block in this class
            // and false for every element control.
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        112,
                        68,
                        true});
            
            #line default
            // The caller adds the returned control to its parent; this method does not attach it
            // anywhere.
            return @__ctrl;
        }
        
        /// <summary>
        /// Looks up a public method by name on a tracing helper type given by its
        /// assembly-qualified name. Type.GetType with throwOnError false returns null when the type
        /// or its assembly cannot be loaded, and GetMethod returns null when no public method has
        /// that name, so callers must accept null.
        /// </summary>
        private static global::System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            global::System.Type type = global::System.Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTool" +
                    "s.BrowserLink.Tracing, Version=17.0.0.0, Culture=neutral, PublicKeyToken=b03f5f" +
                    "7f11d50a3a", false, false);
            // Only a loaded type is searched; without this check GetMethod would be called on
            // null.
            if (type != null) {
                return type.GetMethod(helperName);
            }
            // Reached when the helper type could not be loaded; this null is what disables
            // tracing.
            return null;
        }
        
        /// <summary>
        /// Calls the resolved helper as a static method, hence the null target. When the helper was
        /// not found, the call does nothing, so building the page never depends on the tracing
        /// assembly being present.
        /// </summary>
        private void __PageInspector_SetTraceData(object[] parameters) {
            if (global::ASP.manager_editusertype_aspx.__PageInspector_SetTraceDataMethod != null) {
                global::ASP.manager_editusertype_aspx.__PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// Builds the meta element that declares the response as UTF-8 HTML.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            
            #line 203 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            
            #line default
            
            #line 203 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            // The charset here tells the browser how to decode the Chinese labels in the literal
            // blocks.
            @__ctrl.Content = "text/html; charset=utf-8";
            
            #line default
            
            #line 203 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        203,
                        68,
                        false});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the viewport meta element. maximum-scale=1.0 together with user-scalable=no stops
        /// pinch zoom in mobile browsers that honour them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            
            #line 277 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.Name = "viewport";
            
            #line default
            
            #line 277 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.Content = "width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-" +
                "scalable=no";
            
            #line default
            
            #line 277 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        277,
                        125,
                        false});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the stylesheet link for the layui CSS.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            
            #line 408 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            
            #line default
            
            #line 408 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            // The href is relative, so it resolves against the page's folder, Manager, and goes
            // one level up into js; moving the page to another folder depth breaks the path.
            @__ctrl.Href = "../js/layui2.2.3/css/layui.css";
            
            #line default
            
            #line 408 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        408,
                        62,
                        false});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Script tags for jQuery, the layui core and its element, form and table modules. jQuery
        /// has to load before the inline script in control20, which uses $ for the click binding
        /// and the AJAX call. The layui core has to load before its modules.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control7() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
    <script src=""../js/jquery-1.11.1.min.js""></script>
    <script src=""../js/layui2.2.3/layui.js""></script>
    <script src=""../js/layui2.2.3/lay/modules/element.js""></script>
    <script src=""../js/layui2.2.3/lay/modules/form.js""></script>
    <script src=""../js/layui2.2.3/lay/modules/table.js""></script>
    ");
            
            #line 470 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        470,
                        319,
                        true});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a title element with no text, so the rendered title is empty unless something
        /// sets it later in the request.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control8() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            
            #line 789 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        789,
                        15,
                        false});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the head element and adds its children in output order: content-type meta,
        /// viewport meta, stylesheet link, script tags, title. The order of these
        /// AddParsedSubObject calls is the order in which they render.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The string argument is the tag name the element renders with.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Each builder call creates a new control, so every request gets its own instances.
            @__parser.AddParsedSubObject(this.@__BuildControl__control4());
            @__parser.AddParsedSubObject(this.@__BuildControl__control5());
            @__parser.AddParsedSubObject(this.@__BuildControl__control6());
            @__parser.AddParsedSubObject(this.@__BuildControl__control7());
            @__parser.AddParsedSubObject(this.@__BuildControl__control8());
            
            #line 180 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        180,
                        633,
                        false});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Opening body tag; it sits between the head and the form in the page's child list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control9() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
<body>
    ");
            
            #line 813 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        813,
                        14,
                        true});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Markup before the first input: a header row with the page heading and a back link that
        /// runs history.go(-1), then the start of the type-number row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control10() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
        <div class=""layui-row"" style=""border-bottom:1px solid #8fc2f8;"">
                <div class=""layui-col-xs9""  style=""padding:10px;"">
                    <span style=""font-size:16px;color:#45add4"">修改类型:</span>
                </div>
        <div class=""layui-col-xs3""  style=""padding:10px;text-align:right"">
           <a href=""javaScript:history.go(-1)"">  <img src=""../images/uback.png"" style=""width:30px""  /> </a>
             </div>
            </div>
            
            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto;"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">类型编号:</span>
                </div>
                <div class=""layui-col-xs9"">
                    ");
            
            #line 859 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        859,
                        809,
                        true});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the type-number box. It is read-only in the browser, so the user cannot change
        /// which type is being edited, but the script still sends its value as userType.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputText @__BuildControluserNo() {
            global::System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputText();
            // Assigning the base-class field lets page code refer to this control by name. Every
            // builder for a named input in this class assigns its field the same way before
            // setting attributes.
            this.userNo = @__ctrl;
            
            #line 1668 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            // The inline script finds this box with #userNo, so renaming this ID also requires
            // changing the selector in control20.
            @__ctrl.ID = "userNo";
            
            #line default
            
            #line 1668 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            
            #line default
            
            #line 1668 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            
            #line default
            
            #line 1668 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            // Starts empty here; the value posted is whatever the box holds when the button is
            // clicked.
            @__ctrl.Value = "";
            
            #line default
            
            #line 1668 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("readonly", "readonly");
            
            #line default
            
            #line 1668 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        1668,
                        97,
                        false});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the type-number row and opens the type-name row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control11() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                </div>
            </div>
          <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">类型名称:</span>
                </div>
                <div class=""layui-col-xs9"">
                    ");
            
            #line 1765 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        1765,
                        367,
                        true});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the type-name box. Autocomplete off keeps the browser from suggesting earlier
        /// entries. The script reads it as #typeName and sends it as typeName.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputText @__BuildControltypeName() {
            global::System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputText();
            // Keeps the base-class typeName field pointing at this instance.
            this.typeName = @__ctrl;
            
            #line 2132 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.ID = "typeName";
            
            #line default
            
            #line 2132 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            
            #line default
            
            #line 2132 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            
            #line default
            
            #line 2132 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.Value = "";
            
            #line default
            
            #line 2132 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");
            
            #line default
            
            #line 2132 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("autocomplete", "off");
            
            #line default
            
            #line 2132 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        2132,
                        113,
                        false});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the type-name row and opens the row for the number of projects that can be
        /// created.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control12() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                </div>
            </div>
        <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">可创建项目:</span>
                </div>
                <div class=""layui-col-xs9"">
                    ");
            
            #line 2245 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        2245,
                        366,
                        true});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the project-limit box. On every input event its oninput handler removes each
        /// non-digit character: typing 12a3 leaves 123, and pasting -5 or 2.5 leaves 5 or 25. On
        /// the client the value can be empty but never negative or fractional.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputText @__BuildControlprojectlimit() {
            global::System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputText();
            // The script reads this box as #projectlimit and sends it under the key projectlimit.
            this.projectlimit = @__ctrl;
            
            #line 2611 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.ID = "projectlimit";
            
            #line default
            
            #line 2611 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            
            #line default
            
            #line 2611 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            
            #line default
            
            #line 2611 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.Value = "";
            
            #line default
            
            #line 2611 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");
            
            #line default
            
            #line 2611 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("autocomplete", "off");
            
            #line default
            
            #line 2611 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("oninput", "value=value.replace(/[^\\d]/g,\'\')");
            
            #line default
            
            #line 2611 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        2611,
                        163,
                        false});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the project-limit row and opens the sub-account-limit row. Its inner div has the
        /// layui-form class, so layui.form.render() styles its contents.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control13() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                </div>
            </div>
            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">可创建子账户:</span>
                </div>
                <div class=""layui-col-xs9 layui-form"">
                    ");
            
            #line 2774 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        2774,
                        382,
                        true});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the sub-account-limit box with the same digits-only oninput filter as
        /// projectlimit. Unlike the other text boxes, it does not turn autocomplete off.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputText @__BuildControlchildlimit() {
            global::System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputText();
            this.childlimit = @__ctrl;
            
            #line 3156 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            // Sent by the script as childlimit; the selector is #childlimit.
            @__ctrl.ID = "childlimit";
            
            #line default
            
            #line 3156 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            
            #line default
            
            #line 3156 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            
            #line default
            
            #line 3156 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.Value = "";
            
            #line default
            
            #line 3156 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");
            
            #line default
            
            #line 3156 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("oninput", "value=value.replace(/[^\\d]/g,\'\')");
            
            #line default
            
            #line 3156 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        3156,
                        142,
                        false});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the sub-account-limit row and opens the project download permission row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control14() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                </div>
            </div>

        <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">项目下载权限:</span>
                </div>
                <div class=""layui-col-xs9 layui-form"">
                   ");
            
            #line 3298 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        3298,
                        379,
                        true});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Off option of the download pair, with value 0 and title 关闭. When layui.form.render()
        /// runs, the layui form module shows the title attribute as the radio's visible label.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio1() {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radio1 = @__ctrl;
            
            #line 3677 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.ID = "radio1";
            
            #line default
            
            #line 3677 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            // Group name shared with radio2. The script reads input[name='IfDownload']:checked, so
            // this name and the selector must match exactly, including the capital I.
            @__ctrl.Name = "IfDownload";
            
            #line default
            
            #line 3677 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            
            #line default
            
            #line 3677 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            // Sent as ifDownload: 0 for this option, 1 for radio2.
            @__ctrl.Value = "0";
            
            #line default
            
            #line 3677 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "关闭");
            
            #line default
            
            #line 3677 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        3677,
                        88,
                        false});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Whitespace between the two radios of the download pair.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control15() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                    ");
            
            #line 3765 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        3765,
                        22,
                        true});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// On option of the download pair, with value 1 and title 开启. Neither radio in any pair is
        /// marked checked here, so if the user picks neither, jQuery's .val() gives undefined and
        /// the text undefined is concatenated into the request.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio2() {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radio2 = @__ctrl;
            
            #line 3787 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.ID = "radio2";
            
            #line default
            
            #line 3787 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            // Same group as radio1; the browser allows only one of the two to be checked.
            @__ctrl.Name = "IfDownload";
            
            #line default
            
            #line 3787 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            
            #line default
            
            #line 3787 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.Value = "1";
            
            #line default
            
            #line 3787 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "开启");
            
            #line default
            
            #line 3787 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        3787,
                        87,
                        false});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the download row and opens the project forwarding permission row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control16() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                </div>
            </div>
        <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">项目转发权限:</span>
                </div>
                <div class=""layui-col-xs9 layui-form"">
                    ");
            
            #line 3874 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        3874,
                        378,
                        true});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Off option, value 0, of the forwarding pair, grouped with radio4 under ifTransfer.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio3() {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radio3 = @__ctrl;
            
            #line 4252 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.ID = "radio3";
            
            #line default
            
            #line 4252 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            // This name starts with a lower-case i, unlike IfDownload; the script's selector uses
            // the same spelling.
            @__ctrl.Name = "ifTransfer";
            
            #line default
            
            #line 4252 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            
            #line default
            
            #line 4252 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.Value = "0";
            
            #line default
            
            #line 4252 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "关闭");
            
            #line default
            
            #line 4252 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        4252,
                        88,
                        false});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Whitespace between the two forwarding radios.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control17() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                    ");
            
            #line 4340 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        4340,
                        22,
                        true});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// On option, value 1, of the forwarding pair.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio4() {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radio4 = @__ctrl;
            
            #line 4362 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.ID = "radio4";
            
            #line default
            
            #line 4362 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.Name = "ifTransfer";
            
            #line default
            
            #line 4362 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            
            #line default
            
            #line 4362 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            // Sent as ifTransfer when this radio is the checked one.
            @__ctrl.Value = "1";
            
            #line default
            
            #line 4362 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "开启");
            
            #line default
            
            #line 4362 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        4362,
                        87,
                        false});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the forwarding row and opens the sub-account permission row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control18() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                </div>
            </div>
        <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">子账户权限:</span>
                </div>
                <div class=""layui-col-xs9 layui-form"">
                    ");
            
            #line 4449 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        4449,
                        377,
                        true});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Off option, value 0, of the sub-account permission pair, grouped with radio6 under
        /// ifChildAccount.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio5() {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radio5 = @__ctrl;
            
            #line 4826 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.ID = "radio5";
            
            #line default
            
            #line 4826 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.Name = "ifChildAccount";
            
            #line default
            
            #line 4826 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            
            #line default
            
            #line 4826 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.Value = "0";
            
            #line default
            
            #line 4826 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "关闭");
            
            #line default
            
            #line 4826 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        4826,
                        92,
                        false});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Whitespace between the two sub-account permission radios.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control19() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                    ");
            
            #line 4918 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        4918,
                        22,
                        true});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// On option, value 1, of the sub-account permission pair; the script sends the checked
        /// value as ifChildAccount.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio6() {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radio6 = @__ctrl;
            
            #line 4940 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.ID = "radio6";
            
            #line default
            
            #line 4940 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.Name = "ifChildAccount";
            
            #line default
            
            #line 4940 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            
            #line default
            
            #line 4940 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            @__ctrl.Value = "1";
            
            #line default
            
            #line 4940 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "开启");
            
            #line default
            
            #line 4940 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        4940,
                        91,
                        false});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the last row and adds the save button and its script. The button has type button,
        /// so clicking it does not post the form back; the only request is the AJAX call. The body
        /// is JSON built by concatenating the seven values in single quotes. The page method's
        /// reply is read from d: "1" shows a success message for 1500 ms and then goes to
        /// UserTypeControl.aspx. Any other reply is shown as the message text. A failed request
        /// shows a fixed retry message.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control20() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                </div>
            </div>

          <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto;text-align:center"">
              <input type=""button""  class=""layui-btn layui-btn-danger "" value=""保存信息"" id=""btn1""  />
           </div>

        <script>

            layui.use('layer', function () {
                layui.form.render();
                 $(""#btn1"").on(""click"", function () {
                $.ajax({
                    url: ""EditUserType.aspx/EditUserType"",
                    data: ""{userType:'""+$(""#userNo"").val() +""',typeName:'""+ $(""#typeName"").val() + ""',projectlimit:'"" + $(""#projectlimit"").val() + ""',childlimit:'"" + $(""#childlimit"").val() + ""',ifDownload:'""+$(""input[name='IfDownload']:checked"").val() +""',ifTransfer:'""+$(""input[name='ifTransfer']:checked"").val()+""',ifChildAccount:'""+$(""input[name='ifChildAccount']:checked"").val()+""'}"",
                    type: ""post"",
                    dataType: ""json"",
                    contentType: ""application/json"",
                    success: function (datas) {
                        var dt = datas.d;
                        if (dt == ""1"") {
                            layer.msg('编辑成功', {
                                icon: 1,
                                time: 1500 //2秒关闭（如果不配置，默认是3秒）
                            }, function () {
                                location.href = 'UserTypeControl.aspx';
                            }); 
                        } else {
                            layer.msg(dt)
                        }
                    },
                    error: function (datas) {
                        layer.msg(""服务器开小差了,请稍后重试！"");
                    }
                });
                })

            })
        </script>
    ");
            
            #line 5031 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        5031,
                        1808,
                        true});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form and its 21 children. Literal markup alternates with the named inputs in
        /// the order they appear on the page, so reordering these calls reorders the rendered
        /// fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            
            #line 827 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            // ID of the server form that wraps all the inputs. The script reads the inputs
            // directly and never submits this form.
            @__ctrl.ID = "form1";
            
            #line default
            // Children go through IParserAccessor, the same route used for parsed markup, so each
            // text block and control keeps its place in the document.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Each text block must come right before the input it labels, because each one ends
            // with the opening div that holds the next control.
            @__parser.AddParsedSubObject(this.@__BuildControl__control10());
            @__parser.AddParsedSubObject(this.@__BuildControluserNo());
            @__parser.AddParsedSubObject(this.@__BuildControl__control11());
            @__parser.AddParsedSubObject(this.@__BuildControltypeName());
            @__parser.AddParsedSubObject(this.@__BuildControl__control12());
            @__parser.AddParsedSubObject(this.@__BuildControlprojectlimit());
            @__parser.AddParsedSubObject(this.@__BuildControl__control13());
            @__parser.AddParsedSubObject(this.@__BuildControlchildlimit());
            @__parser.AddParsedSubObject(this.@__BuildControl__control14());
            @__parser.AddParsedSubObject(this.@__BuildControlradio1());
            @__parser.AddParsedSubObject(this.@__BuildControl__control15());
            @__parser.AddParsedSubObject(this.@__BuildControlradio2());
            @__parser.AddParsedSubObject(this.@__BuildControl__control16());
            @__parser.AddParsedSubObject(this.@__BuildControlradio3());
            @__parser.AddParsedSubObject(this.@__BuildControl__control17());
            @__parser.AddParsedSubObject(this.@__BuildControlradio4());
            @__parser.AddParsedSubObject(this.@__BuildControl__control18());
            @__parser.AddParsedSubObject(this.@__BuildControlradio5());
            @__parser.AddParsedSubObject(this.@__BuildControl__control19());
            @__parser.AddParsedSubObject(this.@__BuildControlradio6());
            @__parser.AddParsedSubObject(this.@__BuildControl__control20());
            
            #line 827 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        827,
                        6019,
                        false});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Closing body and html tags, the page's last child.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control21() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
</body>
</html>
");
            
            #line 6846 "d:\WFBooks\wwwdemo\Manager\EditUserType.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        6846,
                        20,
                        true});
            
            #line default
            return @__ctrl;
        }
        
        /// <summary>
        /// Assembles the page. InitializeCulture runs first so culture settings are in place before
        /// any control is created. Then the five top-level pieces are added in render order:
        /// doctype and html opening, head, body opening, form, closing tags.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.manager_editusertype_aspx @__ctrl) {
            this.InitializeCulture();
            global::System.Web.UI.LiteralControl @__ctrl1 = this.@__BuildControl__control2();
            @__ctrl.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl2 = this.@__BuildControl__control3();
            @__ctrl.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.LiteralControl @__ctrl3 = this.@__BuildControl__control9();
            @__ctrl.AddParsedSubObject(@__ctrl3);
            // The form is built after the head, so the named input fields are assigned only at
            // this step.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl4 = this.@__BuildControlform1();
            @__ctrl.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.LiteralControl @__ctrl5 = this.@__BuildControl__control21();
            @__ctrl.AddParsedSubObject(@__ctrl5);
        }
        
        /// <summary>
        /// Runs while each page instance is set up for a request: base setup first, then the
        /// control tree, then the shared file dependencies, then request validation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // The tree is built on this same instance, so the named fields refer to controls that
            // belong to this request's page.
            this.@__BuildControlTree(this);
            // Attaches the static list built in the constructor. The constructor always runs
            // before this method, so the list is already set here unless its construction threw.
            this.AddWrappedFileDependencies(global::ASP.manager_editusertype_aspx.@__fileDependencies);
            // Turns on request validation. After this call, reading form values, the query string
            // or cookies that contain markup-like input throws instead of returning the text.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value for this page type. The page framework uses this hash when it
        /// handles view state, so every instance must return the same value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -744594597;
        }
        
        /// <summary>
        /// Passes the request straight to the base page pipeline, which runs FrameworkInitialize
        /// and the rest of the page stages.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
        
        /// <summary>
        /// Resolved once, when the class is first used. It is null when the tracing helper is
        /// unavailable, and then every __PageInspector_SetTraceData call does nothing.
        /// </summary>
        private static global::System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = global::ASP.manager_editusertype_aspx.__PageInspector_LoadHelper("SetTraceData");
    }
}
#pragma warning restore 1591
