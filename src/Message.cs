/*
 * One message as mutable in-memory state, shared by the HTTP controller and the background sending
 * job.
 */
namespace EvviRel.WhatsApp;

public class Message
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public string? MessageContent { get; set; }
    /// <summary>
    /// Starts as Pending, the enum's default member, until the job sets Sent or Failed.
    /// </summary>
    public MessageStatusEnum MessageStatus { get; set; }
    public string? PhoneNumber { get; set; }
    public DateTime CreationTime { get; set; } = DateTime.Now;
    public DateTime? ProcessedAt { get; set; }
}
