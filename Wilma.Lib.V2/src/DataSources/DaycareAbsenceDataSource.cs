/*
 * Wraps the daycare absence endpoints under the user's slug. Each method builds a request, hands
 * it to the supplied REST client and returns the deserialized response, so the data source holds
 * no state of its own. Reads need only the slug; creating an absence also sends the user's form
 * key.
 */
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Json.EarlyEdu;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources;

public class DaycareAbsenceDataSource : IDaycareAbsenceDataSource
{
    public async Task<AbsenceResponse> GetAbsences(IWilmaRestClient client, UserModel userModel, DateTime date)
    {
        // The path is relative to the user's slug, and the date is sent as a query parameter
        // rather than in the path.
        BaseGetRequest request = new BaseGetRequest($"{userModel.Slug}/api/v2/absences");
        // Only the calendar day is sent; any time-of-day part of the date is dropped by the
        // format.
        request.AddParam("date", date.ToString("yyyy-MM-dd"));

        return await client.GetAsync<AbsenceResponse, BaseGetRequest>(request).ConfigureAwait(false);
    }

    public async Task<AbsenceTypeResponse> GetAbsenceTypes(IWilmaRestClient client, UserModel userModel, CancellationToken cancellationToken)
    {
        BaseGetRequest request = new BaseGetRequest($"{userModel.Slug}/api/v2/absences/types");

        return await client.GetAsync<AbsenceTypeResponse, BaseGetRequest>(request, cancellationToken).ConfigureAwait(false);
    }

    public async Task<CreatedAbsenceResponse> CreateAbsence(IWilmaRestClient client, UserModel userModel, AbsenceDataModel absenceDataModel, CancellationToken cancellationToken)
    {
        // The form key goes on the request object alongside the absence data; the reads in this
        // class send none.
        CreateDayCareAbsencePostRequest request = new CreateDayCareAbsencePostRequest($"{userModel.Slug}/api/v2/absences", absenceDataModel)
        {
            FormKey = userModel.FormKey
        };

        return await client.PostAsync<CreatedAbsenceResponse, CreateDayCareAbsencePostRequest>(request, cancellationToken).ConfigureAwait(false);
    }
}
