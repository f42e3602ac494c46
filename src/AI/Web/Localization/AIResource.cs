/*
 * An empty class with no members; only its type is used, for example as the T of
 * IStringLocalizer<T>.
 */
namespace Zalvotia.Ics.AI.Localization;

public class AIResource
{
}
