/*
 * One reservation as returned by the API: type, start and end are unparsed strings, plus whether
 * it can still be edited.
 */
using System;
using System.Text.Json.Serialization;
using Wilma.Lib.V2.Constants;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class ReservationJson : BaseJsonItem
    {
        public string Type { get; set; }
        public string Start { get; set; }
        public string End { get; set; }
        public bool Editable { get; set; }
    }
}
