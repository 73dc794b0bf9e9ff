/*
 * Reads profile data from the user's slug-based profile routes: the list of profiles, and the
 * details of one class by id. Both build a BaseGetRequest with Format set to json and return the
 * deserialized response unchanged.
 */
using System.Threading.Tasks;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources
{
    public class ProfileDataSource : IProfileDataSource
    {
        public async Task <ProfileClassDetailsJson> GetProfilesClassDetails(
            IWilmaRestClient client, UserModel userModel, int classId)
        {
            // classId is appended to the path as text, so 12 gives slug + /profiles/classes/12.
            var request = new BaseGetRequest(userModel.Slug + @"/profiles/classes/" + classId)
            {
                Format = @"json"
            };
            var result = await client.GetAsync <ProfileClassDetailsJson, BaseGetRequest>(request);
            return result;
        }

        public async Task <ProfileListJson> GetProfilesList(IWilmaRestClient client, UserModel userModel)
        {
            var request = new BaseGetRequest(userModel.Slug + @"/profiles/index_json")
            {
                Format = @"json"
            };
            var result = await client.GetAsync <ProfileListJson, BaseGetRequest>(request);
            return result;
        }
    }
}
