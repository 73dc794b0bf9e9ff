/*
 * Declares a personnel count entry, with fractional count, string date and edit flag, and
 * PersonnelCountListJson, which wraps a list of them in the v2 envelope.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class PersonnelCountJson : BaseSerializableJson
    {
        public double PersonnelCount { get; set; }
        public string Date { get; set; }
        public bool Editable { get; set; }
    }

    public class PersonnelCountListJson : BaseApiV2JsonEnvelope<List<PersonnelCountJson>>
    {
    }
}
