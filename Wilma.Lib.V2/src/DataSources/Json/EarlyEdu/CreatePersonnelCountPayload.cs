/*
 * Request body for a personnel count; the count is a double, so fractions fit.
 */
using System.Text.Json.Serialization;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class CreatePersonnelCountPayload : BaseSerializableJson
    {
        public double PersonnelCount { get; set; }

        public string Date { get; set; }
    }
}
