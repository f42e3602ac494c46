using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Ewc.Web.MessageNumber
{
    public class EwcMessageNumberWebContributor : Zalvotia.Ics.MessageNumber.Web.IMessageNumberWebContributor, ITransientDependency
    {
        public Task ConfigureAsync(Zalvotia.Ics.MessageNumber.Web.MessageNumberContext context)
        {
            var ItemExt = context.FindItem("AI");
            // Only adjusts an existing "AI" entry; when none is registered, this contributor adds
            // nothing and changes nothing.
            if (ItemExt != null)
            {
                ItemExt.Order = 20;
                ItemExt.ModalUrl = "AI/Records/AiVideoRecord/ListModal";
            }

            return Task.CompletedTask;
        }
    }
}
