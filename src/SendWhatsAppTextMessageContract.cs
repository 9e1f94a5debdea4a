/*
 * Request and response bodies for the text-sending call, with property names written in the JSON's
 * own lowercase form, so the names must not be renamed to C# casing without mapping attributes.
 */
namespace EvviRel.WhatsApp;

public class SendWhatsAppTextMessageContract
{
    public class SendWhatsAppTextMessageRequest
    {
        public string number { get; set; }
        public string text { get; set; }
    }

    public class SendWhatsAppTextMessageResponse
    {
        public SendWhatsAppTextMessageResponseKey key { get; set; }
        public string pushName { get; set; }
        public string status { get; set; }
        public SendWhatsAppTextMessageResponseMessage message { get; set; }
        /// <summary>
        /// Typed as object, so this part of the reply is kept without a fixed shape.
        /// </summary>
        public object contextInfo { get; set; }
        public string messageType { get; set; }
        public int messageTimestamp { get; set; }
        public string instanceId { get; set; }
        public string source { get; set; }

        /// <summary>
        /// Nested key object holding the remote jid, a fromMe flag and the id of the sent message.
        /// </summary>
        public class SendWhatsAppTextMessageResponseKey
        {
            public string remoteJid { get; set; }
            public bool fromMe { get; set; }
            public string id { get; set; }
        }

        public class SendWhatsAppTextMessageResponseMessage
        {
            public string conversation { get; set; }
        }
    }
}
