/*
 * Builds the mobile page for adding a construction site and hands each request to the page base
 * for rendering. FrameworkInitialize drives construction: __BuildControlTree appends the top-level
 * pieces in document order, and each builder creates one control, sets its attributes, adds its
 * children and reports it to an optional trace helper. The named input builders also store their
 * control in the page member of the same name so code-behind can reach it. Two static values are
 * shared by all instances: the wrapped file-dependency list, computed by the first constructor,
 * and the reflected trace method. Saving happens in the browser, where the trailing script
 * validates the fields and posts them with AJAX to MyConstructionSiteSave.ashx instead of posting
 * form1 back.
 */
namespace ASP {
    using System;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;
    using System.Web.UI.WebControls.WebParts;
    using System.Web;
    using System.Web.UI;
    using System.Web.SessionState;
    using System.Web.UI.HtmlControls;
    using System.Web.Caching;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.Routing;
    using System.Web.UI.WebControls;
    using System.Security.Principal;
    
    
    /// <summary>
    /// The page class derives from the MyConstructionSiteSave code-behind and also implements
    /// IHttpHandler, so the runtime can call ProcessRequest on it directly for
    /// ~/MyConstructionSiteSave.aspx.
    /// </summary>
    [CompilerGlobalScopeAttribute()]
    public class myconstructionsitesave_aspx : MyConstructionSiteSave, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag that the constructor checks so the dependency list is wrapped only by the
        /// first instance; later instances reuse the stored result.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Wrapped form of the two file paths listed in the constructor, shared by every instance
        /// and registered on each page in FrameworkInitialize; because the constructor runs before
        /// FrameworkInitialize on any instance, it is already set when it is read there.
        /// </summary>
        private static object @__fileDependencies;

        /// <summary>
        /// Resolved once, when the type is initialised; it stays null when the helper type cannot
        /// be loaded, and then every call to __PageInspector_SetTraceData does nothing.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = myconstructionsitesave_aspx.__PageInspector_LoadHelper("SetTraceData");

        /// <summary>
        /// Sets the page's app-relative virtual path and, on the first construction, computes the
        /// shared dependency list; runs for every request because a new page object handles each
        /// one.
        /// </summary>
        [DebuggerNonUserCode()]
        public myconstructionsitesave_aspx() {
            // The path is assigned before anything else so the page identifies itself as
            // ~/MyConstructionSiteSave.aspx for every later step that consults its virtual path.
            this.AppRelativeVirtualPath = "~/MyConstructionSiteSave.aspx";
            // First instance only: lists the markup file and its code file and passes them through
            // GetWrappedFileDependencies; the wrapped result is kept statically and added to each
            // page by FrameworkInitialize.
            if ((@__initialized == false)) {
                string[] dependencies = new string[2];
                dependencies[0] = "~/MyConstructionSiteSave.aspx";
                dependencies[1] = "~/MyConstructionSiteSave.aspx.cs";
                @__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                @__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30000000 lets a request run for roughly 347
            // days before the runtime stops it; the value is applied on every construction, not
            // only the first.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Emits the leading line breaks, the doctype and the opening html tag as fixed text;
        /// __BuildControlTree adds it first, which keeps the doctype at the top of the output.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control2() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html>\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
            // Hands the new control and fixed arguments to the optional trace helper; when the
            // helper was not found this call returns without doing anything, and every builder
            // below ends the same way.
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 124, 68, true});
            return @__ctrl;
        }

        /// <summary>
        /// Looks the helper type up by its assembly-qualified name with throwOnError set to false,
        /// so a missing assembly gives null rather than an exception; it then returns the public
        /// method with the given name, or null when the type is absent.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            Type helpers = Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.BrowserLink.Tracing, Version=17.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false, false);
            // Only a found type is asked for the method; otherwise the null return makes tracing a
            // no-op for the life of the application domain.
            if ((helpers != null)) {
                return helpers.GetMethod(helperName);
            }
            return null;
        }
        
        /// <summary>
        /// Calls the looked-up method as a static method (null target) with the caller's argument
        /// array; any exception raised inside it would reach the builder wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private void __PageInspector_SetTraceData(object[] parameters) {
            if ((myconstructionsitesave_aspx.__PageInspector_SetTraceDataMethod != null)) {
                myconstructionsitesave_aspx.__PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// Builds the meta element that declares the response as UTF-8 HTML; http-equiv is written
        /// as a raw attribute through IAttributeAccessor and the content through the Content
        /// property.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            @__ctrl.Content = "text/html; charset=utf-8";
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 219, 69, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the viewport meta element, which sizes the layout to the device width and turns
        /// off user zooming with maximum-scale=1.0 and user-scalable=no.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            @__ctrl.Name = "viewport";
            @__ctrl.Content = "width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no";
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 294, 126, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the link to css/baseCss.css; the href is relative, so the browser resolves it
        /// against the page URL, and moving the page to another folder would change where it
        /// points.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            @__ctrl.Href = "css/baseCss.css";
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 426, 48, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Inline style block: every span on the page gets 16px Arial in #333333, centred, which
        /// covers all the field labels below, and a .u93_div class with a light grey background is
        /// defined for any element that uses it.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control7() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n    \r\n    <style>\r\n        span {\r\n            font-family: \'Arial Normal\', \'Arial\';\r\n            font-weight: 400;\r\n            font-style: normal;\r\n            font-size: 16px;\r\n            color: #333333;\r\n            text-align: center;\r\n            line-height: normal;\r\n        }\r\n\r\n        .u93_div {\r\n            border-width: 0px;\r\n            /*padding:10px;*/\r\n            background: inherit;\r\n            background-color: rgba(242, 242, 242, 1);\r\n            border: none;\r\n            border-radius: 0px;\r\n            -moz-box-shadow: none;\r\n            -webkit-box-shadow: none;\r\n            box-shadow: none;\r\n        }\r\n    </style>\r\n    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 474, 658, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Text of the page title, 新增工地 (add construction site); it is placed inside the title
        /// element by the builder below.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control9() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("新增工地");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 1139, 4, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the title element with the literal above as its only child, so the browser tab
        /// shows that text.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control9();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 1132, 19, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Assembles the head in a fixed order: content-type meta, viewport meta, stylesheet link,
        /// style block, then title; the order of the AddParsedSubObject calls is the order in which
        /// they render.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control4();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control5();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control6();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            System.Web.UI.LiteralControl @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control7();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control8();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 192, 968, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Opens the body tag; the matching closing body and html tags come from control64, so
        /// these two literals must stay paired when the markup changes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control10() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n<body>\r\n    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 1160, 14, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Opens two wrapper divs: an outer one filling the page with overflow hidden, and an inner
        /// scrolling one at 90% height with 65px bottom padding; the inner one closes after the
        /// save button and the outer one at the end of control63.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control11() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n         <div style=\"position: relative;width: 100%;height: 99.8%;overflow: hidden;top:1px;left:0px\">\r\n        <div style=\"overflow:auto;height:90%;overflow-x:hidden;padding-bottom:65px\">\r\n\r\n            ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 1206, 205, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden StaffNo input and stores it in the page's StaffNo member; the script
        /// reads whatever value it holds in the browser and sends it as StaffNo with the save
        /// request.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlStaffNo() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.StaffNo = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "StaffNo";
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 1411, 51, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Section header 基本信息 (basic information) with a back image whose click calls
        /// history.back(-1), returning to the previous page in the browser without contacting the
        /// server.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control12() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n             <div class=\"layui-row\" style=\"border-bottom:1px solid #8fc2f8;\">\r\n                <div class=\"layui-col-xs10\"  style=\"padding:10px;\">\r\n                    <span style=\"font-size:16px;color:#45add4;font-weight:bold\">基本信息:</span>\r\n                </div>\r\n                 <div class=\"layui-col-xs2\" style=\"padding:10px;text-align:right\">\r\n                   <img src=\"images/uback.png\" style=\"width:30px;margin:auto\" onclick=\"history.back(-1)\" /> </div>\r\n                 \r\n            </div>\r\n             ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 1462, 520, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Opens the row for the information-title label 信息标题 and the column that will hold the
        /// Title input.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control13() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">信息标题:</span>\r\n                </div>\r\n                <div class=\"layui-col-xs9\">\r\n                    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 2098, 325, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Title text input; since Page.Title is a string property and this assignment
        /// takes an HtmlInputText, Title here resolves to a separate member of the code-behind that
        /// hides the page title.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlTitle() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            this.Title = @__ctrl;
            @__ctrl.ID = "Title";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            // The input starts empty, and the script refuses to save while its value is still
            // exactly the empty string.
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 2423, 92, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the title row and opens the site-category row 工地分类; that row has display:none, so
        /// its radios are still in the page and read by the script but the user cannot change them.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control14() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto;display:none\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">工地分类:</span>\r\n                </div>\r\n                <div class=\"layui-col-xs9 layui-form\">\r\n                    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 2515, 393, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first InformationType radio with value "0" and title 全景 (panorama); it is
        /// checked from the start, and because its row is hidden this default is the value the
        /// script sends.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio1() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radio1 = @__ctrl;
            @__ctrl.ID = "radio1";
            // Name sets the radio group; the script selects input[name='InformationType'], so
            // renaming the group here requires changing that selector too.
            @__ctrl.Name = "InformationType";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            @__ctrl.Value = "0";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "全景");
            @__ctrl.Checked = true;
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 2908, 100, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Whitespace between the two category radios, kept so the rendered markup matches the page
        /// layout.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control15() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 3008, 22, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second InformationType radio with value "1" and title 水路图 (plumbing diagram);
        /// being in the same group, checking it would uncheck radio1 and make the script send "1".
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio2() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radio2 = @__ctrl;
            @__ctrl.ID = "radio2";
            @__ctrl.Name = "InformationType";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            @__ctrl.Value = "1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "水路图");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 3030, 93, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the category row and opens the site-status row 工地状态 with a layui-form column for
        /// its two radios.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control16() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">工地状态：</span>\r\n                </div>\r\n                 <div class=\"layui-col-xs9 layui-form\">\r\n                    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 3123, 381, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first SiteState radio with value "0" and title 在装 (under renovation); neither
        /// status radio starts checked, so the script blocks saving until the user picks one.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio3() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radio3 = @__ctrl;
            @__ctrl.ID = "radio3";
            @__ctrl.Name = "SiteState";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            @__ctrl.Value = "0";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "在装");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 3504, 86, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Whitespace between the two status radios.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control17() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 3590, 22, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second SiteState radio with value "1" and title 已完成 (completed); the script
        /// sends whichever of "0" or "1" is checked.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio4() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radio4 = @__ctrl;
            @__ctrl.ID = "radio4";
            @__ctrl.Name = "SiteState";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            @__ctrl.Value = "1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "已完成");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 3612, 87, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the status row and opens the row for the region label 所属区域.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control18() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">所属区域：</span>\r\n                </div>\r\n                <div class=\"layui-col-xs9 layui-form\">\r\n                    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 3699, 382, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Region text input; the script treats it as required and stops with a message
        /// while it is exactly empty.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlRegion() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            this.Region = @__ctrl;
            @__ctrl.ID = "Region";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 4081, 93, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the region row and opens the row for the detailed-address label 详细地址.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control19() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">详细地址：</span>\r\n                </div>\r\n                <div class=\"layui-col-xs9 layui-form\">\r\n                    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 4174, 382, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the DetailedAddress text input, also required by the script's empty check before
        /// any request is sent.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlDetailedAddress() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            this.DetailedAddress = @__ctrl;
            @__ctrl.ID = "DetailedAddress";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 4556, 101, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the address row and opens the room-layout row 房型, whose first narrow column holds
        /// the bedroom count select.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control20() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">房型：</span>\r\n                </div>\r\n                <div class=\"layui-col-xs2 layui-form\">\r\n                    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 4657, 380, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Option "0" of the bedroom select; only Text is set, and a ListItem with no explicit
        /// value reports its text as its value, so the option's value is also "0".
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control21() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Options "1" through "6" below follow the same pattern, giving the select exactly seven
        /// choices, 0 to 6, in ascending order.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control22() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "1";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control23() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "2";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control24() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "3";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control25() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "4";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control26() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "5";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control27() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "6";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the RoomType1 select and adds its seven options in order; the first, "0", is
        /// selected by default, so an untouched select sends "0"; HtmlSelect accepts only ListItem
        /// children when they are added this way.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlSelect @__BuildControlRoomType1() {
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlSelect();
            this.RoomType1 = @__ctrl;
            @__ctrl.ID = "RoomType1";
            // The script reads the text of the selected option rather than its value, but since
            // each value defaults to its text both give the same string here.
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control21();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control22();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control23();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control24();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            System.Web.UI.WebControls.ListItem @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control25();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.ListItem @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control26();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl6);
            System.Web.UI.WebControls.ListItem @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control27();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl7);
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 5037, 377, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the bedroom column, shows the unit label 室 (bedrooms) and opens the column for
        /// the living-room count.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control28() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(" </div>\r\n                    <div class=\"layui-col-xs1 layui-form\" style=\"height:38px\">\r\n                   <span style=\"width: 30%;position:relative;top:25%\"> 室</span>\r\n                        </div>\r\n                    \r\n                <div class=\"layui-col-xs2 layui-form\">\r\n                     ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 5414, 301, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Options "0" to "6" for the living-room select, built the same way as the bedroom
        /// options.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control29() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "0";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control30() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "1";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control31() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "2";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control32() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "3";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control33() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "4";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control34() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "5";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control35() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "6";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the RoomType2 select for the living-room count, 0 to 6, defaulting to "0"; the
        /// script sends its selected text as RoomType2.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlSelect @__BuildControlRoomType2() {
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlSelect();
            this.RoomType2 = @__ctrl;
            @__ctrl.ID = "RoomType2";
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control29();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control30();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control31();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control32();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            System.Web.UI.WebControls.ListItem @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control33();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.ListItem @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control34();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl6);
            System.Web.UI.WebControls.ListItem @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control35();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl7);
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 5715, 385, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the living-room column, shows the unit label 厅 (living rooms) and opens the
        /// column for the bathroom count.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control36() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("  </div>\r\n                    <div class=\"layui-col-xs1 layui-form\" style=\"height:38px\">\r\n                        <span style=\"width: 30%;position:relative;top:25%\"> 厅</span>\r\n                    </div>\r\n                    \r\n                    <div class=\"layui-col-xs2 layui-form\">\r\n                     ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 6100, 307, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Options "0" to "6" for the bathroom select.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control37() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "0";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control38() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "1";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control39() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "2";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control40() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "3";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control41() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "4";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control42() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "5";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control43() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "6";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the RoomType3 select for the bathroom count, 0 to 6, defaulting to "0" and sent
        /// as RoomType3.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlSelect @__BuildControlRoomType3() {
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlSelect();
            this.RoomType3 = @__ctrl;
            @__ctrl.ID = "RoomType3";
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control37();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control38();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control39();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control40();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            System.Web.UI.WebControls.ListItem @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control41();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.ListItem @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control42();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl6);
            System.Web.UI.WebControls.ListItem @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control43();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl7);
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 6407, 385, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Shows the unit label 卫 (bathrooms), closes the room-layout row and opens the row for the
        /// building-area label 建筑面积.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control44() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("  </div>\r\n                        <div class=\"layui-col-xs1 layui-form\" style=\"height:38px\">\r\n                            <span style=\"width: 30%;position:relative;top:25%\"> 卫</span>\r\n                        </div>\r\n               \r\n            </div>\r\n\r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">建筑面积：</span>\r\n                </div>\r\n                <div class=\"layui-col-xs9 layui-form\">\r\n                    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 6792, 589, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the ArchitectureAcreage input; the placeholder gives square metres as the unit,
        /// and the script accepts only digits or an empty value, so "120" passes while "85.5" or
        /// "120㎡" is rejected.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlArchitectureAcreage() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            this.ArchitectureAcreage = @__ctrl;
            @__ctrl.ID = "ArchitectureAcreage";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "请输入建筑面积                单位:平方米");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 7381, 134, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the area row, adds the section header 工单信息 (work order), and opens the
        /// work-order-number row, whose label carries a layui badge dot.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control45() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n\r\n            </div>\r\n            <div class=\"layui-row\" style=\"border-bottom:1px solid #8fc2f8;\">\r\n                <div class=\"layui-col-xs10\"  style=\"padding:10px;\">\r\n                    <span style=\"font-size:16px;color:#45add4;font-weight:bold\">工单信息:</span>\r\n                </div>\r\n                 \r\n            </div>\r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span class=\"layui-badge-dot\" style=\"top:20%\"></span>\r\n                    <span style=\"width: 30%;position:relative;top:25%\">工单号：</span>\r\n                </div>\r\n                <div class=\"layui-col-xs9 layui-form\">\r\n                    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 7515, 760, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the DocNo input; on every key release its onkeyup handler deletes each character
        /// matched by \W, that is anything but ASCII letters, digits and underscore, so typing
        /// "AB-12/7" leaves "AB127" and Chinese characters are removed too.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlDocNo() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            this.DocNo = @__ctrl;
            @__ctrl.ID = "DocNo";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            // DocNo starts empty and is required by the script, so the order cannot be saved until
            // it holds at least one remaining character.
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "请输入工单号");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeyup", "value=value.replace(/[\\W]/g,\'\')");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 8275, 139, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the work-order row, adds the section header 详细信息 (details), and opens the row for
        /// the total renovation price 装修总价.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control46() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n\r\n            </div>\r\n\r\n            <div class=\"layui-row\" style=\"border-bottom:1px solid #8fc2f8;\">\r\n                <div class=\"layui-col-xs10\"  style=\"padding:10px;\">\r\n                    <span style=\"font-size:16px;color:#45add4;font-weight:bold\">详细信息:</span>\r\n                </div>\r\n                 \r\n            </div>\r\n                  \r\n           \r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">装修总价：</span>\r\n                </div>\r\n                <div class=\"layui-col-xs9 layui-form\">\r\n                    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 8414, 721, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the RenovationTotalPrice input; the placeholder gives the unit as 万 (ten
        /// thousand), and the script allows only digits or empty, so "35" passes and "35.5" is
        /// refused.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlRenovationTotalPrice() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            this.RenovationTotalPrice = @__ctrl;
            @__ctrl.ID = "RenovationTotalPrice";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "请输入装修总价                单位:万");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 9135, 133, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the price row and opens the decoration-style row 装修风格 with a wider column for its
        /// select.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control47() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">装修风格：</span>\r\n                </div>\r\n                    <div class=\"layui-col-xs4 layui-form\">\r\n                    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 9268, 384, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// First style option, 欧式 (European); the following builders add 中式, 美式, 农家式, 田园式, 古典 and
        /// 后现代 in that order.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control48() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "欧式";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control49() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "中式";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control50() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "美式";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control51() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "农家式";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control52() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "田园式";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control53() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "古典";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control54() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "后现代";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the DecorationStyle select with the seven style options; 欧式 is selected by
        /// default, and the script sends the selected option's text, not an index.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlSelect @__BuildControlDecorationStyle() {
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlSelect();
            this.DecorationStyle = @__ctrl;
            @__ctrl.ID = "DecorationStyle";
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control48();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control49();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control50();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control51();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            System.Web.UI.WebControls.ListItem @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control52();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.ListItem @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control53();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl6);
            System.Web.UI.WebControls.ListItem @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control54();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl7);
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 9652, 393, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the style row and opens the decoration-method row 装修方式.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control55() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n\r\n             <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">装修方式:</span>\r\n                </div>\r\n                     <div class=\"layui-col-xs4 layui-form\">\r\n                    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 10045, 388, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// First method option, 半包 (half package); the next two add 全包 (full package) and 整装
        /// (whole-house fit-out).
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control56() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "半包";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control57() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "全包";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control58() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "整装";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the DecorationMethod select with its three options; 半包 is the default, and the
        /// script sends the selected text as DecorationMethod.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlSelect @__BuildControlDecorationMethod() {
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlSelect();
            this.DecorationMethod = @__ctrl;
            @__ctrl.ID = "DecorationMethod";
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control56();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control57();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control58();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 10433, 234, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the method row and opens the building-information row 楼宇信息.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control59() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">楼宇信息：</span>\r\n                </div>\r\n                <div class=\"layui-col-xs9 layui-form\">\r\n                    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 10667, 382, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the BuildingInformation input; the script's required check for it is commented
        /// out, so it may be sent empty.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlBuildingInformation() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            this.BuildingInformation = @__ctrl;
            @__ctrl.ID = "BuildingInformation";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "请输入楼宇信息");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 11049, 112, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the building row and opens the contact-person row 联系人.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control60() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">联系人：</span>\r\n                </div>\r\n                <div class=\"layui-col-xs9 layui-form\">\r\n                    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 11161, 379, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Contacts input, optional in the script and sent as typed.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlContacts() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            this.Contacts = @__ctrl;
            @__ctrl.ID = "Contacts";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "请输入联系人");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 11540, 100, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the contact row and opens the contact-phone row 联系电话.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control61() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">联系电话：</span>\r\n                </div>\r\n                    <div class=\"layui-col-xs9 layui-form\">\r\n                    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 11640, 384, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the ContactNumber input; empty is allowed, but a non-empty value must match the
        /// script's pattern of a two-digit prefix 13 to 19, one more digit, then eight digits:
        /// "13812345678" passes, while "12812345678" and the ten-digit "1381234567" are refused.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlContactNumber() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            this.ContactNumber = @__ctrl;
            @__ctrl.ID = "ContactNumber";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = "";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "请输入联系电话");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 12024, 106, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the phone row and opens the row for the house-description label 房源描述.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control62() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative;top:25%\">房源描述:</span>\r\n                </div>\r\n                <div class=\"layui-col-xs9 layui-form\">\r\n\r\n                    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 12130, 382, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the HouseDescription textarea with no initial text; it is optional and sent
        /// unchanged by the script.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTextArea @__BuildControlHouseDescription() {
            System.Web.UI.HtmlControls.HtmlTextArea @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTextArea();
            this.HouseDescription = @__ctrl;
            @__ctrl.ID = "HouseDescription";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-textarea");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 12512, 81, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the last row, adds the Saveadd button, which is plain markup of type button, so
        /// clicking it runs only the script handler and does not submit form1, then closes the
        /// scroll div, adds a fixed bottom bar whose tab area is display:none, and closes the outer
        /// wrapper.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control63() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n            <div class=\"layui-row\" style=\"padding-top:15px;width:90%;margin:auto;text-align:center;margin-bottom:4%\">\r\n                <input id=\"Saveadd\" type=\"button\" value=\"保存信息\"  class=\"layui-btn layui-btn-normal layui-btn-sm\"/>\r\n            </div>\r\n                 </div>\r\n\r\n\r\n           \r\n\r\n            <div style=\"position: fixed; top: 90%; left: 0px; width: 100%; height: 10%\">\r\n                <div class=\"u22\" style=\"display:none\">\r\n                    <div style=\"width: 50%; height: 100%; float: left\">\r\n                        <a href=\"Index.aspx\" style=\"text-decoration: none; color: #333\">\r\n                            <img id=\"img1\" class=\"tabImg\" src=\"images/u11.png\" style=\"left: 55%\" />\r\n                        </a>\r\n                    </div>\r\n                    <div style=\"width: 50%; height: 100%; float: left\">\r\n                        <img id=\"img2\" class=\"tabImg\" src=\"images/u15.png\" style=\"left: 27%\" />\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            </div>\r\n    ");
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 12593, 1078, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds form1 and adds its 42 children in markup order; each literal carries the closing
        /// and opening tags around the control that follows it, so reordering or dropping one
        /// breaks the HTML nesting.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            // Storing the form in the page's form1 member lets code-behind reach it; the page
            // framework allows only one visible server form per page, and this is it.
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control11();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            // The hidden StaffNo field is added before the header literal, so it renders at the
            // top of the scroll area and stays invisible.
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl2;
            @__ctrl2 = this.@__BuildControlStaffNo();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control12();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            System.Web.UI.LiteralControl @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control13();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl5;
            @__ctrl5 = this.@__BuildControlTitle();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            System.Web.UI.LiteralControl @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control14();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl6);
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl7;
            @__ctrl7 = this.@__BuildControlradio1();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl7);
            System.Web.UI.LiteralControl @__ctrl8;
            @__ctrl8 = this.@__BuildControl__control15();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl8);
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl9;
            @__ctrl9 = this.@__BuildControlradio2();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl9);
            System.Web.UI.LiteralControl @__ctrl10;
            @__ctrl10 = this.@__BuildControl__control16();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl10);
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl11;
            @__ctrl11 = this.@__BuildControlradio3();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl11);
            System.Web.UI.LiteralControl @__ctrl12;
            @__ctrl12 = this.@__BuildControl__control17();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl12);
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl13;
            @__ctrl13 = this.@__BuildControlradio4();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl13);
            System.Web.UI.LiteralControl @__ctrl14;
            @__ctrl14 = this.@__BuildControl__control18();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl14);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl15;
            @__ctrl15 = this.@__BuildControlRegion();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl15);
            System.Web.UI.LiteralControl @__ctrl16;
            @__ctrl16 = this.@__BuildControl__control19();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl16);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl17;
            @__ctrl17 = this.@__BuildControlDetailedAddress();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl17);
            System.Web.UI.LiteralControl @__ctrl18;
            @__ctrl18 = this.@__BuildControl__control20();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl18);
            // The three room-count selects alternate with literals that close one column and open
            // the next, so each select sits in its own narrow column beside its unit label.
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl19;
            @__ctrl19 = this.@__BuildControlRoomType1();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl19);
            System.Web.UI.LiteralControl @__ctrl20;
            @__ctrl20 = this.@__BuildControl__control28();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl20);
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl21;
            @__ctrl21 = this.@__BuildControlRoomType2();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl21);
            System.Web.UI.LiteralControl @__ctrl22;
            @__ctrl22 = this.@__BuildControl__control36();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl22);
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl23;
            @__ctrl23 = this.@__BuildControlRoomType3();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl23);
            System.Web.UI.LiteralControl @__ctrl24;
            @__ctrl24 = this.@__BuildControl__control44();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl24);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl25;
            @__ctrl25 = this.@__BuildControlArchitectureAcreage();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl25);
            System.Web.UI.LiteralControl @__ctrl26;
            @__ctrl26 = this.@__BuildControl__control45();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl26);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl27;
            @__ctrl27 = this.@__BuildControlDocNo();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl27);
            System.Web.UI.LiteralControl @__ctrl28;
            @__ctrl28 = this.@__BuildControl__control46();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl28);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl29;
            @__ctrl29 = this.@__BuildControlRenovationTotalPrice();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl29);
            System.Web.UI.LiteralControl @__ctrl30;
            @__ctrl30 = this.@__BuildControl__control47();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl30);
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl31;
            @__ctrl31 = this.@__BuildControlDecorationStyle();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl31);
            System.Web.UI.LiteralControl @__ctrl32;
            @__ctrl32 = this.@__BuildControl__control55();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl32);
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl33;
            @__ctrl33 = this.@__BuildControlDecorationMethod();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl33);
            System.Web.UI.LiteralControl @__ctrl34;
            @__ctrl34 = this.@__BuildControl__control59();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl34);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl35;
            @__ctrl35 = this.@__BuildControlBuildingInformation();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl35);
            System.Web.UI.LiteralControl @__ctrl36;
            @__ctrl36 = this.@__BuildControl__control60();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl36);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl37;
            @__ctrl37 = this.@__BuildControlContacts();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl37);
            System.Web.UI.LiteralControl @__ctrl38;
            @__ctrl38 = this.@__BuildControl__control61();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl38);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl39;
            @__ctrl39 = this.@__BuildControlContactNumber();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl39);
            System.Web.UI.LiteralControl @__ctrl40;
            @__ctrl40 = this.@__BuildControl__control62();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl40);
            System.Web.UI.HtmlControls.HtmlTextArea @__ctrl41;
            @__ctrl41 = this.@__BuildControlHouseDescription();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl41);
            System.Web.UI.LiteralControl @__ctrl42;
            @__ctrl42 = this.@__BuildControl__control63();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl42);
            // Traces the form only after all children are added, so the helper sees the complete
            // subtree.
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 1174, 12504, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closing literal: ends the body and html, loads jQuery 1.11.1, the layui stylesheet,
        /// layui.js and its form module, then the inline save script.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control64() {
            System.Web.UI.LiteralControl @__ctrl;
            // On a Saveadd click the script gathers every field, then checks Title, the two radio
            // groups, Region, DetailedAddress and DocNo in order; the first failure shows a
            // layer.msg message and returns false without sending. Checks compare with "" exactly,
            // so a title of only spaces counts as filled. It then validates phone, area and price
            // formats before posting all fields with procName SiteSaveadd in both query string and
            // body. A JSON reply with d equal to '1' shows a success message for 1000 ms and then
            // navigates to MyConstructionSite.aspx; any other d is shown as the message.
            @__ctrl = new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n<script src=\"js/jquery-1.11.1.min.js\"></script>\r\n<link href=\"js/layui2.2.3/css/layui.css\" rel=\"stylesheet\" />\r\n<script src=\"js/layui2.2.3/layui.js\"></script>\r\n<script src=\"js/layui2.2.3/lay/modules/form.js\"></script>\r\n\r\n<script>\r\n    $(function () {\r\n        //保存事件\r\n        $(\"#Saveadd\").click(function () {\r\n            var StaffNo = $(\"#StaffNo\").val();\r\n            var Title = $(\"#Title\").val();\r\n            var Region = $(\"#Region\").val();\r\n            var InformationType = $(\"input[name=\'InformationType\']:checked\").val();\r\n            var SiteState = $(\"input[name=\'SiteState\']:checked\").val();\r\n            var DetailedAddress = $(\"#DetailedAddress\").val();\r\n            var RoomType1 = $(\'#RoomType1 option:selected\').text();//选中的文本\r\n            var RoomType2 = $(\'#RoomType2 option:selected\').text();//选中的文本\r\n            var RoomType3 = $(\'#RoomType3 option:selected\').text();//选中的文本\r\n            var ArchitectureAcreage = $(\"#ArchitectureAcreage\").val();\r\n            var RenovationTotalPrice = $(\"#RenovationTotalPrice\").val(); \r\n            var DecorationStyle = $(\'#DecorationStyle option:selected\').text();//选中的文本\r\n            var DecorationMethod = $(\'#DecorationMethod option:selected\').text();\r\n            var BuildingInformation = $(\"#BuildingInformation\").val();\r\n            var Contacts = $(\"#Contacts\").val();\r\n            var ContactNumber = $(\"#ContactNumber\").val();\r\n            var HouseDescription = $(\"#HouseDescription\").val();\r\n            var DocNo=$(\"#DocNo\").val();\r\n            if ($(\"#Title\").val() == \"\") {\r\n               // $(\"#Title\").focus();\r\n                layer.msg(\"信息标题不能为空！\");\r\n                return false;\r\n            }\r\n            if ($(\"input[name=\'InformationType\']:checked\").val() == undefined) {\r\n                layer.msg(\"请选择信息分类！\");\r\n                return false;\r\n            }\r\n             if ($(\"input[name=\'SiteState\']:checked\").val() == undefined) {\r\n                layer.msg(\"请选择工地状态！\");\r\n                return false;\r\n            }\r\n            if ($(\"#Region\").val() == \"\") {\r\n               // $(\"#Region\").focus();\r\n                layer.msg(\"所属区域不能为空！\");\r\n                return false;\r\n            }\r\n            if ($(\"#DetailedAddress\").val() == \"\") {\r\n                //$(\"#DetailedAddress\").focus();\r\n                layer.msg(\"详细地址不能为空！\");\r\n                return false;\r\n            }\r\n            if ($(\"#DocNo\").val() == \"\") {\r\n                //$(\"#DocNo\").focus();\r\n                layer.msg(\"工单号不能为空！\");\r\n                return false;\r\n            }\r\n            //if ($(\"#RoomType1\").val() == \"0\") {\r\n            //    $(\"#RoomType1\").focus();\r\n            //    layer.msg(\"房间厅室不能为0！\");\r\n            //    return false;\r\n            //}\r\n            //if ($(\"#ArchitectureAcreage\").val() == \"\") {\r\n            //    $(\"#ArchitectureAcreage\").focus();\r\n            //    layer.msg(\"建筑面积不能为空！\");\r\n            //    return false;\r\n            //}\r\n            //if ($(\"#RenovationTotalPrice\").val() == \"\") {\r\n            //    $(\"#RenovationTotalPrice\").focus();\r\n            //    layer.msg(\"装修总价不能为空！\");\r\n            //    return false;\r\n            //}      \r\n            //if ($(\"#BuildingInformation\").val() == \"\") {\r\n            //    $(\"#BuildingInformation\").focus();\r\n            //    layer.msg(\"楼宇信息不能为空！\");\r\n            //    return false;\r\n            //}\r\n            //if ($(\"#Contacts\").val() == \"\") {\r\n            //    $(\"#Contacts\").focus();\r\n            //    layer.msg(\"联系人不能为空！\");\r\n            //    return false;\r\n            //}\r\n            //if ($(\"#ContactNumber\").val() == \"\") {\r\n            //    $(\"#ContactNumber\").focus();\r\n            //    layer.msg(\"联系电话不能为空！\");\r\n            //    return false;\r\n            //}\r\n            if ($(\"#ContactNumber\").val() != \"\") {\r\n                var myTel = /^(((13[0-9]{1})|(14[0-9]{1})|(15[0-9]{1})|(16[0-9]{1})|(17[0-9]{1})|(18[0-9]{1})|(19[0-9]{1}))+\\d{8})$/;\r\n                if (!myTel.test($(\"#ContactNumber\").val())) {\r\n                    layer.msg(\"输入的联系电话格式不对！\");\r\n                    return false;\r\n                }\r\n            }\r\n            var Acreage = /^[0-9]*$/;\r\n            if (!Acreage.test($(\"#ArchitectureAcreage\").val())) {\r\n                layer.msg(\"输入的建筑面积只能为数字！\");\r\n                return false;\r\n            }\r\n            var TotalPrice = /^[0-9]*$/;\r\n            if (!TotalPrice.test($(\"#RenovationTotalPrice\").val())) {\r\n                layer.msg(\"输入的装修总价只能为数字！\");\r\n                return false;\r\n            }\r\n           \r\n            $.ajax({\r\n                url: \"MyConstructionSiteSave.ashx?procName=SiteSaveadd\",\r\n                data: {\r\n                    \"procName\": \'SiteSaveadd\', \"StaffNo\": StaffNo, \"Title\": Title, \"InformationType\": InformationType, \"SiteState\": SiteState, \"Region\": Region, \"DetailedAddress\": DetailedAddress,\r\n                    \"RoomType1\": RoomType1, \"RoomType2\": RoomType2, \"RoomType3\": RoomType3, \"ArchitectureAcreage\": ArchitectureAcreage, \"RenovationTotalPrice\": RenovationTotalPrice,\r\n                    \"DecorationStyle\": DecorationStyle, \"DecorationMethod\": DecorationMethod, \"BuildingInformation\": BuildingInformation, \"Contacts\": Contacts, \"ContactNumber\": ContactNumber,\r\n                    \"HouseDescription\":HouseDescription,\"DocNo\":DocNo\r\n                },\r\n                type: \"post\",\r\n                dataType: \"json\",\r\n                success: function (datas) {\r\n                    if (datas.d== \'1\') {\r\n                        layer.msg(\'添加成功！\', {\r\n                            time: 1000\r\n                        }, function () {\r\n                            window.location.href = \'MyConstructionSite.aspx\';\r\n                        });\r\n\r\n                    } else {\r\n                        layer.msg(datas.d);\r\n                        \r\n                    }\r\n                                        \r\n                }\r\n            });\r\n        });\r\n       \r\n    })\r\n</script>\r\n");
            // Traces the script literal last, so it follows every other control handed to the
            // helper.
            this.__PageInspector_SetTraceData(new object[] { @__ctrl, null, 13678, 5959, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page's top-level children in order: doctype literal, head, body-opening
        /// literal, form1, then the closing literal with the scripts; FrameworkInitialize passes
        /// the page itself as __ctrl, so these become the page's own controls.
        /// </summary>
        [DebuggerNonUserCode()]
        private void @__BuildControlTree(myconstructionsitesave_aspx @__ctrl) {
            // Runs the culture hook before any control is created, so a culture set by the
            // code-behind is in force while the tree is being built.
            this.InitializeCulture();
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlHead @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control3();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control10();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl4;
            @__ctrl4 = this.@__BuildControlform1();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            System.Web.UI.LiteralControl @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control64();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
        }
        
        /// <summary>
        /// Page set-up: the base initialisation first, then the control tree, then the file
        /// dependencies, then input validation; the tree must exist before the page lifecycle
        /// continues, because every later stage works on these controls.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Adds the statically stored dependency list to this instance, reusing the value
            // computed once by the first constructor.
            this.AddWrappedFileDependencies(myconstructionsitesave_aspx.@__fileDependencies);
            // Turns on request validation, so reading this page's Form, QueryString or Cookies
            // collections later throws an HttpRequestValidationException for markup-like input;
            // the AJAX save goes to the .ashx handler, which this call does not cover.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed number that the page framework uses to identify this page type, for
        /// example when checking view state; it does not depend on any instance data.
        /// </summary>
        [DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 1077066468;
        }
        
        /// <summary>
        /// Satisfies IHttpHandler by forwarding straight to the base page, which runs the full page
        /// lifecycle and renders the tree built in FrameworkInitialize.
        /// </summary>
        [DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
