namespace HC.Web.Controllers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using HC.Web.Common;
    using HC.Web.Models.Plan;

    public class PlanController : Controller
    {
        /// <summary>
        /// The plan resources editor for a new plan, or for the saved plan id. roles (server roles,
        /// comma-separated) limits the general resources to those roles; resources without a role
        /// always come.
        /// </summary>
        public ActionResult AddPlan(int? id, string roles)
        {
            var model = AppData.Read<PlanResourcesModel>("resources.json");
            if (!string.IsNullOrEmpty(roles))
            {
                var roleList = roles.Split(',');
                model.GeneralResources = model.GeneralResources
                    .Where(r => string.IsNullOrEmpty(r.ServerRoleTypes) || roleList.Contains(r.ServerRoleTypes)).ToList();
            }

            var plan = new PlanModel();
            if (id.HasValue)
            {
                plan = AppData.Read<List<PlanModel>>("plans.json").FirstOrDefault(p => p.PlanId == id.Value);
                if (plan == null)
                {
                    return HttpNotFound();
                }
            }
            ViewBag.PlanDetail = plan;
            return View(model);
        }
    }
}
