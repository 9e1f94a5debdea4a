/*
 * Declares an ABP module that adds nothing of its own.
 */
using Volo.Abp.Modularity;

namespace EvviRel.WhatsApp;

public class WhatsAppDomainSharedModule : AbpModule;
