namespace HC.Web.Models.Plan
{
    using System.Collections.Generic;
    using HC.Web.Models.CResource;
    using HC.Web.Models.Resource;

    /// <summary>The resource catalogue the plan resources editor shows.</summary>
    public class PlanResourcesModel
    {
        public List<ResourceModel> GeneralResources { get; set; }
        public List<CResourceModel> CompositeResources { get; set; }
    }

    /// <summary>A plan; a new plan has PlanId 0 and no resources.</summary>
    public class PlanModel
    {
        public int PlanId { get; set; }
        public int SoldInstances { get; set; }
        public List<PlanResourceModel> Resources { get; set; }
        public List<ResourceComponentModel> ResourceComponents { get; set; }
    }

    /// <summary>A saved quantity of a plan: -1 is unlimited, 0 excluded.</summary>
    public class PlanResourceModel
    {
        public bool IsComposite { get; set; }
        public int ResourceId { get; set; }
        public int Quantity { get; set; }
        public string ProviderName { get; set; }
        public string DisplayName { get; set; }
    }
}
