/*
 * One OpenID Connect provider entry: display name, client id and configuration URI.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class OidcProvider
{
    public string Name { get; set; }
    public string ClientId { get; set; }
    public string ConfigurationUri { get; set; }
}
