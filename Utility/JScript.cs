/*
 * Builds small inline script blocks and writes them straight into the current ASP.NET response, so
 * the browser shows alerts, confirms, redirects, history moves, window closes, reloads or pop-up
 * windows. Each public method takes its text from HttpContext.Current, puts it into a
 * single-quoted JavaScript string literal, and calls Response.Write. Most methods first pass that
 * text through JSStringFormat, which escapes it so it cannot end the literal or the script tag.
 * The scripts run in the page wherever they land in the output. CloseWindow is the one method that
 * also ends the response.
 */
using System;
namespace Utility
{
	///<summary>
	///前台操作弹出式窗口类
	///</summary>
	public class JScript
	{
		public JScript()
		{
		}

		#region 显示消息提示对话框
		/// <summary>
		/// 显示消息提示对话框
		/// </summary>
		/// <param name="strMessage">提示信息</param>
		public static void Alert( string strMessage)
		{
            //过虑特殊符号
            strMessage = StringUtil.DeleteUnVisibleChar(strMessage);
            // Unlike the other methods, this one does not map null to "" first, so a null message
            // depends on what StringUtil.DeleteUnVisibleChar returns.
            strMessage = JScript.JSStringFormat(strMessage);

            string strScript = "<Script language='JavaScript'>\r\n" +
                "                    alert('"+strMessage+"');</Script>";

            System.Web.HttpContext.Current.Response.Write(strScript);

		}
        /// <summary>
        /// 弹出消息提示对话框
        /// </summary>
        /// <param name="strMessage">提示信息</param>
        public static void AlertLayer(string strMessage)
        {
            //过虑特殊符号
            strMessage = StringUtil.DeleteUnVisibleChar(strMessage);
            strMessage = JScript.JSStringFormat(strMessage);

            // The generated call relies on a script object named layer already being loaded in the
            // page; without it the browser throws a script error.
            string strScript = "<Script language='JavaScript'>\r\n" +
                "                    layer.alert('" + strMessage + "');</Script>";

            System.Web.HttpContext.Current.Response.Write(strScript);

        }
       #endregion	
       #region 响应消息对话框并转向到指定页面
		/// <summary>
		/// 响应消息对话框并转向到指定页面
		/// </summary>
		/// <param name="strMessage">消息</param>
		/// <param name="strURL">转向的地址</param>
		public static void AlertAndRedirect(string strMessage , string strURL)
		{
			// The values are passed as string.Format arguments, so braces inside the message or
			// URL are not read as placeholders. location.replace swaps out the current history
			// entry, so the browser's Back button skips this page.
			string strScript = "<script language=javascript>alert('{0}');window.location.replace('{1}')</script>";
			System.Web.HttpContext.Current.Response.Write( string.Format(strScript, JScript.JSStringFormat(strMessage ?? ""), JScript.JSStringFormat(strURL ?? "")) );
		}
        /// <summary>
        /// 响应消息对话框并转向到指定页面
        /// </summary>
        /// <param name="strMessage">消息</param>
        /// <param name="strURL">转向的地址</param>
        public static void AlertAndRedirectLayer(string strMessage, string strURL)
        {
            string strScript = "<script language=javascript>layer.alert('{0}');window.location.replace('{1}')</script>";
            System.Web.HttpContext.Current.Response.Write(string.Format(strScript, JScript.JSStringFormat(strMessage ?? ""), JScript.JSStringFormat(strURL ?? "")));
        }
		#endregion
       #region 显示带按钮选择框
		/// <summary>
		/// 显示带按钮选择框
		/// </summary>
		/// <param name="strMessage">显示信息</param>
		/// <param name="strWinCtrl">结果</param>
		public static void RtnRltMsgbox( string strMessage ,string strWinCtrl)
		{
			// Null becomes "" here, because JSStringFormat calls Replace on its argument and would
			// throw on null.
			strMessage = JScript.JSStringFormat(strMessage ?? "");

			// The confirm result lands in a page-level script variable literally named strWinCtrl,
			// preset to true. Later script on the page has to read it from there.
			string strScript = "<Script language='JavaScript'>\r\n" +
				                     "\t\t\t\t\t strWinCtrl = true;\r\n                     "+
				                     "strWinCtrl = confirm('"+strMessage+"');</Script>";

			System.Web.HttpContext.Current.Response.Write(strScript);
		}
		#endregion
       #region 返回指定历史页面
		/// <summary>
		/// 返回指定历史页面
		/// </summary>
		/// <param name="value"></param>
		public static void GoHistory( int value)
		{
			// The value is an int, so it needs no escaping. -1 goes back one page and 0 reloads
			// the current one.
			string strScript = "<Script language='JavaScript'>\r\n"+
				"                    history.go({0});  \r\n                  </Script>";
			System.Web.HttpContext.Current.Response.Write(string.Format(strScript, value));
		}
		#endregion
       #region 关闭当前窗口
		/// <summary>
		/// 关闭当前窗口
		/// </summary>
		public static void CloseWindow()
		{
			string strScript = "<Script language='JavaScript'>\r\n"+
				"\t\t\t\t\twindow.opener=null;\r\n                    window.close();  \r\n                  </Script>";
			System.Web.HttpContext.Current.Response.Write(strScript);
			// Response.End stops the request after the script is written, so page output or code
			// after this call does not run. In classic ASP.NET it does this by throwing
			// ThreadAbortException.
			System.Web.HttpContext.Current.Response.End();
		}
		#endregion
       #region 刷新页面函数
		/// <summary>
		/// 刷新页面函数
		/// </summary>
		public static void RefreshParent()
		{
			string strScript="<Script language='JavaScript'>\r\n"+
				"                    parent.location.reload();\r\n                  "+
				"</Script>";
			System.Web.HttpContext.Current.Response.Write(strScript);
		}
		#endregion

        #region JS相关特殊字符替换
        /// <summary>
        /// JS相关特殊字符替换
        /// </summary>
        public static string JSStringFormat(string strMessage)
        {
            // The backslash is replaced first; otherwise the backslashes added by the later
            // replacements would be doubled. Example: a'b becomes a\'b. "<" becomes \x3c, so a
            // "</script>" inside a message cannot close the block early. U+2028 and U+2029 are
            // escaped because older JavaScript treats them as line breaks inside string literals.
            return strMessage.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n").Replace("'", "\\'").Replace("\"", "\\\"")
                .Replace("<", "\\x3c").Replace("\u2028", "\\u2028").Replace("\u2029", "\\u2029");
        }
        #endregion
        #region 刷新父页面函数
        /// <summary>
		/// 刷新父页面函数
		/// </summary>
		public static void RefreshOpener()
		{
			string strScript="<Script language='JavaScript'>\r\n"+
				"                    opener.location.reload();\r\n                  "+
				"</Script>";
			System.Web.HttpContext.Current.Response.Write(strScript);
		}
		#endregion
       #region 弹出页面函数,居中
		/// <summary>
		/// 弹出页面函数
		/// </summary>
		/// <param name="strURL"></param>
		public static void OpenWebFormCenter(string strURL)
		{
			// The 450x600 size is fixed. The only difference from OpenWebForm is the top and left
			// text in the feature string.
			strURL = JScript.JSStringFormat(strURL ?? "");
			string strScript = "<Script language='JavaScript'>\r\n"+
				"\t\t\twindow.open('"+strURL+"','','height=450,width=600,top=(window.screen.availHeight-30-450)/2,left=(window.screen.availWidth-10-600)/2,  directories = no,status=no,toolbar=no,menubar=no,location=no,titlebar = no,scrollbars = no');\r\n\t\t\t"+
				"</Script>";
			System.Web.HttpContext.Current.Response.Write(strScript);
		}
		#endregion
       #region 弹出页面函数
		/// <summary>
		/// 弹出页面函数
		/// </summary>
		/// <param name="strURL"></param>
		public static void OpenWebForm(string strURL)
		{
			strURL = JScript.JSStringFormat(strURL ?? "");
			string strScript = "<Script language='JavaScript'>\r\n"+
				"\t\t\twindow.open('"+strURL+"','','height=450,width=600,directories = no,status=no,toolbar=no,menubar=no,location=no,titlebar = no,scrollbars = no');\r\n\t\t\t"+
				"</Script>";
			System.Web.HttpContext.Current.Response.Write(strScript);
		}
		#endregion
        #region 弹出打印页面函数
		/// <summary>
		/// 弹出打印页面函数
		/// </summary>
		/// <param name="strURL"></param>
		public static void PrintDoc(string strPrintCode,string strURL,string type )
		{
            // LOCAL_ADDR is the server address the request arrived on. It is added after a fixed
            // "|$^" separator to build the web-service address carried in the print code.
            string s = System.Web.HttpContext.Current.Request.ServerVariables["LOCAL_ADDR"];
            strPrintCode = strPrintCode+"|$^http://"+s+"/vstud/websv.asmx?WSDL";
            // The code is escaped only after the address is added, so the combined value fits
            // inside the single-quoted RegWrite argument.
            strPrintCode = JScript.JSStringFormat(strPrintCode);
            strURL = JScript.JSStringFormat(strURL ?? "");
            type = JScript.JSStringFormat(type ?? "");
			// The script tries the WScript.Shell ActiveX object to read a program path from the
			// registry. If the path is not empty, it writes the print code back to the registry
			// and runs that program. If the path is empty, or ActiveX fails and the catch block
			// runs, it falls back to a switch on type. For type '1' and '3', OK opens the URL with
			// &Type=0 added; for type '2', OK adds &Type=1. Any other type opens the URL
			// unchanged. strURL must already contain a query string: "Print.aspx?id=5" becomes
			// "Print.aspx?id=5&Type=0".
			string strJS="<Script language='JavaScript'>\r\n\t\t\t\tvar a='"+type+"';\r\n\t\t\t\ttry\r\n\t\t\t\t{\r\n\t\t\t\t\tvar Shell=new ActiveXObject('WScript.Shell');\r\n\t\t\t\t\tvar path='';\r\n\t\t\t\t\tpath=Shell.RegRead   ('HKLM\\\\Software\\\\lansavex\\\\LeadERP\\\\Path');   \r\n\t\t\t\t\talert(path);\r\n\t\t\t\t\talert('ok');\r\n\t\t\t\t\tif (path!='')\r\n\t\t\t\t\t{\r\n\t\t\t\t\t\tShell.RegWrite   ('HKLM\\\\Software\\\\lansavex\\\\LeadERP\\\\PrintCode',   '"+strPrintCode+"',   'REG_SZ'); \r\n\t\t\t\t\t\tvar aa=Shell.Run(path,1,false);\r\n\t\t\t\t\t}\r\n\t\t\t\t\telse\r\n\t\t\t\t\t{\r\n\t\t\t\t\t\tswitch(a)\r\n\t\t\t\t\t\t{\r\n\t\t\t\t\t\t\tcase '1':\r\n\t\t\t\t\t\t\t\tif(window.confirm('是否打印图片？'))\r\n\t\t\t\t\t\t\t\t\twindow.open('"+strURL+"&Type=0');\r\n\t\t\t\t\t\t\t\telse\r\n\t\t\t\t\t\t\t\t\twindow.open('"+strURL+"&Type=1');\r\n\t\t\t\t\t\t\t\tbreak;\r\n\t\t\t\t\t\t\tcase '2':\r\n\t\t\t\t\t\t\t\tif(window.confirm('是否以英文模板打印？'))\r\n\t\t\t\t\t\t\t\t\twindow.open('"+strURL+"&Type=1');\r\n\t\t\t\t\t\t\t\telse\r\n\t\t\t\t\t\t\t\t\twindow.open('"+strURL+"&Type=0');\r\n\t\t\t\t\t\t\t\tbreak;\r\n\t\t\t\t\t\t\tcase '3':\r\n\t\t\t\t\t\t\t\tif(window.confirm('（Y）送货单\t（N）调货单'))\r\n\t\t\t\t\t\t\t\t\twindow.open('"+strURL+"&Type=0');\r\n\t\t\t\t\t\t\t\telse\r\n\t\t\t\t\t\t\t\t\twindow.open('"+strURL+"&Type=1');\r\n\t\t\t\t\t\t\t\tbreak;\r\n\t\t\t\t\t\t\tdefault:\r\n\t\t\t\t\t\t\t\twindow.open('"+strURL+"');\r\n\t\t\t\t\t\t\t\tbreak;\r\n\t\t\t\t\t\t}\r\n\t\t\t\t\t}\t\r\n\t\t\t\t}\r\n\t\t\t\tcatch(e)\r\n\t\t\t\t{\r\n\t\t\t\t\t//alert(e);\r\n\t\t\t\t\tswitch(a)\r\n\t\t\t\t\t{\r\n\t\t\t\t\t\tcase '1':\r\n\t\t\t\t\t\t\tif(window.confirm('是否打印图片？'))\r\n\t\t\t\t\t\t\t\twindow.open('"+strURL+"&Type=0');\r\n\t\t\t\t\t\t\telse\r\n\t\t\t\t\t\t\t\twindow.open('"+strURL+"&Type=1');\r\n\t\t\t\t\t\t\tbreak;\r\n\t\t\t\t\t\tcase '2':\r\n\t\t\t\t\t\t\tif(window.confirm('是否以英文模板打印？'))\r\n\t\t\t\t\t\t\t\twindow.open('"+strURL+"&Type=1');\r\n\t\t\t\t\t\t\telse\r\n\t\t\t\t\t\t\t\twindow.open('"+strURL+"&Type=0');\r\n\t\t\t\t\t\t\tbreak;\r\n\t\t\t\t\t\tcase '3':\r\n\t\t\t\t\t\t\t\tif(window.confirm('（Y）送货单\t（N）调货单'))\r\n\t\t\t\t\t\t\t\t\twindow.open('"+strURL+"&Type=0');\r\n\t\t\t\t\t\t\t\telse\r\n\t\t\t\t\t\t\t\t\twindow.open('"+strURL+"&Type=1');\r\n\t\t\t\t\t\t\t\tbreak;\r\n\t\t\t\t\t\tdefault:\r\n\t\t\t\t\t\t\twindow.open('"+strURL+"');\r\n\t\t\t\t\t\t\tbreak;\r\n\t\t\t\t\t}\r\n\t\t\t\t}\t\t\t \r\n\t\t\t\t"+
				"</script>";
			System.Web.HttpContext.Current.Response.Write(strJS);
		}
		/// <summary>
		/// This is the same fallback as PrintDoc without the registry path, and only type '1' asks
		/// a question first. Every other value opens strURL as given.
		/// </summary>
		public static void PrintURL(string strURL,string type )
		{
			strURL = JScript.JSStringFormat(strURL ?? "");
			type = JScript.JSStringFormat(type ?? "");

			string strJS="<Script language='JavaScript'>\r\n\t\t\t\tvar a='"+type+"';\r\n\t\t\t\tswitch(a)\r\n\t\t\t\t{\r\n\t\t\t\t\tcase '1':\r\n\t\t\t\t\t\tif(window.confirm('是否打印图片？'))\r\n\t\t\t\t\t\t\twindow.open('"+strURL+"&Type=0');\r\n\t\t\t\t\t\telse\r\n\t\t\t\t\t\t\twindow.open('"+strURL+"&Type=1');\r\n\t\t\t\t\t\tbreak;\r\n\r\n\t\t\t\t\tdefault:\r\n\t\t\t\t\t\twindow.open('"+strURL+"');\r\n\t\t\t\t\t\tbreak;\r\n\t\t\t\t}\t\t\t\t\t\t \r\n\t\t\t\t"+
				"</script>";
			System.Web.HttpContext.Current.Response.Write(strJS);
		}
		#endregion
        #region 切换语言选择打印
		/// <summary>
		/// Choosing OK (English template) adds &amp;Type=1 and Cancel adds &amp;Type=0, so strURL
		/// must already carry a query string.
		/// </summary>
		public static void LanguageChose(string strURL)
		{
			strURL = JScript.JSStringFormat(strURL ?? "");
			string strJS="<Script language='javascript'>\r\n\t\t\t\tif(window.confirm('是否以英文模板打印？'))\r\n\t\t\t\t\twindow.open('"+strURL+"&Type=1');\r\n\t\t\t\telse\r\n\t\t\t\t\twindow.open('"+strURL+"&Type=0');\r\n\t\t\t</script>";
			System.Web.HttpContext.Current.Response.Write(strJS);
		}
		#endregion

        #region 送货单/调货单选择
		/// <summary>
		/// The mapping here is the reverse of LanguageChose: OK adds &amp;Type=0 and Cancel adds
		/// &amp;Type=1.
		/// </summary>
		public static void InvoiceChose(string strURL)
		{
			strURL = JScript.JSStringFormat(strURL ?? "");
			string strJS="<Script language='javascript'>\r\n\t\t\t\tif(window.confirm('（Y）送货单\t（N）调货单'))\r\n\t\t\t\t\twindow.open('"+strURL+"&Type=0');\r\n\t\t\t\telse\r\n\t\t\t\t\twindow.open('"+strURL+"&Type=1');\r\n\t\t\t</script>";
			System.Web.HttpContext.Current.Response.Write(strJS);
		}
		#endregion
	}
}
