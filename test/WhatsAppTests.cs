using EvviRel.WhatsApp.Permissions;
using Volo.Abp.Authorization.Permissions;
using Xunit;

namespace EvviRel.WhatsApp.Tests;

public class WhatsAppTests
{
    [Fact]
    public void DefinesReSendInWhatsAppGroup()
    {
        var context = new PermissionDefinitionContext();
        new WhatsAppPermissionDefinitionProvider().Define(context);
        Assert.Contains(WhatsAppPermissions.ReSend, context.Groups[WhatsAppPermissions.GroupName].Permissions.Keys);
    }
}
