using System.Collections.Concurrent;
using System.Threading.Channels;
using EvviRel.WhatsApp;

var builder = WebApplication.CreateBuilder(args);
var abp = builder.Services.AddApplication<WhatsAppApplicationContractsModule>();
builder.Services.AddSingleton(new ConcurrentDictionary<Guid, Message>());
builder.Services.AddSingleton(Channel.CreateUnbounded<MessageSendingArgs>());
builder.Services.AddControllers();
var app = builder.Build();
abp.Initialize(app.Services);
app.MapControllers();
app.Run();
