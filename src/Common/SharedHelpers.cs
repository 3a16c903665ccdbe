namespace HC.Web.Common
{
    using System.Collections.Generic;
    using System.Text;
    using System.Web;
    using System.Web.Mvc;
    using HC.Web.Models.Resource;

    /// <summary>Markup shared by the views.</summary>
    public static class SharedHelpers
    {
        /// <summary>
        /// A table row per component: its label and a text box holding the value saved under its
        /// ComponentName, else its own default. The rows carry the resource's providers in
        /// data-toggle, as its own row does.
        /// </summary>
        public static MvcHtmlString RenderResourceComponents(List<ResourceComponentModel> components, Dictionary<string, string> values,
            string supportedRoleProviders, string columnWidth, string source, bool isDisabled)
        {
            var html = new StringBuilder();
            foreach (var component in components)
            {
                string value;
                var input = new TagBuilder("input");
                input.MergeAttribute("type", "text");
                input.MergeAttribute("id", source + "_" + component.ComponentName);
                input.MergeAttribute("name", component.ComponentName);
                input.MergeAttribute("value", values.TryGetValue(component.ComponentName, out value) ? value : component.Value);
                input.AddCssClass("form-control");
                if (isDisabled)
                {
                    input.MergeAttribute("disabled", "disabled");
                }
                html.AppendFormat("<tr data-toggle=\"{0}\" class=\"res-component\"><td class=\"col-xs-6 res-lbl\">{1}</td><td class=\"col-xs-{2}\">{3}</td></tr>",
                    HttpUtility.HtmlAttributeEncode(supportedRoleProviders), HttpUtility.HtmlEncode(component.DisplayName), columnWidth,
                    input.ToString(TagRenderMode.SelfClosing));
            }
            return MvcHtmlString.Create(html.ToString());
        }
    }
}
