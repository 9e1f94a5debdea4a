using EvviRel.WhatsApp;

var builder = WebApplication.CreateBuilder(args);
var abp = builder.Services.AddApplication<WhatsAppApplicationContractsModule>();
builder.Services.AddControllers();
var app = builder.Build();
abp.Initialize(app.Services);
app.MapControllers();
app.Run();
