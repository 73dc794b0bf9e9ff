/*
 * Reads the exam list as JSON and marks an exam as seen for the current user. Listing needs only
 * the slug, while marking also sends the form key and a combined identifier.
 */
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources;

public class ExamDataSource : IExamDataSource
{
    public async Task<ExamListJson> GetExams(IWilmaRestClient client, UserModel userModel)
    {
        BaseGetRequest request = new BaseGetRequest(userModel.Slug + "/exams/index_json");

        return await client.GetAsync<ExamListJson, BaseGetRequest>(request).ConfigureAwait(false);
    }

    public async Task MarkAsRead(IWilmaRestClient client, UserModel userModel, int id, int examId)
    {
        // The identifier joins both numbers with a hyphen, so id 12 and examId 345 are sent as
        // "12-345".
        ExamSetReadRequest request = new ExamSetReadRequest(userModel.Slug + "/exams/seen")
        {
            FormKey = userModel.FormKey,
            ExamId = $"{id}-{examId}"
        };

        // The reply is read as an empty response type and discarded, so the caller only learns
        // whether the call completed.
        await client.PostAsync<EmptyResponseJson, ExamSetReadRequest>(request).ConfigureAwait(false);
    }
}
