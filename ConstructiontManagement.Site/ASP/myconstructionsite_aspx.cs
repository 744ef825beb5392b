/*
 * Builds and serves a mobile page that lists a user's construction-site records and lets the user
 * filter, open and delete them. Each builder method creates one control or one block of fixed
 * markup, passes it to an optional tracing helper and returns it. The head, form and top-level
 * tree builders add these results to their parent in render order. The page lifecycle calls
 * FrameworkInitialize, which builds the tree, registers the file dependencies the first
 * constructor stored in static fields, and then turns on request validation. In the browser, the
 * script loads the list in pages from MyConstructionSiteSave.ashx and sends deletes as JSON posts
 * to MyConstructionSite.aspx/MyConstructionSite_delID and MyConstructionSite_delIDs.
 */
namespace ASP {
    
    
    /// <summary>
    /// myconstructionsite_aspx
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class myconstructionsite_aspx : MyConstructionSite, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// This field is static, so every instance of this page type in the app domain shares it.
        /// It starts false. Once the first constructor sets it, later constructors skip building
        /// the dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the value GetWrappedFileDependencies returned for the markup and code-behind
        /// paths. It is null until the first constructor fills it, and FrameworkInitialize passes
        /// it unchanged to AddWrappedFileDependencies on every request.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// This is resolved once per type when the class loads. It stays null when the tracing
        /// assembly cannot be loaded, and then every trace call below does nothing.
        /// </summary>
        private static global::System.Reflection.MethodInfo @__PageInspector_SetTraceDataMethod = global::ASP.myconstructionsite_aspx.@__PageInspector_LoadHelper("SetTraceData");
        
        /// <summary>
        /// DebuggerNonUserCode marks this constructor, like every other member carrying the same
        /// attribute, as outside user code, so by default the debugger steps over it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public myconstructionsite_aspx() {
            // This local is assigned only inside the first-instance block, so later instances
            // never use it.
            string[] dependencies;
            // This path is what the framework uses to resolve relative URLs and to name the page.
            this.AppRelativeVirtualPath = "~/MyConstructionSite.aspx";
            // The dependency list is built only by the first instance and then shared through the
            // static fields. Later instances reuse it and skip this block.
            if ((global::ASP.myconstructionsite_aspx.@__initialized == false)) {
                // The array length equals the number of tracked paths. Tracking a third file would
                // need a length of 3.
                dependencies = new string[2];
                dependencies[0] = "~/MyConstructionSite.aspx";
                dependencies[1] = "~/MyConstructionSite.aspx.cs";
                // These two files are the page markup and its code-behind. A change to either one
                // is what the dependency list reports.
                global::ASP.myconstructionsite_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after the static field is assigned. Any instance that then
                // sees true finds the dependency list already stored.
                global::ASP.myconstructionsite_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30000000 lets a request run for about 347 days
            // (30000000 / 86400). In effect, requests to this page never time out.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Produces the fixed text that opens the response: two line breaks, the doctype and the
        /// opening html tag. A LiteralControl writes its text as is, with no HTML encoding, so this
        /// markup reaches the browser unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control2() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"

<!DOCTYPE html>

<html xmlns=""http://www.w3.org/1999/xhtml"">
");
            // Each builder ends the same way: it passes the new control and a fixed set of values
            // to the trace helper, then returns the control. When the helper is absent the call
            // does nothing, so the returned control is the same in both cases.
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 116, 68, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Looks up a public method by name on the tracing helper type. The static field
        /// initializer is its only caller, passing the name SetTraceData, so this runs once per app
        /// domain for this page type. The final false in the GetType call makes the type name match
        /// case-sensitively.
        /// </summary>
        private static global::System.Reflection.MethodInfo @__PageInspector_LoadHelper(string @helperName) {
            // Passing false for throwOnError makes Type.GetType return null instead of throwing
            // when the assembly or type is absent, so pages still run without the tracing tools
            // installed.
            global::System.Type @helperType = global::System.Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.Browse" +
                    "rLink.Tracing, Version=17.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
                    "a", false, false);
            if ((@helperType != null)) {
                // GetMethod returns null when the type has no public method with that name. The
                // caller treats that result the same way as a missing type.
                return @helperType.GetMethod(@helperName);
            }
            // A null result leaves tracing off for the life of the app domain, because the static
            // field is assigned only once, when the class loads.
            return null;
        }
        
        /// <summary>
        /// This is a no-op unless the helper method was found. The arguments are forwarded
        /// unchanged to a static method, so the first argument of Invoke is null.
        /// </summary>
        private void __PageInspector_SetTraceData(object[] parameters) {
            // The field never changes after class load, so this check gives the same answer for
            // every control on every request.
            if ((global::ASP.myconstructionsite_aspx.@__PageInspector_SetTraceDataMethod != null)) {
                // Invoke spreads the array elements over the helper's parameters, so each array
                // passed in must match that parameter list. An exception thrown inside the helper
                // comes back wrapped in TargetInvocationException and stops the control tree from
                // being built.
                global::ASP.myconstructionsite_aspx.@__PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// Builds the meta tag that declares the response as HTML encoded in UTF-8.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", @"Content-Type");
            // The UTF-8 charset matters because the title, labels, placeholders and script
            // messages on this page contain Chinese text. A browser that guessed another encoding
            // would show that text garbled.
            @__ctrl.Content = @"text/html; charset=utf-8";
            // The last value passed here is false, as in every builder of a server control (meta,
            // link, title, head, form, hidden input). Every literal builder passes true.
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 211, 69, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the viewport meta tag that sizes the page for phone screens.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            // With the name viewport, mobile browsers read the content string as layout settings.
            // The width=device-width part makes the layout as wide as the screen instead of a
            // desktop width.
            @__ctrl.Name = @"viewport";
            // maximum-scale=1.0 with user-scalable=no stops the mobile browser from zooming the
            // list.
            @__ctrl.Content = @"width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-" +
                "scalable=no";
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 286, 126, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the link to the layui stylesheet, which styles the layui-row, layui-col,
        /// layui-form, layui-input and layui-btn classes used in the body.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", @"stylesheet");
            // The path has no leading slash or ~, so the browser resolves it from the folder of
            // the page URL.
            @__ctrl.Href = @"js/layui2.2.3/css/layui.css";
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 418, 59, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Emits the script tags for jQuery, the layui core and its form module. The script block
        /// at the end of the page calls $ and layui as globals, so these tags must stay in the
        /// head, ahead of that block.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control7() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
    <script src=""js/jquery-1.11.1.min.js""></script>
    <script src=""js/layui2.2.3/layui.js""></script>
    <script src=""js/layui2.2.3/lay/modules/form.js""></script>
    ");
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 477, 174, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the link to the page's own stylesheet.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control8() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", @"stylesheet");
            @__ctrl.Href = @"css/baseCss.css";
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 651, 48, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Emits a single line break between head children. It keeps the head markup on separate
        /// lines and has no visible effect.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control9() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
");
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 699, 2, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Emits the inline style block. It follows both stylesheet links in the head.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control10() {
            global::System.Web.UI.LiteralControl @__ctrl;
            // The span rule applies to every span on the page, including the header label and the
            // separator between the two date inputs. The inline 15px size on the header label
            // overrides the 16px set here. u93_div gives the header bar its grey background and
            // 10px padding.
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
    <style>
        span {
            font-family: 'Arial Normal', 'Arial';
            font-weight: 400;
            font-style: normal;
            font-size: 16px;
            color: #333333;
            text-align: center;
            line-height: normal;
        }
        .u93_div {
            border-width: 0px;
            padding:10px;
            background: inherit;
            background-color: rgba(242, 242, 242, 1);
            border: none;
            border-radius: 0px;
            -moz-box-shadow: none;
            -webkit-box-shadow: none;
            box-shadow: none;
            height:auto;
        }

    </style>
    ");
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 761, 674, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// This builder and the next one emit only a line break and indentation between head
        /// children.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control11() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
    ");
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 1490, 6, true});
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control12() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
    ");
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 1669, 6, true});
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control14() {
            global::System.Web.UI.LiteralControl @__ctrl;
            // This text becomes the title element's only child, built in the method below.
            @__ctrl = new global::System.Web.UI.LiteralControl("全景工地");
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 1682, 4, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the title element and adds the literal from the builder above as its only child.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control13() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            // The title text is a literal child so it renders inside the title element.
            global::System.Web.UI.LiteralControl @__ctrl1 = this.@__BuildControl__control14();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 1675, 19, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the head element with ten children.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            // The order of these head children is their output order. jQuery must come before
            // layui and the form module, and the page stylesheet comes after the layui stylesheet
            // so its rules can override layui ones.
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The string argument is the tag name the control renders.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            // Each child is added through IParserAccessor.AddParsedSubObject, so the head's
            // Controls collection holds the children in call order, which is also their output
            // order.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl1 = this.@__BuildControl__control4();
            // The content-type meta is added first, so the charset declaration comes early in the
            // document. The HTML standard requires that declaration within the first 1024 bytes.
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl2 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl3 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.LiteralControl @__ctrl4 = this.@__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl5 = this.@__BuildControl__control8();
            @__parser.AddParsedSubObject(@__ctrl5);
            global::System.Web.UI.LiteralControl @__ctrl6 = this.@__BuildControl__control9();
            @__parser.AddParsedSubObject(@__ctrl6);
            global::System.Web.UI.LiteralControl @__ctrl7 = this.@__BuildControl__control10();
            @__parser.AddParsedSubObject(@__ctrl7);
            global::System.Web.UI.LiteralControl @__ctrl8 = this.@__BuildControl__control11();
            @__parser.AddParsedSubObject(@__ctrl8);
            global::System.Web.UI.LiteralControl @__ctrl9 = this.@__BuildControl__control12();
            @__parser.AddParsedSubObject(@__ctrl9);
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl10 = this.@__BuildControl__control13();
            // The title is the last head child, so it renders after the style block.
            @__parser.AddParsedSubObject(@__ctrl10);
            // The trace call comes after every child is added, so the helper receives the finished
            // head.
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 184, 1519, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Emits the opening body tag as plain text, so the body element is not a server control.
        /// Inside the body, only form1 and the StaffNo input can be reached from server code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control15() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
<body>
    ");
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 1703, 14, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Opens the full-page container that the tab-bar literal closes, then renders the grey
        /// header bar with its label and a back link to index.aspx. The three columns take 5, 4 and
        /// 2 of layui's 12 grid columns, 11 in all.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control16() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
        <div style=""position: absolute;width: 100%;height: 99.8%;overflow: hidden;top:1px;left:0px"">
            <div class=""layui-row u93_div"" >
               <div class=""layui-col-xs5""> <span style=""left:20px;top: 50%;transform: translateY(-50%);font-size:15px"">全景包</span> </div>
                <div class=""layui-col-xs4"">&nbsp</div>
               <div class=""layui-col-xs2"" style=""text-align:right"">
                   <a href=""index.aspx"" style=""text-decoration:none;color:#333"">
                   <img src=""images/uback.png"" style=""width:30px"" />  </a></div>
                  
            </div>
            ");
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 1749, 629, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden staff-number input. It is the only server input control in the form.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlStaffNo() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            // The hidden field is also stored in the StaffNo member so server code can read or set
            // it. The script reads its value as the staff number sent with every list request, so
            // an empty value means an empty staff number is sent.
            this.StaffNo = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            // The ID must stay "StaffNo" because the script finds it with $("#StaffNo").
            @__ctrl.ID = "StaffNo";
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 2378, 51, false});
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control17() {
            global::System.Web.UI.LiteralControl @__ctrl;
            // The first image links to the create page. The second calls quanxuan(), which deletes
            // every checked record, so it acts as the bulk delete button and does not select
            // anything.
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
            <div>
                <div style=""padding: 3px; border-bottom-style: inset; text-align: right; border-bottom-width: 2px"">
                    <a href=""MyConstructionSiteSave.aspx"" style=""text-decoration: none; color: #333"">
                        <img src=""images/u101.png"" style=""width: 22px; height: 22px; right: 24px; position: relative;"" /></a>
                    <img src=""images/u100.png"" style=""width: 25px; height: 25px; position: relative; right: 11px;""  onclick=""quanxuan()"" />
                </div>
            </div>
            ");
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 2429, 565, true});
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control18() {
            global::System.Web.UI.LiteralControl @__ctrl;
            // The type selector is hidden, so its first option, value "5", is always what the
            // search sends unless script changes it. Both date inputs share the name TrnDate, but
            // the script reads them by the ids test1 and test2.
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                <div class=""layui-row layui-form"" style=""padding:5px"">
                    <div class=""layui-col-xs3"" style=""display:none"">
                <select style=""max-width: 80px; text-align: center; height: 30px;"" id=""InformationType"">
                    <option value=""5"">全部</option>
                    <option value=""0"">线上</option>
                    <option value=""1"">线下</option>
                </select>
                        </div>
                    <div class=""layui-col-xs1"" style=""display:none"">
                           &nbsp&nbsp
                        </div>
                    <div class=""layui-col-xs5"">
                    <input type=""text""  placeholder=""起始日期"" id=""test1"" name=""TrnDate"" class=""layui-input"" autocomplete=""off""/>
                        </div>
                    <div class=""layui-col-xs1"" style=""text-align:center;top:5px"">
                        <span>至</span>
                            
                        </div>
                    <div class=""layui-col-xs5"">
                    <input type=""text""  placeholder=""截止日期"" id=""test2"" name=""TrnDate"" class=""layui-input"" autocomplete=""off"" />
                      </div>
                        
                    </div>
            ");
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 3072, 1269, true});
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control19() {
            global::System.Web.UI.LiteralControl @__ctrl;
            // This literal stops inside an open column div and the next literal closes it. They
            // render back to back, so each half is only valid markup together with the other.
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
            <div class=""layui-row layui-form"" style=""padding: 5px"">

                <div class=""layui-col-xs7 layui-form"">
                    <input type=""text"" class=""layui-input"" placeholder=""标题或工单号关键字"" id=""Title"" />
                </div>
                <div class=""layui-col-xs2"">
                    ");
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 4355, 316, true});
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control20() {
            global::System.Web.UI.LiteralControl @__ctrl;
            // #cgxxList is the container the scroll loader fills and empties. The "select all"
            // checkbox only toggles the .qx boxes already rendered, so rows loaded later start
            // unchecked.
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                      &nbsp
                </div>


                <div class=""layui-col-xs1"">
                    <input type=""button"" id=""SelectBtn"" value=""点击查看"" class=""layui-btn layui-btn-normal layui-btn-sm"" /></div>
            </div>
            <div style=""margin: auto; width: 95%; top: 60px;"">
               <div class=""layui-row"">
                   <div class=""layui-col-xs2"">
               <input id=""checkbox-a"" type=""checkbox"" style=""max-width: 120px;vertical-align:middle;"" /><a style=""vertical-align:middle;"">全选</a> 
                       </div>
                   <div class=""layui-col-xs7"">&nbsp</div>                  
                     <div class=""layui-col-xs1"">
                       
                         </div>
                   </div>
            </div>
            <br />
            <div id=""cgxxList"" style=""height: 55%; overflow: auto"">
            </div>
            ");
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 4966, 934, true});
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control21() {
            global::System.Web.UI.LiteralControl @__ctrl;
            // The bottom tab bar is absolutely placed over the lowest 10% of the page, which is
            // why the list is capped at 55% height with its own scrolling.
            @__ctrl = new global::System.Web.UI.LiteralControl(@"

            <div  style=""position:absolute;top:90%;left:0px;width:100%;height:10%"">            
            <div class=""u22"" >
                <div style=""width:50%;height:100%;float:left"">
                    <img id=""img1""  class=""tabImg"" src=""images/u11.png"" style=""left:55%"" onclick=""location.href='Index.aspx'""/>
                </div>
                <div style=""width:50%;height:100%;float:left"">
                    <img id=""img2"" class=""tabImg"" src=""images/u15.png"" style=""left:27%"" onclick=""location.href='AccountSettingV.aspx'""/>
                </div>
            </div>
            
        </div>
        </div>
    ");
            // This literal's final closing div ends the full-page container opened by the
            // header-bar literal. Changing the nesting in either literal means changing the other
            // one too.
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 6033, 646, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page's only server form, stores it in the form1 member and fills it with
        /// seven children.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            // The member is assigned before any child is added, so it already refers to this form
            // while the form's subtree is being built.
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The header-bar literal is the first form child, so the full-page container opens
            // inside the form. The tab-bar literal that closes it must therefore stay inside the
            // same form.
            global::System.Web.UI.LiteralControl @__ctrl1 = this.@__BuildControl__control16();
            // Form children render in this order, so the hidden StaffNo input sits between the
            // header bar and the toolbar inside form1.
            @__parser.AddParsedSubObject(@__ctrl1);
            // The StaffNo member is set by this builder while FrameworkInitialize runs, so it is
            // ready before any later page event reads or writes the hidden value.
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl2 = this.@__BuildControlStaffNo();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.LiteralControl @__ctrl3 = this.@__BuildControl__control17();
            @__parser.AddParsedSubObject(@__ctrl3);
            // The hidden type selector and the date range come before the keyword row and the
            // list, which matches the top-to-bottom layout of the page.
            global::System.Web.UI.LiteralControl @__ctrl4 = this.@__BuildControl__control18();
            @__parser.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.LiteralControl @__ctrl5 = this.@__BuildControl__control19();
            @__parser.AddParsedSubObject(@__ctrl5);
            global::System.Web.UI.LiteralControl @__ctrl6 = this.@__BuildControl__control20();
            @__parser.AddParsedSubObject(@__ctrl6);
            global::System.Web.UI.LiteralControl @__ctrl7 = this.@__BuildControl__control21();
            @__parser.AddParsedSubObject(@__ctrl7);
            // As with the head, the trace call follows the last child, so the helper sees the
            // complete form.
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 1717, 4969, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Emits the closing body and html tags. The script block is added after this literal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control22() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
</body>
</html>
");
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 6686, 20, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Emits the script block that drives the list. The search button reads the staff number,
        /// keyword, type and both dates at click time, empties #cgxxList and starts a new flow.load
        /// that posts to MyConstructionSite_Page with those filters and a fixed SiteState of "0".
        /// Paging follows the same page &lt; res.count rule as on first load, so each search starts
        /// again at page 1. Each row links to the read-only, edit, pano and ShowPano pages by
        /// item.ID. The ShowPano link carries a random x value, so its URL differs on every load
        /// and a cached response is not reused.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control23() {
            // Each success handler reads res.right[0], so every reply must include at least one
            // right entry. An ifTransfer or ifDownload value of "1" shows the matching icon, and
            // any other value hides it. After each page, .logindelID clicks are unbound and bound
            // again, so rows from earlier pages keep one handler each. htmlEncode replaces &
            // first, so "<" becomes "&lt;" and not "&amp;lt;". quanxuan joins the checked ids, for
            // example "12,15", and posts them as ids. A "0" reply shows the mismatch message, and
            // any other reply shows the deleted count.
            global::System.Web.UI.LiteralControl @__ctrl;
            // On first load the list uses the procedure MyConstructionSite_Pagelogin with only the
            // staff number, 6 rows per page. The layui flow module calls done with page = 1, 2, 3…
            // as the user scrolls. next(html, page < res.count) keeps loading only while the page
            // number is below res.count, so the handler must return count as a total page count,
            // not a row count. For example, count 3 stops after the third page.
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
<script>

    layui.use('laydate', function () {
        var laydate = layui.laydate;

        //执行一个laydate实例
        laydate.render({
            elem: '#test1' //指定元素
        });
        laydate.render({
            elem: '#test2' //指定元素
        });
    });

    $(function () {
        //$("".pgc-datepicker-range-input"").jcDate({
        //    Class: """", //为input注入自定义的class类（默认为空）
        //    //Default: ""today"", //设置默认日期（默认为当天）
        //    Event: ""click"", //设置触发控件的事件，默认为click
        //    Speed: 100,    //设置控件弹窗的速度，默认100（单位ms）
        //    Left: 0,       //设置控件left，默认0
        //    Top: 22,       //设置控件top，默认22
        //    Format: ""-"",   //设置控件日期样式,默认""-"",效果例如：XXXX-XX-XX
        //    DoubleNum: true, //设置控件日期月日格式，默认true,例如：true：2015-05-01 false：2015-5-1
        //    Timeout: 100  //设置鼠标离开日期弹窗，消失时间，默认100（单位ms）
           
        //});
        var StaffNo = $(""#StaffNo"").val();
        layui.use(['form', 'element', 'layer', 'flow', 'laydate', 'jquery', 'upload'], function () {
            var form = layui.form,
                element = layui.element,
                flow = layui.flow,
                laydate = layui.laydate,
                upload = layui.upload, //上传
                $ = layui.$;
            $(""#cgxxList"").empty();
            //提问
            flow.load({
                elem: '#cgxxList' //指定列表容器  
                , done: function (page, next) { //到达临界点（默认滚动触发），触发下一页
                    var lis = [];
                    $.ajax({
                        url: ""MyConstructionSiteSave.ashx?procName=MyConstructionSite_Pagelogin"",
                        data: { ""procName"": 'MyConstructionSite_Pagelogin', ""strNo"": StaffNo, ""page"": page, ""limit"": '6' },
                        type: ""post"",
                        dataType: ""json"",
                        success: function (res) {
                            var randomNum = Math.random();
                            var dt1 = res.data;
                            var ifDownload =( res.right[0].ifDownload == ""1"" ? ""inline"" : ""none"");
                            var ifTransfer = (res.right[0].ifTransfer == ""1"" ? ""inline"" : ""none"");
                            //console.log(res.right[0].ifTransfer== ""0"");
                            $(""#spCount"").html(dt1.length);
                            layui.each(res.data, function (index, item) {
                                lis.push('<div style="" margin: auto; width: 95%; top: 80px; font-size: 12px;border-bottom:1px dotted #e8e4e4"">'
                                    + ' <div><input  class=""qx"" type=""checkbox"" value=""' + htmlEncode(item.ID) + '"" / style=""vertical-align:middle; ""><a style=""color: #1b85f7; font-size: 14px;vertical-align:middle;"" href=""ConstructionSiteDetailedReadOnly.aspx?ID='+ htmlEncode(item.ID) + '"">' + htmlEncode(item.rownum) + '.' + htmlEncode(item.Title) + '</a></div>'
                                    + ' <div style=""padding:5px;margin-top: 1%;border-bottom:1px dotted #e8e4e4""><a style=""margin-left: 7%; color: #8fdeef"">户型</a>  <a style=""margin-left: 7%"">' + htmlEncode(item.RoomType1) + '室' + htmlEncode(item.RoomType2) + '厅' + htmlEncode(item.RoomType3) + '卫' + htmlEncode(item.ArchitectureAcreage) + '平 (' + ((item.StaffName == null) ? """" : htmlEncode(item.StaffName) )+ ')</a> <div style=""background-size:100% 100%;width: 120px; height: 25px; position: relative; float: right;text-align:center"" ><span style=""    width: 120px;display: block;color: red;text-overflow: ellipsis;overflow: hidden;text-align:right"">' + htmlEncode(item.DocNo) + '</span></div></div>'
                                    + ' <div style=""padding:5px;margin-top: 1%;border-bottom:1px dotted #e8e4e4""><a style=""margin-left: 7%; color: #8fdeef"">位置</a>  <a style=""margin-left: 7%"">' + htmlEncode(item.DetailedAddress) + ' ,' + htmlEncode(item.BuildingInformation) + ' </a><a style=""float: right"">' + htmlEncode(item.DecorationMethod) + '/' + htmlEncode(item.DecorationStyle) + '</a></div>'
                                    + ' <div style=""padding:5px;margin-top: 1%;""><a style=""margin-left: 7%; color: #8fdeef"">管理</a>  '
                                    + '<a href= ""ConstructionSiteDetailed.aspx?ID=' + htmlEncode(item.ID) + '"" style= ""margin-left: 7%"" >  <img src=""images/cpano/edit_.GD.png"" style=""width:20px;height:20px;color:gray""/></a > '
                                    + ' <a href= ""ConstructionSitePano.aspx?ID=' + htmlEncode(item.ID) + '"" style= ""margin-left: 3%"" >  <img src=""images/cpano/cemare_GD.png"" style=""width:20px;height:20px;color:gray""/></a > '
                                    + '<a href= ""ShowPano.aspx?ID=' + htmlEncode(item.ID) + '&Group=1&fs=1&x=' + randomNum+'"" style= ""margin-left: 3%"" >  <img src=""images/cpano/eye_.GD.png"" style=""width:20px;height:20px;color:gray""/></a >  '
                                    + '<a class=""logindelID"" data-role=""' + htmlEncode(item.ID) + '"" style= ""margin-left: 3%;cursor:pointer"" > <img src=""images/cpano/garbage_GD.png"" style=""width:20px;height:20px;color:gray""/></a > '
                                    + '<a href=""Transfer.aspx?ID='+ htmlEncode(item.ID) + '""  data-role=""' + htmlEncode(item.ID) + '"" style= ""margin-left: 3%;cursor:pointer;display:'+ifTransfer+'"" > <img src=""images/cpano/transfer_GD.png"" style=""width:20px;height:20px;color:gray""/></a > '
                                    + '<a href=""ImproPano.aspx?ID='+ htmlEncode(item.ID) + '"" data-role=""' + htmlEncode(item.ID) + '"" style= ""margin-left: 3%;cursor:pointer;display:'+ifDownload+'"" > <img src=""images/cpano/Download_GD.png"" style=""width:20px;height:20px;color:gray""/></a ></div > '
                                    + ' </div>');
                            });

                            //执行下一页渲染，第二参数为：满足“加载更多”的条件，即后面仍有分页
                            //pages为Ajax返回的总页数，只有当前页小于总页数的情况下，才会继续出现加载更多
                            next(lis.join(''), page < res.count);
                            $("".logindelID"").off(""click"").click(function () {
                                var id = $(this).data(""role"");
                                layer.confirm('确定要删除选择的数据吗？', function (index) {
                                    $.ajax({
                                        url: 'MyConstructionSite.aspx/MyConstructionSite_delID',
                                        data: ""{id:'"" + id + ""'}"",
                                        type: 'post',
                                        dataType: 'json',
                                        contentType: ""application/json"",
                                        success: function (datas) {
                                            var dt = datas.d;
                                                layer.msg('删除成功');
                                                window.location.reload();
                                           
                                        }
                                    });
                                });
                            })
                        },
                        error: function () {
                            layer.alert(""服务器开小差了,请稍后重！"", ""-1"");
                        }
                    });
                }
            });
        }
    )
      

    })
    $(""#SelectBtn"").click(function () {

        var StaffNo = $(""#StaffNo"").val();
        var SiteState = ""0"";//选中的文本
        var InformationType = $('#InformationType option:selected').val();//选中的文本
        var Title = $(""#Title"").val();
        var test1 = $(""#test1"").val();
        var test2 = $(""#test2"").val();
        layui.use(['form', 'element', 'layer', 'flow', 'laydate', 'jquery', 'upload'], function () {
            var form = layui.form,
                element = layui.element,
                flow = layui.flow,
                laydate = layui.laydate,
                upload = layui.upload, //上传
                $ = layui.$;
            $(""#cgxxList"").empty();
            //提问
            flow.load({
                elem: '#cgxxList' //指定列表容器  
                , done: function (page, next) { //到达临界点（默认滚动触发），触发下一页
                    var lis = [];
                    $.ajax({
                        url: ""MyConstructionSiteSave.ashx?procName=MyConstructionSite_Page"",
                        data: { ""procName"": 'MyConstructionSite_Page', ""strNo"": StaffNo, ""SiteState"": SiteState, ""InformationType"": InformationType, ""page"": page, ""limit"": '6', ""test1"": test1, ""test2"": test2, ""Title"": Title },
                        type: ""post"",
                        dataType: ""json"",
                        success: function (res) {
                             var randomNum = Math.random();
                            var dt1 = res.data;
                            var ifDownload =( res.right[0].ifDownload == ""1"" ? ""inline"" : ""none"");
                            var ifTransfer = (res.right[0].ifTransfer == ""1"" ? ""inline"" : ""none"");
                            $(""#spCount"").html(dt1.length);
                            layui.each(res.data, function (index, item) {
                                lis.push('<div style="" margin: auto; width: 95%; top: 80px; font-size: 12px;border-bottom:1px dotted #e8e4e4"">'
                                    + ' <div><input  class=""qx"" type=""checkbox"" value=""' + htmlEncode(item.ID) + '"" / style=""vertical-align:middle; ""><a style=""color: #1b85f7; font-size: 14px;vertical-align:middle;"" href=""ConstructionSiteDetailedReadOnly.aspx?ID='+ htmlEncode(item.ID) + '"">' + htmlEncode(item.rownum) + '.' + htmlEncode(item.Title) + '</a></div>'
                                    + ' <div style=""padding:5px;margin-top: 1%;border-bottom:1px dotted #e8e4e4""><a style=""margin-left: 7%; color: #8fdeef"">户型</a>  <a style=""margin-left: 7%"">' + htmlEncode(item.RoomType1) + '室' + htmlEncode(item.RoomType2) + '厅' + htmlEncode(item.RoomType3) + '卫' + htmlEncode(item.ArchitectureAcreage) + '平 (' + ((item.StaffName == null) ? """" : htmlEncode(item.StaffName) ) + ')</a><div style=""background-size:100% 100%;width: 120px; height: 25px; position: relative; float: right;text-align:center"" ><span style=""    width: 120px;display: block;color: red;text-overflow: ellipsis;overflow: hidden;text-align:right"">' + htmlEncode(item.DocNo) + '</span></div></div>'
                                    + ' <div style=""padding:5px;margin-top: 1%;border-bottom:1px dotted #e8e4e4""><a style=""margin-left: 7%; color: #8fdeef"">位置</a>  <a style=""margin-left: 7%"">' + htmlEncode(item.DetailedAddress) + ' ,' + htmlEncode(item.BuildingInformation) + ' </a><a style=""float: right"">' + htmlEncode(item.DecorationMethod) + '/' + htmlEncode(item.DecorationStyle) + '</a></div>'
                                    + ' <div style=""padding:5px;margin-top: 1%;""><a style=""margin-left: 7%; color: #8fdeef"">管理</a>  '
                                    + '<a href= ""ConstructionSiteDetailed.aspx?ID=' + htmlEncode(item.ID) + '"" style= ""margin-left: 7%"" >  <img src=""images/cpano/edit_.GD.png"" style=""width:20px;height:20px;color:gray""/></a > '
                                    + ' <a href= ""ConstructionSitePano.aspx?ID=' + htmlEncode(item.ID) + '"" style= ""margin-left: 3%"" >  <img src=""images/cpano/cemare_GD.png"" style=""width:20px;height:20px;color:gray""/></a > '
                                    + '<a href= ""ShowPano.aspx?ID=' + htmlEncode(item.ID) + '&Group=1&fs=1&x=' + randomNum+'"" style= ""margin-left: 3%"" >  <img src=""images/cpano/eye_.GD.png"" style=""width:20px;height:20px;color:gray""/></a >  '
                                    + '<a class=""logindelID"" data-role=""' + htmlEncode(item.ID) + '"" style= ""margin-left: 3%;cursor:pointer"" > <img src=""images/cpano/garbage_GD.png"" style=""width:20px;height:20px;color:gray""/></a >'
                                    + '<a href=""Transfer.aspx?ID=' + htmlEncode(item.ID) + '""  data-role=""' + htmlEncode(item.ID) + '"" style= ""margin-left: 3%;cursor:pointer;display:' + ifTransfer + '"" > <img src=""images/cpano/transfer_GD.png"" style=""width:20px;height:20px;color:gray""/></a > '
                                    + '<a href=""ImproPano.aspx?ID=' + htmlEncode(item.ID) + '""   data-role=""' + htmlEncode(item.ID) + '"" style= ""margin-left: 3%;cursor:pointer;display:' + ifDownload + '"" > <img src=""images/cpano/Download_GD.png"" style=""width:20px;height:20px;color:gray""/></a ></div > '
                                    + ' </div>');
                            });

                            //执行下一页渲染，第二参数为：满足“加载更多”的条件，即后面仍有分页
                            //pages为Ajax返回的总页数，只有当前页小于总页数的情况下，才会继续出现加载更多
                            next(lis.join(''), page < res.count);
                            $("".logindelID"").off(""click"").click(function () {
                                var id = $(this).data(""role"");
                                layer.confirm('确定要删除选中的数据吗？', function (index) {
                                    $.ajax({
                                        url: 'MyConstructionSite.aspx/MyConstructionSite_delID',
                                        data: ""{id:'"" + id + ""'}"",
                                        type: 'post',
                                        dataType: 'json',
                                        contentType: ""application/json"",
                                        success: function (datas) {
                                            var dt = datas.d;
                                            if (dt == ""1"") layer.msg('删除成功');
                                            else layer.msg(dt);
                                                window.location.reload();
                                            
                                        }
                                    });
                                });
                            })
                        },
                        error: function () {
                            layer.alert(""服务器开小差了,请稍后重！"", ""-1"");
                        }
                    });
                }
            });
        }
    )
    })

    $('#checkbox-a').click(function () {
        var xz = $(this).prop(""checked"");//判断全选按钮的选中状态
        var ck = $("".qx"").prop(""checked"", xz);  //让class名为qx的选项的选中状态和全选按钮的选中状态一致。  
    });
    function htmlEncode(s) {
        return String(s).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/""/g, '&quot;').replace(/'/g, '&#39;');
    }
    function quanxuan() {
        //找到下面所有的复选框

        var arr = new Array();
        //获取class为qx且被选中的checkbox的值
        $(""input:checkbox[class='qx']:checked"").each(function (i) {
                arr[i] = $(this).val();
        });
        if (arr.length == 0) {
            return;
        }
            var vals = arr.join("","");
          
            layer.confirm('确定要删除选中的数据吗？', function (index) {
                if (vals == """" && vals==null) {
                    layer.msg('至少选中一项要删除的数据');
                } else {
                    $.ajax({
                        url: 'MyConstructionSite.aspx/MyConstructionSite_delIDs',
                        data: ""{ids:'"" + vals + ""'}"",
                        type: 'post',
                        dataType: 'json',
                        contentType: ""application/json"",
                        success: function (datas) {
                            var dt = datas.d;
                            if (dt == ""0"") layer.msg('账户与素材编号不匹配!');
                            else layer.msg('成功删除' + dt+""条工地记录"");
                                window.location.reload();
                            
                        }
                    });
                }
            });       
    }


    
</script>
");
            // This trace call follows the same pattern as the other literals, with the whole
            // script text as the control.
            this.@__PageInspector_SetTraceData(new object[] {@__ctrl, null, 6822, 15046, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the top-level tree on the page passed in, which FrameworkInitialize supplies as
        /// this page itself, with six children.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.myconstructionsite_aspx @__ctrl) {
            // Culture is set up before any control is created, so controls built below see the
            // request culture.
            this.InitializeCulture();
            // The page is cast to IParserAccessor so its children are added the same way as those
            // of the head and the form.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Children are added in render order: doctype, head, body opening, form, closing tags,
            // then the script block. The script therefore comes after the form markup, so its
            // direct jQuery bindings find #SelectBtn and #checkbox-a already in the document.
            global::System.Web.UI.LiteralControl @__ctrl1 = this.@__BuildControl__control2();
            // The doctype literal must stay the first child, because any text other than
            // whitespace before the doctype puts browsers into quirks mode.
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl2 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.LiteralControl @__ctrl3 = this.@__BuildControl__control15();
            @__parser.AddParsedSubObject(@__ctrl3);
            // The form renders between the opening body text and the closing tags, so the hidden
            // fields the form writes, such as view state, sit inside the body.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl4 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.LiteralControl @__ctrl5 = this.@__BuildControl__control22();
            @__parser.AddParsedSubObject(@__ctrl5);
            global::System.Web.UI.LiteralControl @__ctrl6 = this.@__BuildControl__control23();
            @__parser.AddParsedSubObject(@__ctrl6);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base call runs before any control of this page is built.
            base.FrameworkInitialize();
            // The tree must be built before the dependencies are added and input validation is
            // armed, because everything later in the page lifecycle works on these controls.
            this.@__BuildControlTree(this);
            // This instance's constructor has already run, so the static list is set. The same
            // list is registered on every request.
            this.AddWrappedFileDependencies(global::ASP.myconstructionsite_aspx.@__fileDependencies);
            // ValidateInput only turns request validation on. The check itself runs when a form,
            // query string or cookie value is first read, so suspicious input fails at that read,
            // not here.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // This fixed value identifies the page type. View state written under one value is not
            // accepted under another.
            return -629604303;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // This only delegates, so request handling is exactly that of the base page class.
            base.ProcessRequest(context);
        }
    }
}
