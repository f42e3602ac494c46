/*
 * Backs a Razor page; its empty GET handler only lets the view render.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Logging;
namespace Zalvotia.Ics.AI.Web.Pages.AI.Test
{
    public class IndexModel : PageModel
    {
        public void OnGet()
        {

        }
    }
}
