/*
 * Menu item names for the Weixin AI menu; Home evaluates to AI.Home.
 */
namespace Zalvotia.Ics.AI.Web.Menus;

public class WeixinAIMenus
{
    public const string Prefix = "AI";
    public const string Home = Prefix + ".Home";
}
