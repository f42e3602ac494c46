using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.AI.Cameras.Dtos;
using Microsoft.Extensions.Configuration;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.AI.Cameras;

/// <summary>
/// The AI types are kept in the settings section "AI:Types", in their listed order.
/// </summary>
public class AiTypeAppService : IAiTypeAppService, ITransientDependency
{
    private readonly IConfiguration _configuration;

    public AiTypeAppService(IConfiguration configuration)
    {
        _configuration = configuration;
    }

    public Task<List<AiTypeDto>> GetAllListAsync()
    {
        return Task.FromResult(_configuration.GetSection("AI:Types").Get<List<AiTypeDto>>() ?? []);
    }
}
