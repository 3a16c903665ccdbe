/*
 * Renders a text box for a string model, with a Browse button and an empty list below it. A script
 * wires the button to fetch a JSON array of strings from the URL in ViewData["source"] and shows
 * each string as a link. Clicking a link copies its text into the box and clears the list. All
 * three elements share one id taken from the field's full HTML name.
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
    /// Editor template for a string model: renders a text box and a Browse button that lists the
    /// values ViewData["source"] returns; clicking one puts it into the box.
    /// </summary>
    public class _Page_Views_Shared_EditorTemplates_Browse_cshtml : System.Web.Mvc.WebViewPage<string> {
        protected global::BRARENEX.Web.global_asax ApplicationInstance {
            get {       
                return ((global::BRARENEX.Web.global_asax)(this.Context.ApplicationInstance));
            }
        }
        public override void Execute() {

            // Requires a source entry in ViewData; the editor call supplies it, as in new { source
            // = "/folders" }.
            string Source       = ViewData["source"].ToString();
            // For field Folder this is "Folder", giving Folder_browse and Folder_list; a nested
            // Owner.FullName becomes Owner_FullName.
            string Id           = ViewData.TemplateInfo.GetFullHtmlFieldId("");
WriteLiteral("\r\n<div class=\"input-group\">\r\n    ");
Write(Html.TextBox("", ViewData.TemplateInfo.FormattedModelValue, new {@class="form-control browse"}));
WriteLiteral("\r\n    <span class=\"input-group-btn\"><button type=\"button\" class=\"btn btn-default\" id=\"");
Write(Id);
WriteLiteral("_browse\">Browse</button></span>\r\n</div>\r\n<div class=\"list-group\" id=\"");
Write(Id);
WriteLiteral("_list\"></div>\r\n\r\n<script>\r\n    $(function () {\r\n        $(\'#");
Write(Id);
WriteLiteral("_browse\').click(function () {\r\n            var $list = $(\'#");
Write(Id);
WriteLiteral("_list\').empty();\r\n            $.getJSON(\"");
Write(Source);
WriteLiteral("\", function (values) {\r\n                $.each(values, function (i, value) {\r\n                    $(\'<a href=\"#\" class=\"list-group-item\"/>\').text(value).appendTo($list).click(function () {\r\n                        $(\'#");
Write(Id);
// Returning false keeps the "#" link from navigating after the value is copied.
WriteLiteral("\').val(value);\r\n                        $list.empty();\r\n                        return false;\r\n                    });\r\n                });\r\n            });\r\n        });\r\n    });\r\n</script>\r\n");
        }
    }
}
