/*
 * Wraps one personnel count entry in the v2 envelope.
 */
namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class SinglePersonnelCountJson : BaseApiV2JsonEnvelope<PersonnelCountJson>
    {
    }
}
