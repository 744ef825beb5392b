/*
 * Builds the server control tree for the read-only record page at ~/ConsForm/SGBDRead.aspx, on top
 * of ConsForm_SGBDRead, whose fields it fills and whose click handlers it wires.
 * FrameworkInitialize calls __BuildControlTree, which adds the doctype literal, the head, the body
 * opening, form1 and the closing literal to the page in render order. form1 gets a chain of raw
 * HTML fragments with labels, a hidden input, two table cells and four buttons between them. Each
 * builder creates one control, stores it in the matching inherited field when it has an ID, and
 * passes it to __PageInspector_SetTraceData, which does work only when the browser-link tracing
 * helper can be resolved. A static flag caches the file dependency list, so only the first
 * instance builds it.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// Acts as both the page and the IHttpHandler for the .aspx URL. Everything here only creates
    /// controls and wires them in, while the page behaviour (filling the labels, the button
    /// handlers) comes from the base class ConsForm_SGBDRead.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class consform_sgbdread_aspx : ConsForm_SGBDRead, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the first instance has stored __fileDependencies. Every later instance
        /// sees it and skips rebuilding the dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// The wrapped dependency list for the markup file and its code file. All instances share
        /// it, and FrameworkInitialize adds it to each request, so editing either file invalidates
        /// the compiled page.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Resolved once, when the type is initialized. It stays null when the tracing assembly or
        /// its SetTraceData method can't be found, and then every trace call in the builders below
        /// does nothing.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = __PageInspector_LoadHelper("SetTraceData");
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public consform_sgbdread_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/ConsForm/SGBDRead.aspx";
            // Only the first construction gets past this check and fills the shared list. Later
            // instances reuse the list as it stands.
            if ((global::ASP.consform_sgbdread_aspx.@__initialized == false)) {
                // Two entries: the markup at index 0 and its code file at index 1. Adding a
                // dependency means growing this array.
                dependencies = new string[2];
                dependencies[0] = "~/ConsForm/SGBDRead.aspx";
                dependencies[1] = "~/ConsForm/SGBDRead.aspx.cs";
                // GetWrappedFileDependencies turns the virtual paths into the framework's own
                // form. AddWrappedFileDependencies in FrameworkInitialize expects that form.
                global::ASP.consform_sgbdread_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set only after the list is stored, so the flag never claims a list that isn't
                // there yet.
                global::ASP.consform_sgbdread_aspx.@__initialized = true;
            }
            // HttpServerUtility.ScriptTimeout is measured in seconds and applies to the request
            // being served. It is assigned on every construction, not only on the first.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Looks the helper type up by its assembly-qualified name with throwOnError false. A
        /// missing or unloadable assembly therefore gives null instead of an exception. GetMethod
        /// then returns null when no public method has the given name, and the caller treats both
        /// nulls the same way.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            System.Type helperType = System.Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.BrowserLink.Tracing, Version=17.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", /*throwOnError*/false, /*ignoreCase*/false);
            if (helperType != null) {
                // The result is cached in the static field, so this lookup runs once per type, not
                // once per request.
                return helperType.GetMethod(helperName);
            }
            return null;
        }
        /// <summary>
        /// Passes the array as the argument list of the static helper, with a null target because
        /// the method is static. Each builder sends the control, a null, a number that repeats the
        /// position in the preceding #line directive, a second number, and a flag that is true for
        /// every LiteralControl and false for each other control.
        /// </summary>
        private void __PageInspector_SetTraceData(object[] parameters) {
            // With no helper resolved, this is a plain null check and nothing else happens.
            // Tracing never changes the control tree.
            if (__PageInspector_SetTraceDataMethod != null) {
                __PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control2() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"

<!DOCTYPE html>


<html xmlns=""http://www.w3.org/1999/xhtml"">
");
        
            #line 105 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 105, 70, true });

            #line default
            #line hidden

            
            #line 105 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;

            #line 202 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            @__ctrl.Content = "text/html; charset=utf-8";

            #line default
            #line hidden
            
            #line 202 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 202, 69, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;

            #line 277 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            @__ctrl.Name = "viewport";
            @__ctrl.Content = "width=device-width,height=device-height,initial-scale=1.0,maximum-scale=1.0,user-sc" +
                "alable=no";

            #line default
            #line hidden
            
            #line 277 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 277, 127, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;

            #line 410 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            @__ctrl.Href = "../css/baseCss.css";

            #line default
            #line hidden
            
            #line 410 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 410, 51, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;

            #line 468 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../js/layui2.2.3/css/layui.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");

            #line default
            #line hidden
            
            #line 468 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 468, 63, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control9() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("查看页面");

            #line 544 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 544, 4, true });

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            
            #line 537 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl1 = this.@__BuildControl__control9();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            
            #line 537 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 537, 19, false });

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            
            #line 202 "ConsForm/SGBDRead.aspx"
            System.Web.UI.HtmlControls.HtmlMeta __ctrl1 = this.@__BuildControl__control4();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            
            #line 277 "ConsForm/SGBDRead.aspx"
            System.Web.UI.HtmlControls.HtmlMeta __ctrl2 = this.@__BuildControl__control5();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl2);
            
            #line 410 "ConsForm/SGBDRead.aspx"
            System.Web.UI.HtmlControls.HtmlLink __ctrl3 = this.@__BuildControl__control6();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl3);
            
            #line 468 "ConsForm/SGBDRead.aspx"
            System.Web.UI.HtmlControls.HtmlLink __ctrl4 = this.@__BuildControl__control7();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl4);
            
            #line 537 "ConsForm/SGBDRead.aspx"
            System.Web.UI.HtmlControls.HtmlTitle __ctrl5 = this.@__BuildControl__control8();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl5);
            
            #line 175 "ConsForm/SGBDRead.aspx"
            // Traced only after all five children are attached, so the head is complete when
            // reported.
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 175, 390, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control10() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
<body>
    ");

            #line 565 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 565, 14, true });

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control11() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
        <div style=""position: absolute; width: 100%; height: 99.8%; overflow-y: hidden; top: 1px; left: 0px"">
            <div class=""u93_div"">
                <div style=""float: left; width: 50%""><span style=""left: 20px; position: absolute; top: 50%; transform: translateY(-50%); font-size: 15px""></span></div>
                <div style=""float: right; width: 50%"">
                    <a href=""javaScript:history.back(-1)"" style=""text-decoration: none; color: #333"">
                        <img src=""../images/u96.png"" style=""position: absolute; top: 50%; transform: translateY(-50%); right: 52px; width: 20px; height: 20px;"" />
                        <span style=""right: 20px; position: absolute; top: 50%; transform: translateY(-50%); font-size: 15px"">返回</span>
                    </a>
                </div>
            </div>
            <div style=""height: 90%; overflow: auto; width: 98%; margin: auto"">
                ");

            #line 611 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 611, 944, true });

            #line default
            #line hidden
            
            #line 611 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlStaffNo() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;

            #line 1555 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            // Assigned before any property is set, so the field and the tree point to the same
            // instance from the start.
            this.StaffNo = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "StaffNo";

            #line default
            #line hidden
            
            #line 1555 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 1555, 51, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control12() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
                <div class=""layui-row"" style=""border-bottom: 1px solid #ccc;"">
                    <div class=""layui-col-xs10"" style=""padding: 10px;"">
                        <span style=""font-size: 15px; color:orange; font-weight: bold"">业主信息</span>
                    </div>
                </div>
                <div class=""layui-row"" style=""padding-top: 15px; width: 95%; margin: auto"">
                    <div class=""layui-col-xs12 layui-form"">
                        ");

            #line 1606 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 1606, 485, true });

            #line default
            #line hidden
            
            #line 1606 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblName() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 2091 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblName = @__ctrl;
            // Applies the stylesheet-theme skin before the ID and attributes are set. Values
            // assigned on the lines after it therefore win over the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblName";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-key", "true");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "");

            #line default
            #line hidden
            
            #line 2091 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 2091, 67, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control13() {
            System.Web.UI.LiteralControl @__ctrl;
            // Closes the row opened around lblName and opens an identical row for lblTel.
            // control14, control15 and control19 repeat this close-and-reopen shape for the next
            // label.
            @__ctrl = new System.Web.UI.LiteralControl(@"
                    </div>
                </div>
                <div class=""layui-row"" style=""padding-top: 15px; width: 95%; margin: auto"">
                    <div class=""layui-col-xs12 layui-form"">
                        ");

            #line 2158 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 2158, 232, true });

            #line default
            #line hidden
            
            #line 2158 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblTel() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 2390 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblTel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblTel";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-key", "true");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "");

            #line default
            #line hidden
            
            #line 2390 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 2390, 66, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control14() {
            System.Web.UI.LiteralControl @__ctrl;
            // Closes the lblTel row and opens the row that holds lblAddress.
            @__ctrl = new System.Web.UI.LiteralControl(@"
                    </div>
                </div>
                <div class=""layui-row"" style=""padding-top: 15px; width: 95%; margin: auto"">
                    <div class=""layui-col-xs12 layui-form"">
                        ");

            #line 2456 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 2456, 232, true });

            #line default
            #line hidden
            
            #line 2456 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblAddress() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 2688 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAddress = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAddress";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-key", "true");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "");

            #line default
            #line hidden
            
            #line 2688 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 2688, 70, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control15() {
            System.Web.UI.LiteralControl @__ctrl;
            // Closes the lblAddress row and opens the row for lblAddressDetail. The doubled space
            // in the class list has no effect on how the classes apply.
            @__ctrl = new System.Web.UI.LiteralControl(@"
                    </div>
                </div>
                <div class=""layui-row"" style=""padding-top: 15px; width: 95%; margin: auto"">
                    <div class=""layui-col-xs12  layui-form"">
                        ");

            #line 2758 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 2758, 233, true });

            #line default
            #line hidden
            
            #line 2758 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblAddressDetail() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 2991 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAddressDetail = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAddressDetail";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-key", "true");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "");

            #line default
            #line hidden
            
            #line 2991 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 2991, 76, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control16() {
            System.Web.UI.LiteralControl @__ctrl;
            // Closes the owner section's last row and writes the 经销商名称 (dealer name) header. It
            // then opens the row that holds lblJXS.
            @__ctrl = new System.Web.UI.LiteralControl(@"
                    </div>
                </div>
                <div class=""layui-row"" style=""border-bottom: 1px solid #ccc;"">
                    <div class=""layui-col-xs10"" style=""padding: 10px;"">
                        <span style=""font-size: 15px; color: orange; font-weight: bold"">经销商名称</span>
                    </div>
                </div>
                <div class=""layui-row"" style=""padding-top: 15px; width: 95%; margin: auto"">
                    <div class=""layui-col-xs12 layui-form"">
                        ");

            #line 3067 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 3067, 539, true });

            #line default
            #line hidden
            
            #line 3067 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblJXS() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 3606 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblJXS = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblJXS";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-key", "true");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "");

            #line default
            #line hidden
            
            #line 3606 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 3606, 66, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control17() {
            System.Web.UI.LiteralControl @__ctrl;
            // Closes the dealer row and writes the 工单信息 (work order information) header. It then
            // opens the row for lblDocNo.
            @__ctrl = new System.Web.UI.LiteralControl(@"
                    </div>
                </div>
                 <div class=""layui-row"" style=""border-bottom: 1px solid #ccc;"">
                    <div class=""layui-col-xs10"" style=""padding: 10px;"">
                        <span style=""font-size: 15px; color: orange; font-weight: bold"">工单信息</span>
                    </div>
                </div>
                <div class=""layui-row"" style=""padding-top: 15px; width: 95%; margin: auto"">
                    <div class=""layui-col-xs12 layui-form"">
                        ");

            #line 3672 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 3672, 539, true });

            #line default
            #line hidden
            
            #line 3672 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblDocNo() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 4211 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDocNo = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDocNo";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-key", "true");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "");

            #line default
            #line hidden
            
            #line 4211 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 4211, 68, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control18() {
            System.Web.UI.LiteralControl @__ctrl;
            // Closes the work order row and writes the 水工信息 (plumber information) header. It then
            // opens the row for lblSGName.
            @__ctrl = new System.Web.UI.LiteralControl(@"
                    </div>
                </div>
                      <div class=""layui-row"" style=""border-bottom: 1px solid #ccc;"">
                    <div class=""layui-col-xs10"" style=""padding: 10px;"">
                        <span style=""font-size: 15px; color: orange; font-weight: bold"">水工信息</span>
                    </div>
                </div>
                 <div class=""layui-row"" style=""padding-top: 15px; width: 95%; margin: auto"">
                    <div class=""layui-col-xs12 layui-form"">
                        ");

            #line 4279 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 4279, 545, true });

            #line default
            #line hidden
            
            #line 4279 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblSGName() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 4824 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblSGName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSGName";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "");

            #line default
            #line hidden
            
            #line 4824 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 4824, 53, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control19() {
            System.Web.UI.LiteralControl @__ctrl;
            // Closes the lblSGName row and opens the row for lblSGTel, the same fragment shape as
            // control13.
            @__ctrl = new System.Web.UI.LiteralControl(@"
                    </div>
                </div>
                <div class=""layui-row"" style=""padding-top: 15px; width: 95%; margin: auto"">
                    <div class=""layui-col-xs12 layui-form"">
                        ");

            #line 4877 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 4877, 232, true });

            #line default
            #line hidden
            
            #line 4877 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblSGTel() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 5109 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblSGTel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSGTel";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "");

            #line default
            #line hidden
            
            #line 5109 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 5109, 52, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control20() {
            System.Web.UI.LiteralControl @__ctrl;
            // Closes the plumber row and writes the 备注 (remarks) header. It then opens the row
            // that holds lblMemo.
            @__ctrl = new System.Web.UI.LiteralControl(@"
                    </div>
                </div>
                 <div class=""layui-row"" style=""border-bottom: 1px solid #ccc;"">
                    <div class=""layui-col-xs10"" style=""padding: 10px;"">
                        <span style=""font-size: 15px; color: orange; font-weight: bold"">备注</span>
                    </div>
                </div>
                 <div class=""layui-row"" style=""padding-top: 15px; width: 95%; margin: auto"">
                    <div class=""layui-col-xs12 layui-form"">
                        ");

            #line 5161 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 5161, 538, true });

            #line default
            #line hidden
            
            #line 5161 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblMemo() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 5699 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblMemo = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMemo";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "");

            #line default
            #line hidden
            
            #line 5699 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 5699, 60, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control21() {
            System.Web.UI.LiteralControl @__ctrl;
            // Closes the remarks row and writes the 管路图 (pipe diagram) header. It then opens a
            // table and a tr with a height of 20 and leaves them open, so the GLPhoto cell added
            // next lands inside that row.
            @__ctrl = new System.Web.UI.LiteralControl(@"
                    </div>
                </div>
                 <div class=""layui-row"" style=""border-bottom: 1px solid #ccc;"">
                    <div class=""layui-col-xs10"" style=""padding: 10px;"">
                        <span style=""font-size: 15px; color: orange; font-weight: bold"">管路图</span>
                    </div>
                </div>
                 <div class=""layui-row"" style=""padding-top: 15px; width: 95%; margin: auto"">
                    <div class=""layui-col-xs12 layui-form"">
                         <table class=""td"" bordercolor=""white"" cellspacing=""0""  width=""100%"" align=""center"" bgcolor=""#e8eef3"" border=""1"">
                                    <tr height=""20"">
                                        ");

            #line 5759 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 5759, 748, true });

            #line default
            #line hidden
            
            #line 5759 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControlGLPhoto() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;

            #line 6507 "ConsForm/SGBDRead.aspx"
            // The string passed to the constructor is the tag name, so the element renders as td.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.GLPhoto = @__ctrl;
            @__ctrl.ID = "GLPhoto";
            // Width and RowSpan render as width="600" and rowspan="3" on the td. Align renders as
            // align="left".
            @__ctrl.Width = "600";
            @__ctrl.RowSpan = 3;
            @__ctrl.Align = "left";

            #line default
            #line hidden
            
            #line 6507 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 6507, 74, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control22() {
            System.Web.UI.LiteralControl @__ctrl;
            // Closes the pipe diagram tr and table and writes the 全景图 (panorama) header. It then
            // opens a second table and row, which are left open for QJPhoto.
            @__ctrl = new System.Web.UI.LiteralControl(@"
                                    </tr>
                         </table>
                    </div>
                </div>
                <div class=""layui-row"" style=""border-bottom: 1px solid #ccc;"">
                    <div class=""layui-col-xs10"" style=""padding: 10px;"">
                        <span style=""font-size: 15px; color: orange; font-weight: bold"">全景图</span>
                    </div>
                </div>
                 <div class=""layui-row"" style=""padding-top: 15px; width: 95%; margin: auto"">
                    <div class=""layui-col-xs12 layui-form"">
                        <table class=""td"" bordercolor=""white"" cellspacing=""0""  width=""100%"" align=""center"" bgcolor=""#e8eef3"" border=""1"">
                                    <tr height=""20"">
                                        ");

            #line 6581 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 6581, 824, true });

            #line default
            #line hidden
            
            #line 6581 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControlQJPhoto() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;

            #line 7405 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.QJPhoto = @__ctrl;
            @__ctrl.ID = "QJPhoto";
            @__ctrl.Width = "600";
            @__ctrl.RowSpan = 3;
            @__ctrl.Align = "left";

            #line default
            #line hidden
            
            #line 7405 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 7405, 74, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control23() {
            System.Web.UI.LiteralControl @__ctrl;
            // Closes the panorama row and table and opens a centered row. The four buttons and the
            // spacers between them go into this row.
            @__ctrl = new System.Web.UI.LiteralControl(@"
                                    </tr>
                         </table>
                    </div>
                </div>
                <div class=""layui-row"" style=""padding-top: 15px; width: 95%; margin: auto; text-align: center"">
                    ");

            #line 7479 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 7479, 265, true });

            #line default
            #line hidden
            
            #line 7479 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnAdd() {
            System.Web.UI.WebControls.Button @__ctrl;

            #line 7744 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnAdd = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Text = "新增";
            @__ctrl.ID = "btnAdd";
            @__ctrl.CssClass = "layui-btn layui-btn-normal layui-btn-sm";
            // The handler is bound by name when the control is built. Renaming or removing
            // btnAdd_Click in ConsForm_SGBDRead stops this from compiling.
            @__ctrl.Click += new System.EventHandler(this.btnAdd_Click);

            #line default
            #line hidden
            
            #line 7744 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 7744, 127, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control24() {
            System.Web.UI.LiteralControl @__ctrl;
            // Only whitespace. Placed between the inline buttons, it renders as a gap, so removing
            // it makes the buttons touch. control25 and control26 play the same role.
            @__ctrl = new System.Web.UI.LiteralControl(@"
                    ");

            #line 7871 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 7871, 22, true });

            #line default
            #line hidden
            
            #line 7871 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnEdit() {
            System.Web.UI.WebControls.Button @__ctrl;

            #line 7893 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnEdit = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Text = "编辑";
            @__ctrl.ID = "btnEdit";
            @__ctrl.CssClass = "layui-btn layui-btn-normal layui-btn-sm";
            @__ctrl.Click += new System.EventHandler(this.btnEdit_Click);

            #line default
            #line hidden
            
            #line 7893 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 7893, 129, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control25() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
                    ");

            #line 8022 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 8022, 22, true });

            #line default
            #line hidden
            
            #line 8022 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnDel() {
            System.Web.UI.WebControls.Button @__ctrl;

            #line 8044 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnDel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Text = "删除";
            @__ctrl.ID = "btnDel";
            @__ctrl.CssClass = "layui-btn layui-btn-normal layui-btn-sm";
            @__ctrl.Click += new System.EventHandler(this.btnDel_Click);

            #line default
            #line hidden
            
            #line 8044 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 8044, 127, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control26() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
                    ");

            #line 8171 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 8171, 22, true });

            #line default
            #line hidden
            
            #line 8171 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnExit() {
            System.Web.UI.WebControls.Button @__ctrl;

            #line 8193 "ConsForm/SGBDRead.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnExit = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Text = "退出";
            @__ctrl.ID = "btnExit";
            @__ctrl.CssClass = "layui-btn layui-btn-normal layui-btn-sm";
            @__ctrl.Click += new System.EventHandler(this.btnExit_Click);

            #line default
            #line hidden
            
            #line 8193 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 8193, 129, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control27() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
                </div>
            </div>
            <div style=""position: absolute; height: 4%; top: 95%; width: 100%; text-align: center""><span class=""u75"">示例软件工作室</span></div>
        </div>
    ");

            #line 8322 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 8322, 210, true });

            #line default
            #line hidden
            
            #line 8322 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            // Stored in the inherited field before any children are added, so page code can reach
            // the form even while the tree is still being built.
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            
            #line 1006 "ConsForm/SGBDRead.aspx"
            // The first child is the container and top bar fragment, so the layout opens before
            // StaffNo and the sections.
            System.Web.UI.LiteralControl __ctrl1 = this.@__BuildControl__control11();


            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            
            #line 1555 "ConsForm/SGBDRead.aspx"
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl2 = this.@__BuildControlStaffNo();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl2);
            
            #line 1596 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl3 = this.@__BuildControl__control12();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl3);
            
            #line 2066 "ConsForm/SGBDRead.aspx"
            System.Web.UI.WebControls.Label __ctrl4 = this.@__BuildControllblName();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl4);
            
            #line 2158 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl5 = this.@__BuildControl__control13();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl5);
            
            #line 2365 "ConsForm/SGBDRead.aspx"
            System.Web.UI.WebControls.Label __ctrl6 = this.@__BuildControllblTel();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl6);
            
            #line 2456 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl7 = this.@__BuildControl__control14();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl7);
            
            #line 2663 "ConsForm/SGBDRead.aspx"
            System.Web.UI.WebControls.Label __ctrl8 = this.@__BuildControllblAddress();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl8);
            
            #line 2758 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl9 = this.@__BuildControl__control15();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl9);
            
            #line 2966 "ConsForm/SGBDRead.aspx"
            System.Web.UI.WebControls.Label __ctrl10 = this.@__BuildControllblAddressDetail();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl10);
            
            #line 3067 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl11 = this.@__BuildControl__control16();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl11);
            
            #line 3581 "ConsForm/SGBDRead.aspx"
            System.Web.UI.WebControls.Label __ctrl12 = this.@__BuildControllblJXS();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl12);
            
            #line 3672 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl13 = this.@__BuildControl__control17();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl13);
            
            #line 4186 "ConsForm/SGBDRead.aspx"
            System.Web.UI.WebControls.Label __ctrl14 = this.@__BuildControllblDocNo();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl14);
            
            #line 4279 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl15 = this.@__BuildControl__control18();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl15);
            
            #line 4801 "ConsForm/SGBDRead.aspx"
            System.Web.UI.WebControls.Label __ctrl16 = this.@__BuildControllblSGName();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl16);
            
            #line 4877 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl17 = this.@__BuildControl__control19();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl17);
            
            #line 5086 "ConsForm/SGBDRead.aspx"
            System.Web.UI.WebControls.Label __ctrl18 = this.@__BuildControllblSGTel();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl18);
            
            #line 5161 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl19 = this.@__BuildControl__control20();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl19);
            
            #line 5676 "ConsForm/SGBDRead.aspx"
            System.Web.UI.WebControls.Label __ctrl20 = this.@__BuildControllblMemo();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl20);
            
            #line 5759 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl21 = this.@__BuildControl__control21();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl21);
            
            #line 6413 "ConsForm/SGBDRead.aspx"
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl22 = this.@__BuildControlGLPhoto();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl22);
            
            #line 6581 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl23 = this.@__BuildControl__control22();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl23);
            
            #line 7311 "ConsForm/SGBDRead.aspx"
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl24 = this.@__BuildControlQJPhoto();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl24);
            
            #line 7479 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl25 = this.@__BuildControl__control23();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl25);
            
            #line 7738 "ConsForm/SGBDRead.aspx"
            // Each button follows the fragment that opens the button row. The whitespace literals
            // alternate with the buttons, ending with btnExit before the closing fragment.
            System.Web.UI.WebControls.Button __ctrl26 = this.@__BuildControlbtnAdd();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl26);
            
            #line 7871 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl27 = this.@__BuildControl__control24();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl27);
            
            #line 7882 "ConsForm/SGBDRead.aspx"
            System.Web.UI.WebControls.Button __ctrl28 = this.@__BuildControlbtnEdit();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl28);
            
            #line 8022 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl29 = this.@__BuildControl__control25();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl29);
            
            #line 8033 "ConsForm/SGBDRead.aspx"
            System.Web.UI.WebControls.Button __ctrl30 = this.@__BuildControlbtnDel();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl30);
            
            #line 8171 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl31 = this.@__BuildControl__control26();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl31);
            
            #line 8182 "ConsForm/SGBDRead.aspx"
            System.Web.UI.WebControls.Button __ctrl32 = this.@__BuildControlbtnExit();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl32);
            
            #line 8322 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl33 = this.@__BuildControl__control27();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl33);
            
            #line 579 "ConsForm/SGBDRead.aspx"
            // Traced last, after all 33 children, so the form is reported with its full content.
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 579, 7960, false });
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control28() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
</body>
</html>");

            #line 8539 "ConsForm/SGBDRead.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, null, 8539, 18, true });

            #line default
            #line hidden
            
            #line 8539 "ConsForm/SGBDRead.aspx"
    
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(consform_sgbdread_aspx @__ctrl) {
            // Runs first so that the page's culture settings are in place before any child control
            // is created.
            this.InitializeCulture();
            
            #line 105 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl1 = this.@__BuildControl__control2();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);

            #line 175 "ConsForm/SGBDRead.aspx"
            System.Web.UI.HtmlControls.HtmlHead @__ctrl2 = this.@__BuildControl__control3();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            
            #line 565 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl3 = this.@__BuildControl__control10();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl3);
            
            #line 579 "ConsForm/SGBDRead.aspx"
            System.Web.UI.HtmlControls.HtmlForm __ctrl4 = this.@__BuildControlform1();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl4);
            
            #line 8539 "ConsForm/SGBDRead.aspx"
            System.Web.UI.LiteralControl __ctrl5 = this.@__BuildControl__control28();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl5);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Attaches the shared dependency list from the constructor to this request. That list
            // holds the markup and code file paths.
            this.AddWrappedFileDependencies(global::ASP.consform_sgbdread_aspx.@__fileDependencies);
            // Turns on request validation for this page's form, query string and cookie values.
            // They are checked when they are accessed.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1058341726;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
