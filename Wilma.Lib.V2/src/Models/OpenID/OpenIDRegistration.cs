/*
 * Registration data for OpenID login: client id, configuration URI and code verifier.
 */
namespace Wilma.Lib.V2.Models.OpenID;

public class OpenIDRegistration
{
    public string ClientID { get; set; }
    public string ConfigurationUri { get; set; }
    public string CodeVerifier { get; set; }
}
