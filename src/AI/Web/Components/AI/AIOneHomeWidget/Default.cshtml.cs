/*
 * Plain data holder: a Guid CameraId and two strings, Style and MoreUrl.
 */
using System;

namespace Zalvotia.Ics.AI.Web.Components.AI.AIOneHomeWidget;

public class AIOneHomeWidgetViewModel
{
    public Guid CameraId { get; set; }

    public string Style { get; set; }

    public string MoreUrl { get; set; }
}
