/*
 * Backs a Razor page open only to authenticated users; GET loads nothing before rendering.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Ics.AI.Web.Pages.AI
{
    [Authorize]
    public class IndexModel : AIPageModel
    {
        public void OnGet()
        {

        }
    }
}
