/*
 * Adds one top-level AI entry to the main menu, pointing at the Weixin records page, for users
 * granted the video record permission. Unlike the AI group menu, it has no children and sets no
 * requiredPermissionName.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.AI.Localization;
using Microsoft.Extensions.Localization;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.AI.Web.Menus;

public class WeixinAIMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        if (context.Menu.Name == "Main")
        {
            await ConfigureMainMenuAsync(context);
        }
    }
    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        var l = context.GetLocalizer<AIResource>();

        if (await context.IsGrantedAsync(AIMenus.AiVideoRecord))
        {
            // WeixinAIMenus.Home has the same value as AIMenus.Home, namely AI.Home.
            context.Menu.AddItem(new ApplicationMenuItem(
                WeixinAIMenus.Home,
                l["Menu:AI"],
                url: "/Weixin/AI/Records"
                ));
        }
    }
}
