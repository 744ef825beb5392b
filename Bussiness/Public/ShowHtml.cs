/*
 * Generates static HTML for product, header, footer and index pages and writes each one as a UTF-8
 * file. Product pages are built in one of two ways: by downloading the page the running site
 * renders with WebClient, or by filling an HTML template file. The result then gets its relative
 * paths fixed, Header/Link/Footer content from webParaGet spliced in, and a page-header file added
 * once its document wrapper is stripped. Every edit is an ordinal, case-sensitive
 * StringBuilder.Replace, so the order of the calls decides which token matches. The four product
 * methods return "0" when there is no stock row, "1" plus the link path on success, and otherwise
 * the error text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

using System.IO;

using System.Net;
using System.Configuration;
using System.Text.RegularExpressions;
using System.Web;

namespace Bussiness.Public
{
    /// <summary>
    /// Holds no per-page state of its own apart from objHtml, which the constructor sets. Each
    /// generator method builds its own StringBuilders, so one instance can produce several pages
    /// one after another.
    /// </summary>
    public class ShowHtml
    {
        CreateHtml objHtml;
        public ShowHtml()
        {
            objHtml = new CreateHtml();
        }
        /// <summary>
        /// Virtual root prefixed to every site URL built here. If AppRoot is "/shop", links become
        /// "/shop/ProductView.aspx?..."; if the setting is missing or empty, the prefix is "" and
        /// links start at the site root.
        /// </summary>
        public static string AppPath
        {
            get
            {
                // The setting is read twice, once for the null and length test and once for the
                // return. A value of length 0 is treated the same as an absent key.
                if (ConfigurationManager.AppSettings["AppRoot"] != null && ConfigurationManager.AppSettings["AppRoot"].Length > 0)
                    return ConfigurationManager.AppSettings["AppRoot"];
                else
                    return "";
            }
        }
        /// webclient方法
        public string CreateHtmlPage_WebClient(string strStkNo, string strPath)
        {
            // Renders ProductView.aspx for one stock code through an HTTP request back to the
            // current site, saves the response at strPath, and rewrites it so it works from one
            // directory below the site root. Requires a live HttpContext, because the host is
            // taken from the current request.
            string strValiate = "";
            string strCatalogNo = "";
            string strSeqNo = "";
            string strurl = "";
            string strLinkFileName = "";
            System.Text.StringBuilder objSb = new System.Text.StringBuilder();
            // The stock row supplies SeqNo and CatalogNo for the URL. When no row comes back the
            // method stops with "0" before touching strPath.
            DataView objDv = Public.DisplayDataView(strStkNo, "", "wahStockGet");
            if (objDv.Table.Rows.Count == 0)
            {
                return "0";
            }
            strCatalogNo = objDv.Table.Rows[0]["CatalogNo"].ToString();
            strSeqNo = objDv.Table.Rows[0]["SeqNo"].ToString();

            strurl = "http://" + System.Web.HttpContext.Current.Request.Url.Authority + AppPath + "/ProductView.aspx?SeqNo=" + strSeqNo + "&CatalogNo=" + strCatalogNo;
            // Only the reported link name; the file is written at strPath whatever that path is.
            strLinkFileName = "products/" + strSeqNo + ".html";

            try
            {
                // The old page is removed first. If the download then fails, strPath is left with
                // no file at all rather than the previous version.
                if (File.Exists(strPath))
                {
                    File.Delete(strPath);
                }
                //生成文件
                WebClient wc = new WebClient();
                // The server renders the page for this request and the response body is saved
                // straight to strPath. The rewrites below work on that saved copy.
                wc.DownloadFile(strurl, strPath);
            }
            catch (Exception er)
            {
                // The reported text is the exception message with any inner exception message
                // appended inside 【】 brackets. Backslashes in the inner message are turned into
                // forward slashes, so a path like C:\a\b appears as C:/a/b.
                string strErrMsg = er.Message;
                string strInnerException = er.InnerException != null ? er.InnerException.Message.Replace("\\", "/") : null;
                if (strInnerException != null)
                {
                    strErrMsg = strErrMsg + "【" + strInnerException + "】";
                }
                return strErrMsg;
            }
            //处理生成html文件中相对路径
            StreamReader sr = null;
            try
            {
                // Reads back the file just downloaded. If this fails, the method returns the
                // message and the downloaded page stays on disk unrewritten.
                sr = new StreamReader(strPath, System.Text.Encoding.GetEncoding("utf-8"));
                objSb.Append(sr.ReadToEnd());

            }
            catch (Exception er)
            {
                string strErrMsg = er.Message;
                string strInnerException = er.InnerException != null ? er.InnerException.Message.Replace("\\", "/") : null;
                if (strInnerException != null)
                {
                    strErrMsg = strErrMsg + "【" + strInnerException + "】";
                }
                return strErrMsg;
            }
            // The reader must be closed before the StreamWriter below reopens the same path for
            // writing; otherwise the writer could not open the file.
            sr.Close();

            // The saved page sits one level down, so each site-relative reference gets a "../"
            // prefix. For example, src="images/a.gif" becomes src="../images/a.gif". Each pattern
            // includes the opening quote or call text, so a reference that was already rewritten
            // no longer matches.
            objSb.Replace("CSS/MainStyle.css", "../CSS/MainStyle.css");
            objSb.Replace("JS/jquery-1.7.2.js", "../JS/jquery-1.7.2.js");
            objSb.Replace("JS/Myzoom.js", "../JS/Myzoom.js");
            objSb.Replace("src=\"images/", "src=\"../images/");
            objSb.Replace("src=\"images1/", "src=\"../images1/");
            objSb.Replace("window.open('Search.aspx", "window.open('../Search.aspx");
            objSb.Replace("href=\"Register.aspx", "href=\"../Register.aspx");
            objSb.Replace("href=\"login.aspx", "href=\"../login.aspx");
            objSb.Replace("href=\"AdvanceSearch.aspx", "href=\"../AdvanceSearch.aspx");
            objSb.Replace("href=\"MyAccount.aspx", "href=\"../MyAccount.aspx");
            objSb.Replace("href=\"Suggest.aspx", "href=\"../Suggest.aspx");
            objSb.Replace("href=\"index.aspx", "href=\"../index.aspx");
            // Replace is case-sensitive, which is why index.aspx and Index.aspx each need their
            // own line.
            objSb.Replace("href=\"Index.aspx", "href=\"../Index.aspx");
            objSb.Replace("href=\"MyOrder.aspx", "href=\"../MyOrder.aspx");
            objSb.Replace("href=\"MyShopping.aspx", "href=\"../MyShopping.aspx");
            objSb.Replace("href=\"AllProducts.aspx", "href=\"../AllProducts.aspx");
            // The same pattern as the earlier MyAccount line; the text it would match has already
            // been rewritten, so this call finds nothing.
            objSb.Replace("href=\"MyAccount.aspx", "href=\"../MyAccount.aspx");
            objSb.Replace("href=\"products/", "href=\"../products/");
            objSb.Replace("href=\"ProductView", "href=\"../ProductView");
            objSb.Replace("href=\"Productslist.aspx", "href=\"../Productslist.aspx");
            objSb.Replace("href='Productslist.aspx", "href='../Productslist.aspx");
            objSb.Replace("href=\"AgentList.aspx", "href=\"../AgentList.aspx");
            objSb.Replace("href=\"TechnologyData.aspx", "href=\"../TechnologyData.aspx");
            objSb.Replace("href=\"Company.aspx", "href=\"../Company.aspx");
            objSb.Replace("href=\"Integral.aspx", "href=\"../Integral.aspx");
            // Covers stock file paths written with backslashes, which the quoted src= pattern on
            // the next line does not match.
            objSb.Replace("UpFile\\Stock\\", "../UpFile\\Stock\\");
            objSb.Replace("src=\"UpFile/Stock/", "src=\"../UpFile/Stock/");
            // Matches the hidden __VIEWSTATE input from "<input" up to the first ">", ignoring
            // case, and removes it. The closing quote in the pattern keeps longer names such as
            // __VIEWSTATEENCRYPTED from matching.
            strValiate = "\\<input type=\"hidden\" name=\"__VIEWSTATE\"[^\\>]*\\>";
            strValiate = Regex.Replace(objSb.ToString(), strValiate, string.Empty, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            // Regex.Replace returns a new string, so the builder is emptied and refilled to carry
            // the cleaned text into the write step.
            objSb.Remove(0, objSb.Length);
            objSb.Append(strValiate);

            //生成html文件
            StreamWriter SW = null;
            try
            {
                // false means the file is truncated and replaced, not appended to. The same path
                // that was downloaded is overwritten with the rewritten page.
                SW = new StreamWriter(strPath, false, System.Text.Encoding.GetEncoding("utf-8"));
                SW.Write(objSb);
                SW.Flush();
            }
            catch (Exception er)
            {
                string strErrMsg = er.Message;
                string strInnerException = er.InnerException != null ? er.InnerException.Message.Replace("\\", "/") : null;
                if (strInnerException != null)
                {
                    strErrMsg = strErrMsg + "【" + strInnerException + "】";
                }
                return strErrMsg;
            }
            SW.Close();
            // For SeqNo 12 the caller receives "1products/12.html". The leading "1" marks success
            // and the rest is the relative link.
            return "1" + strLinkFileName;
        }
        /// webclient方法
        public string CreateHtmlPage_WebClienttwo(string strStkNo, string strPath, string pageheaderPath)
        {
            // A variant of the download method that renders TempLate/ProductView.aspx. It names
            // the output file from SeqNo inside the strPath directory, fills the
            // $lblContent1/$lbllink/$lblContent3 and $pageheader tokens, and removes the form
            // wrapper and ASP.NET hidden fields. Needs a live HttpContext.
            string strValiate = "";
            string strCatalogNo = "";
            string strSeqNo = "";
            string strurl = "";
            string strLinkFileName = "";
            string strheader = "";
            string strlink = "";
            string strfooter = "";
            System.Text.StringBuilder objSb = new System.Text.StringBuilder();
            System.Text.StringBuilder headerHtmlSb = new System.Text.StringBuilder();
            DataView objDv = Public.DisplayDataView(strStkNo, "", "wahStockGet");
            if (objDv.Table.Rows.Count == 0)
            {
                return "0";
            }
            strCatalogNo = objDv.Table.Rows[0]["CatalogNo"].ToString();
            strSeqNo = objDv.Table.Rows[0]["SeqNo"].ToString();

            // Requests the page under the TempLate folder. The host and AppPath rules are the same
            // as in CreateHtmlPage_WebClient.
            strurl = "http://" + System.Web.HttpContext.Current.Request.Url.Authority + AppPath + "/TempLate/ProductView.aspx?SeqNo=" + strSeqNo + "&CatalogNo=" + strCatalogNo;
            // strPath is treated as a directory prefix and must end with a separator. "C:\out\"
            // with SeqNo 12 gives "C:\out\12.html"; without the trailing separator the name would
            // be glued onto the folder name.
            strPath = strPath + strSeqNo + ".html";
            strLinkFileName = "products/" + strSeqNo + ".html";

            try
            {
                //生成文件
                WebClient wc = new WebClient();
                // No file is deleted first; DownloadFile replaces an existing file at the path.
                wc.DownloadFile(strurl, strPath);
            }
            catch (Exception er)
            {
                string strErrMsg = er.Message;
                string strInnerException = er.InnerException != null ? er.InnerException.Message.Replace("\\", "/") : null;
                if (strInnerException != null)
                {
                    strErrMsg = strErrMsg + "【" + strInnerException + "】";
                }
                return strErrMsg;
            }
            //页头布局取得内容
            DataView objfooterDv1 = Public.DisplayDataDetail("Header", "webParaGet");
            if (objfooterDv1.Table.Rows.Count > 0)
            {
                strheader = objfooterDv1.Table.Rows[0]["Content"].ToString();
            }

            DataView objlinkDv1 = Public.DisplayDataDetail("Link", "webParaGet");
            if (objlinkDv1.Table.Rows.Count > 0)
            {
                strlink = objlinkDv1.Table.Rows[0]["Content"].ToString();
            }
            DataView objfooterDv2 = Public.DisplayDataDetail("Footer", "webParaGet");
            if (objfooterDv2.Table.Rows.Count > 0)
            {
                strfooter = objfooterDv2.Table.Rows[0]["Content"].ToString();
            }

            StreamReader sr1 = null;
            try
            {
                // The page-header file is read whole. On failure only the outer message is
                // returned, without the inner-exception suffix used elsewhere.
                sr1 = new StreamReader(pageheaderPath, System.Text.Encoding.GetEncoding("utf-8"));
                headerHtmlSb.Append(sr1.ReadToEnd());
            }
            catch (Exception er)
            {
                return er.Message;
            }
            // The header reader is closed here on success only.
            sr1.Close();
            //读取生成的静态html文件内容
            StreamReader sr = null;
            try
            {

                sr = new StreamReader(strPath, System.Text.Encoding.GetEncoding("utf-8"));
                objSb.Append(sr.ReadToEnd());

            }
            catch (Exception er)
            {
                string strErrMsg = er.Message;
                string strInnerException = er.InnerException != null ? er.InnerException.Message.Replace("\\", "/") : null;
                if (strInnerException != null)
                {
                    strErrMsg = strErrMsg + "【" + strInnerException + "】";
                }
                return strErrMsg;
            }
            // Closed before the same path is reopened for writing below.
            sr.Close();

            // Fills the site-wide header, link and footer blocks taken from webParaGet.
            objSb.Replace("$lblContent1", strheader);
            objSb.Replace("$lbllink", strlink);
            objSb.Replace("$lblContent3", strfooter);

            // Removes the theme stylesheet link together with the form's action attribute and
            // opening tag. The action pattern uses "&amp;" because that is how the ampersand
            // appears in the downloaded attribute, and it compares against trimmed
            // SeqNo/CatalogNo.
            objSb.Replace("<link href=\"../App_Themes/DefaultThemes/StyleSheet.css\" type=\"text/css\" rel=\"stylesheet\" />", "");
            objSb.Replace("action=\"PageProdView.aspx?SeqNo=" + strSeqNo.Trim() + "&amp;CatalogNo=" + strCatalogNo.Trim() + "\"", "");
            // The two spaces are what remains after the previous line removes the action attribute
            // from between method and id, so this must run after it.
            objSb.Replace("<form name=\"form1\" method=\"post\"  id=\"form1\">", "");

            // Every closing form tag in the page is removed, so the output posts nothing back.
            objSb.Replace("</form>", "");

            // Strips the header page's doctype, html, head, script and body wrapper so only its
            // inner markup is left to splice into $pageheader. Only the <title> tags go; the title
            // text between them stays in the fragment.
            headerHtmlSb.Replace("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\"", "");
            headerHtmlSb.Replace("\"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">", "");
            headerHtmlSb.Replace("<html xmlns=\"http://www.w3.org/1999/xhtml\">", "");
            headerHtmlSb.Replace("http://www.w3.org/1999/xhtml", "");
            headerHtmlSb.Replace("<script type=\"text/javascript\" language=\"javascript\">", "");
            // Removes the script variable and the menu functions that use it; the removals are
            // literal and only hit text that matches exactly.
            headerHtmlSb.Replace("var d=0;", "");
            headerHtmlSb.Replace("<title>", "");
            headerHtmlSb.Replace("</title>", "");
            headerHtmlSb.Replace("<head id=\"Head1\">", "");
            headerHtmlSb.Replace("<head>", "");
            headerHtmlSb.Replace("<link href=\"../CSS/MainStyle.css\" rel=\"stylesheet\" type=\"text/css\" />", "");
            headerHtmlSb.Replace("<meta name=\"Keywords\" content=\"示例科技,网上购物,网上商城,色谱产品,化学试剂,标准品,实验室用品,分析仪器配件,分析仪器配件耗材\" />", "");
            headerHtmlSb.Replace("<script type=\"text/javascript\" src=\"../JS/jquery-1.7.2.js\"></script>", "");
            headerHtmlSb.Replace("var t=0;</script>", "");
            headerHtmlSb.Replace("function overchange(){$(\"#Prod_category\").show();d=1;}", "");
            headerHtmlSb.Replace("function outchange(){if(d==1){$(\"#Prod_category\").hide();d=0;}}", "");
            headerHtmlSb.Replace("function Prod_over(){$(\"#Prod_category\").show();d=1;}", "");
            headerHtmlSb.Replace("function Prod_out(){$(\"#Prod_category\").hide();d=0;}", "");
            headerHtmlSb.Replace("<link href=\"../App_Themes/DefaultThemes/StyleSheet.css\" type=\"text/css\" rel=\"stylesheet\" />", "");
            headerHtmlSb.Replace("</head>", "");
            headerHtmlSb.Replace("<body class=\"body\">", "");
            headerHtmlSb.Replace("<body class=\"body\" bottommargin=\"0\" leftmargin=\"0\" topmargin=\"0\" rightmargin=\"0\">", "");
            // Removes the header page's own form tag, whose action points at pageheader.aspx.
            headerHtmlSb.Replace("<form name=\"form1\" method=\"post\" action=\"pageheader.aspx\" id=\"form1\">", "");
            headerHtmlSb.Replace("<input type=\"hidden\" name=\"__VIEWSTATEENCRYPTED\" id=\"__VIEWSTATEENCRYPTED\" value=\"\" />", "");

            headerHtmlSb.Replace("</form>", "");

            headerHtmlSb.Replace("</body>", "");
            headerHtmlSb.Replace("</html>", "");


            // The header fragment is trimmed and inserted only after all stripping is done.
            objSb.Replace("$pageheader", headerHtmlSb.ToString().Trim());

            // Runs after $pageheader is filled, so links in the header fragment are switched to
            // the static index too. Both spellings map to "Index.html".
            objSb.Replace("Index.aspx", "Index.html");
            objSb.Replace("index.aspx", "Index.html");


            // Same __VIEWSTATE removal as in the first download method.
            strValiate = "\\<input type=\"hidden\" name=\"__VIEWSTATE\"[^\\>]*\\>";
            strValiate = Regex.Replace(objSb.ToString(), strValiate, string.Empty, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            objSb.Remove(0, objSb.Length);
            objSb.Append(strValiate);

            // Removes the hidden __EVENTVALIDATION input up to its first ">".
            strValiate = "\\<input type=\"hidden\" name=\"__EVENTVALIDATION\"[^\\>]*\\>";
            strValiate = Regex.Replace(objSb.ToString(), strValiate, string.Empty, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            objSb.Remove(0, objSb.Length);
            objSb.Append(strValiate);

            // A separate pass is needed because the __VIEWSTATE pattern requires a quote right
            // after the name and so cannot match __VIEWSTATEENCRYPTED.
            strValiate = "\\<input type=\"hidden\" name=\"__VIEWSTATEENCRYPTED\"[^\\>]*\\>";
            strValiate = Regex.Replace(objSb.ToString(), strValiate, string.Empty, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            objSb.Remove(0, objSb.Length);
            objSb.Append(strValiate);

            //生成html文件
            StreamWriter SW = null;
            try
            {
                // Overwrites the downloaded file at the SeqNo-based path with the finished page.
                SW = new StreamWriter(strPath, false, System.Text.Encoding.GetEncoding("utf-8"));
                SW.Write(objSb);
                SW.Flush();
            }
            catch (Exception er)
            {
                string strErrMsg = er.Message;
                string strInnerException = er.InnerException != null ? er.InnerException.Message.Replace("\\", "/") : null;
                if (strInnerException != null)
                {
                    strErrMsg = strErrMsg + "【" + strInnerException + "】";
                }
                return strErrMsg;
            }
            SW.Close();
            // The link part is "products/" plus SeqNo and ".html", the same shape as in the first
            // download method.
            return "1" + strLinkFileName;
        }
        

        /// <summary>
        /// Builds a product page from the template at TemplatePath without any HTTP request. It
        /// gives the template's two iframes their src URLs, fills the header/link/footer tokens,
        /// splices in the stripped page-header file, and writes the result to strPath, which here
        /// is the full output file path.
        /// </summary>
        public string CreateHtmlPageone(string strStkNo, string strPath, string TemplatePath, string pageheaderPath)
        {
            string strCatalogNo = "";
            string strSeqNo = "";
            string strLinkFileName = "";
            string strheader = "";
            string strlink = "";
            string strfooter = "";

            System.Text.StringBuilder objSb = new System.Text.StringBuilder();
            System.Text.StringBuilder headerHtmlSb = new System.Text.StringBuilder();
            DataView objDv = Public.DisplayDataView(strStkNo, "", "wahStockGet");
            if (objDv.Table.Rows.Count == 0)
            {
                return "0";
            }
            strCatalogNo = objDv.Table.Rows[0]["CatalogNo"].ToString();
            strSeqNo = objDv.Table.Rows[0]["SeqNo"].ToString();


            // Used both in the return value and as the FilePath passed to pagelogin.aspx.
            strLinkFileName = "products/" + strSeqNo + ".html";
            //读取模板文件
            DataView objfooterDv1 = Public.DisplayDataDetail("Header", "webParaGet");
            if (objfooterDv1.Table.Rows.Count > 0)
            {
                strheader = objfooterDv1.Table.Rows[0]["Content"].ToString();
            }

            DataView objlinkDv1 = Public.DisplayDataDetail("Link", "webParaGet");
            if (objlinkDv1.Table.Rows.Count > 0)
            {
                strlink = objlinkDv1.Table.Rows[0]["Content"].ToString();
            }
            DataView objfooterDv2 = Public.DisplayDataDetail("Footer", "webParaGet");
            if (objfooterDv2.Table.Rows.Count > 0)
            {
                strfooter = objfooterDv2.Table.Rows[0]["Content"].ToString();
            }

            StreamReader sr = null;
            StreamReader sr1 = null;
            try
            {
                // Template and header file are read in one try block, so a failure on either
                // returns its message. Nothing is written in that case.
                sr = new StreamReader(TemplatePath, System.Text.Encoding.GetEncoding("utf-8"));
                objSb.Append(sr.ReadToEnd());

                sr1 = new StreamReader(pageheaderPath, System.Text.Encoding.GetEncoding("utf-8"));
                headerHtmlSb.Append(sr1.ReadToEnd());
            }
            catch (Exception er)
            {
                return er.Message;
            }
            sr.Close();


            // The template's iframe tags have no src; inserting it right after the id gives, for
            // SeqNo 12, src="../TempLate/pagelogin.aspx?FilePath=products/12.html".
            objSb.Replace("<iframe id=\"Ifpageheartop\"", "<iframe id=\"Ifpageheartop\" src=\"../TempLate/pagelogin.aspx?FilePath=" + strLinkFileName + "\"");
            // The content iframe loads TempLate/ProductView.aspx for this stock row, one directory
            // up from the saved page.
            objSb.Replace("<iframe id=\"ifpagePropView\"", "<iframe id=\"ifpagePropView\" src=\"../TempLate/ProductView.aspx?SeqNo=" + strSeqNo + "&CatalogNo=" + strCatalogNo + "\"");

            objSb.Replace("$lblContent1", strheader);
            objSb.Replace("$lbllink", strlink);
            objSb.Replace("$lblContent3", strfooter);

            // CSS background URLs get the same one-level-up prefix as other relative paths.
            objSb.Replace("url(uploads/", "url(../uploads/");

            // Stores SeqNo in the hidden text box by matching that exact tag text. Any difference
            // in attribute order or spacing in the template leaves it unfilled.
            objSb.Replace("<input type=\"text\" id=\"txtiframeheight\" style=\"display: none\" />", "<input type=\"text\" id=\"txtiframeheight\" value=\"" + strSeqNo + "\" style=\"display: none\" />");

            // Same wrapper stripping as in the download variant. This list also removes the bare
            // "var t=0;".
            headerHtmlSb.Replace("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\"", "");
            headerHtmlSb.Replace("\"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">", "");
            headerHtmlSb.Replace("<html xmlns=\"http://www.w3.org/1999/xhtml\">", "");
            headerHtmlSb.Replace("http://www.w3.org/1999/xhtml", "");
            headerHtmlSb.Replace("<script type=\"text/javascript\" language=\"javascript\">", "");
            headerHtmlSb.Replace("var d=0;", "");
            headerHtmlSb.Replace("var t=0;", "");
            headerHtmlSb.Replace("var t=0;</script>", "");

            headerHtmlSb.Replace("<title>", "");
            headerHtmlSb.Replace("</title>", "");
            headerHtmlSb.Replace("<head id=\"Head1\">", "");
            //header
            headerHtmlSb.Replace("<head>", "");
            headerHtmlSb.Replace("<link href=\"../CSS/MainStyle.css\" rel=\"stylesheet\" type=\"text/css\" />", "");
            headerHtmlSb.Replace("<meta name=\"Keywords\" content=\"示例科技,网上购物,网上商城,色谱产品,化学试剂,标准品,实验室用品,分析仪器配件,分析仪器配件耗材\" />", "");
            headerHtmlSb.Replace("<script type=\"text/javascript\" src=\"../JS/jquery-1.7.2.js\"></script>", "");
            headerHtmlSb.Replace("var t=0;</script>", "");
            headerHtmlSb.Replace("function overchange(){$(\"#Prod_category\").show();d=1;}", "");
            headerHtmlSb.Replace("function outchange(){if(d==1){$(\"#Prod_category\").hide();d=0;}}", "");
            headerHtmlSb.Replace("function Prod_over(){$(\"#Prod_category\").show();d=1;}", "");
            headerHtmlSb.Replace("function Prod_out(){$(\"#Prod_category\").hide();d=0;}", "");
            headerHtmlSb.Replace("<link href=\"../App_Themes/DefaultThemes/StyleSheet.css\" type=\"text/css\" rel=\"stylesheet\" />", "");
            headerHtmlSb.Replace("</head>", "");
            headerHtmlSb.Replace("<body class=\"body\" bottommargin=\"0\" leftmargin=\"0\" topmargin=\"0\" rightmargin=\"0\">", "");
            headerHtmlSb.Replace("<form name=\"form1\" method=\"post\" action=\"pageheader.aspx\" id=\"form1\">", "");
            headerHtmlSb.Replace("<input type=\"hidden\" name=\"__VIEWSTATEENCRYPTED\" id=\"__VIEWSTATEENCRYPTED\" value=\"\" />", "");

            headerHtmlSb.Replace("</form>", "");

            headerHtmlSb.Replace("</body>", "");
            headerHtmlSb.Replace("</html>", "");


            // The trimmed header fragment replaces every $pageheader token in the template.
            objSb.Replace("$pageheader", headerHtmlSb.ToString().Trim());

            //生成html文件
            StreamWriter SW = null;
            try
            {
                // Creates or truncates strPath and writes the finished page as UTF-8.
                SW = new StreamWriter(strPath, false, System.Text.Encoding.GetEncoding("utf-8"));
                SW.Write(objSb);
                SW.Flush();
            }
            catch (Exception er)
            {
                return er.Message;
            }
            SW.Close();
            // For SeqNo 12 the caller gets "1products/12.html".
            return "1" + strLinkFileName;
        }
        /// <summary>
        /// Produces a full product page from the template at Template3Path by replacing $-tokens
        /// with fields from the stock row. It adds HTML from the Bind* helpers for related items,
        /// technical documents, files, COA documents and photos, then splices in the stripped page
        /// header and writes the page to strPath.
        /// </summary>
        public string CreateHtmlPagetwo(string strStkNo, string strPath, string Template3Path, string pageheaderPath)
        {
            string strCatalogNo = "";
            string strSeqNo = "";
            string strLinkFileName = "";
            string strheader = "";
            string strlink = "";
            string strfooter = "";
            string strStkName = "";
            string strNewPrice = "";
            string strPrice = "";
            string strStkNameEng = "";
            string strStkNo1 = "";
            string strSpec = "";
            string strTotalQtyMeo = "";
            string strStkName1 = "";
            string strStkNameEng1 = "";
            string strSepc1 = "";
            string strBrand = "";
            string strCatalog = "";
            string strLength = "";
            string strWidth = "";
            string strHeight = "";
            string strContent = "";

            System.Text.StringBuilder objSb = new System.Text.StringBuilder();
            System.Text.StringBuilder headerHtmlSb = new System.Text.StringBuilder();
            DataView objDv = Public.DisplayDataView(strStkNo, "", "wahStockGet");
            if (objDv.Table.Rows.Count == 0)
            {
                return "0";
            }
            // All fields come from the first stock row. StkName, StkNameEng and Spec are each read
            // twice into separate variables that fill the numbered and unnumbered tokens.
            strCatalogNo = objDv.Table.Rows[0]["CatalogNo"].ToString();
            strSeqNo = objDv.Table.Rows[0]["SeqNo"].ToString();
            strStkName = objDv.Table.Rows[0]["StkName"].ToString();
            strNewPrice = objDv.Table.Rows[0]["NewPrice"].ToString();
            strPrice = objDv.Table.Rows[0]["Price"].ToString();
            strStkNameEng = objDv.Table.Rows[0]["StkNameEng"].ToString();
            strStkNo1 = objDv.Table.Rows[0]["StkNo"].ToString();
            strSpec = objDv.Table.Rows[0]["Spec"].ToString();
            strTotalQtyMeo = objDv.Table.Rows[0]["TotalQtyMeo"].ToString();
            strStkName1 = objDv.Table.Rows[0]["StkName"].ToString();
            strStkNameEng1 = objDv.Table.Rows[0]["StkNameEng"].ToString();
            strSepc1 = objDv.Table.Rows[0]["Spec"].ToString();
            strBrand = objDv.Table.Rows[0]["BrandName"].ToString();
            strCatalog = objDv.Table.Rows[0]["CatalogName"].ToString();
            strLength = objDv.Table.Rows[0]["Length"].ToString();
            strWidth = objDv.Table.Rows[0]["Width"].ToString();
            strHeight = objDv.Table.Rows[0]["Height"].ToString();
            strContent = objDv.Table.Rows[0]["MaiHead"].ToString();


            // Unlike the other product methods, the link carries a "../" prefix. For SeqNo 12 this
            // returns "1../products/12.html" and passes FilePath=../products/12.html to
            // pagelogin.aspx.
            strLinkFileName = "../products/" + strSeqNo + ".html";
            //读取模板文件
            DataView objfooterDv1 = Public.DisplayDataDetail("Header", "webParaGet");
            if (objfooterDv1.Table.Rows.Count > 0)
            {
                strheader = objfooterDv1.Table.Rows[0]["Content"].ToString();
            }

            DataView objlinkDv1 = Public.DisplayDataDetail("Link", "webParaGet");
            if (objlinkDv1.Table.Rows.Count > 0)
            {
                strlink = objlinkDv1.Table.Rows[0]["Content"].ToString();
            }
            DataView objfooterDv2 = Public.DisplayDataDetail("Footer", "webParaGet");
            if (objfooterDv2.Table.Rows.Count > 0)
            {
                strfooter = objfooterDv2.Table.Rows[0]["Content"].ToString();
            }

            StreamReader sr = null;
            StreamReader sr1 = null;
            try
            {
                sr = new StreamReader(Template3Path, System.Text.Encoding.GetEncoding("utf-8"));
                objSb.Append(sr.ReadToEnd());

                sr1 = new StreamReader(pageheaderPath, System.Text.Encoding.GetEncoding("utf-8"));
                headerHtmlSb.Append(sr1.ReadToEnd());
            }
            catch (Exception er)
            {
                return er.Message;
            }
            sr.Close();


            objSb.Replace("<iframe id=\"Ifpageheartop\"", "<iframe id=\"Ifpageheartop\" src=\"../TempLate/pagelogin.aspx?FilePath=" + strLinkFileName + "\"");
            // This variant points the content iframe at PageProdView.aspx instead of
            // ProductView.aspx.
            objSb.Replace("<iframe id=\"ifpagePropView\"", "<iframe id=\"ifpagePropView\" src=\"../TempLate/PageProdView.aspx?SeqNo=" + strSeqNo + "&CatalogNo=" + strCatalogNo + "\"");

            objSb.Replace("$lblSeqNo", objDv.Table.Rows[0]["SeqNo"].ToString());
            // Lets template markup build URLs under the configured root; it becomes "" when
            // AppRoot is not set.
            objSb.Replace("$AppRoot", AppPath);

            // The technical-document block is made visible only when BindTech returns rows. The
            // style text must match the template character for character for the switch to take
            // effect.
            string TeachHtml = BindTech(objDv.Table.Rows[0]["LinkTech"].ToString());
            if (TeachHtml != "")
            {
                objSb.Replace("\"divTeach\" style=\"display:none;\"", "\"divTeach\" style=\"display:block;\"");
                objSb.Replace("$grdList", TeachHtml);
            }
            // File rows are looked up by the stock code passed in, while photos further down use
            // the row's StkNo.
            TeachHtml = BindDataFileD(strStkNo);
            if (TeachHtml != "")
            {
                objSb.Replace("\"divFile\" style=\"display:none;\"", "\"divFile\" style=\"display:block;\"");
                objSb.Replace("$grdFile", TeachHtml);
            }
            // COA rows share the divFile container with the file list. If the file list already
            // made it visible, this style replacement finds nothing and only $grdCOA is filled.
            TeachHtml = BindTech_COA(objDv.Table.Rows[0]["LinkCOA"].ToString());
            if (TeachHtml != "")
            {
                objSb.Replace("\"divFile\" style=\"display:none;\"", "\"divFile\" style=\"display:block;\"");
                objSb.Replace("$grdCOA", TeachHtml);
            }

            // Longer tokens must be replaced before their prefixes. If "$lblProductName" ran
            // first, it would turn "$lblProductNameEng1" into the product name followed by "Eng1".
            objSb.Replace("$lblProductNameEng1", strStkNameEng1);
            objSb.Replace("$lblProductName1", strStkName1);
            objSb.Replace("$lblSpec1", strSepc1);
            objSb.Replace("$lblProductNameEng", strStkNameEng);
            objSb.Replace("$lblProductName", strStkName);
            // "$lblPrice2" and "$NewPrice1" are filled as stored, with no number formatting.
            objSb.Replace("$lblPrice2", strPrice);
            objSb.Replace("$NewPrice1", strNewPrice);
            objSb.Replace("$lblStkNo", strStkNo1);
            objSb.Replace("$lblSpec", strSpec);
            objSb.Replace("$lblTotalQtyMeo", strTotalQtyMeo);

            // Must come before "$lblContent" below, which would otherwise eat the front of
            // "$lblContent1" and "$lblContent3".
            objSb.Replace("$lblContent1", strheader);
            objSb.Replace("$lbllink", strlink);
            objSb.Replace("$lblContent3", strfooter);

            objSb.Replace("$lblBrand", strBrand);
            objSb.Replace("$lblCatalog", strCatalog);
            objSb.Replace("$lblLength", strLength);
            objSb.Replace("$lblWidth", strWidth);
            objSb.Replace("$lblHeight", strHeight);
            // Safe only after the numbered content tokens are gone; it fills the remaining
            // "$lblContent" with the MaiHead column.
            objSb.Replace("$lblContent", strContent);
            objSb.Replace("$lblNameEng", objDv.Table.Rows[0]["StkNameEng"].ToString());
            // Replaced even when the helper returns "", so an empty related-items list simply
            // removes the token.
            objSb.Replace("$grdLinkStk", BindLinkStk(objDv.Table.Rows[0]["LinkStk"].ToString()));
            objSb.Replace("$tdPhoto", BindDataPhotoD(objDv.Table.Rows[0]["StkNo"].ToString()));
            // The shopping link passes the caller's stock code to MyShopping.aspx one level up.
            objSb.Replace("<a id=\"hlkShopping\"", "<a id=\"hlkShopping\" href=\"../MyShopping.aspx?StkNo=" + strStkNo + "\"");

            objSb.Replace("url(uploads/", "url(../uploads/");

            // Same hidden SeqNo field as in CreateHtmlPageone.
            objSb.Replace("<input type=\"text\" id=\"txtiframeheight\" style=\"display: none\" />", "<input type=\"text\" id=\"txtiframeheight\" value=\"" + strSeqNo + "\" style=\"display: none\" />");

            // Header stripping as in CreateHtmlPageone, except that the bare "var t=0;" is not
            // removed here.
            headerHtmlSb.Replace("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\"", "");
            headerHtmlSb.Replace("\"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">", "");
            headerHtmlSb.Replace("<html xmlns=\"http://www.w3.org/1999/xhtml\">", "");
            headerHtmlSb.Replace("http://www.w3.org/1999/xhtml", "");
            headerHtmlSb.Replace("<script type=\"text/javascript\" language=\"javascript\">", "");
            headerHtmlSb.Replace("var d=0;", "");

            headerHtmlSb.Replace("<title>", "");
            headerHtmlSb.Replace("</title>", "");
            headerHtmlSb.Replace("<head id=\"Head1\">", "");
            //header
            headerHtmlSb.Replace("<head>", "");
            headerHtmlSb.Replace("<link href=\"../CSS/MainStyle.css\" rel=\"stylesheet\" type=\"text/css\" />", "");
            headerHtmlSb.Replace("<meta name=\"Keywords\" content=\"示例科技,网上购物,网上商城,色谱产品,化学试剂,标准品,实验室用品,分析仪器配件,分析仪器配件耗材\" />", "");
            headerHtmlSb.Replace("<script type=\"text/javascript\" src=\"../JS/jquery-1.7.2.js\"></script>", "");
            headerHtmlSb.Replace("var t=0;</script>", "");
            headerHtmlSb.Replace("function overchange(){$(\"#Prod_category\").show();d=1;}", "");
            headerHtmlSb.Replace("function outchange(){if(d==1){$(\"#Prod_category\").hide();d=0;}}", "");
            headerHtmlSb.Replace("function Prod_over(){$(\"#Prod_category\").show();d=1;}", "");
            headerHtmlSb.Replace("function Prod_out(){$(\"#Prod_category\").hide();d=0;}", "");
            headerHtmlSb.Replace("<link href=\"../App_Themes/DefaultThemes/StyleSheet.css\" type=\"text/css\" rel=\"stylesheet\" />", "");
            headerHtmlSb.Replace("</head>", "");
            headerHtmlSb.Replace("<body class=\"body\" bottommargin=\"0\" leftmargin=\"0\" topmargin=\"0\" rightmargin=\"0\">", "");
            headerHtmlSb.Replace("<form name=\"form1\" method=\"post\" action=\"pageheader.aspx\" id=\"form1\">", "");
            headerHtmlSb.Replace("<input type=\"hidden\" name=\"__VIEWSTATEENCRYPTED\" id=\"__VIEWSTATEENCRYPTED\" value=\"\" />", "");

            headerHtmlSb.Replace("</form>", "");

            headerHtmlSb.Replace("</body>", "");
            headerHtmlSb.Replace("</html>", "");

            // Inserted last, so product tokens that appear inside the header fragment are not
            // replaced.
            objSb.Replace("$pageheader", headerHtmlSb.ToString().Trim());

            //生成html文件
            StreamWriter SW = null;
            try
            {
                // Creates or truncates strPath with the finished page.
                SW = new StreamWriter(strPath, false, System.Text.Encoding.GetEncoding("utf-8"));
                SW.Write(objSb);
                SW.Flush();
            }
            catch (Exception er)
            {
                return er.Message;
            }
            SW.Close();
            return "1" + strLinkFileName;
        }
        /// <summary>
        /// 头部HTML
        /// </summary>
        public void CreateHearHtml(string strPath, string strSavePath, string pageheaderPath)
        {
            // Fills the $Catalog_HtmlData token of the template at strPath with the stripped
            // page-header markup and saves the result at strSavePath. Unlike the product methods,
            // it reports failure by throwing an Exception carrying the combined message.
            System.Text.StringBuilder objSb = new System.Text.StringBuilder();
            System.Text.StringBuilder objSb1 = new System.Text.StringBuilder();
            StreamReader sr = null;

            try
            {
                // The template is read whole; a read failure throws, and nothing has been written
                // at that point.
                sr = new StreamReader(strPath, System.Text.Encoding.GetEncoding("utf-8"));
                objSb.Append(sr.ReadToEnd());

            }
            catch (Exception er)
            {

                string strErrMsg = er.Message;
                string strInnerException = er.InnerException != null ? er.InnerException.Message.Replace("\\", "/") : null;
                if (strInnerException != null)
                {
                    strErrMsg = strErrMsg + "【" + strInnerException + "】";
                }
                // A new Exception carries the message plus any inner message in 【】; the original
                // exception object is not attached.
                throw new Exception(strErrMsg);
            }
            sr.Close();
            // GetCatalogHtml reads and strips the header page; a read failure there throws before
            // anything is saved.
            objSb1 = GetCatalogHtml(pageheaderPath);
            // Every "../" is removed from the fragment, so "../images/a.gif" becomes
            // "images/a.gif" and the links resolve relative to the saved file's own folder.
            objSb1.Replace("../", "");
            objSb.Replace("$Catalog_HtmlData", objSb1.ToString().Trim());
            //生成html文件
            StreamWriter SW = null;
            try
            {
                // The result goes to strSavePath; the template at strPath is never modified.
                SW = new StreamWriter(strSavePath, false, System.Text.Encoding.GetEncoding("utf-8"));
                SW.Write(objSb);
                SW.Flush();
            }
            catch (Exception er)
            {
                string strErrMsg = er.Message;
                string strInnerException = er.InnerException != null ? er.InnerException.Message.Replace("\\", "/") : null;
                if (strInnerException != null)
                {
                    strErrMsg = strErrMsg + "【" + strInnerException + "】";
                }
                throw new Exception(strErrMsg);
            }
            SW.Close();
        }
        /// <summary>
        /// Fills the $lblContent1, $lbllink and $lblContent3 tokens of the template at strPath with
        /// trimmed webParaGet content. It points the index links at the static page and saves the
        /// result at strSavePath, throwing on read or write failure.
        /// </summary>
        public void CreateFooterHtml(string strPath, string strSavePath)
        {

            string Content3 = "";

            string lblContent1 = "";
            string lbllink = "";



            // A missing Header, Link or Footer row leaves that token replaced with "".
            DataView Dsheader = Public.DisplayDataDetail("Header", "webParaGet");
            if (Dsheader.Table.Rows.Count > 0)
            {
                lblContent1 = Dsheader.Table.Rows[0]["Content"].ToString();
            }


            DataView Dslink = Public.DisplayDataDetail("Link", "webParaGet");
            if (Dslink.Table.Rows.Count > 0)
            {
                lbllink = Dslink.Table.Rows[0]["Content"].ToString();
            }



            DataView DsFooter = Public.DisplayDataDetail("Footer", "webParaGet");
            if (DsFooter.Table.Rows.Count > 0)
            {
                Content3 = DsFooter.Table.Rows[0]["Content"].ToString();
            }



            System.Text.StringBuilder objSb21 = new System.Text.StringBuilder();
            StreamReader sr = null;
            try
            {
                sr = new StreamReader(strPath, System.Text.Encoding.GetEncoding("utf-8"));
                objSb21.Append(sr.ReadToEnd());
            }
            catch (Exception er)
            {
                string strErrMsg = er.Message;
                string strInnerException = er.InnerException != null ? er.InnerException.Message.Replace("\\", "/") : null;
                if (strInnerException != null)
                {
                    strErrMsg = strErrMsg + "【" + strInnerException + "】";
                }
                throw new Exception(strErrMsg);
            }
            sr.Close();
            // Unlike the product methods, the content is trimmed before insertion.
            objSb21.Replace("$lblContent1", lblContent1.Trim());
            objSb21.Replace("$lbllink", lbllink.Trim());
            objSb21.Replace("$lblContent3", Content3.Trim());

            // Only links that start with this exact virtual directory path, in either
            // capitalisation of index, are switched to Index.html.
            objSb21.Replace("<a href=\"/APWeb2012/Index.aspx", "<a href=\"/APWeb2012/Index.html");
            objSb21.Replace("<a href=\"/APWeb2012/index.aspx", "<a href=\"/APWeb2012/Index.html");


            //生成html文件

            StreamWriter SW2 = null;
            try
            {
                // Creates or truncates strSavePath.
                SW2 = new StreamWriter(strSavePath, false, System.Text.Encoding.GetEncoding("utf-8"));
                SW2.Write(objSb21);
                SW2.Flush();
            }
            catch (Exception er)
            {
                string strErrMsg = er.Message;
                string strInnerException = er.InnerException != null ? er.InnerException.Message.Replace("\\", "/") : null;
                if (strInnerException != null)
                {
                    strErrMsg = strErrMsg + "【" + strInnerException + "】";
                }
                throw new Exception(strErrMsg);
            }
            SW2.Close();


        }
        /// <summary>
        /// Reads the page-header file and strips its document wrapper, scripts, form and body tags,
        /// returning a builder that callers may edit further. A read failure throws a new Exception
        /// with only the message.
        /// </summary>
        public StringBuilder GetCatalogHtml(string pageheaderPath)
        {
            System.Text.StringBuilder objSb1 = new System.Text.StringBuilder();
            StreamReader sr1 = null;
            try
            {
                sr1 = new StreamReader(pageheaderPath, System.Text.Encoding.GetEncoding("utf-8"));
                objSb1.Append(sr1.ReadToEnd());
            }
            catch (Exception er)
            {

                throw new Exception(er.Message);
            }
            sr1.Close();
            // The same literal stripping list as the product methods use, plus the plain <body
            // class="body"> tag.
            objSb1.Replace("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\"", "");
            objSb1.Replace("\"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">", "");
            objSb1.Replace("<html xmlns=\"http://www.w3.org/1999/xhtml\">", "");
            objSb1.Replace("http://www.w3.org/1999/xhtml", "");
            objSb1.Replace("<script type=\"text/javascript\" language=\"javascript\">", "");
            objSb1.Replace("var d=0;", "");
            objSb1.Replace("示例科技", "");
            objSb1.Replace("<title>", "");
            objSb1.Replace("</title>", "");
            objSb1.Replace("<head id=\"Head1\">", "");
            //header
            objSb1.Replace("<head>", "");
            objSb1.Replace("<link href=\"../CSS/MainStyle.css\" rel=\"stylesheet\" type=\"text/css\" />", "");
            objSb1.Replace("<body class=\"body\">", "");
            objSb1.Replace("<meta name=\"Keywords\" content=\"示例科技,网上购物,网上商城,色谱产品,化学试剂,标准品,实验室用品,分析仪器配件,分析仪器配件耗材\" />", "");
            objSb1.Replace("<script type=\"text/javascript\" src=\"../JS/jquery-1.7.2.js\"></script>", "");
            objSb1.Replace("var t=0;</script>", "");
            objSb1.Replace("function overchange(){$(\"#Prod_category\").show();d=1;}", "");
            objSb1.Replace("function outchange(){if(d==1){$(\"#Prod_category\").hide();d=0;}}", "");
            objSb1.Replace("function Prod_over(){$(\"#Prod_category\").show();d=1;}", "");
            objSb1.Replace("function Prod_out(){$(\"#Prod_category\").hide();d=0;}", "");
            objSb1.Replace("<link href=\"../App_Themes/DefaultThemes/StyleSheet.css\" type=\"text/css\" rel=\"stylesheet\" />", "");
            objSb1.Replace("</head>", "");
            objSb1.Replace("<body class=\"body\" bottommargin=\"0\" leftmargin=\"0\" topmargin=\"0\" rightmargin=\"0\">", "");
            objSb1.Replace("<form name=\"form1\" method=\"post\" action=\"pageheader.aspx\" id=\"form1\">", "");
            objSb1.Replace("<input type=\"hidden\" name=\"__VIEWSTATEENCRYPTED\" id=\"__VIEWSTATEENCRYPTED\" value=\"\" />", "");
            objSb1.Replace("</form>", "");

            objSb1.Replace("</body>", "");
            objSb1.Replace("</html>", "");

            // The caller receives the builder itself and can keep replacing in it, as
            // CreateHearHtml does with "../".
            return objSb1;
        }


        /// <summary>
        /// Downloads the page at url into strPath, removes the theme stylesheet link, the form
        /// wrapper and the ASP.NET hidden fields, and writes the result back to the same path. A
        /// failed download is reported through Utility.JScript.Alert and ends the method quietly;
        /// later failures throw.
        /// </summary>
        public static void CreateHtmlindex_html(string url, string strPath)
        {

            string strValiate = "";
            System.Text.StringBuilder objSb = new System.Text.StringBuilder();
            StreamReader SR = null;
            StreamWriter SW = null;

            try
            {
                WebClient wc = new WebClient();
                // The raw response overwrites strPath before any clean-up; the same file is
                // rewritten below.
                wc.DownloadFile(url, strPath);
            }
            catch (Exception er)
            {
                string strErrMsg = er.Message;
                string strInnerException = er.InnerException != null ? er.InnerException.Message.Replace("\\", "/") : null;
                if (strInnerException != null)
                {
                    strErrMsg = strErrMsg + "【" + strInnerException + "】";
                }
                // Download errors do not throw: the message goes to Utility.JScript.Alert and
                // nothing else happens.
                Utility.JScript.Alert(strErrMsg);
                return;
            }

            try
            {
                // Reads back the just-downloaded file for rewriting.
                SR = new StreamReader(strPath, System.Text.Encoding.GetEncoding("utf-8"));
                objSb.Append(SR.ReadToEnd());

            }
            catch (Exception ex)
            {

                string strErrMsg = ex.Message;
                string strInnerException = ex.InnerException != null ? ex.InnerException.Message.Replace("\\", "/") : null;
                if (strInnerException != null)
                {
                    strErrMsg = strErrMsg + "【" + strInnerException + "】";
                }
                throw new Exception(strErrMsg);

            }
            finally
            {
                // The reader is closed whether or not the read succeeded; the second Close after
                // the block has no further effect on an already closed reader.
                SR.Close();
            }
            SR.Close();
            // The second identical line finds nothing once the first has removed every occurrence.
            objSb.Replace("<link href=\"App_Themes/DefaultThemes/StyleSheet.css\" type=\"text/css\" rel=\"stylesheet\" />", "");

            objSb.Replace("<link href=\"App_Themes/DefaultThemes/StyleSheet.css\" type=\"text/css\" rel=\"stylesheet\" />", "");

            // Only a form tag whose action is TempIndex.aspx is removed; other forms keep their
            // opening tag, while every </form> goes.
            objSb.Replace("<form name=\"form1\" method=\"post\" action=\"TempIndex.aspx\" id=\"form1\">", "");
            objSb.Replace("<input type=\"hidden\" name=\"__VIEWSTATEENCRYPTED\" id=\"__VIEWSTATEENCRYPTED\" value=\"\" />", "");

            objSb.Replace("</form>", "");

            // Removes the hidden __VIEWSTATE and then __EVENTVALIDATION inputs, refilling the
            // builder after each regex pass.
            strValiate = "\\<input type=\"hidden\" name=\"__VIEWSTATE\"[^\\>]*\\>";
            strValiate = Regex.Replace(objSb.ToString(), strValiate, string.Empty, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            objSb.Remove(0, objSb.Length);
            objSb.Append(strValiate);

            strValiate = "\\<input type=\"hidden\" name=\"__EVENTVALIDATION\"[^\\>]*\\>";
            strValiate = Regex.Replace(objSb.ToString(), strValiate, string.Empty, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            objSb.Remove(0, objSb.Length);
            objSb.Append(strValiate);

            //生成html文件

            try
            {
                // Overwrites the downloaded file with the cleaned page; the finally block closes
                // the writer.
                SW = new StreamWriter(strPath, false, System.Text.Encoding.GetEncoding("utf-8"));
                SW.Write(objSb);
                SW.Flush();

            }
            catch (Exception er)
            {
                string strErrMsg = er.Message;
                string strInnerException = er.InnerException != null ? er.InnerException.Message.Replace("\\", "/") : null;
                if (strInnerException != null)
                {
                    strErrMsg = strErrMsg + "【" + strInnerException + "】";
                }
                throw new Exception(strErrMsg);
            }
            finally
            {
                SW.Close();
            }
        }


        /// <summary>
        /// Turns a comma-separated list of stock codes into table rows linking to each product
        /// page. The list is read from the product's LinkStk column. Each code gets its own lookup,
        /// codes with no match produce no row, and a header row is added in front only if at least
        /// one row was built.
        /// </summary>
        private string BindLinkStk(string strLinkStk)
        {
            string strRet = "";
            // A value with no comma is treated as a single code; "" skips every lookup and returns
            // "".
            if (strLinkStk.IndexOf(",") != -1)
            {
                string[] strArrayStk = strLinkStk.Split(new char[] { ',' });
                for (int i = 0; i < strArrayStk.Length; i++)
                {
                    // The code is embedded in a filter clause with single quotes doubled, so O'1
                    // is sent as 'O''1'.
                    DataView ds_Link_Stk = Public.DisplayDataView("0", " and a.StkNo='" + strArrayStk[i].ToString().Replace("'", "''") + "' ", "wahStockGetPriceInfo");
                    if (ds_Link_Stk.Table.Rows.Count > 0)
                    {
                        // Striping follows the code's position in the list, not the number of rows
                        // emitted. With "A,B,C" where B is missing, A and C both get the plain row
                        // style.
                        if (i % 2 != 0)
                        {
                            strRet += "<tr class='CartListItemAlt1' style='height:30px;'>";
                        }
                        else
                        {
                            strRet += "<tr style='height:30px;'>";
                        }
                        // The link text is the stock code, and the URL is built from the looked-up
                        // SeqNo and CatalogNo under AppPath.
                        strRet += "<td><a href='" + AppPath + "/ProductView.aspx?SeqNo=" + ds_Link_Stk.Table.Rows[0]["SeqNo"].ToString() + "&CatalogNo=" + ds_Link_Stk.Table.Rows[0]["CatalogNo"].ToString() + "'>" + ds_Link_Stk.Table.Rows[0]["StkNo"].ToString() + "</a></td>";
                        strRet += "<td>" + ds_Link_Stk.Table.Rows[0]["StkName"].ToString() + "</td>";
                        strRet += "<td>" + ds_Link_Stk.Table.Rows[0]["Spec"].ToString() + "</td>";

                        strRet += "</tr>";
                    }
                }
            }
            else
            {
                // A single code always gets the plain row style.
                if (strLinkStk.Length > 0)
                {
                    DataView ds_Link_Stk = Public.DisplayDataView("0", " and a.StkNo='" + strLinkStk.Replace("'", "''") + "' ", "wahStockGetPriceInfo");
                    if (ds_Link_Stk.Table.Rows.Count > 0)
                    {
                        strRet += "<tr style='height:30px;'>";
                        strRet += "<td><a href='" + AppPath + "/ProductView.aspx?SeqNo=" + ds_Link_Stk.Table.Rows[0]["SeqNo"].ToString() + "&CatalogNo=" + ds_Link_Stk.Table.Rows[0]["CatalogNo"].ToString() + "'>" + ds_Link_Stk.Table.Rows[0]["StkNo"].ToString() + "</a></td>";
                        strRet += "<td>" + ds_Link_Stk.Table.Rows[0]["StkName"].ToString() + "</td>";
                        strRet += "<td>" + ds_Link_Stk.Table.Rows[0]["Spec"].ToString() + "</td>";

                        strRet += "</tr>";
                    }
                }
            }
            // The column-title row is prepended only when there is content, so an empty result
            // stays "".
            if (strRet != "")
            {
                strRet = "<tr style='background-color:#A8D5F4;height:25px;'><td>货号</td><td>商品名称</td><td>规格型号</td></tr>" + strRet;
            }
            return strRet;

        }

        /// <summary>
        /// Builds one download row per technical document ID in a comma-separated list, each
        /// linking to TechnologyView.aspx in a new window. IDs that match nothing are skipped, and
        /// no header row is added.
        /// </summary>
        private string BindTech(string strLinkTech)
        {
            string strRet1 = "";
            if (strLinkTech.IndexOf(",") != -1)
            {
                string[] strArrayTech = strLinkTech.Split(new char[] { ',' });
                for (int i = 0; i < strArrayTech.Length; i++)
                {
                    // Each ID becomes a TechID filter with single quotes doubled; the first
                    // returned row supplies TechID and Title.
                    DataView ds = Public.DisplayDataView("", " and a.TechID='" + strArrayTech[i].ToString().Replace("'", "''") + "' ", "wahTechGet");
                    if (ds.Table.Rows.Count > 0)
                    {

                        // Alternate rows by list position, as in BindLinkStk: odd positions get
                        // CartListItemAlt.
                        if (i % 2 != 0)
                        {
                            strRet1 = strRet1 + "<tr class='CartListItemAlt' style='height:20px;'>";
                        }
                        else
                        {
                            strRet1 = strRet1 + "<tr style='height:20px;'>";
                        }
                        // Each document is a nested table holding a download icon and the title
                        // link, followed by a dotted separator row.
                        strRet1 += "\r\n\t<td>\r\n" +
                                "<table class='td' width='100%' border='0' cellpadding='0' cellspacing='0'>\r\n" +
                                "\t<tr height='25'>\r\n" +
                                "\t\t<td>\r\n" +
                                "\t\t\t<table class='td' width='100%' border='0' cellpadding='0' cellspacing='0'>\r\n" +
                                "\t\t\t\t<tr height='20'>\r\n" +
                                "\t\t\t\t\t<td align='left'>\r\n" + "<img src='" + AppPath + "/images/download.gif'>";
                        strRet1 += "<a class='dataDown' href='" + AppPath + "/TechnologyView.aspx?TechID=" + ds.Table.Rows[0]["TechID"].ToString() + "' target='_blank'>" + ds.Table.Rows[0]["Title"].ToString() + "</a></td>";
                        strRet1 += "\r\n\t\t\t\t</tr>\r\n" +
                                    "\t\t\t</table>\r\n" +
                                "\t\t</td>\r\n" +
                                "\t</tr>\r\n" +
                                "\t<tr>\r\n" +
                                "\t\t<td height='1' colspan='2'><hr class='hr_dotted' size='1'>\r\n" +
                                "\t\t</td>\r\n" +
                                "\t</tr>\r\n" +
                                "</table>\r\n" +
                            "\t</td>\r\n" +
                            "</tr>\r\n" +
                            "";
                    }
                }

            }
            else
            {
                // With no comma, a non-empty value is looked up as one ID and "" returns "".
                if (strLinkTech.Length > 0)
                {
                    DataView ds = Public.DisplayDataView("", " and a.TechID='" + strLinkTech.Replace("'", "''") + "' ", "wahTechGet");
                    if (ds.Table.Rows.Count > 0)
                    {
                        // The single-ID markup carries a fixed row id, grdList__ctl3_r3, which the
                        // list branch does not emit.
                        strRet1 += "\r\n" +
                                "<tr style='height:20px;'>\r\n" +
                                "\t<td>\r\n" +
                                "<table class='td' width='100%' border='0' cellpadding='0' cellspacing='0'>\r\n" +
                                "\t<tr height='25'>\r\n" +
                                "\t\t<td>\r\n" +
                                "\t\t\t<table class='td' width='100%' border='0' cellpadding='0' cellspacing='0'>\r\n" +
                                "\t\t\t\t<tr id='grdList__ctl3_r3' height='20'>\r\n" +
                                "\t\t\t\t\t<td align='left'>\t\t\t\t\t\t\r\n" + "<img src='" + AppPath + "/images/download.gif'>";
                        strRet1 += "<a class='dataDown' href='" + AppPath + "/TechnologyView.aspx?TechID=" + ds.Table.Rows[0]["TechID"].ToString() + "' target='_blank'>" + ds.Table.Rows[0]["Title"].ToString() + "</a></td>";
                        strRet1 += "\r\n\t\t\t\t</tr>\r\n" +
                                    "\t\t\t</table>\r\n" +
                                "\t\t</td>\r\n" +
                                "\t</tr>\r\n" +
                                "\t<tr>\r\n" +
                                "\t\t<td height='1' colspan='2'><hr class='hr_dotted' size='1'>\r\n" +
                                "\t\t</td>\r\n" +
                                "\t</tr>\r\n" +
                                "</table>\r\n" +
                            "\t</td>\r\n" +
                            "</tr>\r\n" +
                            "";
                    }
                }
            }

            return strRet1;
        }


        /// <summary>
        /// Lists each stored file for a stock code as a row showing its path text, with alternating
        /// row classes. A header row is added in front when there is at least one file.
        /// </summary>
        private string BindDataFileD(string strStkNo)
        {
            string strRet = "";
            DataView objDv = Public.DisplayDataDetail(strStkNo, "wahStockD_FileGet");
            for (int i = 0; i < objDv.Table.Rows.Count; i++)
            {

                // Uses the row index directly, so classes alternate strictly: rows 0, 2, 4 get
                // CartListItem and rows 1, 3 get CartListItemAlt.
                if (i % 2 != 0)
                {
                    strRet += "<tr class='CartListItemAlt'>";
                }
                else
                {
                    strRet += "<tr class='CartListItem'>";
                }
                // The leading "..\" becomes AppPath plus "\". With AppPath "/shop",
                // "..\UpFile\a.pdf" shows as "/shop\UpFile\a.pdf"; with no AppRoot it shows as
                // "\UpFile\a.pdf". The value is shown as text, not as a link.
                strRet += "<td align='Center' style='width:50%;'>" + objDv.Table.Rows[i]["SelectPhoto"].ToString().Replace("..\\", AppPath + "\\") + "</td><td>&nbsp;</td></tr>";

            }
            // No files means "", which leaves the $grdFile token and divFile untouched in
            // CreateHtmlPagetwo.
            if (strRet != "")
            {
                strRet = "<tr class=\"CartListHead\" style=\"background-color:#A8D5F4;\"><td>文件路径</td><td>备注</td></tr>" + strRet;
            }

            return strRet;
        }

        /// <summary>
        /// Same lookup and row layout as BindTech, applied to the product's LinkCOA list of
        /// TechIDs. Its markup comes from verbatim string literals.
        /// </summary>
        private string BindTech_COA(string strLinkCOA)
        {
            string strRetCOA = "";
            if (strLinkCOA.IndexOf(",") != -1)
            {
                string[] strArrayTech = strLinkCOA.Split(new char[] { ',' });
                for (int i = 0; i < strArrayTech.Length; i++)
                {
                    DataView ds = Public.DisplayDataView("", " and a.TechID='" + strArrayTech[i].ToString().Replace("'", "''") + "' ", "wahTechGet");
                    if (ds.Table.Rows.Count > 0)
                    {

                        if (i % 2 != 0)
                        {
                            strRetCOA = strRetCOA + "<tr class='CartListItemAlt' style='height:20px;'>";
                        }
                        else
                        {
                            strRetCOA = strRetCOA + "<tr style='height:20px;'>";
                        }
                        // Verbatim literals copy their line breaks and indentation into the
                        // output, so the HTML differs from BindTech's only in whitespace.
                        strRetCOA += @"
                    <td>
                    <table class='td' width='100%' border='0' cellpadding='0' cellspacing='0'>
                    <tr height='25'>
	                    <td>
		                    <table class='td' width='100%' border='0' cellpadding='0' cellspacing='0'>
			                    <tr height='20'>
				                    <td align='left'>
                    ";
                        strRetCOA += "<img src='" + AppPath + "/images/download.gif'>";
                        strRetCOA += "<a class='dataDown' href='" + AppPath + "/TechnologyView.aspx?TechID=" + ds.Table.Rows[0]["TechID"].ToString() + "' target='_blank'>" + ds.Table.Rows[0]["Title"].ToString() + "</a></td>";
                        strRetCOA += @"
			                    </tr>
		                    </table>
	                    </td>
                    </tr>
                    <tr>
	                    <td height='1' colspan='2'><hr class='hr_dotted' size='1'>
	                    </td>
                    </tr>
                    </table>
                    </td>
                    </tr>
                    ";
                    }
                }

            }
            else
            {
                // A single COA ID gets the fixed grdList__ctl3_r3 row id, the same as in BindTech.
                if (strLinkCOA.Length > 0)
                {
                    DataView ds = Public.DisplayDataView("", " and a.TechID='" + strLinkCOA.Replace("'", "''") + "' ", "wahTechGet");
                    if (ds.Table.Rows.Count > 0)
                    {
                        strRetCOA += @"
                            <tr style='height:20px;'>
	                            <td>
                            <table class='td' width='100%' border='0' cellpadding='0' cellspacing='0'>
	                            <tr height='25'>
		                            <td>
			                            <table class='td' width='100%' border='0' cellpadding='0' cellspacing='0'>
				                            <tr id='grdList__ctl3_r3' height='20'>
					                            <td align='left'>						
                            ";
                        strRetCOA += "<img src='" + AppPath + "/images/download.gif'>";
                        strRetCOA += "<a class='dataDown' href='" + AppPath + "/TechnologyView.aspx?TechID=" + ds.Table.Rows[0]["TechID"].ToString() + "' target='_blank'>" + ds.Table.Rows[0]["Title"].ToString() + "</a></td>";
                        strRetCOA += @"
				                            </tr>
			                            </table>
		                            </td>
	                            </tr>
	                            <tr>
		                            <td height='1' colspan='2'><hr class='hr_dotted' size='1'>
		                            </td>
	                            </tr>
                            </table>
	                            </td>
                            </tr>
                            ";
                    }
                }
            }
            return strRetCOA;
        }

        /// <summary>
        /// Emits one linked thumbnail per photo row of the stock code, in row order. Each image is
        /// styled display:none, so the markup is present but not shown until a script or style
        /// reveals it.
        /// </summary>
        private string BindDataPhotoD(string strStkNo)
        {
            string strRet = "";
            DataView objDv = Public.DisplayDataDetail(strStkNo, "wahStockD_PhotoGet");
            if (objDv.Table.Rows.Count > 0)
            {
                for (int i = 0; i < objDv.Table.Rows.Count; i++)
                {
                    // "..\" is rewritten to AppPath plus "\" as in BindDataFileD. The same path is
                    // used for both the link and the image.
                    string strPath = objDv.Table.Rows[i]["PhotoPath"].ToString().Replace("..\\", AppPath + "\\");
                    // The memo column becomes the alt text, and each image is sized 45px by 40px.
                    strRet += "<a href='" + strPath + "' target='_blank'><img src='" + strPath + "' alt='" + objDv.Table.Rows[i]["memo"].ToString() + "' border='0' style='height:45px;width:40px;display:none' /></a>";

                }
            }
            return strRet;
        }

        /// <summary>
        /// Renders the messages stored against a SeqNo as nested tables showing author, date, text
        /// and an optional administrator reply. Returns "" when there are none.
        /// </summary>
        private string BindComment(string strSeqNo)
        {
            string strRet = "";
            // The SeqNo is matched against ObjNo with single quotes doubled, the same way the Bind
            // helpers build their filters.
            DataView objDv = Public.DisplayDataView("", " and a.ObjNo='" + strSeqNo.Replace("'", "''") + "'", "wahMessageMGet");
            if (objDv.Table.Rows.Count > 0)
            {
                for (int i = 0; i < objDv.Table.Rows.Count; i++)
                {
                    strRet += "<tr><td>\r\n"
                                + "<table width='100%' border='0' cellpadding='0' cellspacing='0'>\r\n"
                                + "\t<tr>\r\n"
                                + "\t\t<td colspan='2'><hr class='hr_dotted_red' size='1'>\r\n"
                                + "\t\t</td>\r\n"
                                + "\t</tr>\r\n"
                                + "\t<tr>\r\n"
                                + "\t\t<td align='center'>\r\n"
                                + "\t\t\t<table width='100%' border='0'>\r\n"
                                + "\t\t\t\t<tr height='20'>\r\n"
                                + "\t\t\t\t\t<td>作者：&nbsp;\r\n";
                    // Author, date and message text pass through HttpUtility.HtmlEncode, so "<b>"
                    // shows literally as text.
                    strRet += HttpUtility.HtmlEncode(objDv.Table.Rows[i]["CusName"].ToString()) + "&nbsp;&nbsp;[" + HttpUtility.HtmlEncode(objDv.Table.Rows[i]["TrnDate"].ToString()) + "]</td>";
                    strRet += "\r\n\t\t\t\t\t<td width='230' align='right'></td>\r\n"
                            + "\t\t\t\t</tr>\r\n"
                            + "\t\t\t\t<tr height='1'>\r\n"
                            + "\t\t\t\t\t<td colspan='2'><hr size='1' class='hr_dotted' size='1'>\r\n"
                            + "\t\t\t\t\t</td>\r\n"
                            + "\t\t\t\t</tr>\r\n"
                            + "\t\t\t\t<tr>\r\n"
                            + "\t\t\t\t\t<td colspan='2'>\r\n"
                            + "\t\t\t\t\t\t<table width='100%' border='0' cellpadding='0' cellspacing='0'>\r\n"
                            + "\t\t\t\t\t\t\t<tr height='40'>\r\n"
                            + "\t\t\t\t\t\t\t\t<td>\r\n";
                    strRet += HttpUtility.HtmlEncode(objDv.Table.Rows[i]["Content"].ToString()) + "</td></tr>";
                    // The reply block is added only when ReContent is not ""; its text replaces
                    // $lblReContent in the block.
                    if (objDv.Table.Rows[i]["ReContent"].ToString() != "")
                    {
                        strRet += "\r\n\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t<td class='font_msg_std'><strong>管理员回复：</strong>\r\n\t\t\t\t\t\t\t\t\t$lblReContent\r\n\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t</tr>\r\n".Replace("$lblReContent", objDv.Table.Rows[i]["ReContent"].ToString());
                    }
                    // Closes the message table and the outer row for this message.
                    strRet += "\r\n\t\t\t\t\t\t\t\r\n\t\t\t\t\t\t</table>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t</td>\r\n\t</tr>\r\n</table></td></tr>\r\n";
                }
            }
            return strRet;
        }

        /// <summary>
        /// Calls the wahStockGet_CreateHtml procedure on the BusinessDb connection with a starting
        /// stock code and a row count, and returns a view of the first result table.
        /// </summary>
        public DataView StockGet(string strStartStk, int intRows)
        {
            // "BusinessDb" must name a configured connection for the data library; otherwise
            // CreateDatabase throws.
            Database objDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCmd = objDb.GetStoredProcCommand("wahStockGet_CreateHtml");
            objDb.AddInParameter(dbCmd, "chrStartStk", DbType.String, strStartStk);
            objDb.AddInParameter(dbCmd, "intRows", DbType.Int32, intRows);
            // If the procedure returns no result set, Tables[0] throws instead of returning an
            // empty view.
            return objDb.ExecuteDataSet(dbCmd).Tables[0].DefaultView;

        }
    }
}
