/*
 * Fetches one student's details with a GET to the v2 students endpoint under the user's slug, with
 * the student id as the last path segment and json format, and returns the client's typed result.
 */
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources
{
    public class StudentDataSource : IStudentDataSource
    {
        public async Task<StudentDetailJson> GetStudentDetails(IWilmaRestClient client, UserModel userModel, int studentId)
        {
            var request = new BaseGetRequest($"{userModel.Slug}/api/v2/students/{studentId}");
            request.Format = "json";

            return await client.GetAsync<StudentDetailJson, BaseGetRequest>(request);
        }
    }
}
