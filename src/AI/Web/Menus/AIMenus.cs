/*
 * Permission and menu item names for the AI module, each built by appending a page name to the
 * prefix, for example AI.Home.
 */
namespace Zalvotia.Ics.AI.Web.Menus;

public class AIMenus
{
    public const string Prefix = "AI";
    public const string Home = Prefix + ".Home";
    public const string AiVideoRecord = Prefix + ".AiVideoRecord";
    public const string AiServer = Prefix + ".AiServer";
    public const string AiType = Prefix + ".AiType";
    public const string AiCamera = Prefix + ".AiCamera";
}
