/*
 * Renders the whole add-plan HTML page for a PlanResourcesModel. The head loads the stylesheets
 * and scripts, and the PlanResources partial is then written with the same model, so whatever that
 * partial renders sits inside #planrescontainer.
 */
namespace ASP
{
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using HC.Web.Models.Plan;

    /// <summary>
    /// The add-plan page: loads jQuery, Bootstrap 3, Font Awesome and the Plan script, and holds
    /// the PlanResources partial in #planrescontainer.
    /// </summary>
    public class _Page_Views_Plan_AddPlan_cshtml : System.Web.Mvc.WebViewPage<PlanResourcesModel>
    {
        public override void Execute()
        {
            WriteLiteral("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n    <meta charset=\"utf-8\" />\r\n    <title>Plan resources</title>\r\n" +
                "    <link href=\"/lib/bootstrap/dist/css/bootstrap.min.css\" rel=\"stylesheet\" />\r\n" +
                "    <link href=\"/lib/font-awesome/css/font-awesome.min.css\" rel=\"stylesheet\" />\r\n" +
                "    <script src=\"/lib/jquery/dist/jquery.min.js\"></script>\r\n" +
                "    <script src=\"/lib/bootstrap/dist/js/bootstrap.min.js\"></script>\r\n" +
                "    <script src=\"/Scripts/plan.js\"></script>\r\n</head>\r\n<body>\r\n" +
                "    <div class=\"container\">\r\n        <div id=\"planrescontainer\">\r\n");
            // Written between the two literals so its markup lands inside the open container divs;
            // the head's script tags have already loaded by this point in the page.
            Write(Html.Partial("PlanResources", Model));
            WriteLiteral("        </div>\r\n    </div>\r\n</body>\r\n</html>\r\n");
        }
    }
}
