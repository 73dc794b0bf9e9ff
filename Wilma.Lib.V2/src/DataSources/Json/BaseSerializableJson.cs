/*
 * Gives every derived JSON type a ToString that returns WilmaJsonSerializer output instead of the
 * type name.
 */
using Wilma.Lib.V2.Utils;

namespace Wilma.Lib.V2.DataSources.Json;

public abstract class BaseSerializableJson
{
    #region Base overrides

    /// <summary>
    /// Json-merkkijonoksi
    /// </summary>
    /// <returns>Json merkkijonoksi</returns>
    public override string ToString()
    {
        return WilmaJsonSerializer.SerializeObject(this);
    }

    #endregion
}
