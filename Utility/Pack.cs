/*
 * Small Web Forms helpers: setting a hyperlink's target and text, filling named controls inside a
 * user control, and building the HTML for a mobile stock list. HtmlStockList emits one list item
 * per DataView row and passes each row's photo path through wapPhotoPath.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Utility
{
    /// <summary>
    /// Pack 的摘要说明
    /// </summary>
    public static class Pack
    {
        public static void HyperLinkProperty(HyperLink hlk, string url, string text)
        {
            hlk.NavigateUrl = url; hlk.Text = text;
        }

        /// <summary>
        /// The user control must contain a TextBox with ID txtCaller; otherwise the as-cast yields
        /// null and the assignment throws.
        /// </summary>
        public static void Caller(UserControl uc, string CallerName)
        {
            (uc.FindControl("txtCaller") as TextBox).Text = CallerName;    
        }
        /// <summary>
        /// Likewise requires a Label with ID lblTitleName.
        /// </summary>
        public static void Header(UserControl uc, string CallerName)
        {
            (uc.FindControl("lblTitleName") as Label).Text = CallerName;    
        }
        public static string HtmlStockList(DataView dv)//生成库存列表的HTML
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (DataRowView drv in dv)
            {
                string description = string.Format("../wap/ProductInfo.aspx?SID={0}", drv.Row["SID"]);
                // The real image URL goes in the imgsrc attribute while src shows a fixed
                // placeholder image.
                string fm = string.Format(@"<li>
	                                        <a href='{4}'>
		                                        <aside>
			                                        <img class='lazy' imgsrc='{0}'  src='../images/btc/bg_pic.png'/>
		                                        </aside>
		                                        <span>{3}</span>
		                                        <em>¥{1}</em>
		                                        <del>¥{2}</del>
	                                        </a>
                                        </li>"
                                               , wapPhotoPath(drv.Row["PhotoPath"]), drv.Row["funWPrice"], drv.Row["SPrice"], drv.Row["StkTitle"]
                                               , description);
                sb.Append(fm);
            }
            // Removing CRLF and tabs collapses the indented verbatim template into one line;
            // spaces stay.
            return sb.ToString().Replace("\r\n", "").Replace("\t", "");
        }
        public static string wapPhotoPath(Object obj)//生成手机商城的图片格式
        {
            string phPath = obj.ToString().Replace("\\", "/");
            // The lookahead matches only the last dot, so "pic\a.jpg" becomes "pic/amore.jpg"; a
            // path without a dot is returned unchanged.
            return System.Text.RegularExpressions.Regex.Replace(phPath, @"\.(?!.*\.)", "more.");
        }

    }
}
