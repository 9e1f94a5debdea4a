using System.Net;
using EvviRel.WhatsApp.Permissions;
using Microsoft.AspNetCore.Mvc.Testing;
using Volo.Abp.Authorization.Permissions;
using Xunit;

namespace EvviRel.WhatsApp.Tests;

public class WhatsAppTests
{
    private const string Url = "api/whatsApp/message";
    private static readonly WebApplicationFactory<Program> App = new();

    [Fact]
    public void DefinesReSendInWhatsAppGroup()
    {
        var context = new PermissionDefinitionContext();
        new WhatsAppPermissionDefinitionProvider().Define(context);
        Assert.Contains(WhatsAppPermissions.ReSend, context.Groups[WhatsAppPermissions.GroupName].Permissions.Keys);
    }

    [Fact]
    public async Task ChecksApiKeyAndSecretAndAnswers404ForUnknownId()
    {
        var client = App.CreateClient();
        var byApiKey = Url + "/by-api-key?phoneNumber=1&content=Hi&apiKey=change-me&apiSecret=";
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.PostAsync(byApiKey + "wrong", null)).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await client.PostAsync(byApiKey + "change-me", null)).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync($"{Url}/{Guid.NewGuid()}")).StatusCode);
    }
}
