/*
 * Plain data holder with one settable string, Height, and no validation.
 */
namespace Zalvotia.Ics.AI.Web.Components.AI.AIHomeWidget;

public class AIHomeWidgetViewModel
{
    public string Height { get; set; }
}
