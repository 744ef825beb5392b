/*
 * Builds the server-side control tree for the account-editing page at
 * ~/Manager/UpdateAccount.aspx, on top of the Maneger_UpdateAccount base class, and fills in that
 * class's fields. FrameworkInitialize drives the work. It calls __BuildControlTree, which adds the
 * head, the body opener, form1 and the closing tags in document order. Inside form1, literal HTML
 * chunks alternate with input controls for account, name, phone, account type, VIP dates, parent
 * account and two hidden code fields. Shared static state is the dependency list built by the
 * first instance and a tracing method looked up once, which every builder calls and which does
 * nothing when it is absent. In the browser, the embedded script checks the form and posts it as
 * JSON to the EditAccount page method.
 */
#pragma warning disable 1591

namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Bussiness;
    using Utility;
    
    /// <summary>
    ///manager_updateaccount_aspx 的类
    ///</summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class manager_updateaccount_aspx : Maneger_UpdateAccount, System.Web.IHttpHandler {
        
        /// <summary>
        /// Has no initializer, so it starts false. The first constructor run sets it to true, and
        /// later instances then reuse __fileDependencies instead of rebuilding it.
        /// </summary>
        static bool __initialized;

        /// <summary>
        /// Holds the wrapped dependency list for the markup and its code-behind. The constructor
        /// fills it once, and every FrameworkInitialize call hands it to
        /// AddWrappedFileDependencies, so it has to be set before that method runs.
        /// </summary>
        static object __fileDependencies;

        /// <summary>
        /// Fixes the page's app-relative path, builds the shared dependency list on first use, and
        /// raises the script timeout for the request being served.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public manager_updateaccount_aspx() {
            string[] dependencies;
            // Ties this instance to its markup file's app-relative path, which is the same path
            // that heads the dependency list below.
            this.AppRelativeVirtualPath = "~/Manager/UpdateAccount.aspx";
            // Only an instance that finds the flag still false enters this block. Every instance
            // after that skips the array and the wrapping call.
            if ((ASP.manager_updateaccount_aspx.__initialized == false)) {
                dependencies = new string[2];
                dependencies[0] = "~/Manager/UpdateAccount.aspx";
                dependencies[1] = "~/Manager/UpdateAccount.aspx.cs";
                // GetWrappedFileDependencies turns the two listed paths, the markup and its
                // code-behind, into the form that AddWrappedFileDependencies later accepts. The
                // flag is set only after this succeeds, so an exception here leaves the next
                // instance to try again.
                ASP.manager_updateaccount_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.manager_updateaccount_aspx.__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30000000 allows about 347 days (30000000 /
            // 86400) before the request is cut off.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Emits the leading doctype and the opening html tag as raw text. It is the first child
        /// added in __BuildControlTree, so it always renders before the head.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control2() {
            System.Web.UI.LiteralControl @__ctrl;
            // LiteralControl writes this text out exactly as given, line breaks included, with no
            // encoding.
            @__ctrl = new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html>\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"

// Passes the control and the four values after it, unchanged, to the tracing helper. When no
// helper was found the call does nothing, so these values never change the rendered page.
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 114, 68, true});

            
            return @__ctrl;
        }

        /// <summary>
        /// Looks up a tracing helper type by its assembly-qualified name and returns its public
        /// method with the given name. The result is null when the type is not found, and also when
        /// the type lacks that method.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            global::System.Type helperType;
            // Uses the string overload of Type.GetType without throwOnError, so a type that cannot
            // be found yields null rather than an exception.
            helperType = global::System.Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.BrowserLink.Tracing, Version=17.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            // Only a loaded type is asked for the method. GetMethod can still return null if the
            // name does not exist on it.
            if ((helperType != null)) {
                return helperType.GetMethod(helperName);
            }
            // A null here leaves __PageInspector_SetTraceDataMethod null, which turns every trace
            // call on the page into a no-op.
            return null;
        }

        /// <summary>
        /// Every builder calls this with its finished control. The null check makes the page render
        /// identically whether or not the helper is present.
        /// </summary>
        private void __PageInspector_SetTraceData(object[] parameters) {
            // The helper method is static, so it is invoked with a null target and the caller's
            // argument array as is.
            if ((ASP.manager_updateaccount_aspx.__PageInspector_SetTraceDataMethod != null)) {
                ASP.manager_updateaccount_aspx.__PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }

        /// <summary>
        /// Builds the Content-Type meta tag that declares UTF-8. It is the first child of the head,
        /// so it precedes the other head elements.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            @__ctrl.Content = "text/html; charset=utf-8";
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"

this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 205, 68, false});

            
            return @__ctrl;
        }

        /// <summary>
        /// Builds the viewport meta tag. It sizes the page to the device and turns off user zoom
        /// through maximum-scale and user-scalable.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            @__ctrl.Name = "viewport";
            @__ctrl.Content = "width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no";
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"

this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 279, 125, false});

            
            return @__ctrl;
        }

        /// <summary>
        /// Builds the stylesheet link for the layui CSS. The href is relative to the page's URL, so
        /// it resolves against the parent of the Manager folder.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            @__ctrl.Href = "../js/layui2.2.3/css/layui.css";
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"

this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 410, 62, false});

            
            return @__ctrl;
        }

        /// <summary>
        /// Adds the script tags in a fixed order: jQuery, then layui core, then the element, form
        /// and table modules. The body script needs both $ and layui to be defined by the time it
        /// runs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control7() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n    <script src=\"../js/jquery-1.11.1.min.js\"></script>\r\n    <script src=\"../js/layui2.2.3/layui.js\"></script>\r\n    <script src=\"../js/layui2.2.3/lay/modules/element.js\"></script>\r\n    <script src=\"../js/layui2.2.3/lay/modules/form.js\"></script>\r\n    <script src=\"../js/layui2.2.3/lay/modules/table.js\"></script>\r\n    ");
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"

this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 472, 319, true});

            
            return @__ctrl;
        }

        /// <summary>
        /// Builds an empty title element, which ends up as the last child of the head.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            
            #line 791 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 791, 15, false});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Assembles the head from the charset meta, viewport meta, stylesheet, script block and
        /// title. Children render in the order they are added, so this order is the output order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The "head" argument makes the control render as a head element.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl1 = this.@__BuildControl__control4();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            
            #line 180
            // This is the same head object, cast once and used for the remaining four children.
            System.Web.UI.HtmlControls.HtmlHead @__parser = ((System.Web.UI.HtmlControls.HtmlHead)(@__ctrl));
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl2 = this.@__BuildControl__control5();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__parser)).AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl3 = this.@__BuildControl__control6();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__parser)).AddParsedSubObject(@__ctrl3);
            System.Web.UI.LiteralControl @__ctrl4 = this.@__BuildControl__control7();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__parser)).AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl5 = this.@__BuildControl__control8();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__parser)).AddParsedSubObject(@__ctrl5);

            #line 1 "..\..\Manager\UpdateAccount.aspx"
// Reports the head to the tracing helper only after all five children are attached.
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 182, 633, false});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Closes the head region and opens body. __BuildControlTree places it between the head and
        /// form1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control9() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n<body>\r\n    ");
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 815, 14, true});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Starts the form content with a header row holding the 编辑账户 title and a back link that
        /// calls history.go(-1). It then opens the first field row and leaves its divs open for
        /// userNo and the next literal to close.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control10() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n    <div class=\"layui-row\" style=\"border-bottom:1px solid #8fc2f8;\">\r\n                <div class=\"layui-col-xs9\"  style=\"padding:10px;\">\r\n                    <span style=\"font-size:16px;color:#45add4\">编辑账户:</span>\r\n                </div>\r\n        <div class=\"layui-col-xs3\"  style=\"padding:10px;text-align:right\">\r\n           <a href=\"javaScript:history.go(-1)\">  <img src=\"../images/uback.png\" style=\"width:30px\"  /> </a>\r\n             </div>\r\n            </div>\r\n            \r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">账户:</span>\r\n                </div>\r\n                <div class=\"layui-col-xs9\">\r\n                    ");
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 861, 802, true});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the account box, stored in the base class's userNo field. It is read-only in the
        /// browser and empty at build time, and the save script sends its value as staffNo.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControluserNo() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            
            #line 44 "..\..\Manager\UpdateAccount.aspx"
// Setting the base class field here, during FrameworkInitialize, lets code in the base class reach
// this control by name in every later page event.
this.userNo = @__ctrl;
            
            #line default
            #line hidden
            
            #line 29 "..\..\Manager\UpdateAccount.aspx"
@__ctrl.ID = "userNo";
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["class"] = "layui-input"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["type"] = "text"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 // Starts empty, so any value the user sees must be set on userNo.Value after the tree is built.
 @__ctrl.Value = "";
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 // The readonly attribute stops users from editing the account number in the browser, but jQuery
 // still reads its value for the post.
 @__ctrl.Attributes["readonly"] = "readonly"; 
            
            #line default
            #line hidden
            
            #line 29 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 1663, 97, false});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Closes the account row and opens the 姓名 row. Each literal between two inputs closes the
        /// previous row and opens the next, so the pieces only form valid markup in exactly this
        /// order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control11() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n          <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">姓名:</span>\r\n                </div>\r\n                <div class=\"layui-col-xs9\">\r\n                    ");
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 1760, 365, true});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the name box, stored in the base Name field, with autocomplete off. The save
        /// script refuses to post while it is empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlName() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            
            #line 40 "..\..\Manager\UpdateAccount.aspx"
this.Name = @__ctrl;
            
            #line default
            #line hidden
            
            #line 30 "..\..\Manager\UpdateAccount.aspx"
@__ctrl.ID = "Name";
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["class"] = "layui-input"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["type"] = "text"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 // Starts empty, like the other text boxes, so the page shows no name until the server side sets
 // Name.Value.
 @__ctrl.Value = "";
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["placeholder"] = ""; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["autocomplete"] = "off"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 // MaxLength renders as the maxlength attribute. For example, typing an 11-character name stops at
 // the tenth character in the browser.
 @__ctrl.MaxLength = 10; 
            
            #line default
            #line hidden
            
            #line 30 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 2125, 124, false});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control12() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n        <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">手机号:</span>\r\n                </div>\r\n                <div class=\"layui-col-xs9\">\r\n                    ");
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 2249, 364, true});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the phone box for the 手机号 row, stored in the base Phone field. Like the account
        /// box it is read-only, and its value is sent as telephone.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlPhone() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            
            #line 41 "..\..\Manager\UpdateAccount.aspx"
this.Phone = @__ctrl;
            
            #line default
            #line hidden
            
            #line 31 "..\..\Manager\UpdateAccount.aspx"
@__ctrl.ID = "Phone";
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["class"] = "layui-input"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["type"] = "text"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 // Empty initial value; because the box is read-only, only a value set on the server side can
 // reach the post.
 @__ctrl.Value = "";
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["placeholder"] = ""; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["readonly"] = "readonly"; 
            
            #line default
            #line hidden
            
            #line 31 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 2613, 112, false});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Opens the 账户类型 row. The extra layui-form class on this cell lets layui.form.render() in
        /// the script restyle the select inside it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control13() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">账户类型:</span>\r\n                </div>\r\n                <div class=\"layui-col-xs9 layui-form\">\r\n                    ");
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 2725, 380, true});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the account type dropdown, stored in the base userType field. This builder adds
        /// no options to it, and the save script treats the values "1" and "2" specially.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlSelect @__BuildControluserType() {
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlSelect();
            
            #line 55 "..\..\Manager\UpdateAccount.aspx"
this.userType = @__ctrl;
            
            #line default
            #line hidden
            
            #line 32 "..\..\Manager\UpdateAccount.aspx"
@__ctrl.ID = "userType";
            
            #line default
            #line hidden
            
            #line 32 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["lay-verify"] = "ut"; 
            
            #line default
            #line hidden
            
            #line 55 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 3105, 85, false});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Opens the VIP起始时间 row, which holds beginDate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control14() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">VIP起始时间:</span>\r\n                </div>\r\n                <div class=\"layui-col-xs9\">\r\n                    ");
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 3190, 372, true});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the VIP start date box, stored in beginDate. The laydate picker bound to
        /// #beginDate writes yyyy-MM-dd, which the script both compares and sends as beginDate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlbeginDate() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            
            #line 47 "..\..\Manager\UpdateAccount.aspx"
this.beginDate = @__ctrl;
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 // A plain text box. Its date format comes only from the picker, so typed text is not forced into
 // yyyy-MM-dd.
 @__ctrl.Attributes["type"] = "text"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["placeholder"] = "起始日期"; 
            
            #line default
            #line hidden
            
            #line 36 "..\..\Manager\UpdateAccount.aspx"
@__ctrl.ID = "beginDate";
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 // beginDate and endDate are both given the Name TrnDate. The script reads them by id, not by
 // name.
 @__ctrl.Name = "TrnDate"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["class"] = "layui-input"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["autocomplete"] = "off"; 
            
            #line default
            #line hidden
            
            #line 36 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 3562, 124, false});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Opens the VIP结束时间 row, which holds endDate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control15() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">VIP结束时间:</span>\r\n                </div>\r\n                <div class=\"layui-col-xs9\">\r\n                    ");
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 3686, 372, true});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the VIP end date box, stored in endDate. Its laydate picker also writes
        /// yyyy-MM-dd and sets an upper limit on the dates it offers.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlendDate() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            
            #line 48 "..\..\Manager\UpdateAccount.aspx"
this.endDate = @__ctrl;
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 // Like beginDate, typing is not blocked, so the string comparison in the script only holds when
 // both values keep the picker's format.
 @__ctrl.Attributes["type"] = "text"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["placeholder"] = "截止日期"; 
            
            #line default
            #line hidden
            
            #line 37 "..\..\Manager\UpdateAccount.aspx"
@__ctrl.ID = "endDate";
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Name = "TrnDate"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["class"] = "layui-input"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["autocomplete"] = "off"; 
            
            #line default
            #line hidden
            
            #line 37 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 4058, 123, false});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Opens the 所属父亲账户 row, which holds fAccount.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control16() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n\r\n        <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">所属父亲账户:</span>\r\n                </div>\r\n                <div class=\"layui-col-xs9\">\r\n                    ");
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 4181, 369, true});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the editable fAccount box, sent as SuperiorAccount. The script requires it only
        /// when the account type value is "2".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlfAccount() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            
            #line 43 "..\..\Manager\UpdateAccount.aspx"
this.fAccount = @__ctrl;
            
            #line default
            #line hidden
            
            #line 38 "..\..\Manager\UpdateAccount.aspx"
@__ctrl.ID = "fAccount";
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["class"] = "layui-input"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["type"] = "text"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 // Empty initial value, so a parent account already on record shows only if the server side sets
 // fAccount.Value.
 @__ctrl.Value = "";
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["placeholder"] = ""; 
            
            #line default
            #line hidden
            
            #line 38 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 4550, 94, false});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Opens a row styled display:none, so the YzmI box and its button are built and rendered
        /// but never visible.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control17() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n          <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto;display:none\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">验证码:</span>\r\n                </div>\r\n                <div class=\"layui-col-xs5\">\r\n                    ");
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 4644, 379, true});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the YzmI box inside the hidden row. The save script neither reads nor sends its
        /// value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlYzmI() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            
            #line 56 "..\..\Manager\UpdateAccount.aspx"
this.YzmI = @__ctrl;
            
            #line default
            #line hidden
            
            #line 33 "..\..\Manager\UpdateAccount.aspx"
@__ctrl.ID = "YzmI";
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["class"] = "layui-input"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["type"] = "text"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 // Empty initial value; since the row is hidden, the user has no way to fill it.
 @__ctrl.Value = "";
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["placeholder"] = ""; 
            
            #line default
            #line hidden
            
            #line 56 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 5023, 91, false});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Closes the YzmI cell and adds the YzmO button, whose click calls yzmGet with the button
        /// itself. It then opens a second hidden row, labelled 短信码, for Dxm.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control18() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n              <div class=\"layui-col-xs4\">\r\n                  <input type=\"button\"  class=\"layui-btn layui-btn-normal \" id=\"YzmO\" onclick=\"yzmGet(this)\" />\r\n                  </div>\r\n            </div>\r\n\r\n          <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto;display:none\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">短信码:</span>\r\n                </div>\r\n                <div class=\"layui-col-xs5\">\r\n                    ");
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 5114, 563, true});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the Dxm box inside the second hidden row. Like YzmI, it is not among the values
        /// the script sends.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlDxm() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            
            #line 42 "..\..\Manager\UpdateAccount.aspx"
this.Dxm = @__ctrl;
            
            #line default
            #line hidden
            
            #line 34 "..\..\Manager\UpdateAccount.aspx"
@__ctrl.ID = "Dxm";
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["class"] = "layui-input"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["type"] = "text"; 
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Value = "";
            
            #line default
            #line hidden
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
 @__ctrl.Attributes["placeholder"] = ""; 
            
            #line default
            #line hidden
            
            #line 34 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 5677, 90, false});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Closes the hidden rows, adds the dxm button with an empty handler and the btn1 save
        /// button, then adds the page script. On a btn1 click the script stops with a message if
        /// Name is empty, if beginDate sorts after endDate, if type "2" has no parent account, or
        /// if type "1" lacks either date. Otherwise it posts the seven values as JSON to
        /// UpdateAccount.aspx/EditAccount.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control19() {
            System.Web.UI.LiteralControl @__ctrl;
            // Dates are compared as strings, which orders them correctly only because both pickers
            // write zero-padded yyyy-MM-dd. If d in the response equals "1", the script shows a
            // success message and reloads the page; any other d is shown to the user as is, and a
            // failed request shows a generic retry message.
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n              <div class=\"layui-col-xs4\">\r\n                  <input type=\"button\"  class=\"layui-btn layui-btn-normal \" value=\"发送验证码\" id=\"dxm\" onclick=\"\" />\r\n                  </div>\r\n            </div>\r\n          \r\n          <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto;text-align:center\">\r\n              <input type=\"button\"  class=\"layui-btn layui-btn-danger \" value=\"保存信息\" id=\"btn1\"  />\r\n           </div>\r\n\r\n        <script>\r\n            layui.use(\'laydate\', function () {\r\n                var laydate = layui.laydate;\r\n\r\n                //执行一个laydate实例\r\n                laydate.render({\r\n                    elem: \'#beginDate\' //指定元素\r\n                    , format: \'yyyy-MM-dd\'\r\n                });\r\n                laydate.render({\r\n                    elem: \'#endDate\' //指定元素\r\n                    , format: \'yyyy-MM-dd\'\r\n                    , max: \'2119-12-31\'\r\n                });\r\n            });\r\n            layui.use(\'layer\', function () {\r\n                 layui.form.render();\r\n                $(\"#btn1\").on(\"click\", function () {\r\n                    var layer = layui.layer;\r\n                   if ($(\"#Name\").val() == \"\"){\r\n                        layer.msg(\"姓名不能为空\");\r\n                        return;\r\n                    }\r\n                    if ($(\"#beginDate\").val() > $(\"#endDate\").val()) {\r\n                        layer.msg(\"起始时间不能大于结束时间\");\r\n                        return;\r\n                    }\r\n                    if ($(\"#userType\").val()==\"2\"&&$(\"#fAccount\").val()==\"\") {\r\n                        layer.msg(\"更改为子账户时需要填写所属父账户！\");\r\n                        return;\r\n                    }\r\n                    if ($(\"#userType\").val() == \"1\") {\r\n                        if ($(\"#endDate\").val() == \"\" || $(\"#beginDate\").val() == \"\") {\r\n                        layer.msg(\"更改为VIP账户时需要填写起始时间！\");\r\n                        return;\r\n                        }\r\n                    }\r\n                    \r\n                $.ajax({\r\n                    url: \"UpdateAccount.aspx/EditAccount\",\r\n                    data: JSON.stringify({ staffNo: $(\"#userNo\").val(), staffName: $(\"#Name\").val(), userType: $(\"#userType\").val(), telephone: $(\"#Phone\").val(), beginDate: $(\"#beginDate\").val(), endDate: $(\"#endDate\").val(), SuperiorAccount: $(\"#fAccount\").val() }),\r\n                    type: \"post\",\r\n                    dataType: \"json\",\r\n                    contentType: \"application/json\",\r\n                    success: function (datas) {\r\n                        var dt = datas.d;\r\n                        if (dt == \"1\") {\r\n                            layer.msg(\'保存成功!\', function () {\r\n                                window.location.reload();\r\n                            }); \r\n                        } else {\r\n                            layer.msg(dt)\r\n                        }\r\n                    },\r\n                    error: function (datas) {\r\n                        layer.msg(\"服务器开小差了,请稍后重试！\");\r\n                    }\r\n                });\r\n                })\r\n\r\n            })\r\n        </script>\r\n    ");
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 5767, 3114, true});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds form1 with nineteen children: ten literals alternating with nine input controls.
        /// The add order is the render order, and each literal closes tags that the one before it
        /// opened.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            
            #line 28 "..\..\Manager\UpdateAccount.aspx"
// Stored in the base form1 field before any child is attached.
this.form1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 28 "..\..\Manager\UpdateAccount.aspx"
@__ctrl.ID = "form1";
            
            #line default
            #line hidden
            // The header literal goes first, so the title row and back link sit above every field.
            System.Web.UI.LiteralControl @__ctrl1 = this.@__BuildControl__control10();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl2 = this.@__BuildControluserNo();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3 = this.@__BuildControl__control11();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl4 = this.@__BuildControlName();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            System.Web.UI.LiteralControl @__ctrl5 = this.@__BuildControl__control12();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl6 = this.@__BuildControlPhone();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl6);
            System.Web.UI.LiteralControl @__ctrl7 = this.@__BuildControl__control13();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl7);
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl8 = this.@__BuildControluserType();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl8);
            System.Web.UI.LiteralControl @__ctrl9 = this.@__BuildControl__control14();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl9);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl10 = this.@__BuildControlbeginDate();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl10);
            System.Web.UI.LiteralControl @__ctrl11 = this.@__BuildControl__control15();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl11);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl12 = this.@__BuildControlendDate();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl12);
            System.Web.UI.LiteralControl @__ctrl13 = this.@__BuildControl__control16();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl13);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl14 = this.@__BuildControlfAccount();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl14);
            System.Web.UI.LiteralControl @__ctrl15 = this.@__BuildControl__control17();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl15);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl16 = this.@__BuildControlYzmI();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl16);
            System.Web.UI.LiteralControl @__ctrl17 = this.@__BuildControl__control18();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl17);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl18 = this.@__BuildControlDxm();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl18);
            // The script literal is added last, so btn1 and every element it looks up by id
            // already exist when the inline script binds its click handler.
            System.Web.UI.LiteralControl @__ctrl19 = this.@__BuildControl__control19();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl19);
            
            #line 143 "..\..\Manager\UpdateAccount.aspx"
// Reports form1 to the tracing helper only after all nineteen children are attached.
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 829, 8059, false});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Closes body and html; this is the last child added to the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control20() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n");
            
            #line 1 "..\..\Manager\UpdateAccount.aspx"
this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 8888, 20, true});
            
            #line default
            #line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.manager_updateaccount_aspx @__ctrl) {
            // InitializeCulture runs before any control is built, so whatever culture it sets is
            // already in place for every builder.
            this.InitializeCulture();
            System.Web.UI.LiteralControl @__ctrl1 = this.@__BuildControl__control2();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            // This is the same page object, cast once and used for the remaining children.
            ASP.manager_updateaccount_aspx @__parser = ((ASP.manager_updateaccount_aspx)(@__ctrl));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl2 = this.@__BuildControl__control3();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__parser)).AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3 = this.@__BuildControl__control9();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__parser)).AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl4 = this.@__BuildControlform1();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__parser)).AddParsedSubObject(@__ctrl4);
            // Closing tags come after form1, so everything in the form, script included, renders
            // inside body.
            System.Web.UI.LiteralControl @__ctrl5 = this.@__BuildControl__control20();

            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(@__parser)).AddParsedSubObject(@__ctrl5);
        }

        /// <summary>
        /// The page framework calls this early in the request, before the page lifecycle events. It
        /// runs the base version first and then builds the tree, so fields such as userNo are set
        /// before any later event reads them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Passing this makes the page the root of the tree, with the five top-level children
            // attached directly to it.
            this.@__BuildControlTree(this);
            // Registers the shared dependency list. The constructor has always run by this point,
            // so the static field is already set.
            this.AddWrappedFileDependencies(ASP.manager_updateaccount_aspx.@__fileDependencies);
            // Turns on request validation. Form, query string and cookie values are then checked
            // for potentially dangerous content when first read, and a failed check throws.
            this.Request.ValidateInput();
        }

        /// <summary>
        /// Returns a fixed value that the page framework reads for this page type; nothing else in
        /// the class uses it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -726500032;
        }

        /// <summary>
        /// Hands the request straight to the base page handler, which runs the full lifecycle,
        /// including FrameworkInitialize.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }

        /// <summary>
        /// Set when the type is initialized, so the helper lookup runs once for all instances. A
        /// null result disables every trace call on the page.
        /// </summary>
        static System.Reflection.MethodInfo @__PageInspector_SetTraceDataMethod = ASP.manager_updateaccount_aspx.@__PageInspector_LoadHelper("SetTraceData");
    }
}

#pragma warning restore 1591
