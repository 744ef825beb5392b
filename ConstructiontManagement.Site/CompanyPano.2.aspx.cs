/*
 * Loads, edits and saves the settings of one panorama, identified by the "panoID" cookie, in an
 * ASP.NET Web Forms page. On the first GET, getComPanoInfo fills the text inputs from
 * ComPanoInfoOperation and writes skin options, first-scene options and checkbox scripts straight
 * into the response. The save button runs a chain of per-field updates and then calls showPano.
 * That hands the current form values to the client function "WhetherShow". The two source handlers
 * build HTML blocks from ComPanoSourceOperation rows: one passes its markup to the client function
 * "ComponentIff", the other clears the response and writes its fragment directly.
 */
using Bussiness;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class CompanyPano : System.Web.UI.Page
{
    /// <summary>
    /// Application base directory, joined by plain concatenation with "imgBll\\..." in
    /// getComPanoInfo, so that path relies on the base directory ending with a separator.
    /// </summary>
    string localpath = System.AppDomain.CurrentDomain.BaseDirectory;
    /// <summary>
    /// Static, so one value is shared by every request and user in the app domain and is
    /// overwritten on each load; the methods below read the cookie again instead of this field.
    /// </summary>
    public static string panoID;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Request.Cookies returns null for a missing cookie, so .Value throws when "panoID" is
        // absent; every request to this page needs the cookie.
        panoID = Request.Cookies["panoID"].Value; 
        // Only the first GET reloads stored values; on postbacks the inputs keep what the user
        // posted, so saved data never overwrites unsaved edits.
        if (!IsPostBack)
        {
            getComPanoInfo();
        }
    }
    public void showPano()
    {
        // The six values go in this fixed order, so the client function's parameter order must
        // match it; checkbox states are not passed.
        APIEvent.ExecuteScript(form1, "WhetherShow", Title.Value, OfficialWebAddress.Value, BrowsePasswords.Value, RollingCaptionsText.Value, SkinFormwork.Value, FirstScene.Value);
    }
    /// <summary>
    /// 保存
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Saving comes first, so showPano reflects the posted values; it still runs when the
        // update reports failure, because it only reads the form.
        updateComPano();
        showPano();
    }
    /// <summary>
    /// 保存修改到数据库
    /// </summary>
    public void updateComPano()
    {
        // && short-circuits, so the first update returning false skips every later one: fields
        // before it stay saved and fields after it are untouched, while one alert reports the
        // overall result. The checkbox is stored as bool.ToString(), i.e. "True" or "False", which
        // is the form getComPanoInfo compares against.
        if (ComPanoInfoOperation.updatePanoramaTitle(Title.Value.ToString(), Request.Cookies["panoID"].Value) &&
            ComPanoInfoOperation.updateOfficialWebAddress(OfficialWebAddress.Value.ToString(), Request.Cookies["panoID"].Value) &&
            ComPanoInfoOperation.updateBrowsePasswords(BrowsePasswords.Value.ToString(), Request.Cookies["panoID"].Value) &&
            ComPanoInfoOperation.updateRollingCaptions(RollingCaptionsText.Value.ToString(), Request.Cookies["panoID"].Value) &&
            ComPanoInfoOperation.updateSkinFormwork(SkinFormwork.Value.ToString(), Request.Cookies["panoID"].Value) &&
            ComPanoInfoOperation.updateProjectRotation(IFProjectRotation.Checked.ToString(), Request.Cookies["panoID"].Value) &&
            ComPanoInfoOperation.updateFirstScene(FirstScene.Value.ToString(), Request.Cookies["panoID"].Value)
            )
        {
            // Written during the postback event, before rendering, so this script tag lands ahead
            // of the page's own markup.
            Response.Write("<script>alert('修改成功,保存到数据库!')</script >");
        }else
        {
            Response.Write("<script>alert('修改失败，请联系管理员!')</script >");
        }

    }
    /// <summary>
    /// 选择源  公共源
    /// </summary>
    protected void btn_gonggong_Click(object sender, EventArgs e)
    {
        //源块改变
        StringBuilder sbb = new StringBuilder();
        // The group argument is fixed at "1" here, whereas btn_group_Click passes the selected
        // SourceGroup value.
        DataTable dtt = ComPanoSourceOperation.getComPanoSourceHtmlInfo(Request.Cookies["panoID"].Value, "1");
        for (int i = 0; i < dtt.Rows.Count; i++)
        {
            // One-based display number: the third row renders as "3-【title】" with a button
            // labelled 源3.
            int num = i + 1;
            // Each block's button calls the client updateSource with the row ID and '0' as its
            // second argument.
            sbb.Append(" <div class='dis-block' style='width:44%;height:43px;line-height:40px;text-align:center;margin: 0 0 19px 3%'>"
                                 + "<div class='dis-inline' style=\"width: 70%\">" + num + "-" + "【" + dtt.Rows[i]["title"].ToString() + "】" + "</div>"
                                 + "<input type=\"button\" class='dis-inline' onclick=\"updateSource('" + dtt.Rows[i]["ID"].ToString() + "','0')\" value='源" + num + "' style=\"border: 0;background-color: white;cursor: pointer;\" />"
                              + "</div>");

        }

        //选择源
        StringBuilder sb = new StringBuilder();
        DataTable dt = ComPanoSourceOperation.getSourceTitle();
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            int num = i + 1;
            // IDs "0" and "1" get fixed labels and are both marked selected; every other row gets
            // a numbered label.
            if (dt.Rows[i]["ID"].ToString() == "0")
            {
                sb.Append("<option value='0' selected>选择源(" + dt.Rows[i]["title"].ToString() + ")</option>");
            }
            else if (dt.Rows[i]["ID"].ToString() == "1")
            {
                sb.Append("<option value='1' selected>公共源(" + dt.Rows[i]["title"].ToString() + ")</option>");
            }
            else
            {
                // num counts every row, the special ones included, so if rows with IDs 0 and 1
                // come first, the next row is labelled 源3, not 源1.
                sb.Append("<option value='" + dt.Rows[i]["ID"].ToString() + "' >源" + num + "(" + dt.Rows[i]["title"].ToString() + ")</option>");
            }

        }
        // The fragment holds the block list plus two panels, "gonggong" (the source select) and
        // "xuanzeyuan" (title, introduction, two file inputs and splice-order images). Both panels
        // start with display:none, so they stay hidden until client code shows them.
        string str = "<div style=\"display:flex;flex-flow:column wrap\">"
                        + "<div id=\"addSource\" style=\"width: 90%;margin: 20px 0 20px 5%\">" + sbb.ToString() + "</div>"

                       + "<div id=\"editSource\">"
                            + "<div id=\"gonggong\" style=\"display:none\">"
                                + "<div style=\"float:left;width:30%;height:40px;line-height: 60px;text-align: center\">"
                                    + "<span>源块选择</span>"
                               + "</div>"
                                + "<div style=\"float:left;width:70%;height:40px;line-height: 60px;text-align:center\">"
                                    + "<select name=\"quiz\" class=\"layui-select\" lay-ignore onchange=\"change(this.value)\" style=\"padding:  5px;border-radius: 5px;margin-top: 12px\">"
                                         + sb.ToString()
                                   + "</select>"
                                + "</div>"
                             + "</div>"
                             + "<div id=\"xuanzeyuan\" style=\"display:none\">"
                                 + "<div style=\"float:left;width:30%;height:40px;line-height: 60px;text-align: center\">"
                                    + "<span>标题</span>"
                                 + "</div>"
                                 + "<div style=\"float:left;width:70%;height:40px;line-height: 60px;text-align:center\">"
                                      + "<input id=\"Title9\" value=\"\" class=\"layui-input\"  style=\"border-radius: 5px;height: 25px;padding:0;text-indent: 10px\" />"
                                 + "</div>"
                                 + "<div style=\"float:left;width:30%;height:40px;line-height: 60px;text-align: center\">"
                                     + "<span>介绍</span>"
                                  + "</div>"
                                  + "<div style=\"float:left;width:70%;height:40px;line-height: 60px;text-align:center\">"
                                       + "<input id=\"Introduction\" value=\"\" class=\"layui-input\" style=\"border-radius: 5px;height: 25px;padding:0;text-indent: 10px\" />"
                                  + "</div>"
                               + "<div style=\"float:left;width:30%;height:40px;line-height: 60px;text-align: center\">"
                                     + "<span>缩略图</span>"
                                  + "</div>"
                                  + "<div style=\"    clear: both;width:70%;height:40px;line-height: 60px;text-align:center\">"
                                    + "<input type=\"file\" name=\"file\" style=\"width:70%;margin-top:10px\" />"
                                  + "</div>"
                              + "<div style=\"position:absolute;left:12px;width:30%;height:40px;line-height: 60px;text-align: center\">"
                                     + "<span>全景图</span>"
                                  + "</div>"
                                  + "<div style=\"    clear: both;width:70%;height:40px;line-height: 60px;text-align:center\">"
                                    + "<input type=\"file\" name=\"file\" style=\"width:70%;margin-top:10px\" />"
                                  + "</div>"
                              + "<div style=\"float:left;width:30%;height:40px;line-height: 60px;text-align: center\">"
                                     + "<span>拼接顺序</span>"
                                  + "</div>"
                                  + "<div style=\"float:left;width:70%;height:40px;line-height: 60px;text-align:center;margin-top: 16px\">"
                                        + "<div style=\"float:left;width:20%;height:40px;line-height: 60px;text-align:center\">"
                                        + "<img src=\"images/PanoPiecing1.png\" onclick=\"updateSource('" + Request.Cookies["panoID"].Value + "','panoPiecing1')\" id=\"panoPiecing1\" style=\"border-radius:8px;width:70px;height:70px\" />"
                                        + "</div>"
                                        + "<div style=\"float:left;width:20%;height:40px;line-height: 60px;text-align:center\">"
                                        + "<img src=\"images/PanoPiecing2.png\" onclick=\"updateSource('" + Request.Cookies["panoID"].Value + "','panoPiecing2')\" id=\"panoPiecing2\" style=\"border-radius:8px;width:70px;height:70px\" />"
                                        + "</div>"
                                  + "</div>"
                              + "</div>"
                          + "</div>"
                       + "</div>";

        // The whole fragment is handed as one string argument to the client function ComponentIff.
        APIEvent.ExecuteScript(form1, "ComponentIff", str);
    }
    /// <summary>
    /// 项目分组测试
    /// </summary>
    protected void btn_group_Click(object sender, EventArgs e)
    {
        // Adds items to SourceGroup before reading its posted selection below;
        // getComPanoSourceGroup never clears Items, so each call appends another full set.
        getComPanoSourceGroup();
        //获取组分信息
        StringBuilder sb = new StringBuilder();
        // The group comes from the posted SourceGroup value; the placeholder item's value is "0".
        DataTable dtt = ComPanoSourceOperation.getComPanoSourceHtmlInfo(Request.Cookies["panoID"].Value, SourceGroup.Value);
        for (int i = 0; i < dtt.Rows.Count; i++)
        {
            int num = i + 1;
            sb.Append(" <div class='dis-block' style='width:44%;height:43px;line-height:40px;text-align:center;margin: 0 0 19px 3%'>"
                                 + "<div class='dis-inline' style=\"width: 70%\">" + num + "-【" + dtt.Rows[i]["title"].ToString() + "】" + "</div>"
                                 + "<input type=\"button\" class='dis-inline' onclick=\"updateSource('" + dtt.Rows[i]["ID"].ToString() + "','0')\" value='源" + num + "' style=\"border: 0;background-color: white;cursor: pointer;\" />"
                              + "</div>");
                              
        }
        // Clear discards whatever was buffered earlier in this request, so the block fragment is
        // written first; the page keeps running afterwards and appends its rendered markup after
        // it.
        Response.Clear();
        Response.Write(sb.ToString());
    }
    public void getComPanoSourceGroup()
    {
        SourceGroup.Items.Add(new ListItem { Text = "请选择编号", Value = "0" });
        // Every returned row becomes one option, using the row's ID as value and its title as
        // text.
        DataTable dt = ComPanoSourceOperation.getSourceGroup(0);
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            SourceGroup.Items.Add(new ListItem { Value = dt.Rows[i]["ID"].ToString(), Text = dt.Rows[i]["title"].ToString() });
        }

    }
    /// <summary>
    /// 获取当前全景信息
    /// </summary>
    public void getComPanoInfo()
    {
        // A null result skips everything below, leaving the inputs empty and writing no options or
        // scripts.
        ComPanoInfobll ComPanoInfobll = ComPanoInfoOperation.getComPanoInfo(Request.Cookies["panoID"].Value);
        if (ComPanoInfobll != null)
        {
            Title.Value = ComPanoInfobll.panoramaTitle;
            OfficialWebAddress.Value = ComPanoInfobll.officialWebAddress;
            BrowsePasswords.Value = ComPanoInfobll.browsePasswords;
            RollingCaptionsText.Value = ComPanoInfobll.rollingCaptions;

            // The skin folder is <base>\imgBll\qianjingPano\<panoID>\skin; when it is absent no
            // skin options are written here, but the XML read below still runs.
            if (System.IO.Directory.Exists(localpath + "imgBll\\qianjingPano\\" + Request.Cookies["panoID"].Value + "\\skin"))
            {
                DirectoryInfo folder = new DirectoryInfo(localpath + "imgBll\\qianjingPano\\" + Request.Cookies["panoID"].Value + "\\skin");
                if (folder.GetDirectories().Length > 0)
                {
                    // GetDirectories is called again on each use, and each call reads the file
                    // system anew.
                    string[] str = new string[(int)folder.GetDirectories().Length];
                    int index = 0;
                    string str2 = null;
                    foreach (DirectoryInfo file in folder.GetDirectories())
                    {
                        // Each subfolder yields a pair: the placeholder option followed by that
                        // folder marked selected. For two folders "a" and "b", four options are
                        // written: 0, a (selected), 0, b (selected).
                        str2 = "<option value='0' >求无模版</option><option value=\"" + file.Name + "\" selected>【自定义】" + file.Name + "</option>";
                        str[index] = str2;
                        index++;
                    }

                    for (int i = 0; i < (int)folder.GetDirectories().Length; i++)
                    {
                        // Written straight to the response, ahead of the rendered page markup, not
                        // into the SkinFormwork control.
                        Response.Write(str[i]);
                    }
                }
                else
                {
                    Response.Write("<option value='0' selected>求无模版</option>");

                }

            }
            // Reads the skin settings node from the panorama's tour.xml through DealXml; a null
            // result writes a single placeholder option, otherwise the returned string is written
            // unchanged.
            string jsonSelecte = DealXml.ReadXml("skin", "/imgBll/qianjingPano/" + Request.Cookies["panoID"].Value + "/skin/tour.xml", "/krpano/skin_settings");
            if (jsonSelecte == null)
            {
                Response.Write("<option value='0' selected>求无模版</option>");
            }
            else
            {
                Response.Write(jsonSelecte);
            }

            HotspotOperation oper = new HotspotOperation();
            // One option is written per hotspot row, valued by Hotspotname and labelled by Title.
            DataTable dt = oper.GetHotspotnameByPanoID(Request.Cookies["panoID"].Value);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string selected = "";
                    // Selected when the stored first scene equals the row's Hotspotname exactly;
                    // the string is appended directly after the closing quote of the value
                    // attribute.
                    if (ComPanoInfobll.firstScene == dt.Rows[i]["Hotspotname"].ToString())
                    {
                        selected = "selected";
                    }
                    Response.Write("<option value=\"" + dt.Rows[i]["Hotspotname"].ToString() + "\"" + selected + ">" + dt.Rows[i]["Title"].ToString() + "</option>");
                }
            }
            else
            {
                // With no hotspots, the only option is a selected placeholder valued '0'.
                Response.Write("<option value='0' selected>无场景</option>");

}
            //滚动标题
            string IFRollingCaptions = null;
            // Exact, case-sensitive match with "True", the form bool.ToString writes; "true",
            // "False" or null all leave it unchecked.
            if (ComPanoInfobll.IFRollingCaptions == "True")
            {
                IFRollingCaptions = "checked";
                // Only ever set to true here, so the text box's visibility otherwise follows the
                // page markup.
                RollingCaptionsText.Visible = true;
            }
            // For "True" this emits $('#IFRollingCaptions').attr('checked', 'checkbox'); otherwise
            // the null string concatenates as empty, giving attr('', 'checkbox').
            Response.Write("<script>$('#IFRollingCaptions').attr(" + "'" + IFRollingCaptions + "'" + ", 'checkbox');" + "</script>");

            //浏览密码复选框
            string IFBrowsePasswords = null;
            // Same "True" test, which also shows the password box.
            if (ComPanoInfobll.IFBrowsePasswords == "True")
            {
                IFBrowsePasswords = "checked";
                BrowsePasswords.Visible = true;
            }

            Response.Write("<script>$('#IFBrowsePasswords').attr(" + "'" + IFBrowsePasswords + "'" + ", 'checkbox');" + "</script>");

            //是否自转
            string IFProjectRotation = null;
            // The remaining flags repeat the same pattern: compare with "True", then emit one
            // jQuery attr script keyed by the checkbox id.
            if (ComPanoInfobll.IFProjectRotation == "True")
            {
                IFProjectRotation = "checked";
            }
            Response.Write("<script>$('#IFProjectRotation').attr(" + "'" + IFProjectRotation + "'" + ", 'checkbox');" + "</script>");
            //陀螺仪
            string IFgyroscope = null;
            if (ComPanoInfobll.IFgyroscope == "True")
            {
                IFgyroscope = "checked";
            }
            // The gyroscope flag is read here but is not written back by updateComPano.
            Response.Write("<script>$('#IFgyroscope').attr(" + "'" + IFgyroscope + "'" + ", 'checkbox');" + "</script>");
            //留言
            string IFmessage = null;
            if (ComPanoInfobll.IFmessage == "True")
            {
                IFmessage = "checked";
            }
            Response.Write("<script>$('#IFmessage').attr(" + "'" + IFmessage + "'" + ", 'checkbox');" + "</script>");
            //点赞
            string IFFabulous = null;
            if (ComPanoInfobll.IFFabulous == "True")
            {
                IFFabulous = "checked";
            }
            // Like the other flags below, this script runs client-side only; the server control's
            // Checked property is never set.
            Response.Write("<script>$('#IFFabulous').attr(" + "'" + IFFabulous + "'" + ", 'checkbox');" + "</script>");
            //小行星
            string IFAsteroid = null;
            if (ComPanoInfobll.IFAsteroid == "True")
            {
                IFAsteroid = "checked";
            }
            Response.Write("<script>$('#IFAsteroid').attr(" + "'" + IFAsteroid + "'" + ", 'checkbox');" + "</script>");
            //VR组建
            string IFVRcomponents = null;
            if (ComPanoInfobll.IFVRcomponents == "True")
            {
                IFVRcomponents = "checked";
            }
            Response.Write("<script>$('#IFVRcomponents').attr(" + "'" + IFVRcomponents + "'" + ", 'checkbox');" + "</script>");
            //分享
            string IFshare = null;
            if (ComPanoInfobll.IFshare == "True")
            {
                IFshare = "checked";
            }
            Response.Write("<script>$('#IFshare').attr(" + "'" + IFshare + "'" + ", 'checkbox');" + "</script>");
            //户型
            string IFHuxing = null;
            if (ComPanoInfobll.IFHuxing == "True")
            {
                IFHuxing = "checked";
            }
            Response.Write("<script>$('#IFHuxing').attr(" + "'" + IFHuxing + "'" + ", 'checkbox');" + "</script>");
            //人气
            string IFPopularity = null;
            if (ComPanoInfobll.IFPopularity == "True")
            {
                IFPopularity = "checked";
            }
            // The last flag script; nothing is written after it, and the page's normal markup
            // follows all of these writes.
            Response.Write("<script>$('#IFPopularity').attr(" + "'" + IFPopularity + "'" + ", 'checkbox');" + "</script>");
        }
    }
}
