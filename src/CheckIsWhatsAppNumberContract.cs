namespace EvviRel.WhatsApp;

/// <summary>
/// Property names are lower camel case so they match the gateway's JSON fields without extra
/// mapping attributes.
/// </summary>
public class CheckIsWhatsAppNumberContract
{ 
    public class IsWhatsAppNumberResponse
    {
        public bool exists { get; set; }
        public string jid { get; set; }
        public string number { get; set; }
    }

    public class IsWhatsAppNumberRequest
    {
        /// <summary>
        /// One request can check several numbers at once; the response holds one result per number.
        /// </summary>
        public string[] numbers { get; set; }
    }
}
