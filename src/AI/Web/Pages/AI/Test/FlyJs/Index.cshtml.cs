/*
 * Backs a Razor page whose empty GET handler prepares no model data.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Ics.AI.Web.Pages.AI.Test.FlyJs
{
  public class IndexModel : PageModel
  {
    public void OnGet()
    {

    }
  }
}
