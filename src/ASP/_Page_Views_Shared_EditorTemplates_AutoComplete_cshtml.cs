/*
 * Renders a string model as a text input wired to a jQuery UI autocomplete that fetches
 * suggestions from the URL given in ViewData["source"]. Execute reads that URL and the field id
 * before writing anything. It then writes the input and a script whose selector combines that id
 * with the auto-complete class.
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
    
    #line 1 "..\..\Views\Shared\EditorTemplates\AutoComplete.cshtml"
    using BRARENEX.Web;
    
    #line default
    #line hidden
    
    public class _Page_Views_Shared_EditorTemplates_AutoComplete_cshtml : System.Web.Mvc.WebViewPage<string> {
        /// <summary>
        /// Casts the request's application object to global_asax; an object of any other type
        /// throws InvalidCastException.
        /// </summary>
        protected global::BRARENEX.Web.global_asax ApplicationInstance {
            get {       
                return ((global::BRARENEX.Web.global_asax)(this.Context.ApplicationInstance));
            }
        }
        public override void Execute() {
            
            #line 2 "..\..\Views\Shared\EditorTemplates\AutoComplete.cshtml"
                                 
                // If ViewData has no "source" entry, ToString runs on null and rendering throws
                // NullReferenceException.
                string Source       = ViewData["source"].ToString();
                // The input's rendered id (the field prefix with dots as underscores) forms the
                // script selector.
                string Id           = ViewData.TemplateInfo.GetFullHtmlFieldId("");
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 7 "..\..\Views\Shared\EditorTemplates\AutoComplete.cshtml"
// An empty name makes the input's id come from the template prefix alone, so it equals Id.
Write(Html.TextBox("", ViewData.TemplateInfo.FormattedModelValue, new {@class="form-control auto-complete", value = Model }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<script>\r\n    $(function () {\r\n        $(\'#");
            
            #line 10 "..\..\Views\Shared\EditorTemplates\AutoComplete.cshtml"
         Write(Id);

            
            #line default
            #line hidden
WriteLiteral(".auto-complete\').autocomplete({\r\n            source: \"");
            
            #line 11 "..\..\Views\Shared\EditorTemplates\AutoComplete.cshtml"
                Write(Source);

            
            #line default
            #line hidden
// With minLength 2, no request is sent until at least two characters are typed.
WriteLiteral("\",\r\n            minLength: 2,\r\n            select: function( event, ui ) {\r\n" +
"             //   alert( ui.item ? \"Selected: \" + ui.item.value + \" aka" +
" \" + ui.item.id : \"Nothing selected, input was \" + this.value );\r\n            " +
"}\r\n        });\r\n    });\r\n</script>\r\n\r\n");

        }
    }
}
