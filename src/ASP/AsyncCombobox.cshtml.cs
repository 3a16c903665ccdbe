/*
 * Writes one select element from an AsyncComboboxModel, plus an inline script that fills it once
 * the page is ready. The script fetches JSON from the select's data-url and appends an option per
 * item. It then selects data-selvalue when that is set and runs the OnComplete script text.
 */
namespace ASP
{
    using System.Web.Mvc;
    using HC.Web.Models.Shared;

    /// <summary>
    /// Partial view: a select that loads its options (Value/Text pairs) from Url, selects SelValue,
    /// is disabled when IsDisabled, runs OnChange on a change and OnComplete once loaded.
    /// </summary>
    public class _Page_Views_Shared_AsyncCombobox_cshtml : System.Web.Mvc.WebViewPage<AsyncComboboxModel>
    {
        public override void Execute()
        {
            WriteLiteral("<select id=\"");
            Write(Model.Id);
            WriteLiteral("\" name=\"");
            Write(Model.Name);
            WriteLiteral("\" class=\"form-control ");
            Write(Model.CssClass);
            WriteLiteral("\" data-url=\"");
            Write(Model.Url);
            WriteLiteral("\" data-selvalue=\"");
            Write(Model.SelValue);
            WriteLiteral("\" onchange=\"");
            Write(Model.OnChange);
            // Closes the onchange attribute in both branches; the only difference is that the
            // literal adds disabled when IsDisabled is set.
            WriteLiteral(Model.IsDisabled ? "\" disabled=\"disabled\"></select>\r\n" : "\"></select>\r\n");
            WriteLiteral("<script>\r\n    $(function () {\r\n        var $select = $('#");
            Write(Model.Id);
            WriteLiteral("');\r\n        $.getJSON($select.data('url'), function (items) {\r\n" +
                "            $.each(items, function (i, item) {\r\n" +
                "                $('<option/>').val(item.Value).text(item.Text).appendTo($select);\r\n" +
                "            });\r\n" +
                "            if ($select.attr('data-selvalue')) $select.val($select.attr('data-selvalue'));\r\n            ");
            // Emitted as raw script inside the getJSON callback, so it runs after the options
            // exist, for example to act on the value just selected.
            WriteLiteral(Model.OnComplete);
            WriteLiteral("\r\n        });\r\n    });\r\n</script>\r\n");
        }
    }
}
