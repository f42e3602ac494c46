// Stand-in for the ICS dashboard: widget components found through DI and a user's saved widget settings.
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Dashboard.UserWidgets
{
    public class UserWidget : IHasExtraProperties
    {
        public Dictionary<string, object> ExtraProperties { get; } = new();
    }
}

namespace Zalvotia.Ics.Dashboard.WidgetComponents
{
    public record DashboardWidgetParamItem(string Name, string DefaultValue);

    public interface IDashboardWidgetComponent
    {
        string DisplayName { get; }
        List<DashboardWidgetParamItem> ParamItems { get; }
        string FeatureName { get; }
        Type ViewComponentType { get; }
        object BuildComponentParamsObject(IHasExtraProperties data);
    }

    public abstract class AbstractDashboardWidgetComponent<TResource, TViewComponent>(IServiceProvider serviceProvider)
        : IDashboardWidgetComponent, ITransientDependency
    {
        protected IStringLocalizer<TResource> L { get; } = serviceProvider.GetRequiredService<IStringLocalizer<TResource>>();
        public string DisplayName { get; protected set; }
        public List<DashboardWidgetParamItem> ParamItems { get; protected set; } = new();
        public string FeatureName { get; protected set; }
        public Type ViewComponentType => typeof(TViewComponent);

        public abstract object BuildComponentParamsObject(IHasExtraProperties data);
    }
}
