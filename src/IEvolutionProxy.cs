/*
 * Declares a Refit HTTP client with two POST calls, one checking which phone numbers exist on
 * WhatsApp and one sending a text, each addressed by an instance name in the route.
 */
using System.Threading.Tasks;
using Refit;

namespace EvviRel.WhatsApp;

public interface IEvolutionProxy
{
    /// <summary>
    /// ApiResponse carries the status and body, so callers check failures instead of catching
    /// exceptions.
    /// </summary>
    [Post("/chat/whatsappNumbers/{instance}")]
    Task<ApiResponse<List<CheckIsWhatsAppNumberContract.IsWhatsAppNumberResponse>>> CheckIsWhatsAppNumberAsync(string instance, CheckIsWhatsAppNumberContract.IsWhatsAppNumberRequest request);
    
    [Post("/message/sendText/{instance}")]
    Task<ApiResponse<SendWhatsAppTextMessageContract.SendWhatsAppTextMessageResponse>> SendWhatsAppTextMessageAsync(string instance, SendWhatsAppTextMessageContract.SendWhatsAppTextMessageRequest request);
}
