/*
 * Sets up the host. One dictionary and one unbounded channel are registered as singletons, so the
 * controller and the background job share the same instances. The gateway's Refit client takes its
 * base address from configuration. ABP modules are initialized after Build and before controllers
 * are mapped.
 */
using System.Collections.Concurrent;
using System.Threading.Channels;
using EvviRel.WhatsApp;
using Refit;

var builder = WebApplication.CreateBuilder(args);
var abp = builder.Services.AddApplication<WhatsAppApplicationContractsModule>();
builder.Services.AddSingleton(new ConcurrentDictionary<Guid, Message>());
builder.Services.AddSingleton(Channel.CreateUnbounded<MessageSendingArgs>());
builder.Services.AddRefitClient<IEvolutionProxy>().ConfigureHttpClient(c => c.BaseAddress = new Uri(builder.Configuration["Evolution:BaseUrl"]));
builder.Services.AddHostedService<MessageSendingJob>();
builder.Services.AddControllers();
var app = builder.Build();
abp.Initialize(app.Services);
app.MapControllers();
app.Run();
