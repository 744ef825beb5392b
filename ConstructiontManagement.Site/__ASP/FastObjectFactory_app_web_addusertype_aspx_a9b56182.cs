/*
 * Builds the control tree for the add-user-type page and creates new instances of it.
 * FrameworkInitialize calls __BuildControlTree, which adds five pieces to the page in this order:
 * the doctype literal, the head, a body literal, the form and the closing literal. The form
 * builder alternates label literals with four text inputs and three radio pairs. Each builder
 * stores its input in the matching inherited field and passes itself to
 * __PageInspector_SetTraceData, which does nothing unless a tracing helper type was found. The
 * form's last literal holds the script that posts the values as JSON to the AddUserType web method
 * and navigates away on a "1" reply.
 */
namespace __ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using ASP;
    
    
    /// <summary>
    /// The private constructor keeps this class from being instantiated, so its one factory method
    /// can only be reached as a static member.
    /// </summary>
    internal class FastObjectFactory_app_web_addusertype_aspx_a9b56182 {
        private FastObjectFactory_app_web_addusertype_aspx_a9b56182() {
        }
        
        /// <summary>
        /// Returns a new page object on every call; no instance is cached or shared between calls.
        /// </summary>
        private static object Create_ASP_manager_addusertype_aspx() {
            return new ASP.manager_addusertype_aspx();
        }
    }
}
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class manager_addusertype_aspx : Manager_AddUserType, System.Web.IHttpHandler {
        /// <summary>
        /// Static, so it is shared by all instances. The first constructed page sets it, and every
        /// later page skips building the dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list from the first construction. FrameworkInitialize
        /// attaches this same object to every instance.
        /// </summary>
        private static object @__fileDependencies;

        /// <summary>
        /// Resolved once, when the type is first used. It stays null if the helper type can't be
        /// loaded, and every trace call then becomes a no-op.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = __PageInspector_LoadHelper("SetTraceData");

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public manager_addusertype_aspx() {
            string[] dependencies;
            // The virtual path is set on every instance before the dependency check, so each page
            // knows its own markup location.
            this.AppRelativeVirtualPath = "~/Manager/AddUserType.aspx";
            // Only the first constructed instance enters this block. Its two entries are the
            // markup file and its code-behind file.
            if ((global::ASP.manager_addusertype_aspx.@__initialized == false)) {
                dependencies = new string[2];
                dependencies[0] = "~/Manager/AddUserType.aspx";
                dependencies[1] = "~/Manager/AddUserType.aspx.cs";
                global::ASP.manager_addusertype_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.manager_addusertype_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds. It is set on every construction, not only the
            // first.
            this.Server.ScriptTimeout = 30000000;
        }

        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            // With throwOnError false, Type.GetType returns null instead of throwing when the type
            // or its assembly can't be found. This method then returns null and tracing stays off.
            Type traceHelpersType = Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.BrowserLink.Tracing, Version=17.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", /*throwOnError:*/false, /*ignoreCase:*/false);
            // GetMethod looks a public method up by name and also yields null when no such method
            // exists.
            return traceHelpersType == null ? null : traceHelpersType.GetMethod(helperName);
        }

        /// <summary>
        /// Calls the helper as a static method, with a null target and the given array. Every
        /// builder passes the control, null, two integers and a flag. The flag is true for each
        /// LiteralControl and false for each other kind of control.
        /// </summary>
        private void __PageInspector_SetTraceData(Object[] parameters) {
            if (__PageInspector_SetTraceDataMethod != null) {
                __PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control2() {
            System.Web.UI.LiteralControl @__ctrl;
            // The first top-level piece: it emits the doctype and the opening html tag ahead of
            // the head control.
            @__ctrl = new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html>\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
            // The integer pairs chain from one sibling to the next. Here 110 + 68 = 178, and 178
            // is where the head's pair starts.
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 110, 68, true });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            @__ctrl.Content = @"text/html; charset=utf-8";
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 201, 68, false });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            @__ctrl.Name = @"viewport";
            // The content string is emitted exactly as written, with no checking of its parts.
            @__ctrl.Content = @"width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no";
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 275, 125, false });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            // The relative href resolves against the page's folder, so the stylesheet path steps
            // one level up from the Manager folder.
            @__ctrl.Href = "../js/layui2.2.3/css/layui.css";
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 406, 62, false });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control7() {
            System.Web.UI.LiteralControl @__ctrl;
            // jQuery loads before layui and its modules. The save script at the end of the form
            // uses both $ and layui, so these tags must come first.
            @__ctrl = new System.Web.UI.LiteralControl("\r\n    <script src=\"../js/jquery-1.11.1.min.js\"></script>\r\n    <script src=\"../js/lay" +
                    "ui2.2.3/layui.js\"></script>\r\n    <script src=\"../js/layui2.2.3/lay/modules/elem" +
                    "ent.js\"></script>\r\n    <script src=\"../js/layui2.2.3/lay/modules/form.js\"></sc" +
                    "ript>\r\n    <script src=\"../js/layui2.2.3/lay/modules/table.js\"></script>\r\n   " +
                    " ");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 468, 319, true });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            // An empty title control, so the rendered title stays empty unless code sets its text.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 787, 15, false });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The string passed to the constructor is the tag name the head renders with.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlHead @__ctrl9;
            // @__ctrl9 is the same HtmlHead object under a second variable, so every following
            // AddParsedSubObject appends to that one head.
            @__ctrl9 = @__ctrl;
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control5();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl9));
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control6();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl9));
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.LiteralControl @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control7();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl9));
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl8;
            @__ctrl8 = this.@__BuildControl__control8();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl9));
            @__parser.AddParsedSubObject(@__ctrl8);
            // The head's pair is 178 and 633. Their sum, 811, is where the body literal's pair
            // starts.
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 178, 633, false });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control9() {
            System.Web.UI.LiteralControl @__ctrl;
            // Opens the body element. The form is added right after it as the next sibling on the
            // page.
            @__ctrl = new System.Web.UI.LiteralControl("\r\n<body>\r\n    ");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 811, 14, true });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control10() {
            System.Web.UI.LiteralControl @__ctrl;
            // Holds the heading row and a back link that moves one entry back in browser history.
            // It also opens a row hidden with display:none, which wraps the userNo input.
            @__ctrl = new System.Web.UI.LiteralControl(@"
        <div class=""layui-row"" style=""border-bottom:1px solid #8fc2f8;"">
                <div class=""layui-col-xs9""  style=""padding:10px;"">
                    <span style=""font-size:16px;color:#45add4"">新增类型:</span>
                </div>
        <div class=""layui-col-xs3""  style=""padding:10px;text-align:right"">
           <a href=""javaScript:history.go(-1)"">  <img src=""../images/uback.png"" style=""width:30px""  /> </a>
             </div>
            </div>
            
            <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto;display:none"">
                <div class=""layui-col-xs3"" style=""height:38px"">
                    <span style=""width: 30%;position:relative;top:25%"">类型编号:</span>
                </div>
                <div class=""layui-col-xs9"">
                    ");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 857, 821, true });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControluserNo() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            // The inherited field is assigned before the ID and attributes are set, so the field
            // and the tree hold the same object from the start.
            this.userNo = @__ctrl;
            @__ctrl.ID = "userNo";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = @"";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("readonly", "readonly");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 1678, 97, false });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control11() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n          <div class=\"layui-row\" style=\"pad" +
                    "ding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3" +
                    "\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:rel" +
                    "ative;top:25%\">类型名称:</span>\r\n                </div>\r\n                <div class=" +
                    "\"layui-col-xs9\">\r\n                    ");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 1775, 367, true });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControltypeName() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            this.typeName = @__ctrl;
            // This ID is what the save script's $("#typeName") selector looks up. A different ID
            // here would make the script send an undefined value.
            @__ctrl.ID = "typeName";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = @"";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("autocomplete", "off");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 2142, 113, false });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control12() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n        <div class=\"layui-row\" style=\"padding" +
                    "-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" st" +
                    "yle=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative" +
                    ";top:25%\">可创建项目:</span>\r\n                </div>\r\n                <div class=\"l" +
                    "ayui-col-xs9\">\r\n                    ");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 2255, 366, true });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlprojectlimit() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            this.projectlimit = @__ctrl;
            // Read by the script as $("#projectlimit"), so this ID and the selector must stay in
            // step.
            @__ctrl.ID = "projectlimit";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = @"";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("autocomplete", "off");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("oninput", "value=value.replace(/[^\\d]/g,\'\')");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 2621, 163, false });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control13() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n            <div class=\"layui-row\" style=\"p" +
                    "adding-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3" +
                    "\" style=\"height:38px\">\r\n                    <span style=\"width: 30%;position:rel" +
                    "ative;top:25%\">可创建子账户:</span>\r\n                </div>\r\n                <div class" +
                    "=\"layui-col-xs9 layui-form\">\r\n                    ");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 2784, 382, true });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlchildlimit() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            this.childlimit = @__ctrl;
            // Read by the script as $("#childlimit").
            @__ctrl.ID = "childlimit";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.Value = @"";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("oninput", "value=value.replace(/[^\\d]/g,\'\')");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 3166, 142, false });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control14() {
            System.Web.UI.LiteralControl @__ctrl;
            // Closes the child-limit row and opens the download-permission row, including the
            // layui-form div that wraps the next two radio buttons.
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n        <div class=\"layui-row\" style=\"padding" +
                    "-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" st" +
                    "yle=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative" +
                    ";top:25%\">项目下载权限:</span>\r\n                </div>\r\n                <div class=\"l" +
                    "ayui-col-xs9 layui-form\">\r\n                   ");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 3308, 377, true });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio1() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radio1 = @__ctrl;
            @__ctrl.ID = "radio1";
            @__ctrl.Name = "IfDownload";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            // This "0" is what gets sent when this button is the checked one.
            @__ctrl.Value = @"0";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "关闭");
            // Checked at build time, so a form left untouched sends "0" for the download setting.
            @__ctrl.Checked = true;
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 3685, 95, false });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control15() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                    ");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 3780, 22, true });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio2() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radio2 = @__ctrl;
            @__ctrl.ID = "radio2";
            @__ctrl.Name = "IfDownload";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            // The other choice in the IfDownload group. It is not checked at build time and sends
            // "1" when selected.
            @__ctrl.Value = @"1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "开启");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 3802, 87, false });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control16() {
            System.Web.UI.LiteralControl @__ctrl;
            // Closes the download row and opens the transfer-permission row for the next radio
            // pair.
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n        <div class=\"layui-row\" style=\"padding" +
                    "-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" st" +
                    "yle=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative" +
                    ";top:25%\">项目转发权限:</span>\r\n                </div>\r\n                <div class=\"l" +
                    "ayui-col-xs9 layui-form\">\r\n                    ");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 3889, 378, true });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio3() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radio3 = @__ctrl;
            @__ctrl.ID = "radio3";
            // This group name starts with a lower-case i, matching the script's
            // input[name='ifTransfer'] selector.
            @__ctrl.Name = "ifTransfer";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            @__ctrl.Value = @"0";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "关闭");
            // The default choice, so the transfer setting is sent as "0" unless the user picks
            // radio4.
            @__ctrl.Checked = true;
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 4267, 95, false });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control17() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                    ");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 4362, 22, true });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio4() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radio4 = @__ctrl;
            @__ctrl.ID = "radio4";
            @__ctrl.Name = "ifTransfer";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            // Sends "1" when selected; otherwise the checked radio3 supplies "0".
            @__ctrl.Value = @"1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "开启");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 4384, 87, false });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control18() {
            System.Web.UI.LiteralControl @__ctrl;
            // Closes the transfer row and opens the child-account permission row for the last
            // radio pair.
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n        <div class=\"layui-row\" style=\"padding" +
                    "-top:15px;width:90%;margin:auto\">\r\n                <div class=\"layui-col-xs3\" st" +
                    "yle=\"height:38px\">\r\n                    <span style=\"width: 30%;position:relative" +
                    ";top:25%\">子账户权限:</span>\r\n                </div>\r\n                <div class=\"lay" +
                    "ui-col-xs9 layui-form\">\r\n                    ");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 4471, 377, true });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio5() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radio5 = @__ctrl;
            @__ctrl.ID = "radio5";
            // The third group, matched by the script's input[name='ifChildAccount'] selector.
            @__ctrl.Name = "ifChildAccount";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            @__ctrl.Value = @"0";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "关闭");
            // The default choice, so an untouched form sends "0" for the child-account setting.
            @__ctrl.Checked = true;
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 4848, 99, false });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control19() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n                    ");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 4947, 22, true });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradio6() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radio6 = @__ctrl;
            @__ctrl.ID = "radio6";
            @__ctrl.Name = "ifChildAccount";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            // Sends "1" when selected instead of radio5.
            @__ctrl.Value = @"1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", "开启");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 4969, 91, false });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control20() {
            System.Web.UI.LiteralControl @__ctrl;
            // The button and script run in the browser. Click handling is bound inside
            // layui.use('layer', ...), so layer is ready before the first click. The JSON body is
            // built by joining each value inside single quotes and is posted as application/json.
            // The reply's d property carries the web method's return string. "1" shows a message
            // for 1500 ms and then loads UserTypeControl.aspx. Any other string, including the
            // empty one sent when no one is logged in, is shown as it is. A failed request shows a
            // fixed message.
            @__ctrl = new System.Web.UI.LiteralControl(@"
                </div>
            </div>
          <div class=""layui-row"" style=""padding-top:15px;width:90%;margin:auto;text-align:center"">
              <input type=""button""  class=""layui-btn layui-btn-danger "" value=""保存信息"" id=""btn1""  />
           </div>

        <script>

            layui.use('layer', function () {

                 $(""#btn1"").on(""click"", function () {
                $.ajax({
                    url: ""AddUserType.aspx/AddUserType"",
                    data: ""{typeName:'""+ $(""#typeName"").val() + ""',projectlimit:'"" + $(""#projectlimit"").val() + ""',childlimit:'"" + $(""#childlimit"").val() + ""',ifDownload:'""+$(""input[name='IfDownload']:checked"").val() +""',ifTransfer:'""+$(""input[name='ifTransfer']:checked"").val()+""',ifChildAccount:'""+$(""input[name='ifChildAccount']:checked"").val()+""'}"",
                    type: ""post"",
                    dataType: ""json"",
                    contentType: ""application/json"",
                    success: function (datas) {
                        var dt = datas.d;
                        if (dt == ""1"") {
                            layer.msg('保存成功', {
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
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 5060, 1764, true });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            // Adds 21 children that alternate literal and control, starting and ending with a
            // literal. The add order fixes the order of the labels, inputs and radio pairs in the
            // output.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            // The inherited form1 field points at this form before any child is added.
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.LiteralControl @__ctrl10;
            @__ctrl10 = this.@__BuildControl__control10();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl10);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl115;
            // @__ctrl115 is the same form under a second variable, and every following child is
            // appended to it.
            @__ctrl115 = @__ctrl;
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl11;
            @__ctrl11 = this.@__BuildControluserNo();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl11);
            System.Web.UI.LiteralControl @__ctrl12;
            @__ctrl12 = this.@__BuildControl__control11();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl12);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl13;
            @__ctrl13 = this.@__BuildControltypeName();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl13);
            System.Web.UI.LiteralControl @__ctrl14;
            @__ctrl14 = this.@__BuildControl__control12();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl14);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl15;
            @__ctrl15 = this.@__BuildControlprojectlimit();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl15);
            System.Web.UI.LiteralControl @__ctrl16;
            @__ctrl16 = this.@__BuildControl__control13();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl16);
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl17;
            @__ctrl17 = this.@__BuildControlchildlimit();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl17);
            System.Web.UI.LiteralControl @__ctrl18;
            @__ctrl18 = this.@__BuildControl__control14();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl18);
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl19;
            // The radio buttons go in pairs between label literals: radio1 and radio2 here, then
            // radio3 and radio4, then radio5 and radio6. Each pair is separated only by a
            // whitespace literal.
            @__ctrl19 = this.@__BuildControlradio1();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl19);
            System.Web.UI.LiteralControl @__ctrl20;
            @__ctrl20 = this.@__BuildControl__control15();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl20);
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl21;
            @__ctrl21 = this.@__BuildControlradio2();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl21);
            System.Web.UI.LiteralControl @__ctrl22;
            @__ctrl22 = this.@__BuildControl__control16();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl22);
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl23;
            @__ctrl23 = this.@__BuildControlradio3();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl23);
            System.Web.UI.LiteralControl @__ctrl24;
            @__ctrl24 = this.@__BuildControl__control17();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl24);
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl25;
            @__ctrl25 = this.@__BuildControlradio4();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl25);
            System.Web.UI.LiteralControl @__ctrl26;
            @__ctrl26 = this.@__BuildControl__control18();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl26);
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl27;
            @__ctrl27 = this.@__BuildControlradio5();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl27);
            System.Web.UI.LiteralControl @__ctrl28;
            @__ctrl28 = this.@__BuildControl__control19();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl28);
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl29;
            @__ctrl29 = this.@__BuildControlradio6();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl29);
            System.Web.UI.LiteralControl @__ctrl30;
            // The script literal is the form's last child, so it runs after the inputs and radios
            // it reads already exist in the page.
            @__ctrl30 = this.@__BuildControl__control20();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl115));
            @__parser.AddParsedSubObject(@__ctrl30);
            // The form's pair is 825 and 6006. Their sum, 6831, is where the closing literal's
            // pair starts.
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 825, 6006, false });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control21() {
            System.Web.UI.LiteralControl @__ctrl;
            // The last top-level piece, closing the body and html elements after the form.
            @__ctrl = new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n");
            __PageInspector_SetTraceData(new Object[] { @__ctrl, null, 6831, 20, true });
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.manager_addusertype_aspx @__ctrl) {
            // Called before any control exists, so a culture set by an InitializeCulture override
            // is in place while the tree is built.
            this.InitializeCulture();
            System.Web.UI.LiteralControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl2);
            global::ASP.manager_addusertype_aspx @__ctrl1;
            // @__ctrl1 is the page passed in, which FrameworkInitialize supplies as this. All five
            // top-level pieces are appended to it.
            @__ctrl1 = @__ctrl;
            System.Web.UI.HtmlControls.HtmlHead @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control3();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl1));
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.LiteralControl @__ctrl9;
            @__ctrl9 = this.@__BuildControl__control9();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl1));
            @__parser.AddParsedSubObject(@__ctrl9);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl10;
            @__ctrl10 = this.@__BuildControlform1();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl1));
            @__parser.AddParsedSubObject(@__ctrl10);
            System.Web.UI.LiteralControl @__ctrl31;
            @__ctrl31 = this.@__BuildControl__control21();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl1));
            @__parser.AddParsedSubObject(@__ctrl31);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The order is the base call, then the control tree, then the file dependencies, then
            // input validation.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // The constructor always runs before this method, so the static list has already been
            // filled by the first instance.
            this.AddWrappedFileDependencies(global::ASP.manager_addusertype_aspx.@__fileDependencies);
            // Turns on request validation for the form, query string and cookie collections.
            // Values are checked when those collections are first read, and posted text that looks
            // like markup raises an error at that point.
            this.Request.ValidateInput();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // A fixed value for this page type, returned instead of being computed at runtime.
            return -744594597;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(HttpContext context) {
            // Passes the request to Page.ProcessRequest, which runs the page life cycle, including
            // FrameworkInitialize and then Page_Load.
            base.ProcessRequest(context);
        }
    }
}
