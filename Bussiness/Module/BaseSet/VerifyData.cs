/*
 * Attaches client-side input checks to ASP.NET TextBox controls. Each method writes a JavaScript
 * function named check_ plus the box's ClientID straight into the response and wires it to the
 * box's onkeyup attribute, so the check runs after every keystroke. The functions call isNumbers,
 * verPrecision, verPrecision1 or verRow, which the page must provide, and they do nothing while
 * the box is empty. When a check fails, the function shows an alert and then either clears the box
 * or resets it to a default.
 */
using System.Web.UI.WebControls;

namespace Bussiness.Module.BaseSet
{
	/// <summary>
	/// Holds no state; every method uses HttpContext.Current, so it can only be called while a
	/// request is being handled.
	/// </summary>
	public class VerifyData
	{
		public VerifyData()
		{
		}

		//验证是否整数
		public void Verify1(TextBox txtA)
		{
			// The function name comes from the ClientID so several boxes on one page each get
			// their own check; for ClientID txtQty the function is check_txtQty, and onkeyup calls
			// check_txtQty().
			string scripts="<script language='javascript'>\r\n"
				+"function check_" + txtA.ClientID + "()\r\n{\r\n"
				+"\tvar re=document.all('" + txtA.ClientID + "').value;\r\n"
				+"\tif(!isNumbers(re) && re.length>0){\r\n"
				+"\t\talert('请输入数字！');\r\n"
				+"\t\tdocument.all('" + txtA.ClientID + "').value='';\r\n"
				+"\t}\r\n}</script>";

			// The script has to be written on each request that renders the box, because the
			// onkeyup handler added next refers to the function by name.
			System.Web.HttpContext.Current.Response.Write(scripts);
			txtA.Attributes.Add("onkeyup","check_"+ txtA.ClientID +"();"); 		
		}
		//验证小数的整数部分和小数部分的精度
		public void Verify(TextBox txtA,int intB)
		{
			// intB is inserted both into the verPrecision call and into the alert text, e.g. intB
			// = 2 yields verPrecision(re,2) and a message asking for a number of precision 2.
			string scripts="<script language='javascript'>\r\n"
				+"function check_" + txtA.ClientID + "()\r\n{\r\n"
				+"\tvar re=document.all('" + txtA.ClientID + "').value;\r\n"
				+"\tif(!verPrecision(re," + intB.ToString() + ") && re.length>0){\r\n"
				+"\t\talert('请输入精度为" + intB.ToString() + "的数！');\r\n"
				+"\t\tdocument.all('" + txtA.ClientID + "').value='';\r\n"
				+"\t}\r\n}</script>";

			System.Web.HttpContext.Current.Response.Write(scripts);
			txtA.Attributes.Add("onkeyup","check_"+ txtA.ClientID +"();"); 		
		}
		//验证小数的整数部分和小数部分的精度,小数点后精度可以为空
		public void _Verify(TextBox txtA,int intB)
		{
			// Works like Verify but calls verPrecision1, and its message asks for a positive
			// number.
			string scripts="<script language='javascript'>\r\n"
				+"function check_" + txtA.ClientID + "()\r\n{\r\n"
				+"\tvar re=document.all('" + txtA.ClientID + "').value;\r\n"
				+"\tif(!verPrecision1(re," + intB.ToString() + ") && re.length>0){\r\n"
				+"\t\talert('请输入精度为" + intB.ToString() + "的正数！');\r\n"
				+"\t\tdocument.all('" + txtA.ClientID + "').value='';\r\n"
				+"\t}\r\n}</script>";

			System.Web.HttpContext.Current.Response.Write(scripts);
			txtA.Attributes.Add("onkeyup","check_"+ txtA.ClientID +"();"); 		
		}
		//行数验证为正整数，默认请输入1
		public void VerRow(TextBox txtA)
		{
			// On invalid input the box is reset to 1 rather than cleared, so the row count still
			// holds a value after a failed check.
			string scripts="<Script language='javascript'>\r\n"
				+"function check_" + txtA.ClientID + "()\r\n{\r\n"
				+"\tvar re=document.all('" + txtA.ClientID + "').value;\r\n"
				+"\tif(!verRow(re) && re.length>0)\r\n"
				+"\t{\r\n\t\talert('行数请输入正整数！');\r\n"
				+"\t\tdocument.all('" + txtA.ClientID + "').value=1;\r\n"
				+"\t\treturn;\r\n\t}\r\n}</Script>";

			System.Web.HttpContext.Current.Response.Write(scripts);
			txtA.Attributes.Add("onkeyup","check_"+ txtA.ClientID +"();"); 	

		}
		//验证为正整数
		public void VerInt(TextBox txtA)
		{
			// Uses the same verRow test as VerRow but clears the box instead of resetting it.
			string scripts="<Script language='javascript'>\r\n"
				+"function check_" + txtA.ClientID + "()\r\n{\r\n"
				+"\tvar re=document.all('" + txtA.ClientID + "').value;\r\n"
				+"\tif(!verRow(re) && re.length>0)\r\n"
				+"\t{\r\n\t\talert('请输入正整数！');\r\n"
				+"\t\tdocument.all('" + txtA.ClientID + "').value='';\r\n"
				+"\t\treturn;\r\n\t}\r\n}</Script>";

			System.Web.HttpContext.Current.Response.Write(scripts);
			txtA.Attributes.Add("onkeyup","check_"+ txtA.ClientID +"();"); 	

		}

		//分页验证为正整数，默认请输入10
		public void VerPageSize(TextBox txtA)
		{
			// Invalid input resets the box to 10 as the default page size.
			string scripts="<Script language='javascript'>\r\n"
				+"function check_" + txtA.ClientID + "()\r\n{\r\n"
				+"\tvar re=document.all('" + txtA.ClientID + "').value;\r\n"
				+"\tif(!verRow(re) && re.length>0)\r\n"
				+"\t{\r\n\t\talert('【分页数】请输入正整数！');\r\n"
				+"\t\tdocument.all('" + txtA.ClientID + "').value=10;\r\n"
				+"\t\treturn;\r\n\t}\r\n}</Script>";

			System.Web.HttpContext.Current.Response.Write(scripts);
			txtA.Attributes.Add("onkeyup","check_"+ txtA.ClientID +"();"); 	
		}

	}
}
