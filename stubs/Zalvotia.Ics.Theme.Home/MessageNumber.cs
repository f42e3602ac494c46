// Stand-in for the ICS message numbers: the items a page shows, adjusted by each module's contributor.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zalvotia.Ics.MessageNumber.Web;

public interface IMessageNumberWebContributor
{
    Task ConfigureAsync(MessageNumberContext context);
}

public class MessageNumberItem
{
    public string Name { get; set; }
    public int Order { get; set; }
    public string ModalUrl { get; set; }
}

public class MessageNumberContext(List<MessageNumberItem> items)
{
    public List<MessageNumberItem> Items { get; } = items;

    public MessageNumberItem FindItem(string name) => Items.FirstOrDefault(item => item.Name == name);
}
