// Stand-in for the Melteria.Shared package, not served here: an empty module.
using Volo.Abp.Modularity;

namespace Melteria.Shared;

public class sharedApplicationContractsModule : AbpModule;
