/*
 * Holds a single registration id string for the OIDC login flow.
 */
namespace Wilma.Lib.V2.DataSources.OIdcLogin;

public class OidcStateHolder
{
    public string RegistrationID { get; set; }
}
