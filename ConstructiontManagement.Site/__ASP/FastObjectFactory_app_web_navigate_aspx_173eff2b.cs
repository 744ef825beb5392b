/*
 * A private constructor blocks instances; the static method returns a new navigation page on each
 * call.
 */
namespace __ASP {
    
    
    internal class FastObjectFactory_app_web_navigate_aspx_173eff2b {
        
        private FastObjectFactory_app_web_navigate_aspx_173eff2b() {
        }

        private static System.Object Create_ASP_consform_navigate_aspx() {
            return new ASP.consform_navigate_aspx();
        }
    }
}
