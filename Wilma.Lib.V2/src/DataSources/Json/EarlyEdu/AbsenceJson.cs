/*
 * Declares the absence record and two envelope types: CreatedAbsenceResponse wraps one record,
 * AbsenceResponse wraps a list.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class CreatedAbsenceResponse : BaseApiV2JsonEnvelope<AbsenceJson>
    {

    }
    public class AbsenceResponse : BaseApiV2JsonEnvelope<List<AbsenceJson>>
    {

    }
    /// <summary>
    /// Unlike AbsenceHistoryJson it carries its own Id and the last modifier, as numeric id and
    /// user type; Date stays a string.
    /// </summary>
    public class AbsenceJson
    {
        public int Id { get; set; }
        public PersonModel Student { get; set; }
        public int ReasonId { get; set; }
        public int GroupId { get; set; }
        public string Date { get; set; }
        public bool Editable { get; set; }
        public int ModifierId { get; set; }
        public int ModifierUsertype { get; set; }
    }
}
