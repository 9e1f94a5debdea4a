// Plain stand-in for the Evolution API gateway, which commands WhatsApp's own servers: it reaches
// no WhatsApp server and serves only the two calls that IEvolutionProxy makes.
var app = WebApplication.Create(args);
app.MapPost("/chat/whatsappNumbers/{instance}", (string instance, NumbersRequest request) =>
    request.numbers.Select(number => new { exists = !string.IsNullOrEmpty(number) && number.All(char.IsAsciiDigit), number }));
app.MapPost("/message/sendText/{instance}", (string instance, TextRequest request) =>
{
    Console.WriteLine($"{instance} -> {request.number}: {request.text}");
    return new { message = new { conversation = request.text }, status = "PENDING" };
});
app.Run();

record NumbersRequest(string[] numbers);

record TextRequest(string number, string text);
