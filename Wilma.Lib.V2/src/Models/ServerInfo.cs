/*
 * Server capability data: API version, a test-mode flag and OIDC providers.
 */
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Models;

public class ServerInfo
{
    public int ApiVersion { get; set; }
    public bool OIDC_test_mode { get; set; }
    public List<OidcProvider> OIDC_Providers { get; set; }
}
