/*
 * Declares an ABP module that configures nothing itself; the host module lists it as a dependency.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Ewc.Web
{
    public class EwcWebModule : AbpModule
    {
    }
}
