namespace HC.Web.Controllers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using HC.Web.Common;
    using HC.Web.Models.Provider;

    public class ProvidersController : Controller
    {
        /// <summary>
        /// The provider types of the server role ProviderName as Value/Text pairs: on Platform
        /// (any platform when empty), only the configured ones when ConfiguredOnly.
        /// </summary>
        public JsonResult GetProviderTypes(string ProviderName, string Platform, bool ConfiguredOnly = false)
        {
            var types = AppData.Read<List<ProviderTypeModel>>("providertypes.json")
                .Where(t => t.ServerRole == ProviderName && (string.IsNullOrEmpty(Platform) || t.Platform == Platform) && (!ConfiguredOnly || t.IsConfigured))
                .Select(t => new { Value = t.Name, Text = t.DisplayName });
            return Json(types, JsonRequestBehavior.AllowGet);
        }
    }
}
