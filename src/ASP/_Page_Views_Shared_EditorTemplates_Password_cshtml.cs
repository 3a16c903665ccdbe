/*
 * Renders the string model as a password input with the form-control class. The empty name passed
 * to Html.Password resolves to the template's prefix, which supplies the field name.
 */
namespace ASP {
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using BRARENEX.Web;
    
    /// <summary>
    /// Editor template for a string model: renders a password box.
    /// </summary>
    public class _Page_Views_Shared_EditorTemplates_Password_cshtml : System.Web.Mvc.WebViewPage<string> {
        protected global::BRARENEX.Web.global_asax ApplicationInstance {
            get {       
                return ((global::BRARENEX.Web.global_asax)(this.Context.ApplicationInstance));
            }
        }
        public override void Execute() {

// For Secret this yields name="Secret" and type="password".
Write(Html.Password("", ViewData.TemplateInfo.FormattedModelValue, new {@class="form-control"}));
WriteLiteral("\r\n");
        }
    }
}
