/*
 * Two name constants that differ only in their first letter's case.
 */
namespace EvviRel.WhatsApp;

public class WhatsAppRemoteServiceConsts
{
    public const string RemoteServiceName = "WhatsApp";
    public const string ModuleName = "whatsApp";
}
