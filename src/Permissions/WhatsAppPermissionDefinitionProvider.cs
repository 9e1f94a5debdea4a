/*
 * Registers a WhatsApp permission group holding one ReSend permission with ABP, giving both
 * display names looked up as keys in WhatsAppResource.
 */
using EvviRel.WhatsApp.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;

namespace EvviRel.WhatsApp.Permissions;
public class WhatsAppPermissionDefinitionProvider : PermissionDefinitionProvider
{
    public override void Define(IPermissionDefinitionContext context)
    {
        var whatsAppGroup = context.AddGroup(WhatsAppPermissions.GroupName, L("Permission:WhatsApp"));
        whatsAppGroup.AddPermission(WhatsAppPermissions.ReSend, L("Permission:ReSend"));
    }

    /// <summary>
    /// Returns a LocalizableString, so the text is resolved later in the caller's culture rather
    /// than fixed at definition time.
    /// </summary>
    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<WhatsAppResource>(name);
    }
}
