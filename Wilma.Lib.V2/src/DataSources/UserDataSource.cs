/*
 * Turns the signed-in account's roles into UserModel objects: one GET to the roles endpoint, then
 * each role in the payload is mapped and yielded in turn. Mapping picks a display first name and
 * merges the feature strings of every school with the common features into one flag value. It also
 * converts the role type to a UserLevel and indexes schools by id. Unrecognized feature strings
 * add nothing, and unrecognized types become UnKnown.
 */
using System.Runtime.CompilerServices;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources
{
    public class UserDataSource : IUserDataSource
    {
        /// <summary>
        /// The request is sent only when enumeration starts, and each model is produced as the
        /// caller asks for the next one.
        /// </summary>
        public async IAsyncEnumerable<UserModel> GetUserModels(IWilmaRestClient restClient)
        {
            var result = await restClient.GetAsync<RolesResultJson>("/api/v2/accounts/me/roles")
                .ConfigureAwait(false);

            foreach (var role in result.payload)
            {                
                yield return Map(role);
            }
        }

        private UserModel Map(RoleJson result)
        {
            // FirstName uses CallingName when non-empty, else the first of FirstNames, else null;
            // e.g. CallingName "" with FirstNames ["A","B"] gives "A". A null Schools array counts
            // as empty for Features but yields a null Schools dictionary.
            var userModel = new UserModel
            {
                FirstName = !string.IsNullOrEmpty(result.CallingName) ? result.CallingName : result.FirstNames?.FirstOrDefault(),
                LastName = result.LastName,
                UserType = MapTypeToEnum(result.Type),
                PrimusID = result.PrimusId,
                FormKey = result.FormKey,
                Slug = result.Slug,
                Features = MapFeaturesToEnum((result.Schools ?? Array.Empty<School>()).SelectMany(x => x.Features)),
                Schools = MapSchoolsToDictionary(result.Schools)
            };
            // Must follow the initializer: it ORs into Features rather than replacing it, which
            // keeps the school feature flags.
            MapCommonFeatures(userModel, result.CommonFeatures);
            // string.Join treats null as empty, so a missing first name gives a leading space;
            // e.g. null and "X" give " X".
            userModel.Name = string.Join(" ",
            [
                userModel.FirstName,
                userModel.LastName
            ]);
            return userModel;
        }

        private void MapCommonFeatures(UserModel userModel, IEnumerable<string>? commonFeatures)
        {
            if (commonFeatures == null || commonFeatures != null && commonFeatures.Count() == 0)
            {
                return;
            }

            foreach (var commonFeature in commonFeatures)
            {
                // Only "new_messaging" sets a flag; any other common feature string is skipped.
                switch (commonFeature)
                {
                    case "new_messaging":
                        userModel.Features |= WilmaFeatures.NewMessaging;

                        continue;
                }
            }
        }

        private Dictionary<Int32, string>? MapSchoolsToDictionary(School[]? resultSchools)
        {
            if (resultSchools == null)
            {
                return null;
            }
            // Distinct drops exact id/caption repeats, so a school listed twice maps once; one id
            // with two different captions still makes ToDictionary throw.
            return resultSchools
                        .Select(x => new KeyValuePair<Int32, string>(x.Id, x.Caption))
                        .Distinct()
                        .ToDictionary(x => x.Key, x => x.Value);
        }

        private WilmaFeatures MapFeaturesToEnum(IEnumerable<string>? features)
        {
            // Each known string ORs in its flag; e.g. school_common and reservations give School |
            // DayCareReservations. An empty sequence returns None.
            if (features != null && !features.Any())
            {
                return WilmaFeatures.None;
            }
            var result = WilmaFeatures.None;

            foreach (var feature in features!)
            {
                switch (feature)
                {
                    case "school_common":
                        result |= WilmaFeatures.School;
                        break;
                    case "reservations":
                        result |= WilmaFeatures.DayCareReservations;
                        break;
                    // These strings are recognized but add no flag, the same outcome as any
                    // unlisted string.
                    case "documents":
                    case "events":
                    case "competence_assessment_3":
                    case "curriculum_assessment":
                    case "portfolio":
                    case "workcontracts":
                    case "correctliterates":
                    case "mobility":
                    case "targetandcontent":
                    case "training_schedule":
                    case "student_teams":
                    case "training_school_competences":
                    case "assessment_3":
                    case "workplace_average":
                    case "guardian_pops":
                    case "hours_entry":
                    case "indicators":
                    case "group_student_performers":
                    case "competence_assessment_1c":
                    case "competence_assessment_onstudy":
                    case "teacher_competence_assessment":
                    case "competence_assessment_2":
                    case "teacher_competence_assessment_3":
                    case "custom_scales":
                    case "training_school_competences_lastmeeting":
                        break;
                }
            }
            return result;
        }

        private UserLevel MapTypeToEnum(string userLevel)
        {
            // Any unmatched type, including null, falls to the default and gives UnKnown.
            switch (userLevel)
            {
                case "teacher":
                    return UserLevel.Teacher;
                case "student":
                    return UserLevel.Student;
                case "personnel":
                    return UserLevel.Personnel;
                case "guardian":
                    return UserLevel.Guardian;
                case "workplaceinstructor":
                    return UserLevel.Instructor;
                case "board":
                    return UserLevel.BoardMember;
                case "passwd":
                    return UserLevel.Username;
                case "trainingcoordinator":
                    return UserLevel.Coordinator;
                case "training":
                    return UserLevel.TrainingPlace;
                default:
                    return UserLevel.UnKnown;
            }
        }
    }
}
