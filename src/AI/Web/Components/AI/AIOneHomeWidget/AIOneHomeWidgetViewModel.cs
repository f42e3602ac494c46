/*
 * Holds what the single-camera AI widget view needs: an inline style, the camera id, an optional
 * link to more records and the coloured AI type items.
 */
using System;
using System.Collections.Generic;

namespace Zalvotia.Ics.AI.Web.Components.AI.AIOneHomeWidget;

public class AIOneHomeWidgetViewModel
{
    public string Style { get; set; }
    public string DeviceNo { get; set; }
    public List<AIOneHomeWidgetItemOptions> Items { get; set; }
    public string MoreUrl { get; set; }
    public Guid CameraId { get; set; }
}

public class AIOneHomeWidgetItemOptions
{
    public string Text { get; set; }
    public string Color { get; set; }

    public string Aid { get; set; }
}
