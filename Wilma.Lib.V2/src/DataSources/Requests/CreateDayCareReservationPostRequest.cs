/*
 * Builds a form POST that carries day care reservations in a single "payload" field. The
 * constructor turns each ReservationModel into a reservation payload of type "reserved". The start
 * and end are formatted with DateFormats.API_DATE_TIME under the invariant culture, and the result
 * is stored. ToHttpContent later appends that stored payload to the base pairs.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Net.Http;
using System.Globalization;
using Wilma.Lib.V2.Models.EarlyEdu;
using Wilma.Lib.V2.DataSources.Json.EarlyEdu;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Utils;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class CreateDayCareReservationPostRequest : BasePostRequest
    {
        private readonly string _payload;
        const string ReservedType = "reserved";

        public CreateDayCareReservationPostRequest(string path, params ReservationModel[] models) : base(path)
        {
            // An empty array is rejected before anything is built, and a null array makes Any
            // throw as well.
            if (!models.Any())
            {
                throw new ArgumentNullException(nameof(models));
            }

            // One model is sent as a single object through its ToString, while two or more go
            // through WilmaJsonSerializer as a collection, so the payload's shape depends on the
            // count.
            if (models.Length == 1)
            {
                var payload = new CreateReservationPayload()
                {
                    type = ReservedType,
                    start = models[0].StartDate.ToString(DateFormats.API_DATE_TIME, CultureInfo.InvariantCulture),
                    end = models[0].EndDate.ToString(DateFormats.API_DATE_TIME, CultureInfo.InvariantCulture)
                };

                _payload = payload.ToString();
                return;
            }

            var payloads = models.Select(x => new CreateReservationPayload() { 
                type = ReservedType,
                start = x.StartDate.ToString(DateFormats.API_DATE_TIME, CultureInfo.InvariantCulture),
                end = x.EndDate.ToString(DateFormats.API_DATE_TIME, CultureInfo.InvariantCulture)
            });

            _payload = WilmaJsonSerializer.SerializeObject(payloads);
        }

        public override HttpContent ToHttpContent()
        {
            List<KeyValuePair<string, string>> postRequestPairs = GetKeyValuePairList();

            postRequestPairs.Add(new KeyValuePair<string, string>("payload", _payload));

            Content = new FormUrlEncodedContent(postRequestPairs);

            return base.ToHttpContent();
        }
    }
}
