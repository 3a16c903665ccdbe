/*
 * Renders an editor for any object by walking its model metadata. Each property gets a form-group
 * holding a label and whatever editor MVC picks for that property's type.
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
    /// Editor template for a profile object: a label and an editor for each of its properties.
    /// </summary>
    public class _Page_Views_Shared_EditorTemplates_GeneralProfile_cshtml : System.Web.Mvc.WebViewPage<object> {
        protected global::BRARENEX.Web.global_asax ApplicationInstance {
            get {       
                return ((global::BRARENEX.Web.global_asax)(this.Context.ApplicationInstance));
            }
        }
        public override void Execute() {

            foreach (var property in ViewData.ModelMetadata.Properties) {
WriteLiteral("<div class=\"form-group\">\r\n    ");
// Names are relative to the template's prefix, so for Owner the label targets Owner_FullName and
// the input is named Owner.FullName.
Write(Html.Label(property.PropertyName));
WriteLiteral("\r\n    ");
Write(Html.Editor(property.PropertyName, new { htmlAttributes = new {@class="form-control"} }));
WriteLiteral("\r\n</div>\r\n");
            }
        }
    }
}
