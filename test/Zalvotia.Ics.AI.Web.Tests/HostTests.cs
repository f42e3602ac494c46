/*
 * These integration tests start the host in memory and check over HTTP which AI menu entries,
 * pages, dashboard widgets and message numbers appear for a given set of permissions or settings.
 * Signing in goes through the host's login endpoint, which turns a comma-separated permission list
 * into claims kept in the client's cookie, so each client from SignInAsync carries its own grants.
 * Menus are compared as one flattened string built by Describe. Settings are varied with
 * WithWebHostBuilder, which starts a separate host for that test.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Zalvotia.Ics.AI.Web.Components.AI.AIOneHomeWidget;

namespace Zalvotia.Ics.AI.Web.Tests;

public class HostTests(WebApplicationFactory<HostModule> factory) : IClassFixture<WebApplicationFactory<HostModule>>
{
    private const string CameraUrl = "/Widgets/AIOneHomeWidget?cameraId=3fa85f64-5717-4562-b3fc-2c963f66afa6";
    private const string RecordsLink = "href=\"/AI/Records/AiVideoRecord\"";

    /// <summary>
    /// The login response is ignored. What matters is the auth cookie, which factory clients keep
    /// by default, so later requests on this client run as a user with exactly these permissions.
    /// </summary>
    private async Task<HttpClient> SignInAsync(string permissions)
    {
        var client = factory.CreateClient();
        await client.GetAsync("/Account/Login?permissions=" + permissions);
        return client;
    }

    /// <summary>
    /// Flattens a menu item list into name|displayName|url|icon|permission[children], with items
    /// joined by spaces and children handled recursively. A missing field prints as empty, so the
    /// AI parent, which has no url or permission, becomes "AI|AI||fa fa-globe|[...]".
    /// </summary>
    private static string Describe(JsonNode items) =>
        string.Join(" ", items.AsArray().Select(i => $"{i["name"]}|{i["displayName"]}|{i["url"]}|{i["icon"]}|{i["requiredPermissionName"]}[{Describe(i["items"])}]"));

    [Fact]
    public async Task AIPages_ChallengeSignedOutUsersOnlyOnTheMainPage()
    {
        // Redirects are not followed here, so the test sees the 302 challenge itself and its
        // Location header instead of the login page's result.
        var client = factory.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
        var response = await client.GetAsync("/AI");
        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        Assert.StartsWith("/Account/Login?ReturnUrl=", response.Headers.Location.PathAndQuery);

        Assert.Contains("<h1>AI</h1>", await (await SignInAsync("AI.Home")).GetStringAsync("/AI"));
        // This client is still signed out, so these pages must render without a challenge; only
        // /AI itself asks the user to sign in.
        foreach (var page in new[] { "/AI/Test", "/AI/Test/FlyJs", "/AI/Test/VideoJs" })
        {
            Assert.Contains("<h1>", await client.GetStringAsync(page));
        }
    }

    [Fact]
    public async Task MainMenu_ShowsTheAIItemsThatTheUserIsGranted()
    {
        var menu = JsonNode.Parse(await (await SignInAsync("AI.Home,AI.AiType")).GetStringAsync("/api/menus/Main"));
        // Each granted permission adds exactly one child under the AI parent, and that child
        // carries its own permission name.
        Assert.Equal("AI|AI||fa fa-globe|[AI.Home|AI home|/AI/Home||AI.Home[] AI.AiType|AI types|/AI/Cameras/AiType||AI.AiType[]]", Describe(menu["items"]));

        menu = JsonNode.Parse(await (await SignInAsync("AI.AiVideoRecord,AI.AiServer,AI.AiCamera")).GetStringAsync("/api/menus/Main"));
        // The second top-level entry, AI.Home pointing at /Weixin/AI/Records, comes after the AI
        // parent because the module registers its contributors in that order and MenuManager runs
        // them in list order.
        Assert.Equal("AI|AI||fa fa-globe|[AI.AiVideoRecord|AI records|/AI/Records/AiVideoRecord||AI.AiVideoRecord[] "
            + "AI.AiServer|AI servers|/AI/Servers/AiServer||AI.AiServer[] AI.AiCamera|AI cameras|/AI/Cameras/AiCamera||AI.AiCamera[]] "
            + "AI.Home|AI|/Weixin/AI/Records||[]", Describe(menu["items"]));

        var client = factory.CreateClient();
        // When signed out, the AI parent is still listed with an empty child list, and a menu name
        // that no contributor handles gets no items.
        Assert.Equal("AI|AI||fa fa-globe|[]", Describe(JsonNode.Parse(await client.GetStringAsync("/api/menus/Main"))["items"]));
        Assert.Equal("", Describe(JsonNode.Parse(await client.GetStringAsync("/api/menus/Other"))["items"]));
    }

    [Fact]
    public async Task Dashboard_OffersTheAIWidgetWithTheUsersHeightWhileItsFeatureIsOn()
    {
        var client = factory.CreateClient();
        // The dashboard is fetched without signing in. With no height parameter, the widget and
        // its card use 26rem; a height query value replaces that.
        var page = await client.GetStringAsync("/Dashboard");
        Assert.Contains("<h2>AI alarms</h2>", page);
        Assert.Contains("<li>height: 26rem</li>", page);
        Assert.Contains("<div style=\"height:26rem\" class=\"card\">", page);
        Assert.Contains("<div class=\"card-header\">AI<a class=\"float-right\" " + RecordsLink, page);
        Assert.Contains("style=\"height:30rem\"", await client.GetStringAsync("/Dashboard?height=30rem"));

        // UseSetting overrides one configuration key for this host only. Turning off the module's
        // feature must remove the AI widget from the dashboard.
        var featureOff = factory.WithWebHostBuilder(builder => builder.UseSetting("Features:Ics.AI.EnableModule", "false"));
        Assert.DoesNotContain("AI alarms", await featureOff.CreateClient().GetStringAsync("/Dashboard"));
    }

    [Fact]
    public async Task AIOneHomeWidget_LinksTheRecordsOnlyForUsersGrantedThem()
    {
        // The card keeps the default 26rem height and passes the camera id through into a data
        // attribute. A style query value replaces the whole style.
        var card = await (await SignInAsync("AI.AiVideoRecord")).GetStringAsync(CameraUrl);
        Assert.Contains("<div style=\"height:26rem\" data-cameraId=\"3fa85f64-5717-4562-b3fc-2c963f66afa6\" class=\"card\">", card);
        Assert.Contains("<div class=\"card-header\">AI<a class=\"float-right\" " + RecordsLink, card);
        Assert.Contains("style=\"height:9rem\"", await factory.CreateClient().GetStringAsync(CameraUrl + "&style=height:9rem"));

        // Users who hold only AI.Home, or are signed out, get the card without the records link.
        Assert.DoesNotContain(RecordsLink, await (await SignInAsync("AI.Home")).GetStringAsync(CameraUrl));
        Assert.DoesNotContain(RecordsLink, await factory.CreateClient().GetStringAsync(CameraUrl));
    }

    [Fact]
    public async Task AIOneHomeWidget_ColoursTheAITypesInTheirSettingsOrder()
    {
        using var scope = factory.Services.CreateScope();
        // The component is created directly from a DI scope, so its model can be read without
        // rendering HTML. A random camera id is enough because the types and their order are
        // expected to come from settings.
        var component = ActivatorUtilities.CreateInstance<AIOneHomeWidgetViewComponent>(scope.ServiceProvider);
        var result = (ViewViewComponentResult)await component.InvokeAsync(Guid.NewGuid());
        var items = ((AIOneHomeWidgetViewModel)result.ViewData.Model).Items;
        Assert.Equal(["helmet", "smoke", "intrusion", "fire"], items.Select(i => i.Aid));
        // Each colour follows the item's position: the first three differ, and the fourth repeats
        // the first.
        Assert.Equal(["#dc3545", "#ffc107", "#17a2b8", "#dc3545"], items.Select(i => i.Color));
    }

    [Fact]
    public async Task MessageNumbers_EwcMovesTheAIEntryAndLeavesTheOthers()
    {
        static async Task<string> ItemsAsync(WebApplicationFactory<HostModule> host) =>
            string.Join(",", JsonNode.Parse(await host.CreateClient().GetStringAsync("/api/message-numbers")).AsArray().Select(i => $"{i["name"]} {i["order"]} {i["modalUrl"]}"));

        // Items are the configured list after every registered message-number contributor has run
        // on it, printed as "name order modalUrl".
        Assert.Equal("AI 20 AI/Records/AiVideoRecord/ListModal,Ewc 2 Ewc/ListModal", await ItemsAsync(factory));

        // The index 0 key renames the first element of MessageNumber:Items. The renamed entry
        // keeps order 1 and an empty modal url, so the order 20 and modal url seen above are
        // applied only to the entry named AI.
        var withoutAI = factory.WithWebHostBuilder(builder => builder.UseSetting("MessageNumber:Items:0:Name", "Alarm"));
        Assert.Equal("Alarm 1 ,Ewc 2 Ewc/ListModal", await ItemsAsync(withoutAI));
    }
}
