// Stand-in for ABP's Volo.Abp.Ddd.Application.Contracts, Volo.Abp.Authorization and Volo.Abp.Localization, not served here: only the members this module calls.
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Volo.Abp.Application
{
    public class AbpDddApplicationContractsModule : AbpModule;
}

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule;
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService;
}

namespace Volo.Abp.Application.Dtos
{
    public class PagedAndSortedResultRequestDto
    {
        public int SkipCount { get; set; }
        public int MaxResultCount { get; set; } = 10;
        public string? Sorting { get; set; }
    }

    public class PagedResultDto<T>
    {
        public long TotalCount { get; set; }
        public IReadOnlyList<T> Items { get; set; }
    }
}

namespace Volo.Abp.Authorization.Permissions
{
    public abstract class PermissionDefinitionProvider
    {
        public abstract void Define(IPermissionDefinitionContext context);
    }

    public interface IPermissionDefinitionContext
    {
        PermissionGroupDefinition AddGroup(string name, LocalizableString displayName);
    }

    public class PermissionGroupDefinition
    {
        public List<string> Permissions { get; } = [];

        /// <summary>
        /// Keeps only the name and ignores the display name, where ABP builds and returns a
        /// permission definition.
        /// </summary>
        public void AddPermission(string name, LocalizableString displayName) => Permissions.Add(name);
    }

    public class PermissionDefinitionContext : IPermissionDefinitionContext
    {
        public Dictionary<string, PermissionGroupDefinition> Groups { get; } = new();

        /// <summary>
        /// A repeated group name silently replaces the earlier group here, where ABP throws.
        /// </summary>
        public PermissionGroupDefinition AddGroup(string name, LocalizableString displayName) => Groups[name] = new();
    }
}

namespace Volo.Abp.Localization
{
    public record LocalizableString(Type ResourceType, string Name)
    {
        public static LocalizableString Create<TResource>(string name) => new(typeof(TResource), name);
    }
}
