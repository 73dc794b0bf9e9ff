/*
 * Roles response: an envelope around a list of roles, each with names, type, numeric id, form key,
 * slug, optional schools and optional common feature names. CallingName, Schools and
 * CommonFeatures are nullable, so readers must allow for them being absent.
 */
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.DataSources.Json;

public class RolesResultJson : BaseApiV2JsonEnvelope<List<RoleJson>>
{
}

public class RoleJson
{
    public string? CallingName { get; set; }
    public List<string> FirstNames { get; set; }
    public string LastName { get; set; }
    public string Type { get; set; }
    public int PrimusId { get; set; }
    public string FormKey { get; set; }
    public string Slug { get; set; }
    public School[]? Schools { get; set; }
    public IEnumerable<string>? CommonFeatures { get; set; }
}
