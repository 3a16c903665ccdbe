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
    /// Editor template for an organisational unit: hands its model and ViewData on to Browse.
    /// </summary>
    public class _Page_Views_Shared_EditorTemplates_OUBrowse_cshtml : System.Web.Mvc.WebViewPage<string> {
        protected global::BRARENEX.Web.global_asax ApplicationInstance {
            get {       
                return ((global::BRARENEX.Web.global_asax)(this.Context.ApplicationInstance));
            }
        }
        public override void Execute() {

Write(Html.Partial("EditorTemplates/Browse", Model, ViewData));
        }
    }
}
