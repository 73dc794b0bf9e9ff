/*
 * Fetches one group's details by adding the numeric group id to the user's groups path, so slug
 * "abc" and id 42 give "abc/groups/index_json/42". The response is deserialized into the same list
 * type the group listing uses.
 */
using System.Threading.Tasks;
using Wilma.Core.DataSources.Contracts;
using Akavache;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.DataSources
{
    public class GroupDetailDataSource : IGroupDetailDataSource
    {
        public async Task<CourseGroupListJson> GetGroupDetailsAsync(UserModel user, IWilmaRestClient client, int groupId)
        {
            var request = new BaseGetRequest(user.Slug + "/groups/index_json/" + groupId);
            var result = await client.GetAsync<CourseGroupListJson, BaseGetRequest>(request).ConfigureAwait(false);
            return result;
        }
    }
}
