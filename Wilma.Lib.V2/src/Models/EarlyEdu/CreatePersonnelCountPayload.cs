/*
 * Request body for a personnel count: a double and a date string, with lowercase property names.
 * The response item adds an Editable flag, and JsonSinglePersonnelCount and JsonPersonnelCountList
 * wrap one item or a list in the API v2 envelope.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Models.EarlyEdu;

public class CreatePersonnelCountPayload : BaseSerializableJson
{
    public  double personnelCount { get; set; }
    public  string  date { get; set; }
}

public class JsonPersonnelCount : BaseSerializableJson
{
    public double PersonnelCount { get; set; }
    public string Date { get; set; }
    public bool Editable { get; set; }
}

public class JsonSinglePersonnelCount : BaseApiV2JsonEnvelope<JsonPersonnelCount>;
public class JsonPersonnelCountList : BaseApiV2JsonEnvelope<List<JsonPersonnelCount>>;
