// Stand-in for the ICS home theme's card tag helpers (Bootstrap cards) and its Echarts script contributor.
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts
{
    public class EchartsScriptContributor
    {
    }
}

namespace Zalvotia.Ics.Theme.Home.TagHelpers
{
    [HtmlTargetElement("eui-home-card")]
    [HtmlTargetElement("eui-home-card-body")]
    public class EuiHomeCardTagHelper : TagHelper
    {
        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            output.AddClass(context.TagName == "eui-home-card" ? "card" : "card-body", HtmlEncoder.Default);
            output.TagName = "div";
        }
    }

    [HtmlTargetElement("eui-home-card-header")]
    public class EuiHomeCardHeaderTagHelper : TagHelper
    {
        public IHtmlContent Title { get; set; }
        public string MoreUrl { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.AddClass("card-header", HtmlEncoder.Default);
            output.Content.AppendHtml(Title);
            if (!string.IsNullOrEmpty(MoreUrl))
            {
                output.Content.AppendHtml($"<a class=\"float-right\" href=\"{HtmlEncoder.Default.Encode(MoreUrl)}\">&raquo;</a>");
            }
        }
    }
}
