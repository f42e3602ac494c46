/*
 * Declares the async call that returns every AI type, which the home widget then colours by
 * position.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.AI.Cameras.Dtos;

namespace Zalvotia.Ics.AI.Cameras;

public interface IAiTypeAppService
{
    Task<List<AiTypeDto>> GetAllListAsync();
}
