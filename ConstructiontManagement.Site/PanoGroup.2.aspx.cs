/*
 * Lets a user name the display groups of a project's panorama tour and set whether each is shown.
 * On first load, fillGroup copies the project's group names onto up to six buttons. showGroup then
 * picks the group given by the Group query value, or group 1 by default, and setGroup loads that
 * group's saved name, visibility flag and id into the form, or opens a blank form when the button
 * has no label. The hidden fields hiddenGroup and hiddenID carry the chosen group number and
 * record id across the postback to Btn_save_Click, which writes the group through editGroup and
 * redirects back to that group.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using jaltatia.Bussiness;
public partial class PanoGroup : System.Web.UI.Page
{
    public string projectID = "";
    public string companyID = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Read on every request, postbacks included, because fillGroup, setGroup, the save handler
        // and the company lookup all pass it on; a missing value becomes an empty string.
        projectID = Request.QueryString["projectID"] + string.Empty;

        if (!IsPostBack)
        {
            string GroupInfoss = Request.QueryString["GroupInfo"];
            if (GroupInfoss != null && GroupInfoss != string.Empty)
            {
                page = Request.QueryString["page"];
                GroupName.Value = SearchReplaceStr(GroupInfoss, "+", " ");
                Checkbox.Checked = Request.QueryString["IsShow"] == "True" ? true : false;
                hiddenID.Value = Request.QueryString["GroupID"];
            }
            fillGroup();
            string Group = Request.QueryString["Group"];
            if (Group != null && Group != string.Empty)
            {
                hiddenGroup.Value = Group;
                showGroup(Group);
            }
            else if(hiddenGroup.Value==string.Empty)
            {
                hiddenGroup.Value = "1";
                showGroup("1");
            }
        }
        // Checked on every request, so the edit view keeps div1 hidden after postbacks too.
        if (Request.QueryString["showType"]!=null&&Request.QueryString["showType"] == "Edit")
        {
            div1.Style.Add("display", "none");
        }
        ClassGroup cg = new ClassGroup();
        DataTable dt = cg.getCompanyIDByProjectID(projectID);
        // The first row is read without a check, so a project with no company row throws here; the
        // local copy is then stored in the companyID field.
        string companyID = dt.Rows[0]["companyID"] + string.Empty;
        this.companyID = companyID;
    }

    public void fillGroup()
    {
        ClassPanoGroup cpg = new ClassPanoGroup();
        DataTable dt = cpg.getGroupByProjectID(projectID);
        // Up to four rows fill btn1 to btn4, and more rows fill up to btn6; any row past the sixth
        // has no button. With three rows, btn4 to btn6 keep their markup values.
        if (dt.Rows.Count <= 4)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string str = dt.Rows[i]["groupName"] + String.Empty;
                switch (i)
                {
                    case 0:
                        btn1.Value = str;
                        break; 
                    case 1:
                        btn2.Value = str;
                        break;
                    case 2:
                        btn3.Value = str;
                        break;
                    case 3:
                        btn4.Value = str;
                        break; 
                }

            }
        }
        else
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string str = dt.Rows[i]["groupName"] + String.Empty;
                switch (i)
                {
                    case 0:
                        btn1.Value = str;
                        break;
                    case 1:
                        btn2.Value = str;
                        break;
                    case 2:
                        btn3.Value = str;
                        break;
                    case 3:
                        btn4.Value = str;
                        break;
                    case 4:
                        btn5.Value = str;
                        break;
                    case 5:
                        btn6.Value = str;
                        break;
                }

            }
        }
    }
    public void showGroup(string str)
    {
        // Only "1" to "6" select a button; any other value leaves the form and div1 as they were.
        switch (str)
        {
            case "1":setGroup(btn1,str);
                div1.Attributes.Add("style","display:block");
                break;
            case "2":setGroup(btn2, str);
                div1.Attributes.Add("style", "display:block");
                break;
            case "3":setGroup(btn3, str);
                div1.Attributes.Add("style", "display:block");
                break;
            case "4":setGroup(btn4, str);
                div1.Attributes.Add("style", "display:block");
                break;
            case "5":setGroup(btn5, str);
                div1.Attributes.Add("style", "display:block");
                break;
            case "6":setGroup(btn6, str);
                div1.Attributes.Add("style", "display:block");
                break;
        }
    }
    public void setGroup(HtmlInputButton inputbtn,string num)
    {
        // An unlabelled button is an unused slot, so the name box and save button are shown for a
        // new group and div1 is not rendered.
        if (inputbtn.Value == "" || inputbtn.Value == null)
        {
            GroupName.Visible = true;
            div1.Visible = false;
            btn_save.Visible = true;
        }
        else
        {
            ClassPanoGroup cpg = new ClassPanoGroup();
            DataTable dt = cpg.getGroupDetailByGroupName(inputbtn.Value,projectID);
            string IsShow = dt.Rows[0]["IsShow"]+string.Empty;
            GroupName.Value = inputbtn.Value;
            // Only the exact text "false" unchecks the box; "False", an empty value or any other
            // text leaves it checked.
            Checkbox.Checked = IsShow == "false" ? false : true;
            hiddenID.Value = dt.Rows[0]["id"] + string.Empty;
            string length = Request.QueryString["newGroup"];
            // When newGroup names this same slot, the loaded values are cleared so it opens as a
            // blank new group; newGroup=3 with Group=3 empties the form.
            if (length != null && length != String.Empty)
            {
                if (num == length)
                {
                    GroupName.Value = "";
                    Checkbox.Checked = false;
                    hiddenID.Value = "";
                }
            }
        }

    }
    protected void Btn_save_Click(object sender, EventArgs e)
    {
        string groupType = hiddenGroup.Value;
        string btnValue = "";
        // The button for the chosen slot takes the new name before saving, and its old label is
        // kept in btnValue.
        switch (groupType)
        {
            case "1":btnValue = btn1.Value;
                btn1.Value = GroupName.Value;
                break;
            case "2":btnValue = btn2.Value;
                btn2.Value = GroupName.Value;
                break;
            case "3":btnValue = btn3.Value;
                btn3.Value = GroupName.Value;
                break;
            case "4":btnValue = btn4.Value;
                btn4.Value = GroupName.Value;
                break;
            case "5":btnValue = btn5.Value;
                btn5.Value = GroupName.Value;
                break;
            case "6":btnValue = btn6.Value;
                btn6.Value = GroupName.Value;
                break;
                
        }
        if (Checkbox.Checked == false)
        {
            string isShow = "false";
            ClassPanoGroup cpg = new ClassPanoGroup();
            // Int32.Parse throws if the hidden group value is not numeric, and an empty hiddenID
            // is sent when the slot had no saved group.
            string str = cpg.editGroup(GroupName.Value, isShow, hiddenID.Value, projectID, Int32.Parse(groupType));
        }
        else if (Checkbox.Checked == true)
        {
            string isShow = "true";
            ClassPanoGroup cpg = new ClassPanoGroup();
            string str = cpg.editGroup(GroupName.Value, isShow, hiddenID.Value, projectID, Int32.Parse(groupType));
        }
        // Redirecting with Group set reloads the page as a first load, so the labels and form are
        // read back from the database for the saved slot.
        Response.Redirect("PanoGroup.aspx?projectID=" + projectID + "&Group="+groupType);
    }
}
