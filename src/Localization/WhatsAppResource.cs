/*
 * Declares an empty class with no members, so only its type is usable.
 */
namespace EvviRel.WhatsApp.Localization;

public class WhatsAppResource;
