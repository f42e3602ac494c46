// Stand-in for the ABP members of Volo.Abp.AspNetCore.Mvc*, Volo.Abp.Data and ABP's permission check.
using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Authorization.Infrastructure;

namespace Microsoft.AspNetCore.Authorization
{
    public static class AbpAuthorizationServiceExtensions
    {
        /// <summary>
        /// True when the current request's user holds a "Permission" claim with this name.
        /// </summary>
        public static async Task<bool> IsGrantedAsync(this IAuthorizationService authorizationService, string name)
        {
            var user = new HttpContextAccessor().HttpContext?.User ?? new ClaimsPrincipal();
            // This stub grants a permission only when the current user holds a "Permission" claim
            // with that name. ABP instead asks its permission checker, whose grants come from
            // value providers such as roles and users, not from claims.
            var result = await authorizationService.AuthorizeAsync(user, null, [new ClaimsAuthorizationRequirement("Permission", [name])]);
            return result.Succeeded;
        }
    }
}

namespace Volo.Abp.Data
{
    public interface IHasExtraProperties
    {
        Dictionary<string, object> ExtraProperties { get; }
    }

    public static class HasExtraPropertiesExtensions
    {
        public static T GetProperty<T>(this IHasExtraProperties source, string name, T defaultValue = default)
        {
            // This stub returns the default unless the stored value already has type T. ABP's
            // GetProperty also converts primitive values, such as a string holding a number, to T.
            return source.ExtraProperties.TryGetValue(name, out var value) && value is T typed ? typed : defaultValue;
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc
{
    public abstract class AbpViewComponent : ViewComponent
    {
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets
{
    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetAttribute : Attribute
    {
        public string[] ScriptFiles { get; set; }
        public Type[] ScriptTypes { get; set; }
        public string[] StyleFiles { get; set; }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Packages.SignalR
{
    public class SignalRBrowserScriptContributor
    {
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers
{
    [HtmlTargetElement("abp-row")]
    public class AbpRowTagHelper : TagHelper
    {
        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            output.TagName = "div";
            output.AddClass("row", HtmlEncoder.Default);
        }
    }
}
