/*
 * Plain data classes for the resource catalogue, filled by deserializing App_Data JSON:
 * PlanController reads resources.json into PlanResourcesModel, whose lists hold these types.
 */
namespace HC.Web.Models.Resource
{
    using System.Collections.Generic;

    /// <summary>A general resource of the catalogue.</summary>
    public class ResourceModel
    {
        public int ResourceId { get; set; }
        public string ResourceType { get; set; }
        /// <summary>
        /// AddPlan keeps a resource when this is empty or exactly equals one of the comma-split
        /// roles.
        /// </summary>
        public string ServerRoleTypes { get; set; }
        public int DisplayIndex { get; set; }
        public string ProviderSelection { get; set; }
        public int DefaultValue { get; set; }
        public string SystemName { get; set; }
        public string SupportedRoleProviders { get; set; }
        public string ResourceBehaviourType { get; set; }
        public string DisplayName { get; set; }
        public List<ResourceComponentModel> ResourceComponents { get; set; }
    }

    /// <summary>A component of a resource; a plan saves its Value by ComponentName.</summary>
    public class ResourceComponentModel
    {
        /// <summary>
        /// Keys a plan's saved values and becomes the input's name and the suffix of its id.
        /// </summary>
        public string ComponentName { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// Shown only when the saved values have no entry under ComponentName.
        /// </summary>
        public string Value { get; set; }
    }
}

namespace HC.Web.Models.CResource
{
    /// <summary>A composite resource of the catalogue.</summary>
    public class CResourceModel
    {
        public int CompositeResourceId { get; set; }
        public string CategoryName { get; set; }
        public string DisplayName { get; set; }
    }
}
