/*
 * Keeps the shopping cart as a List<CartBaseItem> in the ASP.NET session under the key "Cart",
 * exposed through static properties so that any code in the request reads and writes the same
 * list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;

namespace Bussiness.Object.BaseSet
{
    /// <summary>
    /// 购物车
    /// </summary>
    public class Cart
    {
        /// <summary>
        /// 获取当前Session
        /// </summary>
        public static HttpSessionState Session
        {
            get
            {
                HttpContext context = HttpContext.Current;
                // Outside an HTTP request, or when the context has no session, this returns null.
                return (context != null) ? context.Session : null;
            }
        }



        private const string SESSION_CAR = "Cart";

        /// <summary>
        /// 获取或设置CART对象
        /// </summary>
        public static List<CartBaseItem> Itmes
        {
            // Itmes indexes Session directly, so it needs a request with session state; the "as"
            // cast yields null when nothing, or something of another type, is stored under the
            // key.
            get { return Session[SESSION_CAR] as List<CartBaseItem>; }
            set { Session[SESSION_CAR] = value; }
        }
    }
}
