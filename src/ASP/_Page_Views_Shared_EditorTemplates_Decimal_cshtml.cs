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
    /// Editor template for a decimal model: renders a text box holding the value to two decimals.
    /// </summary>
    public class _Page_Views_Shared_EditorTemplates_Decimal_cshtml : System.Web.Mvc.WebViewPage<decimal?> {
        protected global::BRARENEX.Web.global_asax ApplicationInstance {
            get {       
                return ((global::BRARENEX.Web.global_asax)(this.Context.ApplicationInstance));
            }
        }
        public override void Execute() {

Write(Html.TextBox("", string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00}", Model), new {@class="form-control"}));
WriteLiteral("\r\n");
        }
    }
}
