// Stand-in for the ICS web application: loads the modules, signs users in with the permissions asked
// for, and shows the menus, the dashboard, the widgets and the message numbers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.AI.Web;
using Zalvotia.Ics.Ewc.Web;
using Zalvotia.Ics.MessageNumber.Web;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorPages().AddViewLocalization();
builder.Services.AddHttpContextAccessor();
builder.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme).AddCookie();
builder.Services.AddTransient<MenuManager>();
var application = await builder.Services.AddApplicationAsync<HostModule>();
var app = builder.Build();
await application.InitializeAsync(app.Services);

app.MapGet("/Account/Login", async (HttpContext httpContext, string permissions, string returnUrl) =>
{
    var claims = (permissions ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(name => new Claim("Permission", name));
    await httpContext.SignInAsync(new ClaimsPrincipal(new ClaimsIdentity(claims, CookieAuthenticationDefaults.AuthenticationScheme)));
    return Results.LocalRedirect(returnUrl ?? "/");
});
app.MapGet("/api/menus/{name}", (string name, MenuManager menuManager) => menuManager.GetAsync(name));
app.MapGet("/api/message-numbers", async (IConfiguration configuration, IEnumerable<IMessageNumberWebContributor> contributors) =>
{
    var context = new MessageNumberContext(configuration.GetSection("MessageNumber:Items").Get<List<MessageNumberItem>>() ?? []);
    foreach (var contributor in contributors)
    {
        await contributor.ConfigureAsync(context);
    }

    return context.Items;
});
app.MapRazorPages();
app.Run();

[DependsOn(typeof(AIWebModule), typeof(EwcWebModule))]
public class HostModule : AbpModule
{
}
