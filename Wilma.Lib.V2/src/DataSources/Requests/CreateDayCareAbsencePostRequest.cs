/*
 * Posts a day-care absence: the constructor serializes the student id, reason id and date (as
 * yyyy-MM-dd) to JSON once. ToHttpContent then sends that text as a "payload" form field next to
 * the base FormKey, langid and format pairs.
 */
using System.Collections.Generic;
using System.Net.Http;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Utils;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class CreateDayCareAbsencePostRequest : BasePostRequest
    {
        private readonly string _payload;

        public CreateDayCareAbsencePostRequest(string path, AbsenceDataModel model):base(path)
        {
            var data = new AbsencePayload
            {
                date = model.Date.ToString("yyyy-MM-dd"),
                reasonId = model.ReasonId,
                studentId = model.StudentId
            };

            _payload = WilmaJsonSerializer.SerializeObject(data);        
        }

        public override HttpContent ToHttpContent()
        {
            var dataList = GetKeyValuePairList();

            dataList.Add(new KeyValuePair<string, string>("payload", _payload));

            // Storing the body in Content before calling the base makes the base return this
            // content with its header, instead of building the default pairs.
            Content = new FormUrlEncodedContent(dataList);

            return base.ToHttpContent();
        }

        internal class AbsencePayload
        {
            public int studentId { get; set; }
            public int reasonId { get; set; }
            public string date { get; set; }
        }
    }
}
