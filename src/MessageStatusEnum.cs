/*
 * Three states of a message; Pending is the default value.
 */
namespace EvviRel.WhatsApp;

public enum MessageStatusEnum
{
    Pending,
    Sent,
    Failed
}
