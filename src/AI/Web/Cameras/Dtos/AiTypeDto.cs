/*
 * Holds one AI type's name, which the widget shows as text, and its code.
 */
namespace Zalvotia.Ics.AI.Cameras.Dtos;

public class AiTypeDto
{
    public string Name { get; set; }
    public string Code { get; set; }
}
