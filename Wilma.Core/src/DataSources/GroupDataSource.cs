/*
 * Fetches a user's course groups through the Wilma REST client in three views: current, future and
 * past. Each method builds a GET path from the user's slug plus a fixed groups suffix and returns
 * the deserialized list as received. The class keeps no state, so the caller supplies the user and
 * the client on every call.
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
    public class GroupDataSource : IGroupDataSource
    {
        public async Task<CourseGroupListJson> GetCurrentGroups(UserModel user, IWilmaRestClient client)
        {
            // With slug "abc" the path is "abc/groups/index_json"; the future and past variants
            // add one more segment to this same base.
            var request = new BaseGetRequest(user.Slug + "/groups/index_json");
            var result = await client.GetAsync<CourseGroupListJson, BaseGetRequest>(request).ConfigureAwait(false);
            return result;
        }
        
        public async Task<CourseGroupListJson> GetFutureGroups(UserModel user, IWilmaRestClient client)
        {
            var request = new BaseGetRequest(user.Slug + "/groups/index_json/future");
            var result = await client.GetAsync<CourseGroupListJson, BaseGetRequest>(request).ConfigureAwait(false);
            return result;
        }
        
        public async Task<CourseGroupListJson> GetPastGroups(UserModel user, IWilmaRestClient client)
        {
            var request = new BaseGetRequest(user.Slug + "/groups/index_json/past");
            var result = await client.GetAsync<CourseGroupListJson, BaseGetRequest>(request).ConfigureAwait(false);
            return result;
        }
    }
}
