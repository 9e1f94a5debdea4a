/*
 * Application service contract for messages: a paged, filtered list, lookup by id, and two ways to
 * create a message, from a DTO or from a number, content and API credentials.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace EvviRel.WhatsApp;

public interface IMessageAppService : IApplicationService
{
    Task<PagedResultDto<MessageDto>> GetListAsync(GetMessagesListDto input);

    Task<MessageDto> GetAsync(Guid id);

    Task<MessageDto> CreateAsync(CreateMessageDto input);

    Task<MessageDto> CreateAsync(string phoneNumber, string content, string apiKey, string apiSecret);
}
