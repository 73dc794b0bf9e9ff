/*
 * Fetches a profile photo as raw bytes, either for the user or, given a student id, for that
 * student, and turns every failure or empty result into null.
 */
using System.Threading.Tasks;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Utils.Crashlytics.Crashes;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.Exceptions;
using System.Linq;
using System;

namespace Wilma.Lib.V2.DataSources
{
    public class PhotoDataSource : IPhotoDataSource
    {
        public async Task<byte[]> GetPhoto(IWilmaRestClient client, UserModel userModel, int studentId = 0)
        {
            try
            {
                // Users at the Username level get null and no request is made.
                if (userModel.UserType == UserLevel.Username)
                {
                    return null;
                }

                // studentId 0, the default, means the user's own photo; 15 gives the path slug +
                // /profiles/photo/student/15.
                var request = (studentId == 0) ?
                    new BaseGetRequest(userModel.Slug + @"/profiles/photo") :
                    new BaseGetRequest($"{userModel.Slug}{@"/profiles/photo/student/"}{studentId}");

                var result = await client.GetAsync <byte[], BaseGetRequest>(request).ConfigureAwait(false);

                // An empty array is turned into null so callers only have to check for one "no
                // photo" case.
                if (result != null && !result.Any())
                {
                    return null;
                }

                return result;
            }
            catch (BaseException fext)
            {
                // Errors of both kinds are logged and swallowed, so callers see null just as for a
                // missing photo.
                Crashes.TrackError(fext);
                return null;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
    }
}
