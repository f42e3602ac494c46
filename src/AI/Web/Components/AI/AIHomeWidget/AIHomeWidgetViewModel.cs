/*
 * Data for the AI home widget view: a height and a list of items, each with display text, a colour
 * and an Aid value.
 */
using System.Collections.Generic;

namespace Zalvotia.Ics.AI.Web.Components.AI.AIHomeWidget;

public class AIHomeWidgetViewModel
{
    public string Height { get; set; }
    public List<AIHomeWidgetItemOptions> Items { get; set; }
}

public class AIHomeWidgetItemOptions
{
    public string Text { get; set; }
    public string Color { get; set; }

    public string Aid { get; set; }
}
