using EvviRel.WhatsApp.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;

namespace EvviRel.WhatsApp.Permissions;
public class WhatsAppPermissionDefinitionProvider : PermissionDefinitionProvider
{
    public override void Define(IPermissionDefinitionContext context)
    {
        // Only the group is defined; ReSend is not added as a permission here, so it cannot be
        // granted until it is registered.
        var whatsAppGroup = context.AddGroup(WhatsAppPermissions.GroupName, L("Permission:WhatsApp"));
    }

    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<WhatsAppResource>(name);
    }
}
