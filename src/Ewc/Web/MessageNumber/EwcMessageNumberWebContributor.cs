/*
 * Sets the ordering and modal URL of the context's "AI" message-number item during configuration,
 * leaving the context untouched when that item is absent.
 */
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Ewc.Web.MessageNumber
{
    public class EwcMessageNumberWebContributor : Zalvotia.Ics.MessageNumber.Web.IMessageNumberWebContributor, ITransientDependency
    {
        public Task ConfigureAsync(Zalvotia.Ics.MessageNumber.Web.MessageNumberContext context)
        {
            var aiItem = context.FindItem("AI");
            // Skips the update when no "AI" item is present.
            if (aiItem != null)
            {
                aiItem.Order = 20;
                aiItem.ModalUrl = "AI/Records/AiVideoRecord/ListModal";
            }

            return Task.CompletedTask;
        }
    }
}
