/*
 * Permission name constants, where ReSend expands to "WhatsApp.ReSend" and GetAll returns every
 * public constant, GroupName included.
 */
using Volo.Abp.Reflection;

namespace EvviRel.WhatsApp.Permissions;

public class WhatsAppPermissions
{
    public const string GroupName = "WhatsApp";
    public const string ReSend = GroupName + ".ReSend";

    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(WhatsAppPermissions));
    }
}
