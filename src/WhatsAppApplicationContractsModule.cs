/*
 * Empty ABP module whose DependsOn attribute makes the four listed modules initialize before this
 * contracts layer.
 */
using Melteria.Shared;
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace EvviRel.WhatsApp;
[DependsOn(typeof(WhatsAppDomainSharedModule), typeof(AbpDddApplicationContractsModule), typeof(sharedApplicationContractsModule), typeof(AbpAuthorizationModule))]
public class WhatsAppApplicationContractsModule : AbpModule
{
    
}
