/*
 * Backs a Razor page whose empty GET handler leaves the model unpopulated.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Ics.AI.Web.Pages.AI.Test.VideoJs
{
    public class IndexModel : PageModel
    {
        public void OnGet()
        {

        }
    }
}
