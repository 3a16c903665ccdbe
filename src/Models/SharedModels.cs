namespace HC.Web.Models.Shared
{
    /// <summary>The AsyncCombobox partial: a select that loads its options from Url.</summary>
    public class AsyncComboboxModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string OnChange { get; set; }
        public string OnComplete { get; set; }
        public string CssClass { get; set; }
        public string SelValue { get; set; }
        public bool IsDisabled { get; set; }
    }
}

namespace HC.Web.Models.Provider
{
    /// <summary>A provider type of a server role, on a platform.</summary>
    public class ProviderTypeModel
    {
        public string ServerRole { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Platform { get; set; }
        public bool IsConfigured { get; set; }
    }
}
