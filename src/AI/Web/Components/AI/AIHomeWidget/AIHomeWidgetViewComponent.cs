/*
 * Builds the model for the AI home widget. It fetches all AI types and turns each one into an item
 * whose text is the type's name and whose Aid is its code. The height argument goes unchanged into
 * the Default view.
 */
using Zalvotia.Ics.AI.Cameras;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.AI.Web.Components.AI.AIHomeWidget;

public class AIHomeWidgetViewComponent : AbpViewComponent
{
    /// <summary>
    /// Colours are chosen by item position modulo the array length, so with 13 entries the 14th
    /// type wraps back to the first colour.
    /// </summary>
    private static readonly string[] Colors = ["#dc3545", "#ffc107", "#17a2b8", "#dc3545", "#dc3545", "#dc3545", "#dc3545", "#dc3545", "#dc3545", "#dc3545", "#dc3545", "#dc3545", "#dc3545"];

    private readonly IAiTypeAppService _typeService;

    public AIHomeWidgetViewComponent(IAiTypeAppService typeService)
    {
        _typeService = typeService;
    }

    public async Task<IViewComponentResult> InvokeAsync(string height)
    {
        var types = await _typeService.GetAllListAsync();
        var model = new AIHomeWidgetViewModel
        {
            Height = height,
            Items = types.Select((dto, index) => new AIHomeWidgetItemOptions { Text = dto.Name, Color = Colors[index % Colors.Length], Aid = dto.Code }).ToList()
        };

        return View("~/Components/AI/AIHomeWidget/Default.cshtml", model);
    }
}
