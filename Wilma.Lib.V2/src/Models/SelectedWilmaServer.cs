/*
 * Settings for the chosen server, with URL, username, server type, API version and OIDC providers,
 * serialized to JSON through Newtonsoft.Json.
 */
using Newtonsoft.Json;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Utils;

namespace Wilma.Lib.V2.Models;

public class SelectedWilmaServer
{
    /// <summary>
    /// Holds the class name as text. Because it is a constant, Serialize leaves it out.
    /// </summary>
    public const string EXTRA_KEY = nameof(SelectedWilmaServer);

    public string Url { get; set; }
    public string Username { get; set; }
    public SelectedWilmaServerType ServerType { get; set; }
    public int ApiVersion { get; set; }
    public List<OidcProvider> OidcProviders { get; set; }

    public string Serialize() => JsonConvert.SerializeObject(this);
}
