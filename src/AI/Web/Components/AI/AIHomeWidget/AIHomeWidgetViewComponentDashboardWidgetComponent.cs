/*
 * Describes the AIHomeWidgetViewComponent as a dashboard widget with one configurable height
 * parameter, shown only when the Ics.AI.EnableModule feature applies, and turns a saved widget's
 * extra properties into the anonymous object handed to that view component.
 */
using Zalvotia.Ics.AI.Cameras.Dtos;
using Zalvotia.Ics.AI.Localization;
using Zalvotia.Ics.Dashboard.UserWidgets;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using System;
using Volo.Abp.Data;

namespace Zalvotia.Ics.AI.Web.Components.AI.AIHomeWidget;

public class AIHomeWidgetViewComponentDashboardWidgetComponent : AbstractDashboardWidgetComponent<AIResource, AIHomeWidgetViewComponent>
{
    public AIHomeWidgetViewComponentDashboardWidgetComponent(IServiceProvider serviceProvider) : base(serviceProvider)
    {
        DisplayName = L["AIHomeWidgetViewComponentDashboardWidgetComponent"];
        ParamItems = [
            new("height", "26rem")
        ];
        FeatureName = "Ics.AI.EnableModule";
    }

    public override object BuildComponentParamsObject(IHasExtraProperties data)
    {
        // A widget saved without a height falls back to 26rem, the same default listed in
        // ParamItems.
        var height = data.GetProperty<string>("height", "26rem");
        return new { height };
    }
}
