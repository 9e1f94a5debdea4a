/*
 * Runs integration tests against the real host, with the gateway's HTTP traffic routed in memory
 * to the stub gateway server. Both factories are static, so every test shares one host and
 * therefore one message dictionary and one job.
 */
extern alias Gateway;
using System.Net;
using System.Net.Http.Json;
using EvviRel.WhatsApp.Permissions;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Authorization.Permissions;
using Xunit;

namespace EvviRel.WhatsApp.Tests;

public class WhatsAppTests
{
    private const string Url = "api/whatsApp/message";
    private static readonly WebApplicationFactory<Gateway::Program> EvolutionApi = new();
    /// <summary>
    /// Replaces the primary handler of every factory-built HttpClient, including the Refit gateway
    /// client, with the stub's test-server handler. Requests keep their configured paths but never
    /// reach the network.
    /// </summary>
    private static readonly WebApplicationFactory<Program> App = new WebApplicationFactory<Program>().WithWebHostBuilder(host => host.ConfigureServices(services =>
        services.ConfigureAll<HttpClientFactoryOptions>(options => options.HttpMessageHandlerBuilderActions.Add(handler => handler.PrimaryHandler = EvolutionApi.Server.CreateHandler()))));

    [Fact]
    public void DefinesReSendInWhatsAppGroup()
    {
        var context = new PermissionDefinitionContext();
        new WhatsAppPermissionDefinitionProvider().Define(context);
        // The stub context records only permission names, grouped by group name.
        Assert.Contains(WhatsAppPermissions.ReSend, context.Groups[WhatsAppPermissions.GroupName].Permissions);
    }

    [Fact]
    public async Task ChecksApiKeyAndSecretAndAnswers404ForUnknownId()
    {
        var client = App.CreateClient();
        // The second request expects both configured values to equal change-me. The request with
        // the wrong secret must fail with 401.
        var byApiKey = Url + "/by-api-key?phoneNumber=1&content=Hi&apiKey=change-me&apiSecret=";
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.PostAsync(byApiKey + "wrong", null)).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await client.PostAsync(byApiKey + "change-me", null)).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync($"{Url}/{Guid.NewGuid()}")).StatusCode);
    }

    [Theory]
    [InlineData("4915112345678", MessageStatusEnum.Sent)]
    [InlineData("49abc", MessageStatusEnum.Failed)]
    public async Task SendsThroughGatewayAndListsByStatusAndNumber(string number, MessageStatusEnum status)
    {
        var client = App.CreateClient();
        var message = await (await client.PostAsJsonAsync(Url, new CreateMessageDto { PhoneNumber = number, MessageContent = "Hi" })).Content.ReadFromJsonAsync<MessageDto>();
        // Polls every 100 ms, up to 50 times (about 5 seconds), until the job has set ProcessedAt.
        for (var i = 0; i < 50 && message.ProcessedAt == null; i++)
        {
            await Task.Delay(100);
            message = await client.GetFromJsonAsync<MessageDto>($"{Url}/{message.Id}");
        }
        // In the stub gateway a number exists only if it is all ASCII digits. So 4915112345678
        // ends Sent, while 49abc is never sent and ends Failed.
        var list = await client.GetFromJsonAsync<PagedResultDto<MessageDto>>($"{Url}?Status={status}&PhoneNumber={number}");
        // Single needs exactly one match, which holds because each number is posted only once in
        // the shared host.
        Assert.Equal(message.Id, Assert.Single(list.Items).Id);
    }
}
