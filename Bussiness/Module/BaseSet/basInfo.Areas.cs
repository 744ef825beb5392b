/*
 * Fills DropDownList controls with area rows from Area.GetData, either as a flat list or as an
 * indented tree. CreateArea adds each Type '0' area and then calls LoadSubArea, which queries that
 * area's children by ParentNo and recurses, so items come out depth-first with one query per area
 * node. Items are appended to whatever the list already holds, and the value "0" item is inserted
 * at index 0 only after everything else has been added.
 */
using System;
using Bussiness.Public;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;  

namespace Bussiness.Module.BaseSet
{
    public partial class basInfo
    {
        /// <summary>
        /// The fixed item with value "0" goes ahead of the bound rows, so index 0 is never an area
        /// row.
        /// </summary>
        public void BindArea(DropDownList ddlArea)
        {
            DataView dv = Area.GetData("", " and a.Type='0'");
            ddlArea.DataSource = dv;
            ddlArea.DataTextField = "AreaName";
            ddlArea.DataValueField = "AreaNo";
            ddlArea.DataBind();
            ddlArea.Items.Insert(0, new ListItem("集团", "0")); 
        }
        public void BindArea(DropDownList ddlArea,string strSearch)
        {
            // The Type '0' condition is added only to a non-empty strSearch; with an empty string
            // GetData receives "" and this method adds no Type condition.
            if (strSearch!="")
            {
                strSearch += " and a.Type='0'";
            }
            DataView dv = Area.GetData("", strSearch);
            ddlArea.DataSource = dv;
            ddlArea.DataTextField = "AreaName";
            ddlArea.DataValueField = "AreaNo";
            ddlArea.DataBind();
            ddlArea.Items.Insert(0, new ListItem("", "0"));
        }
        public void CreateArea(DropDownList ddlAreaNo)
        {
            DataView dv = Area.GetData("", " and a.Type='0'");
            //创建父节点
            for (int i = 0, j = dv.Count; i < j; i++)
            {
                string strAreaNo = dv[i].Row["AreaNo"].ToString();
                string strAreaName = dv[i].Row["AreaName"].ToString();
                ListItem item = new ListItem();
                item.Text = strAreaName;
                item.Value = strAreaNo;
                ddlAreaNo.Items.Add(item);
                // "|-" becomes the branch marker for first-level children, and LoadSubArea adds
                // one full-width space in front of it per level.
                LoadSubArea(ddlAreaNo, strAreaNo, "|-");
            }
            ddlAreaNo.Items.Insert(0, new ListItem("集团", "0"));
        }
        public void LoadSubArea(DropDownList ddlAreaNo, string strParentNo, string strParentName)
        {
            strParentName = "　" + strParentName;
            DataView dv = Area.GetData("", " and a.ParentNo='" + EscapeSql(strParentNo) + "' ");
            int i = dv.Count;
            if (i != 0)
            {
                for (int j = 0; j < i; j++)
                {
                    string strAreaNo = dv[j].Row["AreaNo"].ToString();
                    string strAreaName = strParentName + dv[j].Row["AreaName"].ToString();
                    ListItem item = new ListItem();
                    item.Text = strAreaName;
                    item.Value = strAreaNo;
                    ddlAreaNo.Items.Add(item);
                    LoadSubArea(ddlAreaNo, strAreaNo, strParentName);
                }
                // Turns "|-" into "|_" on the list's last item. When the last child has children
                // of its own, that item is its deepest last descendant, already marked by the
                // inner call, so the last child itself keeps "|-".
                ddlAreaNo.Items[ddlAreaNo.Items.Count - 1].Text = ddlAreaNo.Items[ddlAreaNo.Items.Count - 1].Text.Replace("|-", "|_");
            }
        } 
        public void CreateArea(DropDownList ddlAreaNo,string strSearch)
        {
            // Top-level areas are read without strSearch; the search text only narrows the child
            // levels through LoadSubArea.
            DataView dv = Area.GetData("", " and a.Type='0'");
            for (int i = 0, j = dv.Count; i < j; i++)
            {
                string strAreaNo = dv[i].Row["AreaNo"].ToString();
                string strAreaName = dv[i].Row["AreaName"].ToString();
                ListItem item = new ListItem();
                item.Text = strAreaName;
                item.Value = strAreaNo;
                ddlAreaNo.Items.Add(item);
                LoadSubArea(ddlAreaNo, strAreaNo, "|-", strSearch);
            }
            ddlAreaNo.Items.Insert(0, new ListItem("集团", "0"));
        }
        public void LoadSubArea(DropDownList ddlAreaNo, string strParentNo, string strParentName,string strSearch)
        { 
            strParentName = "　" + strParentName;
            // strSearch is put as given in front of the ParentNo condition and passed unchanged to
            // every deeper level.
            string strWhere = strSearch + " and a.ParentNo='" + EscapeSql(strParentNo) + "' ";
            DataView dv = Area.GetData("", strWhere);
            int i = dv.Count;
            if (i != 0)
            {
                for (int j = 0; j < i; j++)
                {
                    string strAreaNo = dv[j].Row["AreaNo"].ToString();
                    string strAreaName = strParentName + dv[j].Row["AreaName"].ToString();
                    ListItem item = new ListItem();
                    item.Text = strAreaName;
                    item.Value = strAreaNo;
                    ddlAreaNo.Items.Add(item);
                    LoadSubArea(ddlAreaNo, strAreaNo, strParentName, strSearch);
                }
                ddlAreaNo.Items[ddlAreaNo.Items.Count - 1].Text = ddlAreaNo.Items[ddlAreaNo.Items.Count - 1].Text.Replace("|-", "|_");
            }
        } 
	}
}
