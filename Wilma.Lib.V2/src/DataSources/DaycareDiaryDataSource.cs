/*
 * Wraps the daycare reservation (diary) endpoints. Each method builds a GET, POST or DELETE
 * request under the user's slug, passes it to the supplied client and returns the deserialized
 * result, with no shared state between calls. Every call here sends the user's form key, either as
 * a query parameter on reads or as a property on write requests.
 */
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json.EarlyEdu;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.EarlyEdu;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources;

public class DaycareDiaryDataSource : IDaycareDiaryDataSource
{
    public async Task<ReservationListJson> List(IWilmaRestClient client, UserModel userModel, DateTime startDate, DateTime endDate)
    {
        // The interpolated literal and the separating slash give the same path shape as the other
        // methods, which put the slash inside the literal.
        BaseGetRequest request = new BaseGetRequest($"{userModel.Slug}/{"api/v1/reservations"}");
        request.AddParam("formkey", userModel.FormKey);

        // Both ends of the range are reduced to calendar days, so times of day on the bounds have
        // no effect on the query.
        string startTimeStr = startDate.ToString("yyyy-MM-dd");
        string endTimeStr = endDate.ToString("yyyy-MM-dd");

        request.AddParam("startdate", startTimeStr);
        request.AddParam("enddate", endTimeStr);

        return await client.GetAsync<ReservationListJson, BaseGetRequest>(request).ConfigureAwait(false);
    }

    public async Task<CreateReservationResponse> Create(IWilmaRestClient client, UserModel userModel, ReservationModel model)
    {
        // A single reservation is sent as a one-element array, so it shares the request type with
        // the bulk overload below.
        CreateDayCareReservationPostRequest request = new CreateDayCareReservationPostRequest($"{userModel.Slug}{"/api/v1/reservations"}", [model])
        {
            FormKey = userModel.FormKey
        };

        return await client.PostAsync<CreateReservationResponse, CreateDayCareReservationPostRequest>(request).ConfigureAwait(false);
    }

    public async Task<CreateMassReservationResponse> Create(IWilmaRestClient client, UserModel userModel, List<ReservationModel> models)
    {
        // Bulk creation posts to the collection path and returns a different response type from
        // the single-item overload; an empty list produces an empty array in the request.
        CreateDayCareReservationPostRequest request = new CreateDayCareReservationPostRequest($"{userModel.Slug}{"/api/v1/reservations/collection"}", models.ToArray())
        {
            FormKey = userModel.FormKey
        };

        return await client.PostAsync<CreateMassReservationResponse, CreateDayCareReservationPostRequest>(request).ConfigureAwait(false);
    }

    public async Task<DeleteReservationResponse> Delete(IWilmaRestClient client, UserModel userModel, ReservationModel model)
    {
        // The reservation id becomes the last path segment, and the request goes out through the
        // client's DELETE call even though it is a post-request type carrying the form key.
        BasePostRequest request = new BasePostRequest($"{userModel.Slug}{"/api/v1/reservations"}/{model.Id}")
        {
            FormKey = userModel.FormKey
        };

        return await client.DeleteAsync<DeleteReservationResponse, BasePostRequest>(request).ConfigureAwait(false);
    }

    public async Task<ReservationTimesJson> Times(IWilmaRestClient client, UserModel userModel, DateTime date)
    {
        BaseGetRequest request = new BaseGetRequest($"{userModel.Slug}/{"api/v1/reservations/times"}");
        request.AddParam("formkey", userModel.FormKey);
        request.AddParam("date", date.ToString("yyyy-MM-dd"));

        // The endpoint wraps the times in a response object, so only its payload is returned to
        // the caller; the wrapper must be non-null because payload is read without a check.
        ReservationTimesResponse result = await client.GetAsync<ReservationTimesResponse, BaseGetRequest>(request).ConfigureAwait(false);

        return result.payload;
    }
}
