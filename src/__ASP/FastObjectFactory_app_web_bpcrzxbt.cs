/*
 * Holds one private static method per editor template view, each creating a fresh instance of that
 * view's page class and returning it as object. No state is kept, so every call yields a new page.
 * All members, including the constructor, are private, so callers outside the class can reach them
 * only through reflection.
 */
namespace __ASP {
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    internal class FastObjectFactory_app_web_bpcrzxbt {
        /// <summary>
        /// The private constructor keeps the class from being instantiated; its methods are all
        /// static.
        /// </summary>
        private FastObjectFactory_app_web_bpcrzxbt() {
        }
        private static object Create_ASP__Page_Views_Shared_EditorTemplates_Decimal_cshtml() {
            return new ASP._Page_Views_Shared_EditorTemplates_Decimal_cshtml();
        }
        private static object Create_ASP__Page_Views_Shared_EditorTemplates_WebsiteBrowse_cshtml() {
            return new ASP._Page_Views_Shared_EditorTemplates_WebsiteBrowse_cshtml();
        }
        private static object Create_ASP__Page_Views_Shared_EditorTemplates_Password_cshtml() {
            return new ASP._Page_Views_Shared_EditorTemplates_Password_cshtml();
        }
        private static object Create_ASP__Page_Views_Shared_EditorTemplates_Browse_cshtml() {
            return new ASP._Page_Views_Shared_EditorTemplates_Browse_cshtml();
        }
        private static object Create_ASP__Page_Views_Shared_EditorTemplates_OUBrowse_cshtml() {
            return new ASP._Page_Views_Shared_EditorTemplates_OUBrowse_cshtml();
        }
        private static object Create_ASP__Page_Views_Shared_EditorTemplates_GeneralProfile_cshtml() {
            return new ASP._Page_Views_Shared_EditorTemplates_GeneralProfile_cshtml();
        }
        /// <summary>
        /// Returns a new autocomplete editor template page on each call.
        /// </summary>
        private static object Create_ASP__Page_Views_Shared_EditorTemplates_AutoComplete_cshtml() {
            return new ASP._Page_Views_Shared_EditorTemplates_AutoComplete_cshtml();
        }
    }
}
