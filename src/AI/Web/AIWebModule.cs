/*
 * Adds the AI module's two menu contributors to the navigation options in this order, so every
 * menu that gets built passes through both of them.
 */
using Zalvotia.Ics.AI.Web.Menus;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.AI.Web;

public class AIWebModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new AIMenuContributor());
            options.MenuContributors.Add(new WeixinAIMenuContributor());
        });
    }
}
