/*
 * Builds and renders the page at ~/AccountSettingV.aspx on top of AccountSettingV, and serves it
 * as an IHttpHandler. The first instance reads the page's string resource and its file
 * dependencies into static fields that every later instance reuses. FrameworkInitialize points
 * each instance at that resource and builds thirteen child controls: a head section, a department
 * select and eleven text or password inputs. It also stores each child in the base page's field of
 * the same name. Rendering goes through a delegate that writes slices of the resource between the
 * children, which it finds by position, so the order in which controls are added must match the
 * order in which they are rendered. Optional tracing helpers are found by reflection and called
 * only when present.
 */
namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Profile;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;
    
    ///<summary>
    ///accountsettingv_aspx
    ///</summary>
    [CompilerGlobalScopeAttribute()]
    public class accountsettingv_aspx : AccountSettingV, IHttpHandler {
        
        /// <summary>
        /// Set by the first constructor run so the string resource and dependency list are read
        /// once and shared by every later instance. Nothing resets it, so the shared fields are
        /// filled only on that first pass.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Opaque handle from ReadStringResource. FrameworkInitialize passes it to
        /// SetStringResourcePointer, and every WriteUTF8ResourceString call in the render method
        /// reads a range of it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the two paths listed in the constructor. FrameworkInitialize adds it to
        /// each instance, so both the markup file and its code file count as dependencies of this
        /// page.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the virtual path on every instance, then fills the three shared static fields only
        /// while __initialized is still false.
        /// </summary>
        [DebuggerNonUserCode()]
        public accountsettingv_aspx() {
            string[] dependencies;
            // Set per instance because AppRelativeVirtualPath is an instance property, even though
            // the static block below runs only once.
            this.AppRelativeVirtualPath = "~/AccountSettingV.aspx";
            if ((accountsettingv_aspx.@__initialized == false)) {
                accountsettingv_aspx.@__stringResource = this.ReadStringResource();
                // Two entries, the markup file and its code file, wrapped together in one call.
                dependencies = new string[2];
                dependencies[0] = "~/AccountSettingV.aspx";
                dependencies[1] = "~/AccountSettingV.aspx.cs";
                accountsettingv_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                accountsettingv_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds and is assigned on every construction, not only
            // on the first one.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Builds the first head child, a meta element with http-equiv Content-Type declaring UTF-8
        /// HTML. The attribute goes through IAttributeAccessor, so it is written as a plain
        /// attribute on the rendered tag.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            
            @__ctrl.Content = "text/html; charset=utf-8";

            // Hands the new control and three trailing values to the optional trace helper. When
            // the helper is absent this call does nothing, and it never changes the control that
            // is returned.
            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        201,
                        68,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Looks up a static method of the browser tracing helper type by name. Type.GetType is
        /// called with throwOnError and ignoreCase both false, so a missing assembly gives null
        /// rather than an exception, and the method returns null. GetMethod likewise gives null
        /// when no public method has that name.
        /// </summary>
        private static System.Reflection.MethodInfo @__PageInspector_LoadHelper(string helperName) {
            System.Type type = Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.BrowserLink.Tracing, Version=17.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false, false);
            if (type != null) {
                return type.GetMethod(helperName);
            }
            return null;
        }
        
        /// <summary>
        /// Invokes the cached SetTraceData method as a static call, with a null target and the
        /// given arguments. It does nothing when the helper was not found. Every control builder
        /// that traces calls it just before returning.
        /// </summary>
        private void @__PageInspector_SetTraceData(object[] parameters) {
            if (@__PageInspector_SetTraceDataMethod != null) {
                @__PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// The same null-guarded static invoke, for BeginRenderTracing. The render method calls it
        /// before each block of output it writes itself, and each call is paired with
        /// EndRenderTracing.
        /// </summary>
        private void @__PageInspector_BeginRenderTracing(object[] parameters) {
            if (@__PageInspector_BeginRenderTracingMethod != null) {
                @__PageInspector_BeginRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// Closes the span opened by the matching BeginRenderTracing call; it takes only the
        /// writer.
        /// </summary>
        private void @__PageInspector_EndRenderTracing(object[] parameters) {
            if (@__PageInspector_EndRenderTracingMethod != null) {
                @__PageInspector_EndRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// These three MethodInfo fields are static and resolved once when the type initializes, so
        /// the reflection lookup is not repeated per request. Any of them may be null, and each
        /// wrapper above checks for that.
        /// </summary>
        private static System.Reflection.MethodInfo @__PageInspector_SetTraceDataMethod
             = @__PageInspector_LoadHelper("SetTraceData");
        
        private static System.Reflection.MethodInfo @__PageInspector_BeginRenderTracingMethod
             = @__PageInspector_LoadHelper("BeginRenderTracing");
        
        private static System.Reflection.MethodInfo @__PageInspector_EndRenderTracingMethod
             = @__PageInspector_LoadHelper("EndRenderTracing");
        
        /// <summary>
        /// Builds the viewport meta element, the second child of the head. Its content string is
        /// split across two literals that join into one value.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            @__ctrl.Name = "viewport";

            @__ctrl.Content = "width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-sca" +
                "lable=no";

            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        275,
                        125,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a stylesheet link for the layui CSS, the third child of the head.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");

            @__ctrl.Href = "js/layui2.2.3/css/layui.css";

            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        406,
                        59,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second stylesheet link, for the base CSS. It is added after the layui link,
        /// so it appears later in the head.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");

            @__ctrl.Href = "css/baseCss.css";

            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        471,
                        48,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Wraps five script tags in one literal control, so they load in the listed order: jQuery,
        /// then layui, then its element, form and table modules.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control7() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n    <script src=\"js/jquery-1.11.1.min.js\"></script>\r\n" +
                "    <script src=\"js/layui2.2.3/layui.js\"></script>\r\n" +
                "    <script src=\"js/layui2.2.3/lay/modules/element.js\"></script>\r\n" +
                "    <script src=\"js/layui2.2.3/lay/modules/form.js\"></script>\r\n" +
                "    <script src=\"js/layui2.2.3/lay/modules/table.js\"></script>\r\n    ");
            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        519,
                        304,
                        true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a title element with no text set; it is the last child added to the head.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        823,
                        15,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the head and adds its six children in order: the two meta elements, the two
        /// stylesheet links, the script literal and the title. AddParsedSubObject appends each one,
        /// so this order is the order in which they render.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The string argument is the tag name used for the element.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlMeta @__control3;
            @__control3 = this.@__BuildControl__control3();
            ((System.Web.UI.IParserAccessor)@__ctrl).AddParsedSubObject(@__control3);
            System.Web.UI.HtmlControls.HtmlMeta @__control4;
            {
                // Each later child is added inside its own block through a local __parser alias of
                // the head. This has the same effect as the direct cast used for control3.
                System.Web.UI.HtmlControls.HtmlHead __parser = @__ctrl;
                @__control4 = this.@__BuildControl__control4();
                ((System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(@__control4);
            }
            System.Web.UI.HtmlControls.HtmlLink @__control5;
            {
                System.Web.UI.HtmlControls.HtmlHead __parser = @__ctrl;
                @__control5 = this.@__BuildControl__control5();
                ((System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(@__control5);
            }
            System.Web.UI.HtmlControls.HtmlLink @__control6;
            {
                System.Web.UI.HtmlControls.HtmlHead __parser = @__ctrl;
                @__control6 = this.@__BuildControl__control6();
                ((System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(@__control6);
            }
            System.Web.UI.LiteralControl @__control7;
            {
                System.Web.UI.HtmlControls.HtmlHead __parser = @__ctrl;
                @__control7 = this.@__BuildControl__control7();
                ((System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(@__control7);
            }
            System.Web.UI.HtmlControls.HtmlTitle @__control8;
            {
                System.Web.UI.HtmlControls.HtmlHead __parser = @__ctrl;
                @__control8 = this.@__BuildControl__control8();
                ((System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(@__control8);
            }
            // Traced only after all six children are attached.
            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        178,
                        669,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the only option of the department select, a ListItem with just Text set. With no
        /// Value assigned, ListItem returns its Text as the value.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control9() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "选择部门";

            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the department select and stores it in the base page's department field, so code
        /// in AccountSettingV can read or fill it. It starts with the single option from
        /// __BuildControl__control9.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlSelect @__BuildControldepartment() {
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlSelect();
            // The base field and the control tree refer to this same instance, so later changes
            // through the field show up when the page renders.
            base.department = @__ctrl;

            @__ctrl.ID = "department";

            System.Web.UI.WebControls.ListItem @__control9;
            @__control9 = this.@__BuildControl__control9();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__control9);
            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        1910,
                        120,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the oldPhone text input. Like the other plain text inputs, it gets the
        /// layui-input class, an explicit type attribute, an empty Value and an empty placeholder,
        /// and is stored in the base page's field of the same name.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControloldPhone() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            base.oldPhone = @__ctrl;

            @__ctrl.ID = "oldPhone";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");

            @__ctrl.Value = "";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");

            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        3081,
                        95,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the YzmPH text input, set up the same way as oldPhone and stored in base.YzmPH.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlYzmPH() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            base.YzmPH = @__ctrl;

            @__ctrl.ID = "YzmPH";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");

            @__ctrl.Value = "";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");

            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        3542,
                        92,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Text2 text input, the same as oldPhone apart from its ID and base field.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlText2() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            base.Text2 = @__ctrl;

            @__ctrl.ID = "Text2";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");

            @__ctrl.Value = "";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");

            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        4186,
                        92,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds newPhone, another layui text input stored in base.newPhone. It is added to the
        /// page right after Text2.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlnewPhone() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            base.newPhone = @__ctrl;

            @__ctrl.ID = "newPhone";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");

            @__ctrl.Value = "";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");

            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        4828,
                        95,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the pwd1 password input. Its onkeydown handler returns false for key code 32, the
        /// space bar, so a space typed from the keyboard is dropped in the browser. Text pasted in
        /// is not filtered by this handler.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputPassword @__BuildControlpwd1() {
            System.Web.UI.HtmlControls.HtmlInputPassword @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputPassword();
            base.pwd1 = @__ctrl;

            @__ctrl.ID = "pwd1";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "password");

            @__ctrl.Value = "";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "if(event.keyCode==32) return false");

            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        5799,
                        141,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds pwd2 with the same password type, class and space-blocking keydown handler as
        /// pwd1, stored in base.pwd2.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputPassword @__BuildControlpwd2() {
            System.Web.UI.HtmlControls.HtmlInputPassword @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputPassword();
            base.pwd2 = @__ctrl;

            @__ctrl.ID = "pwd2";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "password");

            @__ctrl.Value = "";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "if(event.keyCode==32) return false");

            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        6307,
                        141,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the YzmPwd text input, set up like the other plain text inputs and stored in
        /// base.YzmPwd.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlYzmPwd() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            base.YzmPwd = @__ctrl;

            @__ctrl.ID = "YzmPwd";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");

            @__ctrl.Value = "";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");

            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        6814,
                        93,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Text5 text input, stored in base.Text5 and added after YzmPwd.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlText5() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            base.Text5 = @__ctrl;

            @__ctrl.ID = "Text5";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");

            @__ctrl.Value = "";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");

            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        7460,
                        92,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Name text input, the only input here that sets MaxLength.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlName() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            base.Name = @__ctrl;

            @__ctrl.ID = "Name";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");

            @__ctrl.Value = "";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");

            // Rendered as the maxlength attribute, so the browser stops typing at six characters.
            // Values posted to the server are not checked by this setting.
            @__ctrl.MaxLength = 6;

            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        8623,
                        104,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the YzmName text input, stored in base.YzmName and added after Name.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlYzmName() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            base.YzmName = @__ctrl;

            @__ctrl.ID = "YzmName";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");

            @__ctrl.Value = "";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");

            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        9093,
                        94,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Text3, the last input added to the page, which makes it the control at index 12
        /// in the render method.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControlText3() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            base.Text3 = @__ctrl;

            @__ctrl.ID = "Text3";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "layui-input");

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");

            @__ctrl.Value = "";

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("placeholder", "");

            this.@__PageInspector_SetTraceData(new object[] {
                        ((object)(@__ctrl)),
                        null,
                        9739,
                        92,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Assembles the page. The head comes first, then the department select and the eleven
        /// inputs, each appended to the page's Controls in that order. The render method reaches
        /// them by index, so index 0 is the head, 1 is department and 12 is Text3. Inserting or
        /// reordering a control here shifts every later index.
        /// </summary>
        [DebuggerNonUserCode()]
        private void @__BuildControlTree(accountsettingv_aspx @__ctrl) {
            // Called before any child is built, so culture settings are in place while the tree is
            // constructed.
            this.InitializeCulture();
            System.Web.UI.HtmlControls.HtmlHead @__control2;
            @__control2 = this.@__BuildControl__control2();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__control2);
            System.Web.UI.HtmlControls.HtmlSelect @__control1;
            {
                // Locals such as oldPhone and Name hide the inherited fields of the same name
                // inside this method. Each builder has already assigned the matching base field,
                // so the locals only carry the control to AddParsedSubObject.
                accountsettingv_aspx __parser = @__ctrl;
                @__control1 = this.@__BuildControldepartment();
                ((System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(@__control1);
            }
            System.Web.UI.HtmlControls.HtmlInputText oldPhone;
            {
                accountsettingv_aspx __parser = @__ctrl;
                oldPhone = this.@__BuildControloldPhone();
                ((System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(oldPhone);
            }
            System.Web.UI.HtmlControls.HtmlInputText YzmPH;
            {
                accountsettingv_aspx __parser = @__ctrl;
                YzmPH = this.@__BuildControlYzmPH();
                ((System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(YzmPH);
            }
            System.Web.UI.HtmlControls.HtmlInputText Text2;
            {
                accountsettingv_aspx __parser = @__ctrl;
                Text2 = this.@__BuildControlText2();
                ((System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(Text2);
            }
            System.Web.UI.HtmlControls.HtmlInputText newPhone;
            {
                accountsettingv_aspx __parser = @__ctrl;
                newPhone = this.@__BuildControlnewPhone();
                ((System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(newPhone);
            }
            System.Web.UI.HtmlControls.HtmlInputPassword pwd1;
            {
                accountsettingv_aspx __parser = @__ctrl;
                pwd1 = this.@__BuildControlpwd1();
                ((System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(pwd1);
            }
            System.Web.UI.HtmlControls.HtmlInputPassword pwd2;
            {
                accountsettingv_aspx __parser = @__ctrl;
                pwd2 = this.@__BuildControlpwd2();
                ((System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(pwd2);
            }
            System.Web.UI.HtmlControls.HtmlInputText YzmPwd;
            {
                accountsettingv_aspx __parser = @__ctrl;
                YzmPwd = this.@__BuildControlYzmPwd();
                ((System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(YzmPwd);
            }
            System.Web.UI.HtmlControls.HtmlInputText Text5;
            {
                accountsettingv_aspx __parser = @__ctrl;
                Text5 = this.@__BuildControlText5();
                ((System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(Text5);
            }
            System.Web.UI.HtmlControls.HtmlInputText Name;
            {
                accountsettingv_aspx __parser = @__ctrl;
                Name = this.@__BuildControlName();
                ((System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(Name);
            }
            System.Web.UI.HtmlControls.HtmlInputText YzmName;
            {
                accountsettingv_aspx __parser = @__ctrl;
                YzmName = this.@__BuildControlYzmName();
                ((System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(YzmName);
            }
            System.Web.UI.HtmlControls.HtmlInputText Text3;
            {
                accountsettingv_aspx __parser = @__ctrl;
                Text3 = this.@__BuildControlText3();
                ((System.Web.UI.IParserAccessor)(__parser)).AddParsedSubObject(Text3);
            }
            // Makes the page render through __Render__control1, which interleaves static markup
            // with the children. Without it, the children would render back to back with none of
            // the surrounding HTML.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the whole page. It starts with a fixed prologue, then for each child from index 0
        /// to 12 writes the rendered control followed by one range of the string resource, then
        /// staffNo and a final range. Each offset equals the previous offset plus its length:
        /// 0+1105 gives 1105, 1105+1077 gives 2182, and so on up to 10847+8796. So the ranges cover
        /// the resource in order with no gaps.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            this.@__PageInspector_BeginRenderTracing(new object[] {
                        ((object)(@__w)),
                        "/AccountSettingV.aspx",
                        110,
                        68,
                        true});
            // The doctype and the opening html tag are written from a literal rather than from the
            // resource, ahead of the head.
            @__w.Write("\r\n\r\n<!DOCTYPE html>\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
            this.@__PageInspector_EndRenderTracing(new object[] {
                        ((object)(@__w))});
            // Index 0 is the head built by __BuildControl__control2.
            parameterContainer.Controls[0].RenderControl(@__w);
            this.@__PageInspector_BeginRenderTracing(new object[] {
                        ((object)(@__w)),
                        "/AccountSettingV.aspx",
                        847,
                        1063,
                        true});
            // Writes the range starting at offset 0 and 1105 long; the last argument is false in
            // every such call here.
            this.WriteUTF8ResourceString(@__w, 0, 1105, false);
            this.@__PageInspector_EndRenderTracing(new object[] {
                        ((object)(@__w))});
            // Index 1 is the department select.
            parameterContainer.Controls[1].RenderControl(@__w);
            this.@__PageInspector_BeginRenderTracing(new object[] {
                        ((object)(@__w)),
                        "/AccountSettingV.aspx",
                        2030,
                        1051,
                        true});
            // Starts at 1105, where the previous range ended, and is followed by oldPhone at index
            // 2.
            this.WriteUTF8ResourceString(@__w, 1105, 1077, false);
            this.@__PageInspector_EndRenderTracing(new object[] {
                        ((object)(@__w))});
            // Index 2 is oldPhone. Indices 3 to 12 follow the add order in __BuildControlTree:
            // YzmPH, Text2, newPhone, pwd1, pwd2, YzmPwd, Text5, Name, YzmName, Text3.
            parameterContainer.Controls[2].RenderControl(@__w);
            this.@__PageInspector_BeginRenderTracing(new object[] {
                        ((object)(@__w)),
                        "/AccountSettingV.aspx",
                        3176,
                        366,
                        true});
            this.WriteUTF8ResourceString(@__w, 2182, 372, false);
            this.@__PageInspector_EndRenderTracing(new object[] {
                        ((object)(@__w))});
            parameterContainer.Controls[3].RenderControl(@__w);
            this.@__PageInspector_BeginRenderTracing(new object[] {
                        ((object)(@__w)),
                        "/AccountSettingV.aspx",
                        3634,
                        552,
                        true});
            this.WriteUTF8ResourceString(@__w, 2554, 558, false);
            this.@__PageInspector_EndRenderTracing(new object[] {
                        ((object)(@__w))});
            parameterContainer.Controls[4].RenderControl(@__w);
            this.@__PageInspector_BeginRenderTracing(new object[] {
                        ((object)(@__w)),
                        "/AccountSettingV.aspx",
                        4278,
                        550,
                        true});
            this.WriteUTF8ResourceString(@__w, 3112, 568, false);
            this.@__PageInspector_EndRenderTracing(new object[] {
                        ((object)(@__w))});
            parameterContainer.Controls[5].RenderControl(@__w);
            this.@__PageInspector_BeginRenderTracing(new object[] {
                        ((object)(@__w)),
                        "/AccountSettingV.aspx",
                        4923,
                        876,
                        true});
            this.WriteUTF8ResourceString(@__w, 3680, 902, false);
            this.@__PageInspector_EndRenderTracing(new object[] {
                        ((object)(@__w))});
            parameterContainer.Controls[6].RenderControl(@__w);
            this.@__PageInspector_BeginRenderTracing(new object[] {
                        ((object)(@__w)),
                        "/AccountSettingV.aspx",
                        5940,
                        367,
                        true});
            this.WriteUTF8ResourceString(@__w, 4582, 375, false);
            this.@__PageInspector_EndRenderTracing(new object[] {
                        ((object)(@__w))});
            parameterContainer.Controls[7].RenderControl(@__w);
            this.@__PageInspector_BeginRenderTracing(new object[] {
                        ((object)(@__w)),
                        "/AccountSettingV.aspx",
                        6448,
                        366,
                        true});
            this.WriteUTF8ResourceString(@__w, 4957, 372, false);
            this.@__PageInspector_EndRenderTracing(new object[] {
                        ((object)(@__w))});
            parameterContainer.Controls[8].RenderControl(@__w);
            this.@__PageInspector_BeginRenderTracing(new object[] {
                        ((object)(@__w)),
                        "/AccountSettingV.aspx",
                        6907,
                        553,
                        true});
            this.WriteUTF8ResourceString(@__w, 5329, 559, false);
            this.@__PageInspector_EndRenderTracing(new object[] {
                        ((object)(@__w))});
            parameterContainer.Controls[9].RenderControl(@__w);
            this.@__PageInspector_BeginRenderTracing(new object[] {
                        ((object)(@__w)),
                        "/AccountSettingV.aspx",
                        7552,
                        1071,
                        true});
            this.WriteUTF8ResourceString(@__w, 5888, 1105, false);
            this.@__PageInspector_EndRenderTracing(new object[] {
                        ((object)(@__w))});
            parameterContainer.Controls[10].RenderControl(@__w);
            this.@__PageInspector_BeginRenderTracing(new object[] {
                        ((object)(@__w)),
                        "/AccountSettingV.aspx",
                        8727,
                        366,
                        true});
            this.WriteUTF8ResourceString(@__w, 6993, 372, false);
            this.@__PageInspector_EndRenderTracing(new object[] {
                        ((object)(@__w))});
            parameterContainer.Controls[11].RenderControl(@__w);
            this.@__PageInspector_BeginRenderTracing(new object[] {
                        ((object)(@__w)),
                        "/AccountSettingV.aspx",
                        9187,
                        552,
                        true});
            this.WriteUTF8ResourceString(@__w, 7365, 558, false);
            this.@__PageInspector_EndRenderTracing(new object[] {
                        ((object)(@__w))});
            parameterContainer.Controls[12].RenderControl(@__w);
            this.@__PageInspector_BeginRenderTracing(new object[] {
                        ((object)(@__w)),
                        "/AccountSettingV.aspx",
                        9831,
                        2862,
                        true});
            // The range after Text3 starts at 7923 and is 2924 long, ending at 10847, where the
            // final range begins.
            this.WriteUTF8ResourceString(@__w, 7923, 2924, false);
            this.@__PageInspector_EndRenderTracing(new object[] {
                        ((object)(@__w))});
            this.@__PageInspector_BeginRenderTracing(new object[] {
                        ((object)(@__w)),
                        "/AccountSettingV.aspx",
                        12693,
                        12,
                        false});
            // Writes the inherited staffNo member between the last two resource ranges, using the
            // writer's Write overload for its type.
            @__w.Write(staffNo);
            this.@__PageInspector_EndRenderTracing(new object[] {
                        ((object)(@__w))});
            this.@__PageInspector_BeginRenderTracing(new object[] {
                        ((object)(@__w)),
                        "/AccountSettingV.aspx",
                        12705,
                        8430,
                        true});
            // Final range, 8796 long from 10847; it closes the page after staffNo.
            this.WriteUTF8ResourceString(@__w, 10847, 8796, false);
            this.@__PageInspector_EndRenderTracing(new object[] {
                        ((object)(@__w))});
        }
        
        /// <summary>
        /// Called by the page framework before the page lifecycle events run. The resource pointer
        /// is set first so the render delegate can read ranges from it, the control tree is built
        /// next, and the dependencies are added afterwards.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(accountsettingv_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(accountsettingv_aspx.@__fileDependencies);
            // Turns on request validation for the form, query string and cookie collections,
            // applied when those collections are read.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed constant instead of computing one; ASP.NET uses this value when it
        /// validates view state for the page type.
        /// </summary>
        [DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 2140880349;
        }
        
        /// <summary>
        /// Passes the request straight to the Page handler, which runs the page lifecycle for it.
        /// </summary>
        [DebuggerNonUserCode()]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
