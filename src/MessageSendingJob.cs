/*
 * Drains the message channel one entry at a time for as long as the host runs. For each entry it
 * asks the gateway whether the number is on WhatsApp and sends the text only when the first result
 * says it exists. Anything short of an existing number and a success status marks the message
 * Failed. An HttpRequestException is swallowed, so one failed call neither stops the loop nor
 * leaves the message Pending.
 */
using System.Collections.Concurrent;
using System.Threading.Channels;

namespace EvviRel.WhatsApp;

public class MessageSendingJob(Channel<MessageSendingArgs> queue, ConcurrentDictionary<Guid, Message> messages, IEvolutionProxy evolution, IConfiguration configuration) : BackgroundService
{
    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        var instance = configuration["Evolution:Instance"];
        await foreach (var args in queue.Reader.ReadAllAsync(stoppingToken))
        {
            var sent = false;
            try
            {
                var check = await evolution.CheckIsWhatsAppNumberAsync(instance, new() { numbers = [args.Number] });
                sent = check.Content?.FirstOrDefault()?.exists == true
                    && (await evolution.SendWhatsAppTextMessageAsync(instance, new() { number = args.Number, text = args.MessageContent })).IsSuccessStatusCode;
            }
            catch (HttpRequestException)
            {
            }
            // Throws if the id is absent, but CreateAsync stores each message before queueing it.
            var message = messages[args.MessageId];
            message.MessageStatus = sent ? MessageStatusEnum.Sent : MessageStatusEnum.Failed;
            message.ProcessedAt = DateTime.Now;
        }
    }
}
