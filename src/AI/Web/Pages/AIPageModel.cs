/*
 * An abstract base for the AI module's Razor page models; it adds no members to AbpPageModel.
 */
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.AI.Web.Pages;

public abstract class AIPageModel : AbpPageModel
{
}
