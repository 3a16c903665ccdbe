namespace HC.Model
{
    /// <summary>Server roles; a resource's ServerRoleTypes holds the lower-case name.</summary>
    public enum RoleTypesEnum
    {
        EXCHANGESERVER,
        MSONLINE
    }

    /// <summary>Resource types; system resources are split by server role.</summary>
    public enum ResourceTypesEnum
    {
        system
    }

    /// <summary>How the provider of a server role is chosen.</summary>
    public enum ProviderTypeOptionsEnum
    {
        manual
    }

    /// <summary>How a resource's quantity is applied.</summary>
    public enum ResourceBehaviourTypeEnum
    {
        limit
    }
}
