/*
 * A login payload of five strings whose ToString produces JSON through Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace Wilma.Lib.V2.Models;

public class LoginPayloadModel
{
    public string configuration { get; set; }
    public string accessToken { get; set; }
    public string clientId { get; set; }
    public string sessionId { get; set; }
    public string idToken { get; set; }

    /// <summary>
    /// The keys keep the lower-case property names as written, unset fields appear as null, and the
    /// token fields are written out with their values.
    /// </summary>
    public override string ToString() => JsonConvert.SerializeObject(this);
}
