/*
 * Data shapes used around messages: the output view, the create input, a list filter with extra
 * status, date and phone criteria, and a set of values describing one message to send.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace EvviRel.WhatsApp;

public class MessageDto
{
    public Guid Id { get; set; }
    public string? MessageContent { get; set; }
    public MessageStatusEnum MessageStatus { get; set; }
    public string? PhoneNumber { get; set; }
    public DateTime? ProcessedAt { get; set; }
}

public class CreateMessageDto
{
    public string? MessageContent { get; set; }
    public string? PhoneNumber { get; set; }
}

/// <summary>
/// Inherits ABP's SkipCount, MaxResultCount and Sorting, so paging and ordering need no fields
/// here.
/// </summary>
public class GetMessagesListDto: PagedAndSortedResultRequestDto
{
    public MessageStatusEnum? Status { get; set; }
    public DateOnly? CreationDateFrom { get; set; }
    public DateOnly? CreationDateTo { get; set; }
    public DateOnly? ProcessingDateFrom { get; set; }
    public DateOnly? ProcessingDateTo { get; set; }
    public string? PhoneNumber { get; set; }
}


public class MessageSendingArgs
{
    /// <summary>
    /// With required, any object initializer must set MessageId, Number and MessageContent or it
    /// fails to compile, while TenantId may stay null.
    /// </summary>
    public required Guid MessageId { get; set; }
    public required string Number { get; set; }
    public required string MessageContent { get; set; }
    public Guid? TenantId { get; set; }
}
