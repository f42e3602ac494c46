// Stand-in for Volo.Abp.UI.Navigation: menus built by running the registered contributors in order.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;

namespace Volo.Abp.UI.Navigation;

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

public class ApplicationMenu(string name)
{
    public string Name { get; } = name;
    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenu AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}

public class ApplicationMenuItem(string name, string displayName, string url = null, string icon = null, string requiredPermissionName = null)
{
    public string Name { get; } = name;
    public string DisplayName { get; } = displayName;
    public string Url { get; } = url;
    public string Icon { get; } = icon;
    public string RequiredPermissionName { get; } = requiredPermissionName;
    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenuItem AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}

public class MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
{
    public ApplicationMenu Menu { get; } = menu;

    public IStringLocalizer GetLocalizer<T>() => serviceProvider.GetRequiredService<IStringLocalizer<T>>();

    public Task<bool> IsGrantedAsync(string name) => serviceProvider.GetRequiredService<IAuthorizationService>().IsGrantedAsync(name);
}

public class MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider serviceProvider)
{
    public async Task<ApplicationMenu> GetAsync(string name)
    {
        var menu = new ApplicationMenu(name);
        var context = new MenuConfigurationContext(menu, serviceProvider);
        foreach (var contributor in options.Value.MenuContributors)
        {
            await contributor.ConfigureMenuAsync(context);
        }

        // This stub never removes items whose RequiredPermissionName the user lacks, so only the
        // contributors' own checks hide entries. ABP's MenuManager also removes such items after
        // the contributors have run.
        return menu;
    }
}
