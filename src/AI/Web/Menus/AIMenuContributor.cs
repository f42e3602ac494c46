/*
 * Adds an AI group to the main menu. The group has one child entry for each AI page the current
 * user may see: home, video records, AI types, servers and cameras.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.AI.Localization;
using Microsoft.Extensions.Localization;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.AI.Web.Menus;

public class AIMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        // Only the menu named Main is changed; any other menu passes through untouched.
        if (context.Menu.Name == "Main")
        {
            await ConfigureMainMenu(context);
        }
    }

    private async Task ConfigureMainMenu(MenuConfigurationContext context)
    {
        var l = context.GetLocalizer<AIResource>();
        var groupItem = new ApplicationMenuItem(
            AIMenus.Prefix,
            l["Menu:AI"],
            icon: "fa fa-globe");

        // Each child is added only after an explicit grant check. It also carries the same name as
        // requiredPermissionName, so one permission name gates the item at both points.
        if (await context.IsGrantedAsync(AIMenus.Home))
        {
            groupItem.AddItem(new ApplicationMenuItem(
                AIMenus.Home,
                l["Menu:Home"],
                url: "/AI/Home",
                requiredPermissionName: AIMenus.Home));
        }

        if (await context.IsGrantedAsync(AIMenus.AiVideoRecord))
        {
            groupItem.AddItem(new ApplicationMenuItem(
                AIMenus.AiVideoRecord,
                l["Menu:AiVideoRecord"],
                url: "/AI/Records/AiVideoRecord",
                requiredPermissionName: AIMenus.AiVideoRecord
            ));
        }

        if (await context.IsGrantedAsync(AIMenus.AiType))
        {
            groupItem.AddItem(new ApplicationMenuItem(
                AIMenus.AiType,
                l["Menu:AiType"],
                url: "/AI/Cameras/AiType",
                requiredPermissionName: AIMenus.AiType
            ));
        }

        if (await context.IsGrantedAsync(AIMenus.AiServer))
        {
            groupItem.AddItem(new ApplicationMenuItem(
                AIMenus.AiServer,
                l["Menu:AiServer"],
                url: "/AI/Servers/AiServer",
                requiredPermissionName: AIMenus.AiServer
            ));
        }

        if (await context.IsGrantedAsync(AIMenus.AiCamera))
        {
            groupItem.AddItem(new ApplicationMenuItem(
                AIMenus.AiCamera,
                l["Menu:Camera"],
                url: "/AI/Cameras/AiCamera",
                requiredPermissionName: AIMenus.AiCamera
            ));
        }

        // The group is added even when no child passed its check, in which case it has no entries.
        context.Menu.AddItem(groupItem);
    }

}
