/*
 * Renders a dashboard widget for one camera that lists every AI type returned by the type service,
 * each tagged with a colour. It offers a link to the video record page only to users granted that
 * permission. The widget also loads chart and SignalR browser scripts plus its own script and
 * style file.
 */
using Zalvotia.Ics.AI.Cameras;
using Zalvotia.Ics.AI.Web.Menus;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Packages.SignalR;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.AI.Web.Components.AI.AIOneHomeWidget;

[Widget(
    ScriptFiles = new[] {
            "/Components/AI/AIOneHomeWidget/Default.cshtml.js"
    },
    ScriptTypes = new[] {
            typeof(Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts.EchartsScriptContributor),
            typeof(SignalRBrowserScriptContributor)
            },
    StyleFiles = new[] {
            "/Components/AI/AIOneHomeWidget/Default.cshtml.css"
    }
    )]
public class AIOneHomeWidgetViewComponent : AbpViewComponent
{
    private readonly IAiTypeAppService _typeService;
    private readonly IAuthorizationService AuthorizationService;

    public AIOneHomeWidgetViewComponent(
        IAiTypeAppService typeService,
        IAuthorizationService authorizationService
        )
    {
        _typeService = typeService;
        AuthorizationService = authorizationService;
    }
    // The style string goes to the view unchanged; callers that pass nothing get a fixed 26rem
    // height.
    public async Task<IViewComponentResult> InvokeAsync(Guid cameraId, string style = "height:26rem")
    {
        AIOneHomeWidgetViewModel model = new AIOneHomeWidgetViewModel() { CameraId = cameraId, Style = style };
        // When the permission is missing, MoreUrl stays null, so the view gets no link target.
        if (await AuthorizationService.IsGrantedAsync(AIMenus.AiVideoRecord))
        {
            model.MoreUrl = "/AI/Records/AiVideoRecord";
        }

        // Colours follow the order in which types come back, wrapping by modulo over the 13
        // entries. Types 0, 1 and 2 get the first three colours, types 3 to 12 get the first
        // colour again, and type 13 wraps to index 0.
        string[] colors = ["#dc3545", "#ffc107", "#17a2b8", "#dc3545", "#dc3545", "#dc3545", "#dc3545", "#dc3545", "#dc3545", "#dc3545", "#dc3545", "#dc3545", "#dc3545",];
        int colorIndex = 0;

        var types = await _typeService.GetAllListAsync();
        // The lambda captures colorIndex and increments it as ToList enumerates, so each type
        // takes the next colour in sequence.
        model.Items = types.Select(dto => new AIOneHomeWidgetItemOptions()
        {
            Text = dto.Name,
            Color = colors[colorIndex++ % colors.Length],
            Aid = dto.Code
        }
        ).ToList();

        return View("~/Components/AI/AIOneHomeWidget/Default.cshtml", model);
    }
}
