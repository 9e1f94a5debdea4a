/*
 * Serves HTTP endpoints that list, fetch and create messages held in a shared in-memory
 * dictionary. Creating stores a new Pending message, then writes its id, number and content to the
 * channel that the background job drains. The returned DTO therefore shows the state at creation,
 * before any sending. The API-key overload checks credentials against configuration before it
 * delegates to the DTO overload.
 */
using System.Collections.Concurrent;
using System.Linq.Dynamic.Core;
using System.Threading.Channels;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;

namespace EvviRel.WhatsApp;

[ApiController]
[Route("api/" + WhatsAppRemoteServiceConsts.ModuleName + "/message")]
public class MessageAppService(ConcurrentDictionary<Guid, Message> messages, Channel<MessageSendingArgs> queue, IConfiguration configuration) : IMessageAppService
{
    [HttpGet]
    public Task<PagedResultDto<MessageDto>> GetListAsync([FromQuery] GetMessagesListDto input)
    {
        // Filters apply only when their input is set. Date bounds compare calendar days, so a To
        // bound includes every time on that day. A message with no ProcessedAt maps to a null day,
        // fails either processing-date comparison, and so drops out when either processing filter
        // is given.
        var query = messages.Values.AsQueryable()
            .WhereIf(input.Status != null, m => m.MessageStatus == input.Status)
            .WhereIf(input.PhoneNumber != null, m => m.PhoneNumber == input.PhoneNumber)
            .WhereIf(input.CreationDateFrom != null, m => Day(m.CreationTime) >= input.CreationDateFrom)
            .WhereIf(input.CreationDateTo != null, m => Day(m.CreationTime) <= input.CreationDateTo)
            .WhereIf(input.ProcessingDateFrom != null, m => Day(m.ProcessedAt) >= input.ProcessingDateFrom)
            .WhereIf(input.ProcessingDateTo != null, m => Day(m.ProcessedAt) <= input.ProcessingDateTo);
        // TotalCount counts all matches before paging. Sorting is a dynamic LINQ string, and with
        // no Sorting given the newest messages come first.
        return Task.FromResult(new PagedResultDto<MessageDto>
        {
            TotalCount = query.Count(),
            Items = query.OrderBy(input.Sorting ?? "CreationTime desc").PageBy(input.SkipCount, input.MaxResultCount).Select(Map).ToList()
        });
    }

    /// <summary>
    /// An unknown id throws with status 404, which the test expects as NotFound.
    /// </summary>
    [HttpGet("{id}")]
    public Task<MessageDto> GetAsync(Guid id) => messages.TryGetValue(id, out var message)
        ? Task.FromResult(Map(message))
        : throw new BadHttpRequestException("Message not found", StatusCodes.Status404NotFound);

    [HttpPost]
    public async Task<MessageDto> CreateAsync(CreateMessageDto input)
    {
        var message = new Message { MessageContent = input.MessageContent, PhoneNumber = input.PhoneNumber };
        // The message is stored before it is queued, so the job's dictionary lookup by MessageId
        // finds it.
        messages[message.Id] = message;
        await queue.Writer.WriteAsync(new MessageSendingArgs { MessageId = message.Id, Number = message.PhoneNumber, MessageContent = message.MessageContent });
        return Map(message);
    }

    [HttpPost("by-api-key")]
    public Task<MessageDto> CreateAsync(string phoneNumber, string content, string apiKey, string apiSecret)
    {
        // A mismatch in either value rejects the call with 401 before anything is stored or
        // queued.
        if (apiKey != configuration["WhatsApp:ApiKey"] || apiSecret != configuration["WhatsApp:ApiSecret"])
        {
            throw new BadHttpRequestException("Wrong API key or secret", StatusCodes.Status401Unauthorized);
        }
        return CreateAsync(new CreateMessageDto { MessageContent = content, PhoneNumber = phoneNumber });
    }

    /// <summary>
    /// Reduces a time to its date, keeping null so unprocessed messages compare as null.
    /// </summary>
    private static DateOnly? Day(DateTime? time) => time == null ? null : DateOnly.FromDateTime(time.Value);

    private static MessageDto Map(Message message) => new()
    {
        Id = message.Id,
        MessageContent = message.MessageContent,
        MessageStatus = message.MessageStatus,
        PhoneNumber = message.PhoneNumber,
        ProcessedAt = message.ProcessedAt
    };
}
